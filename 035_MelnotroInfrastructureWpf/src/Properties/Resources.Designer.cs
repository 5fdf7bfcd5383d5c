// Strongly-typed access to the dialog service texts in Resources.resx (default dialog titles and
// the fallback error message).
using System.Globalization;
using System.Resources;

namespace Melnotro.Infrastructure.Wpf.Properties
{
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ??= new ResourceManager("Melnotro.Infrastructure.Wpf.Properties.Resources", typeof(Resources).Assembly);

        internal static CultureInfo Culture { get; set; }

        internal static string DialogService_DefaultConfirmationTitle => ResourceManager.GetString("DialogService_DefaultConfirmationTitle", Culture);

        internal static string DialogService_DefaultErrorTitle => ResourceManager.GetString("DialogService_DefaultErrorTitle", Culture);

        internal static string DialogService_DefaultInformationTitle => ResourceManager.GetString("DialogService_DefaultInformationTitle", Culture);

        internal static string DialogService_UnknownErrorMessage => ResourceManager.GetString("DialogService_UnknownErrorMessage", Culture);
    }
}

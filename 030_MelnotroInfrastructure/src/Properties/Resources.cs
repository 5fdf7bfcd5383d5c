/*
 * Gives typed access to the assembly's embedded string resources, with the ResourceManager created
 * on first use. Each lookup passes Culture, and a null Culture makes ResourceManager use the
 * current UI culture.
 */
using System.Globalization;
using System.Resources;

namespace Melnotro.Infrastructure.Properties
{
    /// <summary>
    /// Strongly typed access to the strings in Resources.resx.
    /// </summary>
    internal static class Resources
    {
        private static ResourceManager resourceManager;

        internal static ResourceManager ResourceManager =>
            resourceManager ?? (resourceManager = new ResourceManager("Melnotro.Infrastructure.Properties.Resources", typeof(Resources).Assembly));

        internal static CultureInfo Culture { get; set; }

        internal static string CantConvertToMoney => ResourceManager.GetString(nameof(CantConvertToMoney), Culture);
    }
}

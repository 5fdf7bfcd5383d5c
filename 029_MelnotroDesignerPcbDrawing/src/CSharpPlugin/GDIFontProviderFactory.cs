using Melnotro.Controls.Wpf;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Holds the provider of the installed GDI font family names that the plug-in registers when
    /// it starts, for the font editors to list.
    /// </summary>
    public static class GDIFontProviderFactory
    {
        public static IGDIFontProvider Provider { get; private set; }

        /// <summary>
        /// A later registration replaces the earlier provider.
        /// </summary>
        public static void RegisterProvider(IGDIFontProvider provider)
        {
            Provider = provider;
        }
    }
}

/*
 * Creates the PCB drawing module when the host asks for it. It starts the "PCB" server and reads
 * whether the product reports the "NoGUI" UI feature. When IsProductExtream passes, it may merge
 * WPF data templates and an image dictionary into the theme, and it registers a GDI font provider.
 * It then returns a DrawingServerModule built from the client and the NoGUI flag. Templates come
 * from embedded resources whose names contain a pattern, and each one is parsed as XAML.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Markup;
using Melnotro.Controls.Wpf;
using Melnotro.Controls.Wpf.Themes;
using Melnotro.Designer.PcbDrawing;
using Melnotro.Designer.PcbDrawing.Implementation.Preferences;
using DXP;

namespace CSharpPlugin
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.None)]
    public class PluginFactory : IPluginFactory
    {
        public object InvokePluginFactory(IClient client)
        {
            client.StartServer("PCB");
            // SupportsUIFeature is asked with a default of false. The result decides below whether
            // any theme resources are merged, and the module also receives it.
            bool isNoGUI = client.ProductInfo().SupportsUIFeature("NoGUI", false);

            if (DrawingServerModule.IsProductExtream(client))
            {
                if (!isNoGUI)
                {
                    // These merges happen before the module is constructed on the last line, and
                    // only when a GUI is present.
                    ThemeManager.MergedDictionary(BuildDictionaryByAssembly("PropertiesViewModelTemplate"));
                    ThemeManager.MergedDictionary(BuildDictionaryByAssembly("DialogViewModelTemplate"));
                    // The part's images by key (the bookmarks panel reads its board projection image from the theme).
                    ThemeManager.MergedDictionary(new ResourceDictionary { Source = new System.Uri("pack://application:,,,/Melnotro.Designer.PcbDrawing;component/Resources/Images.xaml") });
                }

                // The font provider is registered whether or not a GUI is present, but only inside
                // the product check.
                GDIFontProviderFactory.RegisterProvider(new GDIFontProvider());
            }

            return new DrawingServerModule(client, isNoGUI);
        }

        /**
         * Loads the DataTemplates held in embedded resources whose names contain the pattern into a new ResourceDictionary
         **/

        private ResourceDictionary BuildDictionaryByAssembly(string templatePattern)
        {
            // Each matching resource is read fully as text. Empty text is skipped, and XAML whose
            // root is not a DataTemplate is dropped silently.
            var mergedDictionary = new ResourceDictionary();
            var assembly = Assembly.GetExecutingAssembly();
            var dataTemplateResources = GetWpfTemplateResources(templatePattern);

            foreach (var resource in dataTemplateResources)
                using (var resStream = assembly.GetManifestResourceStream(resource))
                using (var resReader = new StreamReader(resStream))
                {
                    var xaml = resReader.ReadToEnd();
                    if (!string.IsNullOrEmpty(xaml))
                        if (XamlReader.Parse(xaml) is DataTemplate template)
                            mergedDictionary.Add(new DataTemplateKey(template.DataType), template);
                }

            return mergedDictionary;
        }

        /// <summary>
        /// The match is a case-sensitive substring test on the full manifest name, which includes
        /// namespace and folder prefixes. A pattern therefore matches anywhere in a resource's
        /// name.
        /// </summary>
        private List<string> GetWpfTemplateResources(string paternName)
        {
            return Assembly.GetExecutingAssembly()
                .GetManifestResourceNames()
                .Where(r => r.Contains(paternName))
                .ToList();
        }
    }
}

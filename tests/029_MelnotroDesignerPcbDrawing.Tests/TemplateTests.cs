using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text.RegularExpressions;
using CSharpPlugin;
using Melnotro.Designer.PcbDrawing.Implementation.DocumentFactories;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.ViewModels;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels;
using Melnotro.Designer.PcbDrawing.Interfaces.DocumentFactory;
using Xunit;

namespace Melnotro.Designer.PcbDrawing.Tests
{
    /// <summary>
    /// The properties panel and the dialogs find their views among the part's embedded templates: the resources the
    /// plug-in factory's look-up lists for "PropertiesViewModelTemplate" and "DialogViewModelTemplate" (the panel
    /// filters its own the same way), each keyed by the type its DataType names. Parsing them needs WPF, so the
    /// DataType is read from the text.
    /// </summary>
    public class TemplateTests
    {
        [Fact]
        public void Each_view_model_the_panel_and_the_dialogs_show_has_one_template_under_the_look_up()
        {
            Assembly assembly = typeof(PluginFactory).Assembly;
            Type[] types;
            try
            {
                types = assembly.GetTypes();
            }
            catch (ReflectionTypeLoadException e)
            {
                // Under Mono the types that hold WPF values do not load; the factories and view models do.
                types = e.Types.Where(t => t != null).ToArray();
            }

            // The panel: the view model each exported document factory makes, and the sheet options with nothing selected.
            var panel = types
                .Where(t => t.Namespace != null && t.Namespace.StartsWith(typeof(DocumentFactoryService).Namespace) && !t.IsAbstract
                            && t.IsDefined(typeof(ExportAttribute)) && typeof(IDocumentFactory).IsAssignableFrom(t))
                .Select(t => t.BaseType.GetGenericArguments().Last())
                .Append(typeof(DrawingDocumentOptionsViewModel)).ToList();
            var dialogs = types
                .Where(t => t.Namespace == typeof(RotateDialogViewModel).Namespace && !t.IsAbstract && t.BaseType != null
                            && t.BaseType.IsGenericType && t.BaseType.GetGenericTypeDefinition() == typeof(BaseDialogViewModel<>)).ToList();
            Assert.Contains(typeof(LinePropertiesViewModel), panel);
            Assert.Contains(typeof(CreateNewDocumentViewModel), dialogs);

            AssertOneTemplateEach(assembly, "PropertiesViewModelTemplate", panel);
            AssertOneTemplateEach(assembly, "DialogViewModelTemplate", dialogs);
        }

        private static void AssertOneTemplateEach(Assembly assembly, string pattern, List<Type> viewModels)
        {
            var resources = (List<string>)typeof(PluginFactory).GetMethod("GetWpfTemplateResources", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(new PluginFactory(), new object[] { pattern });
            var dataTypes = resources.Select(resource => DataTypeOf(assembly, resource)).ToList();
            // Two templates of one type make the dictionary the panel builds throw.
            foreach (Type viewModel in viewModels)
                Assert.True(dataTypes.Count(t => t == viewModel.FullName) == 1, $"{pattern} of {viewModel.Name}: {dataTypes.Count(t => t == viewModel.FullName)} found");
        }

        /// <summary>The full name of the type a template's root DataTemplate names as its DataType ({x:Type prefix:Name}).</summary>
        private static string DataTypeOf(Assembly assembly, string resource)
        {
            using (var reader = new StreamReader(assembly.GetManifestResourceStream(resource)))
            {
                string xaml = reader.ReadToEnd();
                Match type = Regex.Match(xaml, @"^(?:\s*<!--.*?-->)*\s*<DataTemplate\b[^>]*\bDataType=""\{x:Type (\w+):(\w+)\}""", RegexOptions.Singleline);
                Match clrNamespace = Regex.Match(xaml, $@"xmlns:{type.Groups[1].Value}=""clr-namespace:([\w.]+);assembly={assembly.GetName().Name}""");
                return type.Success && clrNamespace.Success ? clrNamespace.Groups[1].Value + "." + type.Groups[2].Value : null;
            }
        }
    }
}

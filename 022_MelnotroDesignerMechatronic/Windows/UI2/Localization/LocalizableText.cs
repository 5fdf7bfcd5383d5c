// The localized-text markup extension the add-ins' XAML views use ({uilocalization:LocalizableText
// pluginProps:LocalizedStrings.AssemblyLabel}); no part held it. Written from those uses: the argument names a
// resource class's strongly typed string property, read when the view loads.
using System;
using System.Reflection;
using System.Windows.Markup;

namespace Melnotro.Designer.Mechatronic.UI2.Localization
{
    [MarkupExtensionReturnType(typeof(string))]
    public class LocalizableText : MarkupExtension
    {
        public LocalizableText()
        {
        }

        public LocalizableText(string key)
        {
            Key = key;
        }

        /// <summary>The property as "prefix:Class.Property" (the prefix a XAML namespace of the view).</summary>
        [ConstructorArgument("key")]
        public string Key { get; set; }

        /// <summary>The property's text; the property name itself when the class or property cannot be found.</summary>
        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            int dot = Key?.LastIndexOf('.') ?? -1;
            if (dot <= 0)
                return Key;
            string typeName = Key.Substring(0, dot), propertyName = Key.Substring(dot + 1);
            var resolver = serviceProvider?.GetService(typeof(IXamlTypeResolver)) as IXamlTypeResolver;
            Type type = resolver?.Resolve(typeName) ?? Type.GetType(typeName);
            var property = type?.GetProperty(propertyName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Static);
            return property?.GetValue(null) as string ?? propertyName;
        }
    }
}

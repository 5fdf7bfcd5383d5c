/*
 * Picks the WPF data template for an EntityEditorItem by resolving one of three component resource
 * keys from the container's resources. An expandable option set gets its own template, any other
 * option set gets the option set template, and everything else gets the default template.
 */
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.ActiveManufacturing.Controls
{
    public class EntityEditorItemTemplateSelector : DataTemplateSelector
    {
        public static readonly EntityEditorItemTemplateSelector Instance = new EntityEditorItemTemplateSelector();

        public static readonly ComponentResourceKey DefaultItemTemplate = new ComponentResourceKey(typeof(EntityEditorItemTemplateSelector), "DefaultItemTemplate");
        public static readonly ComponentResourceKey OptionSetItemTemplate = new ComponentResourceKey(typeof(EntityEditorItemTemplateSelector), "OptionSetItemTemplate");
        public static readonly ComponentResourceKey ExpandableOptionSetItemTemplate = new ComponentResourceKey(typeof(EntityEditorItemTemplateSelector), "ExpandableOptionSetItemTemplate");

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The casts throw if the item is not an EntityEditorItem or the container is not a
            // FrameworkElement; FindResource throws if no resource has the key.
            var key = SelectTemplateKey((EntityEditorItem)item);
            return (DataTemplate)((FrameworkElement)container).FindResource(key);
        }

        protected virtual object SelectTemplateKey(EntityEditorItem entityEditorItem)
        {
            ComponentResourceKey key = null;

            // IsExpandableOptionSet counts only when IsOptionSet is true; otherwise the default
            // key is used.
            if (entityEditorItem.IsOptionSet)
            {
                if (entityEditorItem.IsExpandableOptionSet)
                    key = ExpandableOptionSetItemTemplate;
                else
                    key = OptionSetItemTemplate;
            }

            return key ?? DefaultItemTemplate;
        }
    }
}

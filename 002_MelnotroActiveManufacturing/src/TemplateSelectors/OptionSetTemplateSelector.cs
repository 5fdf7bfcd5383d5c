/*
 * Returns the single default option set template for every item and ignores the item itself.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class OptionSetTemplateSelector : DataTemplateSelector
    {
        public static readonly ComponentResourceKey DefaultOptionSetTemplate =
            new ComponentResourceKey(typeof(OptionSetTemplateSelector), "DefaultOptionSetTemplate");

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ComponentResourceKey resourceKey = DefaultOptionSetTemplate;

            // Throws if DefaultOptionSetTemplate is not defined in the container's resource scope.
            return (DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

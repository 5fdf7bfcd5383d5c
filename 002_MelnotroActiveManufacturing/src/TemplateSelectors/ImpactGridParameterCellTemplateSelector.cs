/*
 * Picks the impact grid parameter cell template by item type alone: ImpactViewModel rows get the
 * parameter cell and grouped rows get the group parameter cell.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Melnotro.ActiveManufacturing.Resources;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class ImpactGridParameterCellTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ComponentResourceKey resourceKey = null;
            if (item is ImpactViewModel)
            {
                resourceKey = ResourceKeys.ImpactGridParameterCellTemplate;
            }
            else if (item is CollectionViewGroup)
            {
                resourceKey = ResourceKeys.ImpactGridGroupParameterCellTemplate;
            }
            // Other items, null included, get no template; a key without a resource makes
            // FindResource throw.
            return resourceKey == null ? null : (System.Windows.DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

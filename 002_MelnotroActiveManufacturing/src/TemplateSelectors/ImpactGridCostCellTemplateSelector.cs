/*
 * Picks the impact grid cost cell template by item type alone: ImpactViewModel rows get the cost
 * cell and grouped rows get the group cost cell.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Melnotro.ActiveManufacturing.Resources;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class ImpactGridCostCellTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ComponentResourceKey resourceKey = null;
            if (item is ImpactViewModel)
            {
                resourceKey = ResourceKeys.ImpactGridCostCellTemplate;
            }
            else if (item is CollectionViewGroup)
            {
                resourceKey = ResourceKeys.ImpactGridGroupCostCellTemplate;
            }
            // Other items, null included, get no template; a key without a resource makes
            // FindResource throw.
            return resourceKey == null ? null : (System.Windows.DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

/*
 * Picks the cost column cell template for an estimation row, falls back to the time or plain value
 * template when no cost is set, and uses a group template for grouped rows.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Melnotro.ActiveManufacturing.Resources;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class EstimationGridCostCellTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ComponentResourceKey resourceKey = null;

            EstimationViewModel estimation = item as EstimationViewModel;
            if (estimation != null)
            {
                // Cost wins over Time. For example, Cost null and Time set shows the time template
                // in the cost column, and both null shows the value template.
                if (estimation.Cost != null)
                {
                    resourceKey = ResourceKeys.EstimationGridCostCellTemplate;
                }
                else if (estimation.Time != null)
                {
                    resourceKey = ResourceKeys.EstimationGridTimeCellTemplate;
                }
                else
                {
                    resourceKey = ResourceKeys.EstimationGridValueCellTemplate;
                }
            }
            else if (item is CollectionViewGroup)
            {
                resourceKey = ResourceKeys.EstimationGridGroupCostCellTemplate;
            }

            return resourceKey == null ? null : (System.Windows.DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

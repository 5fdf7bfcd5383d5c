/*
 * Picks the time column cell template for an estimation row, falls back to the cost or plain value
 * template when no time is set, and uses a group template for grouped rows.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Melnotro.ActiveManufacturing.Resources;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class EstimationGridTimeCellTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ComponentResourceKey resourceKey = null;

            EstimationViewModel estimation = item as EstimationViewModel;
            if (estimation != null)
            {
                // Time wins over Cost, the reverse of the cost column. Time null and Cost set
                // shows the cost template here, and both null shows the value template.
                if (estimation.Time != null)
                {
                    resourceKey = ResourceKeys.EstimationGridTimeCellTemplate;
                }
                else if (estimation.Cost != null)
                {
                    resourceKey = ResourceKeys.EstimationGridCostCellTemplate;
                }
                else
                {
                    resourceKey = ResourceKeys.EstimationGridValueCellTemplate;
                }
            }
            else if (item is CollectionViewGroup)
            {
                resourceKey = ResourceKeys.EstimationGridGroupTimeCellTemplate;
            }

            return resourceKey == null ? null : (System.Windows.DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

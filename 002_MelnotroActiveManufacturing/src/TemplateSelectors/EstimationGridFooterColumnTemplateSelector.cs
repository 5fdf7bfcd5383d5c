/*
 * Maps a boxed EstimationGridColumns value to that column's footer template, looked up in the
 * container element's resources.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.ActiveManufacturing.Resources;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class EstimationGridFooterColumnTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ComponentResourceKey resourceKey = null;
            // Any item that is not this enum, or an enum value outside the three cases, returns
            // null, so no footer template is applied.
            if (item is EstimationGridColumns)
            {
                switch ((EstimationGridColumns)item)
                {
                    case EstimationGridColumns.Parameter:
                        resourceKey = ResourceKeys.EstimationGridFooterParameterCellTemplate;
                        break;
                    case EstimationGridColumns.Time:
                        resourceKey = ResourceKeys.EstimationGridFooterTimeCellTemplate;
                        break;
                    case EstimationGridColumns.Cost:
                        resourceKey = ResourceKeys.EstimationGridFooterCostCellTemplate;
                        break;
                }
            }

            // FindResource throws if the chosen key has no resource in scope.
            return resourceKey == null ? null : (System.Windows.DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

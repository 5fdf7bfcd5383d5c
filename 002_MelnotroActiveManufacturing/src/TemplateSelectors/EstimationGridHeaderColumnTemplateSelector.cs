/*
 * Maps a boxed EstimationGridColumns value to that column's header template, looked up in the
 * container element's resources.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.ActiveManufacturing.Resources;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class EstimationGridHeaderColumnTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ComponentResourceKey resourceKey = null;
            // Items of any other type, and enum values other than Parameter, Time and Cost, leave
            // the key null and get no header template.
            if (item is EstimationGridColumns)
            {
                switch ((EstimationGridColumns)item)
                {
                    case EstimationGridColumns.Parameter:
                        resourceKey = ResourceKeys.EstimationGridHeaderParameterCellTemplate;
                        break;
                    case EstimationGridColumns.Time:
                        resourceKey = ResourceKeys.EstimationGridHeaderTimeCellTemplate;
                        break;
                    case EstimationGridColumns.Cost:
                        resourceKey = ResourceKeys.EstimationGridHeaderCostCellTemplate;
                        break;
                }
            }

            // A chosen key with no matching resource in scope makes FindResource throw.
            return resourceKey == null ? null : (System.Windows.DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

/*
 * Picks the template for the actual value cell of a DFM violation row: dimensional values get the
 * dim template and anything else gets the string one.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.ActiveManufacturing.Resources;
using Melnotro.ActiveManufacturing.ViewModels;
using Melnotro.Data.Dimensional;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class DfmViolationGridActualValueCellTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ComponentResourceKey resourceKey = null;

            DfmViolationViewModel dfmViolation = item as DfmViolationViewModel;
            if (dfmViolation != null)
            {
                // A null ActualValue is not an IDimValue, so it goes to the string template; items
                // that are not a DfmViolationViewModel get null.
                if (dfmViolation.ActualValue is IDimValue)
                {
                    resourceKey = ResourceKeys.DfmViolationActualDimValueCellTemplate;
                }
                else
                {
                    resourceKey = ResourceKeys.DfmViolationActualStringValueCellTemplate;
                }
            }
            return resourceKey == null ? null : (System.Windows.DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

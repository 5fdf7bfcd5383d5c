/*
 * Picks the template for the target value cell of a DFM violation row: dimensional targets get the
 * dim template and anything else gets the string one.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.ActiveManufacturing.Resources;
using Melnotro.ActiveManufacturing.ViewModels;
using Melnotro.Data.Dimensional;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class DfmViolationGridTargetValueCellTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ComponentResourceKey resourceKey = null;

            DfmViolationViewModel dfmViolation = item as DfmViolationViewModel;
            if (dfmViolation != null)
            {
                // A null TargetValue is not an IDimValue, so it takes the string template; items
                // that are not a DfmViolationViewModel get null.
                if (dfmViolation.TargetValue is IDimValue)
                {
                    resourceKey = ResourceKeys.DfmViolationTargetDimValueCellTemplate;
                }
                else
                {
                    resourceKey = ResourceKeys.DfmViolationTargetStringValueCellTemplate;
                }
            }
            return resourceKey == null ? null : (System.Windows.DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

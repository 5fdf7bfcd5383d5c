/*
 * Picks the parameter column cell template by item type alone, without inspecting the estimation's
 * values: estimations get the plain parameter template and grouped rows get the group one.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using Melnotro.ActiveManufacturing.Resources;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class EstimationGridParameterCellTemplateSelector : DataTemplateSelector
    {
        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            ComponentResourceKey resourceKey = null;
            if (item is EstimationViewModel)
            {
                resourceKey = ResourceKeys.EstimationGridParameterCellTemplate;
            }
            else if (item is CollectionViewGroup)
            {
                resourceKey = ResourceKeys.EstimationGridGroupParameterCellTemplate;
            }
            
            // Any other item, null included, falls through with no key and gets no template.
            return resourceKey == null ? null : (System.Windows.DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

/*
 * Chooses the estimations panel template from AppViewModel.ViewMode, time or cost, and returns it
 * from the container element's resources.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class EstimationsPanelTemplateSelector : DataTemplateSelector
    {
        public static readonly EstimationsPanelTemplateSelector Instance = new EstimationsPanelTemplateSelector();
        public static readonly ComponentResourceKey EstimationsPanelTimeTemplate =
          new ComponentResourceKey(typeof(EstimationsPanelTemplateSelector), "EstimationsPanelTimeTemplate");
        public static readonly ComponentResourceKey EstimationsPanelCostTemplate =
            new ComponentResourceKey(typeof(EstimationsPanelTemplateSelector), "EstimationsPanelCostTemplate");

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            AppViewModel viewModel = (AppViewModel)item;
            // Only ViewMode.Time picks the time template; every other mode, Cost included, picks
            // the cost template.
            ComponentResourceKey resourceKey = viewModel.ViewMode == ViewMode.Time ? EstimationsPanelTimeTemplate :
                                                                                     EstimationsPanelCostTemplate;
            // There is no null branch here. The key is always set, and a missing resource or a
            // non-AppViewModel item throws.
            return (DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

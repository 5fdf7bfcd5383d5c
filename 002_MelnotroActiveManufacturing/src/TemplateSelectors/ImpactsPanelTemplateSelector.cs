/*
 * Chooses the impacts panel template from AppViewModel.ViewMode and returns it from the container
 * element's resources.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class ImpactsPanelTemplateSelector : DataTemplateSelector
    {
        public static readonly ImpactsPanelTemplateSelector Instance = new ImpactsPanelTemplateSelector();
        public static readonly ComponentResourceKey ImpactsPanelTimeTemplate =
          new ComponentResourceKey(typeof(ImpactsPanelTemplateSelector), "ImpactsPanelTimeTemplate");
        public static readonly ComponentResourceKey ImpactsPanelCostTemplate =
            new ComponentResourceKey(typeof(ImpactsPanelTemplateSelector), "ImpactsPanelCostTemplate");

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            AppViewModel viewModel = (AppViewModel)item;
            // Time selects the time template, and any other ViewMode value selects the cost
            // template.
            ComponentResourceKey resourceKey = viewModel.ViewMode == ViewMode.Time
                                                   ? ImpactsPanelTimeTemplate
                                                   : ImpactsPanelCostTemplate;
            // The cast and FindResource have no guard, so a non-AppViewModel item or a missing
            // resource throws.
            return (DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

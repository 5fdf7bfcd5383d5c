/*
 * Chooses the summary panel template from AppViewModel: an invalid application state overrides the
 * view mode, and otherwise the cost or time mode decides.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class SummaryPanelTemplateSelector : DataTemplateSelector
    {
        public static readonly SummaryPanelTemplateSelector Instance = new SummaryPanelTemplateSelector();
        public static readonly ComponentResourceKey SummaryPanelCostTemplate =
          new ComponentResourceKey(typeof(SummaryPanelTemplateSelector), "SummaryPanelCostTemplate");
        public static readonly ComponentResourceKey SummaryPanelTimeTemplate =
            new ComponentResourceKey(typeof(SummaryPanelTemplateSelector), "SummaryPanelTimeTemplate");
        public static readonly ComponentResourceKey SummaryPanelInvalidTemplate =
            new ComponentResourceKey(typeof(SummaryPanelTemplateSelector), "SummaryPanelInvalidTemplate");

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // A non-AppViewModel item fails the cast, and a null item fails when AppState is read.
            AppViewModel viewModel = (AppViewModel)item;
            ComponentResourceKey resourceKey = null;

            // Invalid is checked first, so an invalid state shows the invalid template even in
            // Cost mode.
            if (viewModel.AppState == AmfAppState.Invalid)
            {
                resourceKey = SummaryPanelInvalidTemplate;
            }
            else if (viewModel.ViewMode == ViewMode.Cost)
            {
                resourceKey = SummaryPanelCostTemplate;
            }
            else
            {
                // Any mode other than Cost, not only Time, lands on the time template.
                resourceKey = SummaryPanelTimeTemplate;
            }

            return resourceKey == null ? null : (System.Windows.DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

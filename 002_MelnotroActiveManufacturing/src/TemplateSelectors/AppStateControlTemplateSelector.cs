/*
 * Chooses the template for the application state control from AppViewModel.AppState, with one key
 * per known state, and resolves it through the container element's resources.
 */
using System.Windows;
using System.Windows.Controls;
using Melnotro.ActiveManufacturing.ViewModels;

namespace Melnotro.ActiveManufacturing.TemplateSelectors
{
    public class AppStateControlTemplateSelector : DataTemplateSelector
    {
        public static readonly AppStateControlTemplateSelector Instance = new AppStateControlTemplateSelector();
        public static readonly ComponentResourceKey AppStateControlActualTemplate =
            new ComponentResourceKey(typeof(AppStateControlTemplateSelector), "AppStateControlActualTemplate");
        /// <summary>
        /// These three keys are owned by EstimationsPanelTemplateSelector's type, so their XAML
        /// resources must be declared with that type to be found.
        /// </summary>
        public static readonly ComponentResourceKey AppStateControlOutdatedTemplate = 
            new ComponentResourceKey(typeof(EstimationsPanelTemplateSelector), "AppStateControlOutdatedTemplate");
        public static readonly ComponentResourceKey AppStateControlTransitioningTemplate =
            new ComponentResourceKey(typeof(EstimationsPanelTemplateSelector), "AppStateControlTransitioningTemplate");
        public static readonly ComponentResourceKey AppStateControlInvalidTemplate =
            new ComponentResourceKey(typeof(EstimationsPanelTemplateSelector), "AppStateControlInvalidTemplate");

        public override DataTemplate SelectTemplate(object item, DependencyObject container)
        {
            // The direct cast throws for any item that is not an AppViewModel, and a null item
            // fails when AppState is read.
            AppViewModel viewModel = (AppViewModel)item;
            ComponentResourceKey resourceKey = null;
            switch (viewModel.AppState)
            {
                case AmfAppState.Actual:
                    resourceKey = AppStateControlActualTemplate;
                    break;
                case AmfAppState.Outdated:
                    resourceKey = AppStateControlOutdatedTemplate;
                    break;
                case AmfAppState.Transitioning:
                    resourceKey = AppStateControlTransitioningTemplate;
                    break;
                case AmfAppState.Invalid:
                    resourceKey = AppStateControlInvalidTemplate;
                    break;
            }
            // A state outside the four cases leaves the key null and returns no template; a key
            // with no matching resource makes FindResource throw.
            return resourceKey == null ? null : (DataTemplate)((FrameworkElement)container).FindResource(resourceKey);
        }
    }
}

// Written for this part: the side (options) panel view AmfViewFactory makes for "AmfOptionsPanelView" (002
// names it, no part holds it; written in code, no XAML came with it). It shows 002's AppViewModel's fab
// profiles with the selected one, the template's option sets (each in 002's option-set editor) and the impacts
// (templates of 002's Resources/Resources.xaml), with the options commands.
namespace Melnotro.ActiveManufacturing.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;
    using Melnotro.ActiveManufacturing.TemplateSelectors;
    using Melnotro.ActiveManufacturing.ViewModels;

    public class AmfPanelSideView : UserControl
    {
        public AmfPanelSideView()
        {
            var panel = new StackPanel { Margin = new Thickness(4) };
            panel.Children.Add(AmfPanelView.Combo(nameof(AppViewModel.FabProfiles), "AmfFabProfileItemTemplate", nameof(AppViewModel.SelectedFabProfileObj), BindingMode.TwoWay));
            panel.Children.Add(AmfPanelView.Button("Refresh options", nameof(AppViewModel.RefreshOptionsCommand)));
            panel.Children.Add(AmfPanelView.Button("Reset to default", nameof(AppViewModel.ResetOptionsToDefaultCommand)));
            var optionSets = new ItemsControl { ItemTemplateSelector = new OptionSetTemplateSelector() };
            optionSets.SetBinding(ItemsControl.ItemsSourceProperty, nameof(AppViewModel.OptionSets));
            panel.Children.Add(optionSets);
            panel.Children.Add(AmfPanelView.Selected(ImpactsPanelTemplateSelector.Instance, nameof(AppViewModel.ViewMode)));
            Content = new ScrollViewer { Content = panel };
        }
    }
}

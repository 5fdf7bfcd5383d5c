// Written for this part: the side (options) panel view AmfViewFactory makes for "AmfOptionsPanelView" (002
// names it, no part holds it; written in code, no XAML came with it). It shows 002's AppViewModel's fab
// profiles and impacts, with the options commands.
namespace Melnotro.ActiveManufacturing.Views
{
    using System.Windows;
    using System.Windows.Controls;

    public class AmfPanelSideView : UserControl
    {
        public AmfPanelSideView()
        {
            var panel = new StackPanel { Margin = new Thickness(4) };
            panel.Children.Add(AmfPanelView.Combo("FabProfiles"));
            panel.Children.Add(AmfPanelView.Button("Refresh options", "RefreshOptionsCommand"));
            panel.Children.Add(AmfPanelView.Button("Reset to default", "ResetOptionsToDefaultCommand"));
            panel.Children.Add(AmfPanelView.List("Impacts"));
            Content = new ScrollViewer { Content = panel };
        }
    }
}

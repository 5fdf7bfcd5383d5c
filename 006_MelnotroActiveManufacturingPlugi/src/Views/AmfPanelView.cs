// Written for this part: the quote panel view AmfViewFactory makes for "AmfQuotePanelView" (002 names it,
// no part holds it; written in code, no XAML came with it). It shows 002's AppViewModel: manufacturer,
// template, the estimations and the DFM violations, with the refresh and sign-in commands.
namespace Melnotro.ActiveManufacturing.Views
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Data;

    public class AmfPanelView : UserControl
    {
        public AmfPanelView()
        {
            var panel = new StackPanel { Margin = new Thickness(4) };
            panel.Children.Add(Combo("Manufacturers"));
            panel.Children.Add(Combo("Templates"));
            panel.Children.Add(Button("Refresh", "RefreshQuoteCommand"));
            panel.Children.Add(Button("Sign in", "LoginCommand"));
            panel.Children.Add(List("Estimations"));
            panel.Children.Add(List("DfmViolations"));
            Content = new ScrollViewer { Content = panel };
        }

        internal static ComboBox Combo(string items)
        {
            var combo = new ComboBox { Margin = new Thickness(0, 0, 0, 4) };
            combo.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(items));
            return combo;
        }

        internal static Button Button(string caption, string command)
        {
            var button = new Button { Content = caption, Margin = new Thickness(0, 0, 0, 4) };
            button.SetBinding(System.Windows.Controls.Primitives.ButtonBase.CommandProperty, new Binding(command));
            return button;
        }

        internal static ItemsControl List(string items)
        {
            var list = new ItemsControl { Margin = new Thickness(0, 0, 0, 4) };
            list.SetBinding(ItemsControl.ItemsSourceProperty, new Binding(items));
            return list;
        }
    }
}

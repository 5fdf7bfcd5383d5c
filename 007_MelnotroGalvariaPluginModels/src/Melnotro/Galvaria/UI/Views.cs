// Galvaria panel views (Melnotro.Galvaria.UI.Views, in an assembly no part holds), written from the plug-in's
// calls: MainView is the WPF content of the host panel and shows the main view model's current view (its
// templates are PanelViews.xaml);
// BomIssuesView is the dialog that shows the quote service's BOM issues page in the host browser.
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Forms.Integration;
using Melnotro.Galvaria.UI.ViewModels;

namespace Melnotro.Galvaria.UI.Views
{
    public class MainView : UserControl
    {
        public MainView(MainViewModel viewModel)
        {
            DataContext = viewModel;
            // The views of the current view models: the host panel has no WPF Application, so the view holds them.
            Resources.MergedDictionaries.Add(new PanelViews());
            var content = new ContentControl();
            content.SetBinding(ContentControl.ContentProperty, new Binding(nameof(MainViewModel.CurrentView)));
            Content = content;
        }
    }

    public class BomIssuesView : Window
    {
        private readonly WindowsFormsHost host = new() { Child = new System.Windows.Forms.Panel() };

        public BomIssuesView(BomIssuesViewModel viewModel)
        {
            DataContext = viewModel;
            Title = Properties.Resources.BomIssues;
            Width = 900;
            Height = 600;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            Content = host;
            Loaded += (_, _) => new Melnotro.Galvaria.Plugin.Models.WebBrowserModel(host).NavigateTo(viewModel.Url);
        }
    }
}

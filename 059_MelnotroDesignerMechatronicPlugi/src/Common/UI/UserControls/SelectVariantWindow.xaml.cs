/*
 * Variant picker bound to a view model fixed at construction; the OK and Cancel buttons report the
 * choice only through DialogResult.
 */
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    public partial class SelectVariantWindow : Window
    {
        public SelectVariantVM SelectVariantViewModel { get; }

        public SelectVariantWindow(SelectVariantVM selectVariantViewModel)
        {
            SelectVariantViewModel = selectVariantViewModel;
            // DataContext is set before InitializeComponent, so bindings resolve against it as the
            // XAML loads.
            DataContext = selectVariantViewModel;

            var helper = new WindowInteropHelper(this) { Owner = Process.GetCurrentProcess().MainWindowHandle };
            helper.EnsureHandle();

            InitializeComponent();
        }

        private void OkButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            // Setting DialogResult on a window shown with ShowDialog closes it, so no Close call
            // is needed.
            DialogResult = false;
        }
    }
}

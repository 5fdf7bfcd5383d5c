/*
 * Update notice dialog owned by the caller's window handle; its button sets both ResultOK on the
 * view model and a true dialog result.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Navigation;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    /// <summary>
    /// Interaction logic for UpdateWindow.xaml
    /// </summary>
    public partial class UpdateWindow : Window
    {
        public UpdateWindow(IntPtr parentWindowHandle)
        {
            InitializeComponent();
            var helper = new WindowInteropHelper(this) { Owner = parentWindowHandle };
            helper.EnsureHandle();
        }

        public UI2.ViewModels.UpdateAvailableVM UpdateAvailableVM
        {
            get => DataContext as UI2.ViewModels.UpdateAvailableVM;
            set => DataContext = value;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            // ResultOK keeps its previous value when the window is closed any other way.
            UpdateAvailableVM.ResultOK = true;

            DialogResult = true;
            Close();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // The link's absolute URI is handed to Process.Start, and marking the event handled
            // stops WPF from trying the navigation itself.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }
    }
}

/*
 * Update notice dialog owned by a native window given by handle, with the update view model as its
 * DataContext. The button records ResultOK on the view model, sets DialogResult and closes.
 * Hyperlinks open their address with the shell.
 */
using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Navigation;


namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    /// <summary>
    /// Interaction logic for UpdateWindow.xaml
    /// </summary>
    public partial class UpdateWindow : Window
    {
        public UpdateWindow(nint parentWindowHandle)
        {
            InitializeComponent();
            var wih = new WindowInteropHelper(this);
            // The window handle is created before showing so the native owner can be assigned.
            wih.EnsureHandle();
            wih.Owner = parentWindowHandle;

        }


        public UI2.ViewModels.UpdateAvailableVM UpdateAvailableVM
        {
            get { return DataContext as UI2.ViewModels.UpdateAvailableVM; }
            set { DataContext = value; }
        }
        void Button_Click(object sender, RoutedEventArgs e)
        {
            // Needs a view model set through UpdateAvailableVM; setting DialogResult also requires
            // the window to be shown with ShowDialog.
            UpdateAvailableVM.ResultOK = true;
            DialogResult = true;
            Close();
        }

        void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // UseShellExecute makes the shell open the address in the default browser.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            e.Handled = true;
        }


    }
}

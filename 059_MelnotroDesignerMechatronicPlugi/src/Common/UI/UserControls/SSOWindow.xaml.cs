/*
 * Shows a modal sign-in window bound to an SSOLoginVM and owned by the process main window. On OK
 * it sets a true dialog result, notifies the view model and closes.
 */
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    public partial class SSOLoginWindow : Window
    {
        private readonly SSOLoginVM mvvm;

        public SSOLoginWindow(SSOLoginVM mvvm)
        {
            this.mvvm = mvvm;
            this.DataContext = mvvm;
            // EnsureHandle creates the HWND early so the native owner can be set before the window
            // is shown.
            WindowInteropHelper helper = new WindowInteropHelper(this);
            helper.EnsureHandle();

            // make it always focus the Melnotro
            helper.Owner = Process.GetCurrentProcess().MainWindowHandle;
            InitializeComponent();
        }

        private void OKbutton_Click(object sender, RoutedEventArgs e)
        {
            // The result is set before the view model is notified, and the window closes last.
            DialogResult = true;
            this.mvvm.OnOkButtonClick();
            this.Close();
        }
    }
}

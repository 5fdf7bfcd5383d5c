/*
 * Dialog that offers a license upgrade, owned by a native window given by handle, with the license
 * view model as its DataContext. The button opens the application URL from the server connection
 * service with the shell, inside a ScopesLogger scope, then closes the window. Hyperlinks in the
 * content open their own addresses the same way and mark the navigation handled.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using System.Diagnostics;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Navigation;


namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{

    /// <summary>
    /// Interaction logic for UpgradeLicenseWindow.xaml
    /// </summary>
    public partial class UpgradeLicenseWindow : Window
    {
        private readonly IPluginServerConnectionService pluginServerConnectionService;
        private readonly IErrorHandlingService errorHandlingService;

        public UpgradeLicenseWindow(nint parentWindowHandle, IPluginServerConnectionService pluginServerConnectionService, 
            IErrorHandlingService errorHandlingService, Contracts.UI.LicenseVm licenseVm)
        {
            InitializeComponent();
            // Setting LicenseVm stores the view model as DataContext right after the XAML loads.
            LicenseVm = licenseVm;
            var wih = new WindowInteropHelper(this);
            // The handle must exist before a native owner can be assigned.
            wih.EnsureHandle();
            wih.Owner = parentWindowHandle;
            this.pluginServerConnectionService = pluginServerConnectionService;
            this.errorHandlingService = errorHandlingService;
        }


        public Contracts.UI.LicenseVm LicenseVm
        {
            get { return DataContext as Contracts.UI.LicenseVm; }
            set { DataContext = value; }
        }
        void Button_Click(object sender, RoutedEventArgs e)
        {
            // The using declaration disposes the logger when the handler returns, so the scope
            // covers both the launch and the close.
            using var logger = new ScopesLogger(errorHandlingService, false);
            Process.Start(new ProcessStartInfo(pluginServerConnectionService.GetApplicationUrl) { UseShellExecute = true });
            Close();
        }

        void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri) { UseShellExecute = true });
            // Marking it handled stops the window from trying to navigate to the link itself.
            e.Handled = true;
        }
    }
}

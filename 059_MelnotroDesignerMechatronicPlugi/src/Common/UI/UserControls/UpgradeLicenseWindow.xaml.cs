/*
 * A window that shows license data through its DataContext. On a button click it passes the
 * application URL from the server connection service to Process.Start and then closes. The
 * constructor sets a native parent handle as the window's owner.
 */
namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Interop;
    using Melnotro.Designer.Mechatronic.Contracts;
    using Melnotro.Designer.Mechatronic.Contracts.UI;
    using Melnotro.Designer.Mechatronic.Contracts.Utilities;

    public partial class UpgradeLicenseWindow : Window
    {
        private readonly IPluginServerConnectionService pluginServerConnectionService;
        private readonly IErrorHandlingService errorHandlingService;

        public UpgradeLicenseWindow(
            nint parentWindowHandle,
            IPluginServerConnectionService pluginServerConnectionService,
            IErrorHandlingService errorHandlingService,
            LicenseVm licenseVm)
        {
            this.InitializeComponent();

            this.LicenseVm = licenseVm;
            // EnsureHandle creates the native handle before the window is shown, so Owner can be
            // set to the parent handle here in the constructor.
            WindowInteropHelper windowInteropHelper = new WindowInteropHelper(this);
            windowInteropHelper.EnsureHandle();
            windowInteropHelper.Owner = parentWindowHandle;

            this.pluginServerConnectionService = pluginServerConnectionService;
            this.errorHandlingService = errorHandlingService;
        }

        public LicenseVm LicenseVm
        {
            // The type test returns null when the DataContext holds anything other than a
            // LicenseVm.
            get => this.DataContext as LicenseVm;
            set => this.DataContext = value;
        }

        private void Button_Click(object sender, RoutedEventArgs e)
        {
            using (new ScopesLogger(this.errorHandlingService, isShown: false))
            {
                // GetApplicationUrl is reached through a cast to IServerConnectionService. Close
                // runs only if Process.Start returns without throwing.
                System.Diagnostics.Process.Start(((IServerConnectionService)this.pluginServerConnectionService).GetApplicationUrl);
                Close();
            }
        }
    }
}

/*
 * Hosts the collaboration UI built by an imported factory, relabels some of its child controls,
 * and starts an update check. The three imported fields are filled by MEF composition, so
 * Initialize must run after composition. Initialize passes PostInitializeUiControls to the factory
 * as a callback, docks the returned control to fill the pane, then calls CheckForUpdates.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.FusionAddIn.Properties;

namespace Melnotro.Designer.Mechatronic.FusionAddIn
{
    public partial class MechatronicTaskPane : UserControl
    {
        [Import]
        IUiFactory uiFactory;

        [Import]
        IUiViewsFactory uiViewsFactory;

        [Import]
        IUiService uiService;

        public MechatronicTaskPane()
        {
            InitializeComponent();
        }

        public void Initialize()
        {
            var configuration = new CollaborationUiConfiguration
            {
                UiPostInitialize = PostInitializeUiControls,
                HostApplication = HostingApplicationType.AutodeskFusion360,
                RepositoryDomain = RepositoryDomain.Collaboration,
                BoardDataCaseSensitive = true
            };

            // Throws InvalidCastException if the imported factory does not implement IUiFactoryEx;
            // the created UI is cast to Control so it can be added to this pane.
            var control = (Control)((IUiFactoryEx)uiFactory).CreateCollaborationUiEx(configuration, null, false);
            control.Dock = DockStyle.Fill;

            Controls.Add(control);
            CheckForUpdates();
        }

        public void AddControl(UserControl control)
        {
            Controls.Add(control);
        }

        /// <summary>
        /// Any argument that is not a control collection is ignored. Find with true searches nested
        /// children by Name, a missing name is skipped, and only the first match is changed.
        /// </summary>
        void PostInitializeUiControls(object controlCollection)
        {
            if (! (controlCollection is Control.ControlCollection controls))
                return;

            var beta = controls.Find("labelBeta", true);
            if (beta.Length > 0)
            {
                beta[0].Visible = false;
                beta[0].Text = string.Empty;
            }

            var openManagedProjectButton = controls.Find("CreateFromRepositoryButton", true);
            if (openManagedProjectButton.Length > 0)
            {
                openManagedProjectButton[0].Text = "Open Managed Project";
            }

            var notCollabLabel = controls.Find("NonCollaborateProjectMessageLabel", true);
            if (notCollabLabel.Length > 0)
            {
                notCollabLabel[0].Text = "The current project is not linked to a collaborate project in current Vault.";
            }
        }

        void CheckForUpdates()
        {
            uiViewsFactory.MainWindow = System.Diagnostics.Process.GetCurrentProcess().MainWindowHandle;
             
            // The ignored version is passed by ref so the service can change it, and it is saved
            // back as soon as the call returns, without waiting for the download task.
            var ignoredUpdate = Settings.Default.UpdateVersionToIgnore;
            var downloadIfUpdateAvailableTask = uiService.DownloadUpdateWithUI(ref ignoredUpdate);
            Settings.Default.UpdateVersionToIgnore = ignoredUpdate;
            Settings.Default.Save();

            downloadIfUpdateAvailableTask.ContinueWith(t => uiService.ExceptionBarrier(() =>
            {
                // Reading Result here does not block because the task has already finished. A null
                // or empty location means there is nothing to install; otherwise the installer is
                // opened through the shell.
                var installerLocation = t.Result;
                if (!string.IsNullOrEmpty(installerLocation))
                    System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo
                                                     {
                                                         UseShellExecute = true,
                                                         FileName = installerLocation
                                                     });
            }, true));
        }
    }
}

/*
 * Hosts the collaboration panel inside a WinForms user control and starts an update check.
 * Initialize stores the add-in and asks the imported UI factory to build the collaboration
 * control, passing a post-initialize callback. It then docks that control to fill the pane and
 * runs CheckForUpdates. The callback hides or relabels controls of the built panel, found by name.
 * The fields marked Import are filled by MEF composition, so Initialize must run only after the
 * instance is composed, because it reads the factory and the update services through them.
 */
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Settings;

namespace CreoApp.CreoHost
{
	public class MechatronicTaskPane : UserControl
	{
		public MechatronicTaskPane()
		{
			InitializeComponent();
		}

		MechatronicAddin addin;

		[Import]
		IUiFactory uiFactory;
		[Import]
		IUiViewsFactory uiViewsFactory;
		[Import]
		IUiService uiService;
		[Import]
		CreoSettingsService settingsService;

		private IContainer components;

		public void Initialize(MechatronicAddin addinArg)
		{
			addin = addinArg;

			CollaborationUiConfiguration uiProperties = new CollaborationUiConfiguration()
			{
				UiPostInitialize = PostInitializeUiControls,
				HostApplication = HostingApplicationType.Undefined,
                RepositoryDomain = RepositoryDomain.ManagedProject,
                BoardDataCaseSensitive = true
			};

            // The factory is cast to its extended interface to reach CreateCollaborationUiEx. A
            // factory that does not implement IUiFactoryEx makes this cast throw
            // InvalidCastException.
            Control collaborateTaskPaneUI = (Control)((IUiFactoryEx)uiFactory).CreateCollaborationUiEx(uiProperties, null, false);

			collaborateTaskPaneUI.Dock = DockStyle.Fill;
			Controls.Add(collaborateTaskPaneUI);

            CheckForUpdates();
        }

        public void AddControl(UserControl control)
        {
            Controls.Add(control);
        }

        private void PostInitializeUiControls(object controlCollection)
		{   
            // The callback receives an untyped argument, and anything other than a control
            // collection is ignored.
            if (!(controlCollection is Control.ControlCollection controls))
                return;

            // Custom label in CollaborateControl indicating beta-version:
            // from the "Collaborate" text it`s not clear if its AD22 or Creo.
            Control[] betaLabelCollection = controls.Find("labelBeta", true);
            // Find searches child controls recursively. Each change is skipped when no control of
            // that name exists, and only the first match is changed.
            if (betaLabelCollection.Length > 0)
            {
                // just hide, in case we need it in future
                betaLabelCollection[0].Visible = false;
                betaLabelCollection[0].Text = string.Empty;
            }

            // Use default term for managed projects instead of original "Creo Layout Project"
            Control[] openProjectButtonCollection = controls.Find("CreateFromRepositoryButton", true);
            if (openProjectButtonCollection.Length > 0)
            {
                openProjectButtonCollection[0].Text = "Open Managed Project";
            }

            Control[] nonPdmMessageCollection = controls.Find("NonCollaborateProjectMessageLabel", true);
            if (nonPdmMessageCollection.Length > 0)
            {
                nonPdmMessageCollection[0].Text = "The current project is not linked to a collaborate project in current Vault.";
            }

        }

        void CheckForUpdates()
        {
            // Hands the host process's main window handle to the views factory before the update
            // call that shows UI.
            uiViewsFactory.MainWindow = Process.GetCurrentProcess().MainWindowHandle;

            // Intentionally use inout-qualifier to save changes to the setting(s).
            var ignoreVersion = settingsService.UpdateVersionToIgnore;

            // The call may change ignoreVersion through ref. Only the value it holds when the call
            // returns is written back on the next line.
            Task<string> checkUpdatesTask = uiService.DownloadUpdateWithUI(ref ignoreVersion);

            settingsService.UpdateVersionToIgnore = ignoreVersion;

            // Runs after the download task finishes. If the task faulted, t.Result rethrows its
            // exception inside the ExceptionBarrier call. A null or empty path means there is
            // nothing to start.
            checkUpdatesTask.ContinueWith(t =>
            {
                uiService.ExceptionBarrier(() =>
                {
                    string installerPath = t.Result;
                    if (!string.IsNullOrEmpty(installerPath))
                    {
                        Process.Start(new ProcessStartInfo() { UseShellExecute = true, FileName = installerPath });
                    }
                });
            });
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Margin = new Padding(2);
            this.Name = "MechatronicTaskPane";
            this.Size = new Size(700, 444);
            this.ResumeLayout(false);
        }
    }
}

/*
 * Connects the add-in to the Fusion host. MEF exports it both as itself and as
 * IHostingEnvironmentService, and fills its project, collaboration, connection and error services
 * by import. Initialize must run before host events reach it. Initialize hooks document
 * activation, which sets or clears the project service's current document. It also hooks document
 * save, which starts a five-second timer whose handler pushes the current project on the UI
 * thread. Capability queries give fixed answers for the Fusion host.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using System;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Timers;
using System.Windows;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.Utils;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.HostApplication
{

	[Export(typeof(HostingService))]
    [Export(typeof(IHostingEnvironmentService))]
    internal class HostingService : IHostingEnvironmentService
	{
        /// <summary>
        /// MEF composition fills these fields; Initialize reads projectService, so composition has
        /// to finish before Initialize is called.
        /// </summary>
        [Import]
        private IProjectService projectService;
        [Import]
        private ICollaborationCommandsService collaborationCommandsService;
        [Import]
        private IServerConnectionService serverConnectionService;
        [Import]
        private IErrorHandlingService errorHandlingService;

        /// <summary>
        /// Starts true and is changed only through the property, so every change goes through the
        /// change-event check.
        /// </summary>
        private bool boardModificationEnabled = true;

        public HostingApplicationType HostApp => HostingApplicationType.Fusion;

        public HostProduct HostProduct => HostProduct.Fusion;

        public RepositoryDomain Domain => RepositoryDomain.Fusion;

        public event EventHandler<object> BoardModificationEnabledChanged;

        public bool BoardDataCaseSensitive => true;

        public FusionApplication McadApplication { get; private set; }

        public bool BoardModificationEnabled
        {
            get => boardModificationEnabled;
            set
            {
                // Assigning the current value returns early, so subscribers hear only real
                // changes; the service passes itself as both sender and argument.
                if (boardModificationEnabled == value)
                {
                    return;
                }

                boardModificationEnabled = value;
                BoardModificationEnabledChanged?.Invoke(this, this);
            }
        }

        private Timer delayedSaveHandlerTimer;
        
        public void Initialize()
        {
            McadApplication = FusionApplication.Get();
            // The timer is created here, with a 5000 ms interval, and nowhere else, so the save
            // handler depends on Initialize having run first.
            delayedSaveHandlerTimer = new Timer(5000);
            delayedSaveHandlerTimer.Elapsed += DelayedSaveHandlerTimer_Elapsed;
            McadApplication.OnDocumentActivated += ActiveDocumentChanged;
            McadApplication.OnDocumentSaved += McadApplication_OnDocumentSaved;
            // With no project open, board modification is switched back on if it was off.
            if (projectService.CurrentProject == null && !BoardModificationEnabled)
            {
                BoardModificationEnabled = true;
            }
        }

        private void DelayedSaveHandlerTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            // The timer repeats by default, so stopping it first makes each Start lead to a single
            // push.
            delayedSaveHandlerTimer.Stop();
            // Elapsed runs on a thread-pool thread, so the push is marshalled to the WPF
            // dispatcher and this call waits until it completes.
            Application.Current.Dispatcher.Invoke(new Action(() =>
            {
                collaborationCommandsService.PushCurrentProject(McadApplication.GetLastrevisionDescriptionForCurrentDocument());
            }));
        }

        private void McadApplication_OnDocumentSaved(string documentPath)
        {
            // A push is scheduled only when no relay command is running, the connection exists and
            // is personal, a project is open and the legacy personal UX setting is off; a null
            // service or connection counts as not personal.
            if (!RelayCommandState.InProgress && serverConnectionService?.Connection?.IsPersonal is true && projectService.CurrentProject != null && LocalSettingsUtils.LegacyPersonalUX == false)
            {
                delayedSaveHandlerTimer.Start();
            }
        }

        /// <summary>
        /// Static, so setting it suppresses activation handling for every instance at once.
        /// </summary>
        internal static bool PreventActiveDocumentChange { get; set; }

        private void ActiveDocumentChanged(string documentName, string documentPath)
        {
            if (PreventActiveDocumentChange)
            {
                return;
            }

            // Unsaved documents arrive with an empty path; then a warning is logged and the
            // current document is cleared to null rather than left pointing at the previous one.
            if (!string.IsNullOrEmpty(documentPath))
            {
                projectService.SetCurrentDocument(documentPath);
            }
            else
            {
                errorHandlingService.Logger.Warn($"Path for not saved document \"{documentName}\" is empty, cannot set current document");
                projectService.SetCurrentDocument(null);
            }
        }

        public void ExecuteApplicationCommand(string command, string parameters)
        {
        }

        public void ExecuteApplicationCommandInView(string command, string parameters, object view = null)
        {
        }

        public IntPtr GetTopWindowHandle()
        {
            // Gives IntPtr.Zero when the process has no main window.
            return Process.GetCurrentProcess()?.MainWindowHandle ?? IntPtr.Zero;
        }

        /// <summary>
        /// The interface version wraps the same handle in a WinForms window object.
        /// </summary>
        System.Windows.Forms.IWin32Window IHostingEnvironmentService.GetTopWindowHandle() => new UI.NativeWindowWrapper(GetTopWindowHandle());

        public bool InTestMode()
        {
            return false;
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.Fusion;
        }

        public bool AllowsModalErrorDialogs => true;
        public bool IsMultiboardSupported => false;
        public bool IsHarnessSupported => false;

        public string GetPathToPcbAssembly() => string.Empty;

        public event EventHandler<string> BeforeDocumentSave;
        private void RaiseBeforeDocumentSave(string name)
        {
            BeforeDocumentSave?.Invoke(this, name);
        }
    }
}

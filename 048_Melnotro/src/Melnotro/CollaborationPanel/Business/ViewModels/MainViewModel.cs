/*
 * Decides which state the collaboration panel shows and supplies the commands its buttons run. The
 * constructor resolves services and subscribes to connection, active-document and license events,
 * each of which re-runs UpdateState; a login change only reloads the workspace list. UpdateState
 * walks a fixed chain of checks, stops at the first that fails, and sets State and
 * IsServerConnection, re-initialising HomeViewModel only when State actually changes. Workspace
 * connections load lazily: the constructor's first UpdateState skips loading and, when logged in,
 * leaves updateStatePending set, so the first read of State repeats UpdateState with loading
 * allowed. Most commands open a web page or send a message to a host module.
 */
using System;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using Melnotro.CollaborationPanel.Business.ViewModels.Common;
using Melnotro.CollaborationPanel.Common;
using Melnotro.CollaborationPanel.Common.Infrastructure;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using DXP;
using UPG = DXP;
using System.Windows.Input;

namespace Melnotro.CollaborationPanel.Business.ViewModels
{
    [Export(typeof(MainViewModel))]
    public class MainViewModel : BaseViewModel
    {
        private readonly IServerSecurity serverSecurity;
        private readonly Melnotro.CollaborationPanel.Common.IServerConnectionService serverConnectionService;
        private readonly IProjectManagerService projectManagerService;
        private readonly IUserManagerService userManagerService;
        private readonly Melnotro.Designer.Mechatronic.Contracts.IServerConnectionService serverConnectionServiceContracts;
        /// <summary>
        /// Section and key that OnLearnMore uses to read the product's base web address from
        /// product info.
        /// </summary>
        public const string DesignSpaceSectionNameURLs = "URLs";
        public const string DesignSpaceMelnotro365 = "Melnotro365";
        public const string A365TryConcordPro = "A365TryConcordPro";
        /// <summary>
        /// Key that OnRegister passes to the portal to look up the sign-up page.
        /// </summary>
        public const string A365SignUp = "A365SignUp";

        /// <summary>
        /// OnLearnMore appends this after a slash to the product base address.
        /// </summary>
        public const string LearnModeCoDesignerSubPath = "collaboration#MCAD?utm_source=melnotro-designer-app&utm_medium=referral&utm_campaign=ad-a365-intro&utm_content=mcad-panel";

        /// <summary>
        /// Set when UpdateState ran while logged in with workspace loading disabled; the State
        /// getter clears it by re-running UpdateState.
        /// </summary>
        private bool updateStatePending;
        private CoDesignerPanelState state;
        private bool initialising;
        private bool isServerConnaction;
        /// <summary>
        /// Starts as an empty array, and RefreshWorkspaceConnections assigns only non-null arrays,
        /// so UpdateState can query it directly.
        /// </summary>
        private WorkspaceConnectionViewModel[] workspaceConnections = new WorkspaceConnectionViewModel[0];


        [ImportingConstructor]
        public MainViewModel(IComponentCompositionService compositionService)
        {
            this.serverSecurity = UPG.GlobalVars.Server as IServerSecurity;
            IUserActionsService userActionsService = compositionService.Resolve<IUserActionsService>();
            this.projectManagerService = compositionService.Resolve<IProjectManagerService>();
            this.userManagerService = compositionService.Resolve<IUserManagerService>();
            // The user-actions service is configured for the desktop host and the mechanical
            // repository domain before any state is computed.
            userActionsService.Initialize(
                new CollaborationUiConfiguration
                {
                    HostApplication = HostingApplicationType.DesktopApplication,
                    RepositoryDomain = RepositoryDomain.Mechanical
                });
            serverConnectionServiceContracts = compositionService.Resolve<Melnotro.Designer.Mechatronic.Contracts.IServerConnectionService>();
            serverConnectionService = compositionService.Resolve<Melnotro.CollaborationPanel.Common.IServerConnectionService>();
            // Handlers are attached before the first UpdateState, so any of these events
            // re-evaluates the panel from then on.
            serverConnectionService.ServerConnectionChanged += ServerConnectionChangedHandler;
            serverConnectionService.LoggedStateChanged += this.ServerConnectionServiceLoggedStateChanged;
            this.projectManagerService.ActiveDocumentChanged += this.ProjectManagerService_ActiveDocumentChanged;
            this.projectManagerService.LicensesDetailsChanged += this.LicensesDetailsChanged;           

            // Runs before HomeViewModel is assigned, so UpdateHomeViewModel does nothing here;
            // workspace loading is postponed to the first read of State.
            UpdateState(allowRefreshWorkspaceConnections: false);
            this.SignInToValutCommand = new Command(o => SignInToValut());
            this.SignInCommand = new Command(o => OnSignIn());
        
            this.CreateWorkspaceCommand = new Command(o => CreateWorkspace());
            this.RegisterCommand = new Command(o => OnRegister());
            this.LearnMoreCommand = new Command(o => OnLearnMore());
            this.UpgradeToProCommand = new Command(o => OnUpgradeToProCommand());
            this.NoHarnessCommand = new Command(o => OnNoHarnessCommand());
            this.HelpCommand = new Command(o => OnHelpCommand());
            this.HomeViewModel = compositionService.Resolve<HomeViewModel>();            
            // The initial home setup uses the service's collaboration flag directly, not the state
            // just computed.
            this.UpdateHomeViewModel(serverConnectionService.CollaborationSupport);
        }

        private static void SignInToValut()
        {
            var dxpServerManager = EDP.Utils.GetDXPServerManager();
            var enterpriseVault = IEDMS_DXPServerManagerHelper.GetEnterpriseVault(dxpServerManager);

            // An existing enterprise vault means nothing is sent. Otherwise the host module is
            // asked to log in, with no parameters.
            if (enterpriseVault != null)
            {
                return;
            }

            string paramList = null;
            Utils.MessageRouterSendCommandToModule("EDMSInterface:LoginToDXPServer", ref paramList, null);
        }

        private static void OnSignIn()
        {
            var client = GlobalVars.Client as IProcessLauncher;
            string messageNow = string.Empty;
            // Sent with an empty parameter string through the client's process launcher.
            client.SendMessage("EDMSInterface:Signin", ref messageNow, null);
        }

        private static void OnRegister()
        {
            // The sign-up address comes from the portal's global service list; when none is found,
            // the command does nothing.
            string url = IClientHelper.GetDXPMelnotroPortal(GlobalVars.Client).GetPRT_GlobalServiceUrl(A365SignUp);
            if (url != null )
            {
                // Open browser to fill in registration form.
                OpenUrl(url);
            }
        }

        public static void OnLearnMore()
        {
            // The page opened is the base address from product info, then a slash, then
            // LearnModeCoDesignerSubPath. Nothing opens when the base is missing.
            string url = IClientHelper.ProductInfo(GlobalVars.Client).GetValue(MainViewModel.DesignSpaceSectionNameURLs, MainViewModel.DesignSpaceMelnotro365);
            if ( url != null )
            {
                OpenUrl(url + "/" + LearnModeCoDesignerSubPath);
            }
        }
        private static void OnUpgradeToProCommand()
        {
                OpenUrl("https://www.vendor.example/designer/subscription");
        }

        private static void OnNoHarnessCommand()
        {
            OpenUrl("https://www.vendor.example/designer/subscription");
        }

        private static void OnHelpCommand()
        {

            OpenUrl("https://www.vendor.example/documentation/codesigner/installing-configuring");
        }

        private static void OpenUrl(String url )
        {
            // UseShellExecute lets the operating system open the address with its default handler.
            // Without it, Process.Start would try to run the address as an executable, and on .NET
            // Core the property defaults to false.
            Process.Start(new ProcessStartInfo(url) { UseShellExecute = true });
        }
        private static void CreateWorkspace()
        {
            var afsManager = EDP.Utils.GetAFSManager();
            // Does nothing when no AFS manager is available.
            afsManager?.AddNewWorkspace();
        }

        private void ServerConnectionServiceLoggedStateChanged(object sender, EventArgs e)
        {
            // A login change only reloads the workspace list; State is not recomputed here.
            this.RefreshWorkspaceConnections(true);
        }

        private void RefreshWorkspaceConnections(bool allowRefreshWorkspaceConnections = true)
        {
            // Loads from the server only when logged in and allowed; otherwise an empty array is
            // assigned. A new array is built on each call, so the setter raises its change
            // notifications every time.
            this.WorkspaceConnections = this.serverConnectionService.IsLoggedIn && allowRefreshWorkspaceConnections ? this.GetWorkspaceConnectionViewModels() : new WorkspaceConnectionViewModel[0];
        }

        internal void UpdateState(bool allowRefreshWorkspaceConnections = true)
        {
            // The previous state is read from the field, not the State getter, so this method
            // cannot recurse through the getter's pending check.
            CoDesignerPanelState oldState = this.state;
            if (!this.serverConnectionService.IsLoggedIn)
            {
                // This branch returns before updateStatePending is touched, so when not logged in,
                // workspace loading is never deferred.
                this.State = CoDesignerPanelState.NoLoggedIn;
                this.IsServerConnection = false;
                if (oldState != this.state) 
                { UpdateHomeViewModel(false); }
                return;
            }

            // With loading disabled, the flag is set so that the next State read repeats this
            // method with loading enabled, which then clears it.
            this.updateStatePending = !allowRefreshWorkspaceConnections;
            this.RefreshWorkspaceConnections(allowRefreshWorkspaceConnections);

            if (!this.serverConnectionService.IsServerConnection)
            {
                // Without a server connection, the panel shows LocalWorkspace if any loaded
                // workspace is local, else UnsupportedConfiguration. On the constructor's first
                // pass the list is still empty, so this gives UnsupportedConfiguration until the
                // State getter re-runs with workspaces loaded.
                this.State = this.WorkspaceConnections.Where(ws => ws.Model.Type == WorkspaceConnectionType.Local).Any() ? CoDesignerPanelState.LocalWorkspace : CoDesignerPanelState.UnsupportedConfiguration;

                // A WIP-shared current project overrides the state in this branch and the next
                // two.
                if (projectManagerService.CurrentProjectIsWipShared)
                {
                    State = CoDesignerPanelState.WipSharedProject;
                }

                IsServerConnection = false;
                if (oldState != this.state)
                { UpdateHomeViewModel(false); }
                return;
            }

            // A connected server without a workspace account license leaves IsServerConnection
            // false.
            if (!this.serverConnectionService.IsWorkspaceAccountLicenseAvailable)
            {
                this.State = CoDesignerPanelState.UnavailableWorkspace;

                if (projectManagerService.CurrentProjectIsWipShared)
                {
                    State = CoDesignerPanelState.WipSharedProject;
                }

                IsServerConnection = false;
                if (oldState != this.state)
                { UpdateHomeViewModel(false); }
                return;
            }            

            if (!this.serverConnectionService.CollaborationSupport)
            {
                this.State = CoDesignerPanelState.ServerUnsupportsCollaboration;

                if (this.projectManagerService.CurrentProjectIsWipShared)
                {
                    this.State = CoDesignerPanelState.WipSharedProject;
                }

                // From this branch on, the server connection counts as present even when
                // collaboration is refused.
                this.IsServerConnection = true;
                if (oldState != this.state)
                { UpdateHomeViewModel(false); }
                return;
            }

            // Document kinds are compared case-insensitively; a null kind skips the check.
            if (this.projectManagerService.CurrentDocumentKind?.Equals("MultiBoardAssembly", StringComparison.InvariantCultureIgnoreCase) == true)
            {
                // Entered when the multiboard feature is disallowed, the no-multiboard technology
                // set is supported, or system-level design is view-only.
                if (false == serverConnectionServiceContracts.IsFeatureAllowed("Melnotro_AFS_MCAD_Multiboard") || serverSecurity.IsTechnologySetSupported("Melnotro_Designer_No_Multiboard" )
                    ||  EDP.Utils.IsSystemLevelDesignViewOnly())
                {
                    // A license cause (technology set or view-only) takes precedence; a disallowed
                    // feature on its own is reported as the server not supporting collaboration.
                    // For example, feature allowed but view-only gives
                    // LicenseUnsupportsCollaboration.
                    if (serverSecurity.IsTechnologySetSupported("Melnotro_Designer_No_Multiboard") || EDP.Utils.IsSystemLevelDesignViewOnly())
                    {
                        this.State = CoDesignerPanelState.LicenseUnsupportsCollaboration;
                    }
                    else
                    {
                        this.State = CoDesignerPanelState.ServerUnsupportsCollaboration;
                    }
                    this.IsServerConnection = true;
                    if (oldState != this.state)
                    { UpdateHomeViewModel(false); }
                    return;
                }
            }

            if (this.projectManagerService.CurrentDocumentKind?.Equals("HarnessLayoutDrawing", StringComparison.InvariantCultureIgnoreCase) == true)
            {
                // Entered when the harness feature is disallowed, the harness technology set is
                // unsupported, or harness design is view-only.
                if (!this.serverConnectionServiceContracts.IsFeatureAllowed("Melnotro_AFS_MCAD_Harness") || !this.serverSecurity.IsTechnologySetSupported("Melnotro_Designer_Harness")
                    || EDP.Utils.IsHarnessDesignViewOnly())
                {
                    // As for multiboard, a license cause gives LicenseUnsupportsCollaboration, and
                    // a disallowed feature on its own gives LicenseUnsupportsHarness.
                    if( !serverSecurity.IsTechnologySetSupported("Melnotro_Designer_Harness") || EDP.Utils.IsHarnessDesignViewOnly() )
                    {
                        this.State = CoDesignerPanelState.LicenseUnsupportsCollaboration;
                    }
                    else
                    {
                        this.State = CoDesignerPanelState.LicenseUnsupportsHarness;
                    }

                    this.IsServerConnection = true;
                    if (oldState != this.state)
                    { UpdateHomeViewModel(false); }
                    return;
                }
            }

            // Every check passed; only this path re-initialises the home view with collaboration
            // support on.
            this.State = CoDesignerPanelState.Connected;
            this.IsServerConnection = true;
            
                            
            if (oldState != this.state)
            { UpdateHomeViewModel(true); }
        }

        
        private void ProjectManagerService_ActiveDocumentChanged(object sender, ActiveDocumentChangedArgs e)
        {
            this.UpdateState();
        }

        private void LicensesDetailsChanged(object sender, EventArgs e)
        {
            this.UpdateState();
        }

        private void UpdateHomeViewModel(bool collaborationSupport)
        {
            // HomeViewModel is still null while the constructor's first UpdateState runs.
            if (this.HomeViewModel != null)
            {
                this.HomeViewModel.CollaborationSupport = collaborationSupport;
                this.HomeViewModel.ReInit();
            }
        }

        private void ServerConnectionChangedHandler(object sender, ServerConnectionArgs e)
        {
            this.UpdateState();
        }

        public CoDesignerPanelState State
        {
            get
            {
                //to allow loading of WorkspaceConnections before rendering the UI but still only after the whole thing initialised
                if (this.updateStatePending)
                {
                    // A pending update re-runs UpdateState once with loading allowed. That call
                    // clears the flag, so later reads just return the field.
                    this.UpdateState(allowRefreshWorkspaceConnections: true);
                }
                return state;
            }
            set
            {
                if (value != state)
                {
                    state = value;
                    OnPropertyChanged(nameof(State));
                }              
            }
        }

        public HomeViewModel HomeViewModel { get; }

        public ICommand CreateWorkspaceCommand { get; }
        public ICommand SignInCommand { get; }
        public ICommand RegisterCommand { get; }
        public ICommand LearnMoreCommand { get; }

        public ICommand SignInToValutCommand { get; }
        public ICommand UpgradeToProCommand { get; }
        public ICommand NoHarnessCommand { get; }

        public ICommand HelpCommand { get; }        

        public void Initialize()
        {
            // Guards against re-entry while this method runs; finally resets the flag even if a
            // service call throws.
            if (this.initialising)
            {
                return;
            }

            try
            {
                this.initialising = true;

                // Copies the service's flag directly, whereas UpdateState sets IsServerConnection
                // true for some states in which collaboration is refused.
                this.IsServerConnection = this.serverConnectionService.IsServerConnection;
                this.UpdateHomeViewModel(this.serverConnectionService.CollaborationSupport);

            }
            finally
            {
                this.initialising = false;
            }
        }

        public bool IsServerConnection
        {
            get
            {
                return this.isServerConnaction;
            }
            set
            {
                if(value != this.isServerConnaction)
                {
                    this.isServerConnaction = value;
                    OnPropertyChanged(nameof(IsServerConnection));
                }
            }
        }

        public WorkspaceConnectionViewModel[] WorkspaceConnections
        {
            get
            {
                return this.workspaceConnections;
            }
            set
            {
                if(value != this.workspaceConnections)
                {
                    this.workspaceConnections = value;
                    OnPropertyChanged(nameof(WorkspaceConnections));
                    // WorkspacesColumns is derived from this array, so its change is announced
                    // too.
                    OnPropertyChanged(nameof(WorkspacesColumns));
                }
            }
        }

        /// <summary>
        /// One column for exactly one workspace, otherwise two, including when the list is empty.
        /// </summary>
        public int WorkspacesColumns => this.workspaceConnections?.Length == 1 ? 1 : 2;

        private WorkspaceConnectionViewModel[] GetWorkspaceConnectionViewModels()
        {
            var wsList = new System.Collections.Generic.List<WorkspaceConnectionViewModel>();

            var wsInfos = this.serverConnectionService.GetWorkspaces();
            if (wsInfos != null)
            {
                foreach (var wsInfo in wsInfos)
                {
                    // Only Local and Remote workspaces are kept; other types are skipped, and a
                    // null result gives an empty array.
                    switch (wsInfo.Type)
                    {
                        case WorkspaceConnectionType.Local:
                        case WorkspaceConnectionType.Remote:
                            wsList.Add(new WorkspaceConnectionViewModel(wsInfo));
                            break;
                    }
                }
            }
            return wsList.ToArray();
        }

        public string Version
        {
            get
            {
                // Version of the assembly that contains this class.
                return typeof(MainViewModel).Assembly.GetName().Version.ToString();
            }
        }

    }
}

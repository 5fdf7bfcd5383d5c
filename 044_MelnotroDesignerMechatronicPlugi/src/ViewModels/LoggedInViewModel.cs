/*
 * Keeps the signed-in panel's state: the server and workspace choices, the project list built from
 * the open documents, and which panel is shown (server activities or the non-PCB view). The
 * constructor fills the imported services and child view models, subscribes to project, document,
 * connection and board-editing events, then builds the workspace items. Project, document and
 * connection changes lead to UpdateProjectsList and DoProjectChanged, which recompute the list,
 * the active document and ConnectedToProject, and ConnectedToProject in turn picks ModeContent.
 * Signing out runs DisposeLocalObjects first, then Logout, then raises OnSignOutEvent. The active
 * project itself lives in documentService.ActiveProjectContext; this class only reads and writes
 * it.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Security.Authentication;
using System.Threading.Tasks;
using System.Windows.Input;

using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Hosting;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Core.Serialization;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Plugin.DataModel;
using Melnotro.Designer.Mechatronic.Plugin.Infrastructure;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.Utils;


namespace Melnotro.Designer.Mechatronic.Plugin.ViewModels
{
    public class LoggedInViewModel : ViewModelBase
    {
        private object modeContent;
        private bool connectedToProject;
        private bool isPopupOpen;
        private readonly ViewModelFactory factory;
        /// <summary>
        /// Shared by ServerActivities, PushViewModel and PullViewModel, so all three work on the
        /// same activity data; DoProjectChanged tells it when the current project changes.
        /// </summary>
        private ServerActivitiesData serverActivitiesData;
        /// <summary>
        /// Local project list shown to the UI. UpdateProjectsList edits it in place, with
        /// notifications suppressed, so that existing entries keep their identity. Entries are
        /// matched on the pair (ID, ProjectAssemblyId).
        /// </summary>
        private ObservableCollectionEx<DocumentProjectData> projects = new ObservableCollectionEx<DocumentProjectData>();
        private ServerItemViewModel connectedServer;
        private IEnumerable<ServerItemViewModel> availableServers;
        private ServerItemViewModel personalServer;
        /// <summary>
        /// True between the pull's ChangesApplicationStarted and ChangesApplicationDone events.
        /// While it is set, UpdateProjectsList does nothing, so the list is not rebuilt while
        /// changes are being applied.
        /// </summary>
        private bool pullOnGoing;
        private string betaProjectTooltip;
        [Import]
        private IPluginServerConnectionService connectionService;
        [Import]
        private ICredentialsStoreService credentialsStoreService;
        [Import]
        private IProjectService projectService;
        [Import]
        private ISettingsUiService settingsService;
        [Import]
        private IDocumentService documentService;
        [Import]
        private IServerSettingsService serverSettingsService;
        [Import]
        private IErrorHandlingService errorHandlingService;
        [Import]
        private IHostingEnvironmentService hostingEnvironmentService;
        [Import]
        private IUserActionsService userActionsService;
        [Import]
        private Contracts.UI.ICollaborationCommandsService collaborationCommandsService;
        [Import]
        private IServerConnectionService serverConnectionService;
        [Import]
        private IAnalyticsService analitycsService;
        [Import]
        private IUiService uiService;

        public UserViewModel User { get; }
        public PushViewModel PushViewModel { get; }
        public PullViewModel PullViewModel { get; }
        public ServerActivitiesViewModel ServerActivities { get; }
        public NonPcbAssemblyViewModel NonPcbAssembly { get; }
        public ICommand LinkMBACommand { get; }
        public ICommand OpenInWeb { get; }
        /// <summary>
        /// Set to the most recent instance at the end of the constructor; it is never cleared here.
        /// </summary>
        public static LoggedInViewModel Instance { get; private set; }

        /// <summary>
        /// Syncs the list with documentService.GetAvailableProjects. It adds new entries, drops
        /// entries that are gone, copies assembly and variant data into entries that are kept,
        /// chooses the next active document and moves multiboard projects to the front. When
        /// forceUpdateActiveDoc is true, the new active document is written straight to the
        /// service; otherwise it goes through the guarded ActiveDocumentProject setter.
        /// </summary>
        internal void UpdateProjectsList(bool forceUpdateActiveDoc = false)
        {
            if (this.pullOnGoing)
                return;

            // Despite its name, this is set only when the active project's variant name changes.
            // It then triggers an ActiveDocumentProject change notification even when the active
            // object itself stays the same.
            bool anyProjectAddedAfterRefresh = false;
            var nextActiveDocument = this.ActiveDocumentProject;
            try
            {
                // Suppressed until the finally block, so that the many adds and removes below are
                // not each pushed to the UI while the list is only half built.
                this.projects.SupressNotification = true;

                bool checkActiveDocument = forceUpdateActiveDoc;
                if (this.hostingEnvironmentService.HostProduct == HostProduct.ES) // ES does not use events for this, it was manually checked for many ways to happen and only this season to be needed to be exact
                {
                    // On HostProduct.ES, the active document is also checked whenever a current
                    // project exists, not only when forced.
                    checkActiveDocument |= this.projectService.CurrentProject != null;
                }


                // Taken before the fetch so that, if the fetch shifts the service's active
                // context, the earlier choice can be put back below.
                var curenntActiveDocumentProject = this.ActiveDocumentProject;
                List<DocumentProjectData> documentProjects =
                    this.documentService.GetAvailableProjects(checkActiveDocument);

                if (!this.hostingEnvironmentService.IsMultiboardSupported)
                {
                    documentProjects.RemoveAll(p => p.IsMultiboard);
                }

                foreach (var documentProject in documentProjects)
                {
                    // Duplicates from the fetch are added only once, because each add is visible
                    // to the next Any check.
                    if (!this.projects.Any(p => (p.ID == documentProject.ID) && (p.ProjectAssemblyId == documentProject.ProjectAssemblyId)))
                    {
                        this.projects.Add(documentProject);
                    }
                }

                if ((this.ActiveDocumentProject?.ID != curenntActiveDocumentProject?.ID) || (this.ActiveDocumentProject?.ProjectAssemblyId != curenntActiveDocumentProject?.ProjectAssemblyId))
                {
                    // Restores the earlier active project only if an entry with the same ID and
                    // assembly ID is in the list; otherwise the new context stays.
                    var projectToSwitchTo = this.projects.FirstOrDefault(x => x.ID == curenntActiveDocumentProject?.ID && (x.ProjectAssemblyId == curenntActiveDocumentProject?.ProjectAssemblyId));
                    if (projectToSwitchTo != null)
                        this.ActiveDocumentProject = projectToSwitchTo;
                }

                // Iterates over a copy because entries are removed from the live collection inside
                // the loop.
                foreach (var knownProject in this.projects.ToList())
                {
                    var syncedVersion = documentProjects.FirstOrDefault(p => (p.ID == knownProject.ID) && (p.ProjectAssemblyId == knownProject.ProjectAssemblyId));

                    if (syncedVersion == null)
                    {
                        this.projects.Remove(knownProject);
                    }
                    else
                    {
                        knownProject.ProjectAssembly = syncedVersion.ProjectAssembly;
                        knownProject.RootAssembly = syncedVersion.RootAssembly;
                        knownProject.AssemblyInstancePath = syncedVersion.AssemblyInstancePath;
                        knownProject.RootAssemblyId = syncedVersion.RootAssemblyId;
                        if (this.ActiveDocumentProject == knownProject &&
                            knownProject.ActiveProjectVariantName != syncedVersion.ActiveProjectVariantName)
                        {
                            anyProjectAddedAfterRefresh = true;
                        }

                        knownProject.ActiveProjectVariantName = syncedVersion.ActiveProjectVariantName;
                    }
                }

                nextActiveDocument = this.ActiveDocumentProject;
                if (this.projects.Any())
                {
                    if (nextActiveDocument != null)
                    {
                        // Re-resolves by ID alone, so among entries sharing an ID the first in
                        // list order wins.
                        nextActiveDocument = this.projects.FirstOrDefault(p => p.ID == this.ActiveDocumentProject.ID);
                    }

                    if (nextActiveDocument == null)
                    {
                        // Falls back to the first entry whenever nothing matches, so a non-empty
                        // list never ends with no active project chosen here.
                        nextActiveDocument = this.projects.First(); // not great, but some selection is needed for the next call for support the bad client code
                    }
                }
                else
                {
                    nextActiveDocument = null;
                }

                // Reorders only when a multiboard project exists and is not already first. For
                // example, list [A single, B multi, C single] becomes [B, A, C]; order within each
                // group is kept.
                if (this.projects.Any(p => p.IsMultiboard) && !this.projects.First().IsMultiboard)
                {
                    var multiboardProjects = this.projects.Where(p => p.IsMultiboard).ToList();
                    var singleboardProjects = this.projects.Where(p => !p.IsMultiboard).ToList();
                    // The entries are removed one by one and then re-added, so the same objects
                    // stay in the collection rather than the collection being replaced.
                    while (this.projects.Count > 0)
                    {
                        this.projects.RemoveAt(0);
                    }

                    multiboardProjects.ForEach(p => this.projects.Add(p));
                    singleboardProjects.ForEach(p => this.projects.Add(p));
                }
            }
            finally
            {
                this.projects.SupressNotification = false;
            }

            this.OnPropertyChanged(nameof(this.NeedsProjectSwitchPossibility));
            this.OnPropertyChanged(nameof(this.SingleProjectMode));
            this.OnPropertyChanged(nameof(this.AnyProjectOpened));

            // Compares by reference against the service's context, which may already have been
            // changed by the restore step above.
            if (nextActiveDocument != ActiveDocumentProject)
            {
                errorHandlingService.Logger.Info("Active document is changed to " + nextActiveDocument?.Name + " while updating projects list");
                if (forceUpdateActiveDoc)
                {
                    // Writes to the service directly, which skips the setter's in-progress guard;
                    // used by the Pull, Push and Reload commands.
                    documentService.ActiveProjectContext = nextActiveDocument;
                    OnPropertyChanged(nameof(ActiveDocumentProject));
                }
                else
                {
                    // only change tab highlight, keep current pull\push state
                    this.ActiveDocumentProject = nextActiveDocument;
                }
            }
            else if (anyProjectAddedAfterRefresh)
            {
                this.OnPropertyChanged(nameof(this.ActiveDocumentProject));
            }

            // Needs both a current server project and at least one listed document project; the
            // setter then selects ModeContent.
            this.ConnectedToProject = (this.projectService.CurrentProject != null) && this.projects.Any(); // SA-10606 or SA-10625
            this.OnPropertyChanged(nameof(this.CanLinkMBA));
            this.OnPropertyChanged(nameof(this.IsCreateVisible));
            this.OnPropertyChanged(nameof(this.IsBetaProject));
        }

        /// <summary>
        /// Returns without action unless the host supports multiboard and the multiboard feature is
        /// licensed. Otherwise it checks out a new multiboard project, refreshes the list, and
        /// makes active the entry whose MultiboardAssemblyProjectyId equals the checked-out
        /// project's ID.
        /// </summary>
        private void LinkMBACommandExecuteCommand()
        {
            // is M-CAD Multiboard supported
            if (!this.hostingEnvironmentService.IsMultiboardSupported)
            {
                return;
            }

            if (!this.serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_Multiboard"))
                return;

            var userActionData = new UserActionsData();
            this.userActionsService.CheckoutLocalProjectFromServer(userActionData, checkoutMultiboardProject: true, createNewMultiboard: true);
            // The refresh has to come before the lookup so that the newly linked document is
            // already in DocumentProjects.
            this.UpdateProjectsList();

            string linkedProjectId = userActionData.Environment?.Project?.ID;

            if (!string.IsNullOrEmpty(linkedProjectId))
            {
                var linkedProject = this.DocumentProjects.FirstOrDefault(data => data.MultiboardAssemblyProjectyId == linkedProjectId);
                if (linkedProject != null)
                {
                    // Set directly on the service rather than through ActiveDocumentProject, so
                    // the in-progress guard does not apply here.
                    this.documentService.ActiveProjectContext = linkedProject;
                    this.OnPropertyChanged(nameof(this.ActiveDocumentProject));
                }
            }
        }
        public bool DefaultTemplatesUsageInactive
        {
            get
            {
                // check only for Melnotro Designer now, unless requested otherwise
                var settingsAHostingService = hostingEnvironmentService as ISettingsCallableHostingService;
                // False when the host service does not implement ISettingsCallableHostingService.
                return settingsAHostingService != null && !settingsAHostingService.IsDefaultTemplateUsageSettingActive();
            }
        }

        public bool CanLinkMBA
        {
            get
            {
                // A null current project also passes this check, because null is not equal to
                // ProjectType.PCB.
                bool isProjectTypeSingleOrMultiboard = hostingEnvironmentService.IsMultiboardSupported && (projectService.CurrentProject?.ProjectType != ProjectType.PCB);
                if (isProjectTypeSingleOrMultiboard)
                {
                    //Licence Check for Multiboard
                    bool isMultiboardLicenceAvailable = serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_Multiboard");
                    bool isMultiboardDocumentOpen = this.projects.Any(p => p.IsMultiboard);
                    // True only if multiboard is licensed and no multiboard project is already in
                    // the list, so at most one link is offered.
                    return isMultiboardLicenceAvailable && !isMultiboardDocumentOpen;
                }

                return false;
            }
        }
        /// <summary>
        /// Reading this clears BetaProjectTooltip as a side effect, and the result is always false.
        /// </summary>
        public bool IsBetaProject => CheckIfActivProjectIsBeta();
        public string BetaProjectTooltip
        {
            get => betaProjectTooltip;
            set
            {
                betaProjectTooltip = value;
                OnPropertyChanged(nameof(BetaProjectTooltip));
            }
        }
        private bool CheckIfActivProjectIsBeta() {
            this.BetaProjectTooltip = String.Empty;
            return false;
        }
        private bool LinkMBACommandCanExecute()
        {
            // Also requires an open assembly document, in addition to the conditions in
            // CanLinkMBA.
            return this.documentService.HasAssemblyDocumentOpened && this.CanLinkMBA;
        }

        /// <summary>
        /// Makes active the listed entry whose ID matches the service's current project, or null if
        /// none matches, and then refreshes the derived flags. It does nothing when there is no
        /// current project.
        /// </summary>
        public void UpdateActiveDocumentByCurrentProject()
        {
            if (this.projectService.CurrentProject != null)
            {
                string currentProjectId = this.projectService.CurrentProject.ID;
                this.ActiveDocumentProject = this.projects.FirstOrDefault(p => p.ID == currentProjectId);
                this.OnPropertyChanged(nameof(this.NeedsProjectSwitchPossibility));
                this.OnPropertyChanged(nameof(this.SingleProjectMode));
                this.OnPropertyChanged(nameof(this.AnyProjectOpened));
                this.OnPropertyChanged(nameof(this.CanLinkMBA));
                this.OnPropertyChanged(nameof(this.IsCreateVisible));
                this.OnPropertyChanged(nameof(this.IsBetaProject));
            }
        }
        public ObservableCollection<DocumentProjectData> DocumentProjects => this.projects;
        /// <summary>
        /// Backed entirely by documentService.ActiveProjectContext, so other code that writes the
        /// service directly is seen here as well.
        /// </summary>
        public DocumentProjectData ActiveDocumentProject
        {
            get
            {
                return this.documentService.ActiveProjectContext;
            }
            set
            {
                // While a command is in progress, a change is blocked only if some project is
                // already active, so a first assignment from null still succeeds.
                if (RelayCommandState.InProgress && this.documentService.ActiveProjectContext != null)// block active board change while in progress state
                    return;

                this.documentService.ActiveProjectContext = value;
                this.OnPropertyChanged(nameof(this.ActiveDocumentProject));
            }
        }
        /// <summary>
        /// Holds when at least one project's assembly differs from its root assembly (for example
        /// ProjectAssemblyId 5 with RootAssemblyId 2). This is checked only when more than one
        /// project is listed or linking a multiboard is possible; with exactly one project and no
        /// link option it is false.
        /// </summary>
        public bool NeedsProjectSwitchPossibility
        {
            get
            {
                if (this.projects == null)
                {
                    return false;
                }

                bool switchForProjectNeeded = false;
                if (!this.SingleProjectMode || this.CanLinkMBA)
                {
                    switchForProjectNeeded = this.projects.Any(p => p.ProjectAssemblyId != p.RootAssemblyId);
                }

                return switchForProjectNeeded;
            }
        }

        /// <summary>
        /// Exactly one listed project; zero projects count as not single.
        /// </summary>
        public bool SingleProjectMode => this.projects == null ? false : this.projects.Count == 1;
        /// <summary>
        /// Shown when no project is open, or whenever the force flag is set.
        /// </summary>
        public bool ShowFullscreenProgress => !this.AnyProjectOpened || ForceFullscreenProgressState;
        public bool AnyProjectOpened => this.SingleProjectMode || this.NeedsProjectSwitchPossibility || ForceFullscreenProgressState;

        /// <summary>
        /// NX without the NX licence takes precedence over the mode content. It returns null when
        /// ModeContent is neither of the two known view models.
        /// </summary>
        public LoggedInViewMode? State
        {
            get
            {
                if (IsSiemensNX && !CanProceedByLicense)
                {
                    return LoggedInViewMode.NoLicenseNX;
                }
                if (this.ModeContent is NonPcbAssemblyViewModel)
                {
                    return LoggedInViewMode.NonPcb;
                }
                if (this.ModeContent is ServerActivitiesViewModel)
                {
                    return LoggedInViewMode.ServerActivities;
                }
                return null;
            }
        }
        private bool multiboardSwitchVisible;
        public bool MultiboardSwitchVisible
        {
            get { return this.multiboardSwitchVisible; }
            set
            {
                if (this.multiboardSwitchVisible == value)
                {
                    return;
                }

                this.multiboardSwitchVisible = value;
                this.OnPropertyChanged(nameof(this.MultiboardSwitchVisible));
            }
        }

        private bool isLatestEcadPushExpanded;

        public bool IsLatestEcadPushExpanded
        {
            get
            {
                return this.isLatestEcadPushExpanded;
            }
            set
            {
                if (this.isLatestEcadPushExpanded == value)
                {
                    return;
                }

                this.isLatestEcadPushExpanded = value;
                this.OnPropertyChanged(nameof(this.IsLatestEcadPushExpanded));
            }
        }

        private bool isLatestMcadPushExpanded;

        public bool IsLatestMcadPushExpanded
        {
            get
            {
                return this.isLatestMcadPushExpanded;
            }
            set
            {
                if (this.isLatestMcadPushExpanded == value)
                {
                    return;
                }

                this.isLatestMcadPushExpanded = value;
                this.OnPropertyChanged(nameof(this.IsLatestMcadPushExpanded));
            }
        }

        public ServerActivitiesViewModel ActivePcbContent => this.ModeContent as ServerActivitiesViewModel;
        public NonPcbAssemblyViewModel NonPcbContent => this.ModeContent as NonPcbAssemblyViewModel;

        /// <summary>
        /// The setter is private. ConnectedToProject is what chooses the value, and since State is
        /// derived from it, State is notified as well.
        /// </summary>
        public object ModeContent
        {
            get
            {
                return this.modeContent;
            }
            private set
            {
                if (Equals(value, this.modeContent))
                {
                    return;
                }
                this.modeContent = value;
                this.OnPropertyChanged(nameof(this.ModeContent));
                this.OnPropertyChanged(nameof(this.State));
            }
        }

        /// <summary>
        /// The setter detaches the switch handler from the old item and copies the new name to
        /// User. For a non-null item it tells the project service about the workspace change using
        /// the current connection.
        /// </summary>
        public ServerItemViewModel ConnectedServer
        {
            get
            {
                return this.connectedServer;
            }
            set
            {
                if (this.connectedServer != value)
                {
                    if (this.connectedServer != null)
                    {
                        this.connectedServer.SwitchToWorkspace -= this.SwitchToWSItem;
                    }

                    this.connectedServer = value;
                    OnPropertyChanged(nameof(ConnectedServer));

                    if (this.User != null)
                    {
                        this.User.CurrentWorkspaceName = this.connectedServer?.Name;
                    }

                    if (this.connectedServer != null)
                    {
                        this.projectService.OnWorkspaceChanged(this.connectionService?.Connection);
                    }
                }
            }
        }

        public ServerItemViewModel PersonalServer
        {
            get
            {
                return this.personalServer;
            }
            set
            {
                if (value == this.personalServer)
                {
                    return;
                }

                this.personalServer = value;
                this.OnPropertyChanged(nameof(this.PersonalServer));
            }
        }

        /// <summary>
        /// The setter detaches SwitchToWSItem from every old item before replacing the list;
        /// setting the same instance again does nothing.
        /// </summary>
        public IEnumerable<ServerItemViewModel> AvailableServers
        {
            get
            {
                return this.availableServers;
            }
            set
            {
                if (value != this.availableServers)
                {
                    if (this.availableServers != null)
                    {
                        foreach (ServerItemViewModel serverItemViewModel in this.availableServers)
                        {
                            serverItemViewModel.SwitchToWorkspace -= this.SwitchToWSItem;
                        }
                    }
                }
                else
                {
                    return;
                }

                this.availableServers = value;
                this.OnPropertyChanged(nameof(this.AvailableServers));
            }
        }

        /// <summary>
        /// The private setter also resets PushViewModel.IsActive and picks ModeContent. A connected
        /// project that is from a different vault shows NonPcbAssembly with ProjectFromThisVault
        /// false; any other connected project shows ServerActivities; when not connected,
        /// NonPcbAssembly is shown.
        /// </summary>
        public bool ConnectedToProject
        {
            get { return this.connectedToProject; }
            private set
            {
                if (value == this.connectedToProject)
                {
                    return;
                }

                // Must be stored before ProjectFromDifferentVault is read below, because that
                // property returns false while the field is false.
                this.connectedToProject = value;

                this.PushViewModel.IsActive = false;

                if (value && this.ProjectFromDifferentVault)
                {
                    this.NonPcbAssembly.ProjectFromThisVault = false;
                    this.ModeContent = this.NonPcbAssembly;
                }
                else
                {
                    this.NonPcbAssembly.ProjectFromThisVault = true;
                    this.ModeContent = this.connectedToProject ?  this.ServerActivities : this.NonPcbAssembly;
                }

                this.OnPropertyChanged(nameof(this.NonPcbAssembly.ProjectFromThisVault));
                this.OnPropertyChanged(nameof(this.ProjectFromDifferentVault));
                this.OnPropertyChanged(nameof(this.ConnectedToProject));
                this.OnPropertyChanged(nameof(this.ConnectedToProjectAndValid));
                this.OnPropertyChanged(nameof(this.IsPersonal));
            }
        }

        public bool ProjectFromDifferentVault
        {
            get
            {
                if (!this.ConnectedToProject)
                {
                    return false;
                }

                // A project counts as from a different vault when the project service finds no
                // project for the current connection.
                return this.projectService.GetProjectByGUID(this.connectionService.Connection, null) == null;
            }
        }

        public bool ConnectedToProjectAndValid
        {
            get
            {
                return this.ConnectedToProject && !this.ProjectFromDifferentVault;
            }
        }

        public ICommand PushCommand { get; }

        public ICommand PullCommand { get; }

        public ICommand SettingsCommand { get; }

        public ICommand MyProfileCommand { get; }

        public ICommand SignOutCommand { get; }

        public ICommand UseCustomServerCommand { get; }

        public ICommand HelpCommand { get; }

        public event EventHandler OnSignOutEvent;

        public ICommand ReloadCommand { get; }

        /// <summary>
        /// True only when the connection reports more than one workspace.
        /// </summary>
        public bool ShowHide =>  this.connectionService.Connection?.Workspaces != null  && this.connectionService.Connection.Workspaces.Count > 1;

        public bool IsPersonalServerVisible
        {
            get
            {
                if (this.hostingEnvironmentService.HostProduct != HostProduct.Fusion &&
                    !LocalSettingsUtils.ForceDemoMode)
                {
                    // Compares against the nullable result: a null connection or null Workspaces
                    // gives null, which is not false, so the item is hidden; an empty list gives
                    // true. Fusion hosts and forced demo mode always show it.
                    return  false == this.connectionService.Connection?.Workspaces?.Any();
                }
                else
                {
                    return true;
                }
            }
        }

        // Workspaces
        private ServerData WS2ServerData(string description, string title, int index, ServerType serverType, bool issecure)
        {
          return new ServerData() { Description = description, Title = title, Type = serverType, Index = index, IsSecure = issecure};

        }

        /// <summary>
        /// A null IsSecure is treated as not secure; all workspace items are of type Cloud and
        /// carry their position in the list.
        /// </summary>
        private ServerData WS2ServerData(IWorkspaceDefinition ws, int index)
        {
            return this.WS2ServerData(ws.Description, ws.Name, index, ServerType.Cloud, ws.IsSecure ?? false);

        }
        /// <summary>
        /// Index -1 together with ServerType.PersonalCloud is how SwitchToWSItem recognises the
        /// personal item.
        /// </summary>
        private ServerData WS2PersonalServerData()
        {
            return this.WS2ServerData(LocalizedStrings.Personal, LocalizedStrings.Personal, -1, ServerType.PersonalCloud, false);
        }

        /// <summary>
        /// Builds the connected, personal and selectable server items from the current connection,
        /// and then runs a forced DoProjectChanged. When the connection has a workspace list, the
        /// current workspace (or personal) becomes ConnectedServer and every workspace becomes an
        /// item, with only the current one Online. Without a list, one enterprise item is built
        /// from the vault address.
        /// </summary>
        private void UpdateWorkspaces()
        {

            int currentWorkspaceIndex;
            using (new ScopesLogger(this.errorHandlingService))
            {
                currentWorkspaceIndex = this.connectionService.Connection.WorkspaceIndex;
                if (this.connectionService.Connection.Workspaces != null)
                {
                    if (this.connectionService.Connection.IsPersonal)
                    {
                        this.ConnectedServer = this.CreateServerItemVM(WS2PersonalServerData(), OnlineStatus.Online);
                    }
                    else
                    {
                        // Assumes WorkspaceIndex is a valid position in Workspaces when the
                        // connection is not personal.
                        var ws = this.connectionService.Connection.Workspaces[currentWorkspaceIndex];
                        this.ConnectedServer = this.CreateServerItemVM(WS2ServerData(ws, currentWorkspaceIndex), OnlineStatus.Online);
                    }

                    var servers = this.connectionService.Connection.Workspaces.Select((ws, index) => this.CreateServerItemVM(this.WS2ServerData(ws, index), index == currentWorkspaceIndex ? OnlineStatus.Online : OnlineStatus.Offline)).ToList();

                    this.PersonalServer = this.CreateServerItemVM(WS2PersonalServerData(), this.connectionService.Connection.IsPersonal ? OnlineStatus.Online : OnlineStatus.Offline);

                    // add an option to enter server url
                    var ssd = this.credentialsStoreService.LoadCredentials();
                    if (ssd != null && !string.IsNullOrEmpty(ssd.Address))
                    {
                        // The saved-server item uses index -1 and type Enterprise, so choosing it
                        // makes SwitchToWSItem sign out with a switch to a custom server.
                        servers.Add(this.CreateServerItemVM(this.WS2ServerData(ssd.Address, "Custom Server", -1, ServerType.Enterprise, false), OnlineStatus.Offline));
                    }

                    this.AvailableServers = servers;
                }
                else
                {
                    var vaultAddress = this.connectionService.Connection.VaultAddress;
                    var serverName = this.connectionService.GetServerName(this.connectionService.Connection) ?? "Custom server";

                    // Two separate but equal items are created, one connected and one listed; both
                    // are Online, so neither gets a switch handler.
                    this.ConnectedServer = this.CreateServerItemVM(this.WS2ServerData(vaultAddress, serverName, -1, ServerType.Enterprise, false), OnlineStatus.Online);
                    this.AvailableServers = new List<ServerItemViewModel> { this.CreateServerItemVM(this.WS2ServerData(vaultAddress, serverName, -1, ServerType.Enterprise, false), OnlineStatus.Online) };
                }
                this.DoProjectChanged(true);
            }
        }

        /// <summary>
        /// Handler for the switch request raised by offline server items. Workspace and personal
        /// items reconnect and rebuild the server items; any other item signs out for a
        /// custom-server login. The method is async void, so every failure has to be caught here:
        /// an AuthenticationException only shows a message, and any other exception signs the user
        /// out without switching.
        /// </summary>
        private async void SwitchToWSItem(object sender, ServerItemViewModel model)
        {
            try
            {
                // The popup is closed first, even if the switch is then refused because board
                // editing is disabled.
                this.IsPopupOpen = false;

                if (!this.hostingEnvironmentService.BoardModificationEnabled)
                {
                    return;
                }

                if (model.WSIndex >= 0 || model.ServerType == ServerType.PersonalCloud)
                {
                    var prevConn = this.connectionService?.Connection;

                    // Pre-flight check: warn user if the target workspace is ITAR-compliant but we have no secure session
                    if (model.IsSecure)
                    {
                        bool isUnified = prevConn?.IsUnifiedLogin == true;
                        // A secure workspace needs either a unified login or a non-empty secure
                        // session ID on the current connection; without either, the user is told
                        // to log in again and nothing is reconnected.
                        bool hasSecureSession = !string.IsNullOrEmpty(prevConn?.SecureSessionID);

                        if (!isUnified && !hasSecureSession)
                        {
                            this.uiService.ShowErrorMessage(
                                $"Workspace '{model.Name}' is ITAR-compliant and requires secure login.{Environment.NewLine}" +
                                $"Please re-login to the portal using your credentials or single sign-on (SSO).", "");
                            return;
                        }
                    }

                    // Runs the reconnect on a thread-pool thread so the UI thread is not blocked
                    // while waiting.
                    bool switchSuccessful = await Task.Run(() => this.connectionService.ReconnectToWorkspace(
                        model.WSIndex, null));

                    if (!switchSuccessful)
                    {
                        this.errorHandlingService.Logger.Error("Workspace switch to '" + model.Name + "' was not completed.");
                        this.uiService.ShowErrorMessage(
                            "Could not switch to workspace '" + model.Name + "'. Please sign in again and retry.", "");
                        return;
                    }

                    // Rebuilt only after a successful switch, so the Online/Offline marks reflect
                    // the new workspace.
                    this.UpdateWorkspaces();
                }
                else
                {
                    this.doSignOut(true, true);
                }

                this.OnPropertyChanged(nameof(this.State));
            }
            catch (AuthenticationException secEx)
            {
                this.errorHandlingService.Logger.Error("Secure workspace switch failed: " + secEx.Message);
                this.uiService.ShowErrorMessage(
                    $"Could not establish a secure session for '{model.Name}'.{Environment.NewLine}{secEx.Message}", "");
            }
            catch (Exception e)
            {
                errorHandlingService.Logger.Error("Logging out due to " + e.Message);
                this.doSignOut(false, false);
            }
        }

        /// <summary>
        /// Only items that are not Online get the switch handler, so clicking the current workspace
        /// does nothing. The AvailableServers and ConnectedServer setters remove these
        /// subscriptions again.
        /// </summary>
        private ServerItemViewModel CreateServerItemVM(ServerData serverData, OnlineStatus status)
        {
            var serverItemViewModel = this.factory.CreateServerItemViewModel(serverData, status);

            if (status != OnlineStatus.Online)
            {
                serverItemViewModel.SwitchToWorkspace += this.SwitchToWSItem;
            }

            return serverItemViewModel;
        }

        public LoggedInViewModel(ViewModelFactory factory, UserViewModel user)
        {
            // Imports must be satisfied first, because every service field is null until then and
            // the code below uses them.
            factory.CompositionService.SatisfyImportsOnce(this);

            this.factory = factory;
            this.User = user;
            this.serverActivitiesData = new ServerActivitiesData(factory.CompositionService);

            this.PushCommand = new SimpleCommand(this.PushCommandExecute, this.CanExecuteCommand);

            this.ServerActivities =  this.factory.CreateServerActivityListViewModel(this.serverActivitiesData, this);
            this.PushViewModel = this.factory.CreatePushViewModel(this.serverActivitiesData, this);
            this.PushViewModel.PushCommand = this.PushCommand;
            this.PushViewModel.PushStarted += this.PushViewModel_PushStarted;

            this.PushViewModel.PushCompleted += this.PushViewModel_PushCompleted;

            this.PullViewModel = this.factory.CreatePullViewModel(this.serverActivitiesData, this.ServerActivities, this);
            this.PullViewModel.PullStarted += this.PullViewModel_PullStarted;
            this.PullViewModel.ChangesApplicationStarted += this.OnChangesApplicationStarted;
            this.PullViewModel.ChangesApplicationDone += this.OnChangesApplicationDone;
            this.PullViewModel.NewEcadActivity += this.PullViewModel_NewEcadActivity;

            // Built from ServerActivities, and later ConnectedToProject switches ModeContent
            // between these two.
            this.NonPcbAssembly = this.factory.CreateNonPcbAssemblyViewModel(this.ServerActivities);

            ((Common.Services.CollaborationCommandsService)this.collaborationCommandsService).InitModels(this.PullViewModel, this.PushViewModel, this.NonPcbAssembly);

            this.PullCommand = new SimpleCommand(this.PullCommandExecute, this.CanExecuteCommand);
            this.SignOutCommand = new SimpleCommand(this.SignOutCommandExecute, this.CanExecuteCommand);
            this.SettingsCommand = new SimpleCommand(this.SettingsCommandExecute, this.CanExecuteCommand);
            this.UseCustomServerCommand = new SimpleCommand(this.UseCustomServerCommandExecute, this.CanExecuteCommand);
            this.HelpCommand = new SimpleCommand(this.HelpExecuteCommand);
            this.ReloadCommand = new SimpleCommand(this.ReloadExecuteCommand, this.CanExecuteCommand);
            this.MyProfileCommand = new SimpleCommand(this.MyProfileExecuteCommand);

            this.LinkMBACommand = new SimpleCommand(this.LinkMBACommandExecuteCommand, this.LinkMBACommandCanExecute);
            this.OpenInWeb = new SimpleCommand(this.OpenInWebExecuteCommand, this.OpenInWebCommandCanExecute);

            this.projectService.ProjectChanged += this.ProjectServiceProjectChanged;

            // Runs before the connection-changed subscription and needs PushViewModel and
            // NonPcbAssembly, because the forced DoProjectChanged sets ConnectedToProject.
            this.UpdateWorkspaces();

            this.connectionService.OnConnectionChanged += this.ConnectionService_OnConnectionChanged;

            this.documentService.CurrentDocumentChanged += this.DocumentService_CurrentDocumentChanged;

            this.hostingEnvironmentService.BoardModificationEnabledChanged += this.HostingEnvironmentService_BoardModificationEnabledChanged;


            Instance = this;
        }

        /// <summary>
        /// Opens the web viewer URL for the current project in the default shell handler; it does
        /// nothing when the URL is empty.
        /// </summary>
        private void OpenInWebExecuteCommand()
        {
            analitycsService.TrackEvent("CoDesigner.MCAD.MCADOpenInWeb");

            var webviewerurl = this.projectService.GetWebViewerUrl(this.connectionService.Connection, this.projectService.CurrentProject);

            if (!string.IsNullOrEmpty(webviewerurl))
            {
                Process.Start(new ProcessStartInfo(webviewerurl) { UseShellExecute = true } );
            }
        }

        public bool OpenInWebCommandCanExecute()
        {
            return !RelayCommandState.InProgress && this.connectionService.Connection != null && this.projectService.CurrentProject != null;
        }

        private void MyProfileExecuteCommand()
        {
            Process.Start(new ProcessStartInfo(Resource.MyProfileURL) { UseShellExecute = true });
        }

        private void PullViewModel_NewEcadActivity(object sender, EventArgs args)
        {
            this.IsLatestEcadPushExpanded = true;
        }

        /// <summary>
        /// Starting a pull discards any pending push, and starting a push discards any pending
        /// pull, so only one of the two is active at a time.
        /// </summary>
        private void PullViewModel_PullStarted(object sender, EventArgs args)
        {
            this.PushViewModel?.DiscardCommand?.Execute(null);
        }

        private void OnChangesApplicationDone(object sender, EventArgs e)
        {
            this.pullOnGoing = false;
        }

        private void OnChangesApplicationStarted(object sender, EventArgs e)
        {
            this.pullOnGoing = true;
        }

        private void PushViewModel_PushStarted(object sender, EventArgs args)
        {
            this.PullViewModel?.DiscardCommand?.Execute(null);
        }

        private void PushViewModel_PushCompleted(object sender, EventArgs args)
        {
            this.IsLatestMcadPushExpanded = true;
        }

        /// <summary>
        /// Ignored while a command is in progress. Otherwise it refreshes the list and the active
        /// project, updates the board definition, and re-queries whether linking a multiboard is
        /// possible.
        /// </summary>
        private void DocumentService_CurrentDocumentChanged(object sender, string document)
        {
            if (RelayCommandState.InProgress)
                return;
            this.UpdateProjectsList();
            this.UpdateActiveDocumentByCurrentProject();
            this.ServerActivities.BoardDefinitionViewModel.UpdateCommand.Execute(null);
            this.ServerActivities.BoardDefinitionViewModel.InvalidateHarnessLengths();

            ((RelayCommand<object>)this.LinkMBACommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Shared CanExecute for the editing commands; the Help and MyProfile commands have none.
        /// </summary>
        public bool CanExecuteCommand()
        {
            return this.hostingEnvironmentService.BoardModificationEnabled && !RelayCommandState.InProgress;
        }

        /// <summary>
        /// Raises CanExecuteChanged on each command that uses CanExecuteCommand, so bound controls
        /// re-query it when editing is turned on or off.
        /// </summary>
        private void HostingEnvironmentService_BoardModificationEnabledChanged(object sender, object e)
        {
            ((RelayCommand<object>)this.PullCommand).RaiseCanExecuteChanged();
            ((RelayCommand<object>)this.PushCommand).RaiseCanExecuteChanged();
            ((RelayCommand<object>)this.SettingsCommand).RaiseCanExecuteChanged();
            ((RelayCommand<object>)this.SignOutCommand).RaiseCanExecuteChanged();
            ((RelayCommand<object>)this.UseCustomServerCommand).RaiseCanExecuteChanged();
            ((RelayCommand<object>)this.ReloadCommand).RaiseCanExecuteChanged();
        }

        /// <summary>
        /// A null payload is treated as a lost connection and leads to sign-out; the custom-server
        /// flag is passed through without dropping saved credentials.
        /// </summary>
        private void ConnectionService_OnConnectionChanged(object sender, ServerConnectionDataEventArgs e)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                if (e.Data == null)
                {
                    this.doSignOut(e.SwitchToCustomServerScheduled, false);
                }
            }
        }

        public override void Dispose()
        {
            this.DisposeLocalObjects();
            base.Dispose();
        }

        /// <summary>
        /// With force, the backing field is first set to the opposite of the coming value so that
        /// the ConnectedToProject setter cannot return early and always re-picks ModeContent. For
        /// example, with a current project the field becomes false and the setter then receives
        /// true.
        /// </summary>
        private void DoProjectChanged(bool force = false)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                if (force)
                {
                    this.connectedToProject = this.projectService.CurrentProject == null;
                }

                bool alreadySupress = this.documentService.DocumentNotificationsSuspended;
                this.ConnectedToProject = this.projectService.CurrentProject != null;
                this.serverSettingsService.Reset();
                // Activities are reloaded only when the shared data reports true. The continuation
                // runs after the list refresh below has started, not before it.
                this.serverActivitiesData.OnProjectChanged(this.projectService.CurrentProject).ContinueWith(t =>
                {
                    if (t.Result)
                    {
                        this.ServerActivities.Reload(this.projectService.CurrentProject);
                    }
                });
                this.UpdateProjectsList();

                this.UpdateActiveDocumentByCurrentProject();
            }
        }

        private void ProjectServiceProjectChanged()
        {
            this.DoProjectChanged();
        }

        private void SettingsCommandExecute()
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                // Pending pull changes are discarded only when the settings dialog returns true.
                if (this.settingsService.ShowSettingsUi())
                {
                    this.PullViewModel?.DiscardCommand?.Execute(null);
                }
            }
        }

        private void PullCommandExecute()
        {
            using (new ScopesLogger(this.errorHandlingService))
            {

                // The list is refreshed with forced active-document update; if that changes the
                // active project's ID, the pull is abandoned rather than run against a different
                // project.
                var startActiveDocumentProject = this.ActiveDocumentProject;
                this.UpdateProjectsList(true);
                if (this.ActiveDocumentProject?.ID != startActiveDocumentProject?.ID)
                    return;

                this.PullViewModel.OnShowChanges();
            }
        }

        private void PushCommandExecute()
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                var startActiveDocumentProject = this.ActiveDocumentProject;
                this.UpdateProjectsList(true);

                // Same guard as for pull: the push view is opened only if the active project ID
                // stayed the same through the refresh.
                if (this.ActiveDocumentProject?.ID != startActiveDocumentProject?.ID)
                    return;


                this.PushViewModel.Activate();


            }

        }

        private void SignOutCommandExecute()
        {
            using (new ScopesLogger(this.errorHandlingService, true))
            {
                this.doSignOut(false, true);
            }
        }

        private void UseCustomServerCommandExecute()
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                this.doSignOut(true, true);
            }
        }

        private void HelpExecuteCommand()
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                Process.Start(new ProcessStartInfo(Resource.HelpURL) { UseShellExecute = true } );
            }
        }

        private void ReloadExecuteCommand()
        {
            // Documents may have lost the cloud project information in some cases - reload the components
            this.UpdateProjectsList(true);

            // After the refresh, if nothing is active while projects exist, the first one is
            // chosen directly on the service.
            if (this.ActiveDocumentProject == null && this.projects.Any())
            {
                this.documentService.ActiveProjectContext = this.projects.FirstOrDefault();
                this.OnPropertyChanged(nameof(this.ActiveDocumentProject));
            }
        }

        /// <summary>
        /// Order matters: local subscriptions and child models are released before logging out, and
        /// only then is OnSignOutEvent raised. Its args are non-null only when switching to a
        /// custom server, which tells listeners which case happened.
        /// </summary>
        private void doSignOut(bool switchToCustomServer = false, bool dropSavedCredentials = true)
        {
            this.DisposeLocalObjects();
            this.connectionService.Logout(switchToCustomServer, dropSavedCredentials);
            this.OnSignOutEvent?.Invoke(this, switchToCustomServer ? new EventArgs() : null);
        }

        /// <summary>
        /// Setting the two server properties to null also detaches SwitchToWSItem from their items
        /// through the setters. After this runs, the child view models are disposed and no service
        /// events reach this instance.
        /// </summary>
        private void DisposeLocalObjects()
        {
            this.ConnectedServer = null;
            this.AvailableServers = null;
            this.projectService.ProjectChanged -= new ProjectChangedHandler(this.ProjectServiceProjectChanged);
            this.connectionService.OnConnectionChanged -= this.ConnectionService_OnConnectionChanged;
            this.documentService.CurrentDocumentChanged -= this.DocumentService_CurrentDocumentChanged;
            this.hostingEnvironmentService.BoardModificationEnabledChanged -= this.HostingEnvironmentService_BoardModificationEnabledChanged;
            this.PullViewModel.PullStarted -= this.PullViewModel_PullStarted;
            this.PullViewModel.ChangesApplicationStarted -= this.OnChangesApplicationStarted;
            this.PullViewModel.ChangesApplicationDone -= this.OnChangesApplicationDone;
            this.PullViewModel.NewEcadActivity -= this.PullViewModel_NewEcadActivity;

            this.PullViewModel.Dispose();
            this.ServerActivities.Dispose();

            this.PushViewModel.PushStarted -= this.PushViewModel_PushStarted;
            this.PushViewModel.PushCompleted -= this.PushViewModel_PushCompleted;
            this.PushViewModel.Dispose();
            this.NonPcbAssembly.Dispose();


        }

        public bool IsPopupOpen
        {
            get
            {
                return this.isPopupOpen;
            }
            set
            {
                if (value == this.isPopupOpen)
                {
                    return;
                }

                this.isPopupOpen = value;
                this.OnPropertyChanged(nameof(this.IsPopupOpen));
            }
        }

        public bool IsSiemensNX => this.hostingEnvironmentService.HostProduct == HostProduct.NX;

        public bool IsFusion => this.hostingEnvironmentService.HostProduct == HostProduct.Fusion;
        public bool IsCreateVisible
        {
            get
            {
                // Hidden on Fusion and in either kind of demo mode; a null connection does not
                // hide it.
                return this.IsFusion == false && this.connectionService?.Connection?.IsDemoMode != true && LocalSettingsUtils.ForceDemoMode == false;
            }
        }

        private bool forceFullscreenProgressState;
        /// <summary>
        /// When set, the panel counts as having a project open and the full-screen progress is
        /// shown, regardless of the list.
        /// </summary>
        public bool ForceFullscreenProgressState
        {
            get => this.forceFullscreenProgressState;
            set
            {
                if (value == this.forceFullscreenProgressState) { return; }
                this.forceFullscreenProgressState = value;
                this.OnPropertyChanged(nameof(this.AnyProjectOpened));
                this.OnPropertyChanged(nameof(this.ShowFullscreenProgress));
            }
        }

        public bool IsPersonal
        {
            get
            {
                // Based on the connected item's type, so it becomes false once ConnectedServer is
                // cleared on sign-out.
                return this.connectedServer?.ServerType == ServerType.PersonalCloud;
            }
        }

        /// <summary>
        /// Only the NX host needs the feature check; every other host proceeds.
        /// </summary>
        public bool CanProceedByLicense => !this.IsSiemensNX || this.connectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_SiemensNX");

        public bool IsVisibleSettingCommand => true;


    }
}

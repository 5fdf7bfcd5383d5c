/*
 * Connects the panel to the host application: it registers a command that shows the panel, builds
 * the main view model and server view at construction, and reacts to host notifications. Document
 * and project notifications decide which per-project view model is current, while portal,
 * workspace and server-state notifications re-check feature availability and add the server view
 * to the client once it is available. Two concurrent maps hold the shared state, project to view
 * model and case-insensitive project path to project, and the handlers keep them in step. Document
 * notifications are ignored until the server view is added and the panel has first become visible.
 */
using Melnotro.Galvaria.Contracts.Model;
using Melnotro.Galvaria.Contracts.Repositories;
using Melnotro.Galvaria.Contracts.Services;
using Melnotro.Galvaria.Plugin.DxpIntegration;
using Melnotro.Galvaria.Plugin.Extensions;
using Melnotro.Galvaria.Plugin.Infrastructure;
using Melnotro.Galvaria.Plugin.Services;
using Melnotro.Galvaria.UI.Infrastructure.ViewModels;
using Melnotro.Galvaria.UI.ViewModels;
using Autofac;
using DXP;
using EDP;
using System.Collections.Concurrent;
using Melnotro.Galvaria.UI.Views;
using System.Runtime.InteropServices;
using Melnotro.Data.Dimensional.Internal;

namespace Melnotro.Galvaria.Plugin
{
    /// <summary>
    /// Implementation of the Design Explorer Server functionality. Takes care of DXP/DE system integration
    /// </summary>
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class GalvariaServerModule : ServerModule
    {
        #region Commands

        protected override void InitializeCommands()
        {
            // Registers the command name with its handler and its state callback.
            base.CommandLauncher.RegisterCommand("ShowGalvariaPanel", ShowGalvariaPanelCommand, GetState_ShowGalvariaPanelCommand);
        }



        private void ShowGalvariaPanelCommand(IServerDocumentView argContext, ref string argParameters)
        {
            // The panel is only made visible when no form shows it yet, so repeated invocations
            // leave an open panel alone; nothing happens without a GUI manager.
            var guiManager = IClientHelper.GetGUIManager(GlobalVars.Client);
            if (guiManager != null)
            {
                if (!guiManager.GetPanelIsVisibleInAnyForm(PanelName))
                {
                    guiManager.SetPanelVisibleInCurrentForm(PanelName, true);
                }
            }
        }
        
        /// <summary>
        /// Leaves every ref argument as the caller passed it, so the command's enabled, checked,
        /// visible, caption and image values stay at the caller's defaults.
        /// </summary>
        private void GetState_ShowGalvariaPanelCommand(IServerDocumentView argContext, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
        {

        }

        #endregion Commands

        /// <summary>
        /// Panel name used both to test and to set visibility through the GUI manager.
        /// </summary>
        private const string PanelName = "Galvaria";
        /// <summary>
        /// Name under which the PCB event listener view is attached to, looked up on, and removed
        /// from a server document.
        /// </summary>
        private const string ListenerViewName = "GalvariaListenerPanel";
        /// <summary>
        /// Compared with a document's kind case-insensitively when a closing document has no
        /// containing project.
        /// </summary>
        private const string PcbProjectKind = "PCBPROJECT";
        /// <summary>
        /// Compared with ordinal, case-sensitive equality; closing a document of this kind prunes
        /// projects that no longer resolve.
        /// </summary>
        private const string SystemDesignKind = "SystemDesign";

        /// <summary>
        /// Each dispatch block in ReceiveNotificationImpl matches one of these type strings
        /// exactly.
        /// </summary>
        private const string DocumentManagerNotificationType = "melnotro.dxp.document";
        private const string PortalNotificationType = "melnotro.dxp.portal";
        private const string WorkspaceNotificationType = "melnotro.dxp.edm";
        private const string SystemNotificationType = "melnotro.dxp.system";

        /// <summary>
        /// Codes are only tested after the notification type has matched, so each group is read
        /// within its own type.
        /// </summary>
        private const int DocumentUnloadingCode = 2;
        private const int DocumentActivatingCode = 3;
        private const int DocumentProjectActivatingCode = 15;
        private const int ProjectHierarchyUpdatedCode = 16;
        private const int FocusedDocumentChangedCode = 17;
        private const int ProjectUnloadingCode = 18;
        private const int DocumentProjectLoadedCode = 19;
        private const int PortalAuthenticatedCode = 0;
        private const int PortalAuthenticationChangedCode = 1;
        private const int WorkspaceModifiedCode = 9;
        private const int ServerStartedCode = 24;
        private const int ServerStoppedCode = 25;

        /// <summary>
        /// Used to keep a link between the opened board and the related view model
        /// </summary>
        private readonly ConcurrentDictionary<IProject, IProjectViewModel> documentToViewMap = new ConcurrentDictionary<IProject, IProjectViewModel>();
        /// <summary>
        /// Keys ignore letter case, so paths that differ only in case share one entry; used to find
        /// and drop projects by path when documents close.
        /// </summary>
        private readonly ConcurrentDictionary<string, IProject> projectPathToProjectMap = new(StringComparer.OrdinalIgnoreCase);
        
        /// <summary>
        /// Assigned by CreateServerViewImpl during construction; it stays null if view creation
        /// throws there, which is why some handlers use null-conditional access.
        /// </summary>
        private MainViewModel mainViewModel = null!;
        /// <summary>
        /// Kept so UpdateConnectionState can add it to the client later, once the feature is
        /// reported available.
        /// </summary>
        private IServerView? serverView;
        
        /// <summary>
        /// Set once the server view has been added to the client; until then document notifications
        /// are skipped.
        /// </summary>
        private bool isServerViewRegistered = false;
        /// <summary>
        /// Project whose view model was last made current; handlers compare against it to skip
        /// redundant switches and clear it when that project closes.
        /// </summary>
        private IProject? currentProject;
        /// <summary>
        /// Becomes true on the first visibility change and is never reset; it gates document
        /// notification handling.
        /// </summary>
        private bool isActivated = false;
        /// <summary>
        /// Re-entrancy flag for UpdateConnectionState: while one availability check is awaiting,
        /// further triggers return at once instead of queuing.
        /// </summary>
        private bool isStateRequested;
        
        /// <summary>
        /// Failures here are logged and reported to the client rather than rethrown, so the module
        /// object is still created, possibly without its views.
        /// </summary>
        public GalvariaServerModule(IClient client) : base(client, "Galvaria") 
        {
            try
            {
                Logger.Initialize();

                // Subscribed before the views are created so later unhandled exceptions on any
                // thread reach the client's handler and the log.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;
                CreateServerViews();
            }
            catch (Exception exception)
            {
                Logger.Error(exception.Message);
                GlobalVars.Client.HandleException(exception.ToString());
            }
        }

        /// <summary>
        /// Returning null means this module creates no document instances of its own for any kind.
        /// </summary>
        protected override IServerDocument? NewDocumentInstance(string kind, string fileName)
        {
            return null;
        }

        #region Initialization

        private void CreateServerViews()
        {
            // CreateServerViewImpl also builds mainViewModel, so this must run before any handler
            // uses that field.
            serverView = CreateServerViewImpl("GalvariaServerPanel");
            if(serverView == null)
                return;
            
            // Added to this module here; adding it to the client is a separate step taken in
            // UpdateConnectionState.
            AddServerView(serverView);

            // Only the concrete view type raises VisibilityChanged, which drives first-time
            // activation in OnVisibilityChanged.
            if (serverView is GalvariaServerView galvariaView)
            {
                galvariaView.VisibilityChanged += OnVisibilityChanged;
            }
        }
        
        /// <summary>
        /// Each call creates a fresh MainViewModel and overwrites the field, so the field belongs
        /// to the most recently created view.
        /// </summary>
        protected override IServerView CreateServerViewImpl(string argName)
        {
            PcbPrecisionService precisionService = new PcbPrecisionService();
            SimpleIntegrationService integrationService = new SimpleIntegrationService(new AnalyticsMonitorService());
            mainViewModel = new MainViewModel(precisionService, integrationService);
    
            // The main view is wrapped in a host form, which the server view holds under the given
            // name and a resource caption.
            var serverView = new GalvariaServerView(
                new GalvariaHostPanelForm(new MainView(mainViewModel)), 
                argName, 
                Properties.Resources.Galvaria_ServerPanelName
            );
            return serverView;
        }
        
        #endregion Initialization

        #region ExceptionHandling

        /// <summary>
        /// Reports the text to the client first, then logs it; ExceptionObject is typed as object,
        /// so ToString is used rather than an Exception member.
        /// </summary>
        void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            GlobalVars.Client.HandleException(e.ExceptionObject.ToString());
            Logger.Error(e.ExceptionObject.ToString());
        }
        
        #endregion

        #region Notifications

        /// <summary>
        /// As async void the caller does not await this, so code after the first await, including
        /// the finally block, runs only once the awaited state update finishes.
        /// </summary>
        protected override async void ReceiveNotificationImpl(INotification notification)
        {
            if (notification == null)
                return;

            try
            {
                // The base handler runs first; the quitting check afterwards stops only this
                // module's own handling.
                base.ReceiveNotificationImpl(notification);

                if (GlobalVars.Client.IsQuitting()) return;

                var notificationCode = notification.GetNotificationCode();
                var notificationType = notification.GetNotificationType();

                // Check loaded State so this block of code doesn't execute before startup is finished
                // based on my observations first comes the notifications and then DXPdidFinishLoading
                if (this.isServerViewRegistered 
                    && isActivated 
                    && notificationType == DocumentManagerNotificationType)
                {
                    // Hierarchy-updated and focus-changed codes are matched and ignored;
                    // project-activating and project-loaded codes share one handler.
                    switch (notificationCode)
                    {
                        case ProjectHierarchyUpdatedCode:
                        case FocusedDocumentChangedCode:
                            break;
                        case DocumentActivatingCode:
                            HandleDocumentActivating(notification);
                            break;
                        case DocumentProjectActivatingCode:
                        case DocumentProjectLoadedCode:
                            HandleDocumentProjectActivating(notification);
                            break;
                        case DocumentUnloadingCode:
                            HandleDocumentClosing(notification);
                            break;
                        case ProjectUnloadingCode:
                            HandleProjectClosing(notification);
                            break;
                    }
                }

                // Portal, workspace and system notifications are handled even before activation,
                // because they are what add the server view to the client.
                if (notificationType == PortalNotificationType)
                {
                    switch (notificationCode)
                    {
                        case PortalAuthenticatedCode:
                        case PortalAuthenticationChangedCode:
                            await HandlePortalStateChanged();
                            break;
                    }
                }

                // Check whether workspace changed, which indicates that workspace lazy loading has already finished
                // and the connection info is valid already
                if (notificationType == WorkspaceNotificationType &&
                    notificationCode == WorkspaceModifiedCode)
                {
                    await HandleWorkspaceLoaded();
                }
                
                if (notificationType == SystemNotificationType)
                {
                    switch (notificationCode)
                    {
                        case ServerStartedCode:
                        case ServerStoppedCode:
                            await HandleDxpServerStateChanged();
                            break;
                    }
                }
            }
            finally
            {
                // Release COM object
                if (Marshal.IsComObject(notification))
                {
                    // Runs for every non-null notification, including ones whose handling threw;
                    // the notification must not be used after this.
                    Marshal.ReleaseComObject(notification);
                }
            }
        }

        /// <summary>
        /// Server start or stop, workspace modification and portal authentication each end in the
        /// same availability check.
        /// </summary>
        private async Task HandleDxpServerStateChanged()
        {
            await UpdateConnectionState();
        }

        private async Task HandleWorkspaceLoaded()
        {
            await UpdateConnectionState();
        }

        private async Task HandlePortalStateChanged()
        {
            await UpdateConnectionState();
        }

        
        /// <summary>
        /// Asks whether the feature is available and, on the first positive answer, adds the server
        /// view to the client, then refreshes the current project view model if one is shown. The
        /// flag is reset in finally so a failed check does not block later ones.
        /// </summary>
        private async Task UpdateConnectionState()
        {
            if (isStateRequested) return;
            
            isStateRequested = true;
            try
            {
                var isGalvariaAvailable = await DxpHelper.IsGalvariaFeatureAvailable();
                if (this.isServerViewRegistered == false && isGalvariaAvailable)
                {
                    GlobalVars.Client.AddServerView(this.serverView);
                    this.isServerViewRegistered = true;
                }

                // Nothing is refreshed unless the current view is a project view model.
                if(mainViewModel?.CurrentView is IProjectViewModel viewModel)
                    viewModel.UpdateConnectionState();
            }
            finally
            {
                isStateRequested = false;
            }
        }
        
        #endregion Notifications

        #region Project / Document Handlers

        /// <summary>
        /// Switches the panel to the focused project's view model, creating and registering one on
        /// first sight; free-document projects and the already current project are skipped. The
        /// notification is not read, since the focused project comes from the host.
        /// </summary>
        private void HandleDocumentProjectActivating(INotification notification)
        {
            var project = DxpHelper.GetFocusedProject();
            if (project == null) return;
            
            if (DxpHelper.IsFreeDocumentProject(project)) return;
            if (currentProject == project) return;
            
            // Reused view models get their connection state refreshed before being made current;
            // new ones are built with project info by ConstructViewModelForDocument.
            if (documentToViewMap.ContainsKey(project))
            {
                var viewModel = documentToViewMap[project];
                viewModel.UpdateConnectionState();
                
                mainViewModel.SetCurrentView(viewModel);
            }
            else
            {
                var viewModel = ConstructViewModelForDocument(project);
                mainViewModel.SetCurrentView(viewModel);
                
                // The update delegate replaces any existing entry, so the map ends up holding the
                // view model just shown.
                documentToViewMap.AddOrUpdate(project, viewModel, (currentKey, oldViewModel) => viewModel);
                
                AddOrReplaceProjectInMap(project);
            }

            currentProject = project;
        }

        /// <summary>
        /// Removes all state for a closing project: resolves it from the document's file path,
        /// switches the panel to an empty view if that project was shown, and drops it from both
        /// maps. Projects without a view model are left alone.
        /// </summary>
        private void HandleProjectClosing(INotification notification)
        {
            var notificationDocument = notification.GetServerDocument();
            if (notificationDocument is null)
            {
                return;
            }

            var documentManager = IClientHelper.GetDXPWorkspace(GlobalVars.Client);
            // If the path no longer resolves to a project nothing is removed here; such projects
            // are pruned by RemoveDependentMultiBoardProjects.
            if (IDXPWorkSpaceHelper.DM_GetProjectFromPath(documentManager, notificationDocument.GetFileName()) is not IProject project)
            {
                return;
            }

            if (documentToViewMap.ContainsKey(project))
            {
                var viewModel = documentToViewMap[project];
                
                if (mainViewModel?.CurrentView == viewModel)
                {
                    mainViewModel?.SetCurrentView(new NoDataViewModel());
                }

                documentToViewMap.TryRemove(project, out _);
                // The key comes from the project's own full path, matching how
                // AddOrReplaceProjectInMap stored it.
                projectPathToProjectMap.TryRemove(project.DM_ProjectFullPath(), out _);

                if (currentProject == project)
                {
                    currentProject = null;
                }
            }
        }

        private void AddOrReplaceProjectInMap(IProject project)
        {
            // Both branches leave the project stored under its full path; the check only chooses
            // between indexer assignment and AddOrUpdate.
            if (projectPathToProjectMap.ContainsKey(project.DM_ProjectFullPath()))
            {
                projectPathToProjectMap[project.DM_ProjectFullPath()] = project;
            }
            else
            {
                projectPathToProjectMap.AddOrUpdate(project.DM_ProjectFullPath(), project, (path, oldValue) => project);
            }
        }

        /// <summary>
        /// Works in two phases: first it updates the PCB flag and listener for the document's
        /// project if that project already has a view model, then it switches the current project
        /// as HandleDocumentProjectActivating does, repeating the PCB update for the new one.
        /// </summary>
        private void HandleDocumentActivating(INotification notification)
        {
            var currentServerDocument = notification.GetServerDocument();
            if (currentServerDocument is null)
            {
                return;
            }

            var wasPcbDocument = DxpHelper.IsPcbDocument(currentServerDocument);
            var project = DxpHelper.GetProjectByFilePath(currentServerDocument.GetFileName());
            
            // This first phase runs even when the project is already current. Example: moving from
            // a non-PCB document to a PCB document of the shown project sets the flag to true and
            // attaches the listener, then returns at the currentProject check below.
            if (project != null && currentProject != null && documentToViewMap.ContainsKey(project))
            {
                var viewModel = documentToViewMap[project];
                viewModel.IsPcbDocumentActivated = wasPcbDocument;
                
                if (wasPcbDocument)
                {
                    RegisterPanelIfRequired(currentServerDocument, viewModel);
                }
            }

            if (project == null) return;
            if (DxpHelper.IsFreeDocumentProject(project)) return;
            // Returning here is the common case of focusing another document of the project
            // already shown.
            if (currentProject != null && currentProject == project) return;
            
            if (documentToViewMap.ContainsKey(project))
            {
                var viewModel = documentToViewMap[project]; 
                viewModel.UpdateConnectionState();
                
                mainViewModel.SetCurrentView(viewModel);

                viewModel.IsPcbDocumentActivated = wasPcbDocument;
                if (wasPcbDocument)
                {
                    RegisterPanelIfRequired(currentServerDocument, viewModel);
                }
            }
            else
            {
                var viewModel = ConstructViewModelForDocument(project);
                mainViewModel.SetCurrentView(viewModel);
                
                documentToViewMap.AddOrUpdate(project, viewModel, (currentKey, oldViewModel) => viewModel);

                AddOrReplaceProjectInMap(project);
                
                viewModel.IsPcbDocumentActivated = wasPcbDocument;
                if (wasPcbDocument)
                {
                    RegisterPanelIfRequired(currentServerDocument, viewModel);
                }
            }

            currentProject = project;
        }

        /// <summary>
        /// Attaches one listener view per PCB document, found by ListenerViewName so repeated
        /// activations reuse it. The view model's own Initialize runs only when the listener is
        /// first created, while the listener is initialized with the passed view model every time,
        /// binding it to the latest one.
        /// </summary>
        private void RegisterPanelIfRequired(IServerDocument serverDocument, IProjectViewModel projectViewModel)
        {
            var projectEventsListener = IServerDocumentHelper.GetViewByName(serverDocument, ListenerViewName) as PcbEventsListenerServerView;
            
            if (projectEventsListener == null)
            {
                projectEventsListener = new PcbEventsListenerServerView(new GalvariaHostPanelForm(), ListenerViewName, serverDocument);
                serverDocument.AddView(projectEventsListener);
                
                projectViewModel.Initialize(projectViewModel);
            }

            projectEventsListener.Initialize(projectViewModel);
        }

        /// <summary>
        /// Resolves the closing document's project by file path, falling back for project files to
        /// a registered project with the same path. When still unresolved, registered entries for
        /// that path are dropped, and closing a system design also prunes projects that no longer
        /// resolve. Unlike project closing, the maps keep the view model; only the current view and
        /// currentProject are cleared.
        /// </summary>
        private void HandleDocumentClosing(INotification notification)
        {
            var serverDocument = notification.GetServerDocument();
            if (serverDocument == null)
            {
                return;
            }

            IProject? project;
            var projectInClosingDocument = DxpHelper.GetProjectByFilePath(serverDocument.GetFileName());
            if (projectInClosingDocument == null)
            { 
                project = null;
                // A project file has no containing project, so it is matched by full path against
                // projects that already have view models.
                if (string.Equals(serverDocument.GetKind(), PcbProjectKind, StringComparison.OrdinalIgnoreCase))
                {
                    project = GetProjectFromRegistered(serverDocument.GetFileName());
                }

                if (project == null)
                {
                    RemoveRegisteredDocumentIfRequired(serverDocument.GetFileName());
                    
                    //System design was closed, the related projects can not be opened anymore so we need to remove them from the registered projects list
                    if (string.Equals(serverDocument.GetKind(), SystemDesignKind))
                    {
                        RemoveDependentMultiBoardProjects();
                    }
                    
                    return;
                }
            }
            else
            {
                project = projectInClosingDocument;
            }
            
            if (DxpHelper.IsPcbDocument(serverDocument))
            {
                (serverDocument.Internal_GetViewByName(ListenerViewName) as PcbEventsListenerServerView)
                    ?.Unload();
                
                (serverDocument as IServerDocumentEx)?.RemoveViewByName(ListenerViewName);
            }
            
            if (documentToViewMap.ContainsKey(project))
            {
                var viewModel = documentToViewMap[project];
                
                if (mainViewModel?.CurrentView == viewModel)
                {
                    mainViewModel?.SetCurrentView(new NoDataViewModel());
                }

                if (currentProject == project)
                {
                    currentProject = null;
                }
            }
        }

        /// <summary>
        /// Entries whose path no longer resolves are collected while iterating, with their view
        /// models removed at once, and their path keys are removed after the loop.
        /// </summary>
        private void RemoveDependentMultiBoardProjects()
        {
            HashSet<string> keysToRemove = new HashSet<string>();
            foreach (var keyValuePair in this.projectPathToProjectMap)
            {
                var project = DxpHelper.GetProjectByPath(keyValuePair.Key);
                if (project == null)
                {
                    documentToViewMap.TryRemove(keyValuePair.Value, out var _);
                    keysToRemove.Add(keyValuePair.Key);
                }
            }

            foreach (var key in keysToRemove)
            {
                projectPathToProjectMap.TryRemove(key, out var _);
            }
        }

        /// <summary>
        /// The argument is a document file name used as a path key; on a match, that project's view
        /// model and path entry are both removed.
        /// </summary>
        private void RemoveRegisteredDocumentIfRequired(string projectPath)
        {
            if (projectPathToProjectMap.ContainsKey(projectPath))
            {
                var registeredProject = projectPathToProjectMap[projectPath];
                
                documentToViewMap.TryRemove(registeredProject, out var _);
                projectPathToProjectMap.TryRemove(projectPath, out var _);
            }
        }

        /// <summary>
        /// Linear scan over projects that have view models, comparing full paths case-insensitively
        /// like projectPathToProjectMap; returns the first match or null.
        /// </summary>
        private IProject? GetProjectFromRegistered(string projectPath)
        {
            foreach (var project in documentToViewMap.Keys)
            {
                if (project != null && string.Equals(project.DM_ProjectFullPath(), projectPath, StringComparison.OrdinalIgnoreCase))
                {
                    return project;
                }
            }
            
            return null;
        }

        private IProjectViewModel ConstructViewModelForDocument(IProject project)
        {
            // A new container is built on every call, and the view model receives the project's
            // info from the resolved repository before callers store and show it.
            var container = Bootstrapper.Build();
            
            var viewModel = container.Resolve<IProjectViewModel>();
            var repository = container.Resolve<IRepository>();
            
            IProjectInfo projectInfo = repository.GetProjectInfo(project);
            viewModel.SetProjectInfo(projectInfo);

            return viewModel;
        }

        #endregion Project / Document Handlers

        #region UI updaters

        /// <summary>
        /// Runs first-time setup once: picks currentProject if a notification already set one,
        /// otherwise the focused project, and makes its view model current as document activation
        /// would. isActivated is set even when no project is found, leaving later setup to document
        /// notifications.
        /// </summary>
        private void OnVisibilityChanged(object sender, EventArgs e)
        {
            if (!isActivated)
            {
                // Sometimes on application launch GalvariaPanel is restored from the last session and made visible
                // even if no board is active, in such cases Galvaria has to set up its initial state
                
                var project = DxpHelper.GetFocusedProject();
                if (currentProject != null)
                {
                    project = currentProject;
                }
                
                var wasPcbDocument = DxpHelper.IsFocusedPcbDocument();
                var currentServerDocument = DxpHelper.GetFocusedPcbDocument();
                
                if (project == null)
                {
                    // No project has focus yet; the current view stays until a project is activated.
                }
                else if (documentToViewMap.ContainsKey(project))
                {
                    var viewModel = documentToViewMap[project];
                    viewModel.UpdateConnectionState();
                
                    mainViewModel.SetCurrentView(viewModel);
                    viewModel.IsPcbDocumentActivated = wasPcbDocument;

                    // The listener is registered only when the focused document is a PCB document
                    // and it could actually be obtained.
                    if (wasPcbDocument && currentServerDocument != null)
                    {
                        RegisterPanelIfRequired(currentServerDocument, viewModel);
                    }
                }
                else
                {
                    var viewModel = ConstructViewModelForDocument(project);
                    mainViewModel.SetCurrentView(viewModel);
                
                    documentToViewMap.AddOrUpdate(project, viewModel, (currentKey, oldViewModel) => viewModel);
                    AddOrReplaceProjectInMap(project);
                
                    viewModel.IsPcbDocumentActivated = wasPcbDocument;
                    if (wasPcbDocument && currentServerDocument != null)
                    {
                        RegisterPanelIfRequired(currentServerDocument, viewModel);
                    }
                }
                
                isActivated = true;
            }
        }

        #endregion UI updaters

    }
}

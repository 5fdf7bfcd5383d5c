/*
 * Hosts the PCB co-design tools inside Fusion 360 as a single add-in instance. ConnectToFusion
 * builds that instance, and its constructor composes the services from assemblies next to the
 * add-in, configures logging and analytics, and adds the ribbon and task pane. Ribbon flows run
 * across two host events: StartRibbonCommand checks the context and takes a snapshot of the
 * board's existing features and sketches, and CheckCreateFeature steps typeCommand through
 * launching the host's hole, sketch and extrude commands. On the final commit, CheckCreateFeature
 * compares feature counts with the snapshot, then names and tags the new feature. boardComponent,
 * the snapshot lists, typeCommand and isRunRibbonCommand carry the flow's state between those
 * events.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Reflection;
using Microsoft.Win32;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.FusionAddIn.Enums;
using Melnotro.Designer.Mechatronic.FusionAddIn.Extensions;
using Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.UserControls;
using Melnotro.Designer.Mechatronic.Remoting;
using CommonStrings = Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings;
using LocalizedStrings = Melnotro.Designer.Mechatronic.FusionAddIn.Properties.LocalizedStrings;

namespace Melnotro.Designer.Mechatronic.FusionAddIn
{
    /// <summary>
    /// Only one instance exists, held in the static instance field. Its instance fields hold
    /// services resolved from the composition container and the state of the ribbon flow in
    /// progress.
    /// </summary>
    public class MechatronicAddIn
    {
        /// <summary>
        /// Set once by ConnectToFusion. While it is non-null, further connect calls return 0
        /// without building anything.
        /// </summary>
        private static MechatronicAddIn instance;
        private Melnotro.Designer.Mechatronic.Contracts.Composition.IComponentCompositionService componentCompositionService;
        private IDesignChangesPolicy designChangesPolicy;
        private Melnotro.Designer.Mechatronic.Remoting.RemoteActions remoteActions;
        private Melnotro.Designer.Mechatronic.Contracts.IUiViewsFactory uiViewsFactory;
        private Melnotro.Designer.Mechatronic.Contracts.ISettingsService settingsService;
        private Melnotro.Designer.Mechatronic.Contracts.IUiService uiService;
        private Melnotro.Designer.Mechatronic.FusionAddIn.HostApplication.HostingService hostingService;
        private Melnotro.Designer.Mechatronic.Contracts.UI.ICollaborationCommandsService collaborationCommandsService;
        private Melnotro.Designer.Mechatronic.Contracts.Analitycs.IAnalyticsService analitycsService;
        /// <summary>
        /// Static so that the static ExecuteCommand can toggle it. DisconnectFromFusion nulls it,
        /// which turns ExecuteCommand into a no-op.
        /// </summary>
        private static Melnotro.Designer.Mechatronic.FusionAddIn.UI.TaskpaneView taskPaneView;
        private MechatronicTaskPane taskPane;
        /// <summary>
        /// The step reached in the current ribbon flow. Each ribbon command resets it to None, and
        /// CheckCreateFeature advances it, e.g. CreatedSketchCutout becomes FinishCutout on sketch
        /// stop, and that is consumed on commit.
        /// </summary>
        private Melnotro.Designer.Mechatronic.FusionAddIn.Enums.TypeRibbonCommand typeCommand;
        /// <summary>
        /// Set true only when StartRibbonCommand passes every check for Hole, Cutout, Area, Room or
        /// Enclosure. CheckCreateFeature ignores finish events while it is false, and the commit
        /// cases clear it.
        /// </summary>
        private bool isRunRibbonCommand;
        /// <summary>
        /// The board component found and activated when the ribbon command started. The later
        /// finish handlers and the sketch-rename fallback read it.
        /// </summary>
        private Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.FusionComponent boardComponent;
        /// <summary>
        /// Snapshot of cut extrudes, new-body extrudes or holes taken at command start. The commit
        /// handlers accept the result only if exactly one more feature of that kind exists.
        /// </summary>
        private System.Collections.Generic.IList<Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.FusionFeatureObject> featuresBeforeCreate;
        /// <summary>
        /// Sketch snapshot used only by the rename fallback when a feature has no profile sketch.
        /// </summary>
        private System.Collections.Generic.IList<Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.SketchObject> sketchesBeforeCreate;
        /// <summary>
        /// Static, as is serverConnectionService, so the static DisconnectFromFusion can reach the
        /// connection and log out.
        /// </summary>
        private static Melnotro.Designer.Mechatronic.Contracts.IDocumentService documentService;
        private static Melnotro.Designer.Mechatronic.Contracts.IServerConnectionService serverConnectionService;
        /// <summary>
        /// Non-null while a delayed enclosure add is pending. While it is set, further enclosure
        /// requests are ignored.
        /// </summary>
        private System.Timers.Timer addEnclosureTimer;

        /// <summary>
        /// Folder of the running assembly, taken from its CodeBase URI. Unescaping turns encoded
        /// characters such as %20 back into spaces, so paths with spaces resolve for the catalogs
        /// and the assembly resolver.
        /// </summary>
        private static string AssemblyDirectory
        {
            get
            {
                var uri = new UriBuilder(Assembly.GetExecutingAssembly().CodeBase);
                return Path.GetDirectoryName(Uri.UnescapeDataString(uri.Path));
            }
        }

        /// <summary>
        /// Set in the constructor. The static SetProperties logs through it, so it must exist
        /// before any ribbon flow commits.
        /// </summary>
        public static Melnotro.Designer.Mechatronic.Contracts.IErrorHandlingService ErrorHandlingService { get; private set; }

        /// <summary>
        /// Returns 0 when the instance already exists and 1 after creating it. The resolver is
        /// hooked before construction, so it is in place for any failed load of the contracts
        /// assembly during construction.
        /// </summary>
        public static int ConnectToFusion()
        {
            if (instance != null)
            {
                return 0;
            }

            AppDomain.CurrentDomain.AssemblyResolve += CurrentDomain_AssemblyResolve;
            instance = new MechatronicAddIn();
            return 1;
        }

        /// <summary>
        /// Logs out unless the connection reports itself as personal. A null connection yields a
        /// null IsPersonal, so Logout still runs, and a null service makes the call a no-op. The
        /// method always returns 1, and the task pane is released only when an instance was
        /// created.
        /// </summary>
        public static int DisconnectFromFusion()
        {
            if (serverConnectionService?.Connection?.IsPersonal != true)
            {
                serverConnectionService?.Logout(false, false);
            }

            AppDomain.CurrentDomain.AssemblyResolve -= CurrentDomain_AssemblyResolve;
            if (instance == null)
            {
                return 1;
            }

            taskPaneView = null;
            return 1;
        }

        /// <summary>
        /// Toggles the task pane between shown and hidden. It does nothing before the UI is set up
        /// or after disconnect.
        /// </summary>
        public static void ExecuteCommand()
        {
            if (taskPaneView == null)
            {
                return;
            }

            if (taskPaneView.Visible)
            {
                taskPaneView.Hide();
            }
            else
            {
                taskPaneView.Show();
            }
        }

        /// <summary>
        /// Passes every failed load to ResolveAssemly with the contracts assembly name. Any other
        /// request gets null back.
        /// </summary>
        private static System.Reflection.Assembly CurrentDomain_AssemblyResolve(object sender, System.ResolveEventArgs args)
        {
            return ResolveAssemly("Melnotro.Designer.Mechatronic.Contracts", args.Name);
        }

        /// <summary>
        /// Casts to ExtrudeFeatureObject, so callers must pass an extrude feature. A failed color
        /// change is only logged, and the attribute tag and keep-out properties are still applied.
        /// </summary>
        private static void SetProperties(Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.FusionFeatureObject extrudeFeature, Melnotro.Designer.Mechatronic.Contracts.BoardArea boardArea)
        {
            if (!(extrudeFeature as ExtrudeFeatureObject).SetColor(DesignConstants.BoardAreaDefaultColor, "BoardAreaColor", 0.2))
            {
                ErrorHandlingService.Logger.Error("Cannot set color for board area extrude feature");
            }

            // Tags the feature with the "BoardArea" parameter type in the add-in's attribute
            // group, so later attribute lookups can find it.
            AttributesHelper.SetAttribute(extrudeFeature, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.FeatureParameterType, "BoardArea");
            extrudeFeature.SetKeepoutProperties(boardArea);
        }

        /// <summary>
        /// Matches when the requested full name starts with assemblyName, ignoring case, and is not
        /// a satellite resources request. For example "…Contracts, Version=…, Culture=neutral"
        /// loads Contracts.dll from the add-in folder, while "…Contracts.resources, …" is skipped.
        /// Returning null leaves the load to other handlers or lets it fail.
        /// </summary>
        private static System.Reflection.Assembly ResolveAssemly(string assemblyName, string missingAssemblyName)
        {
            if (missingAssemblyName.ToUpper().StartsWith(assemblyName, StringComparison.InvariantCultureIgnoreCase) && !missingAssemblyName.Contains("resources"))
            {
                string assemblyPath = Path.Combine(AssemblyDirectory, assemblyName + ".dll");
                if (File.Exists(assemblyPath))
                {
                    return Assembly.LoadFrom(assemblyPath);
                }
            }

            return null;
        }

        /// <summary>
        /// Gives the feature and its sketch the same name. A null feature does nothing.
        /// </summary>
        private void RenameFeatureAndProfileSketch(Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.FusionFeatureObject featureObject, string name)
        {
            if (featureObject == null)
            {
                return;
            }

            featureObject.Name = name;
            SketchObject profileSketch = featureObject.ProfileSketch;
            if (profileSketch != null)
            {
                profileSketch.Name = name;
                return;
            }

            // Fallback for features without a profile sketch: the last board sketch is renamed
            // only if exactly one sketch was added since the snapshot, e.g. 3 before and 4 now.
            // Callers must have filled sketchesBeforeCreate first.
            var sketches = boardComponent.GetSketches();
            if (sketches.Count == sketchesBeforeCreate.Count + 1)
            {
                sketches.Last().Name = name;
            }
        }

        /// <summary>
        /// The order matters. Composition comes first because every later service is resolved from
        /// it. Error handling and logging are configured before the hosting, UI and other services
        /// start, so their failures can be logged. Analytics is set up before the ribbon handlers
        /// that track events are hooked.
        /// </summary>
        private MechatronicAddIn()
        {
            // Set before composing, so any code reading these strings during composition or setup
            // sees these values.
            PlatformStrings.PlatformName = "Fusion 360";
            PlatformStrings.ProductName = "Melnotro CoDesigner";
            PlatformStrings.FeatureName = "Add-In";

            componentCompositionService = Compose();

            ErrorHandlingService = componentCompositionService.Resolve<IErrorHandlingService>();
            ErrorHandlingService.ConfigureLogging("FusionAddin.log");
            // Combines the add-in label, the version of the assembly holding IUserActionsService,
            // the host label and the running host's version.
            string productInformation = string.Format("{0} {1}, {2} {3}",
                LocalizedStrings.CoDesigner,
                typeof(Melnotro.Designer.Mechatronic.Core.Interfaces.IUserActionsService).Assembly.GetName().Version,
                LocalizedStrings.Fusion,
                FusionApplication.Get().Version);
            ErrorHandlingService.SetProductInformation(productInformation, productInformation);
            FusionLog.Initialize(ErrorHandlingService);

            hostingService = componentCompositionService.Resolve<Melnotro.Designer.Mechatronic.FusionAddIn.HostApplication.HostingService>();
            hostingService.Initialize();

            uiService = componentCompositionService.Resolve<IUiService>();
            uiService.Initialize(HostingApplicationType.Fusion);

            settingsService = componentCompositionService.Resolve<ISettingsService>();
            documentService = componentCompositionService.Resolve<IDocumentService>();
            serverConnectionService = componentCompositionService.Resolve<IServerConnectionService>();
            collaborationCommandsService = componentCompositionService.Resolve<ICollaborationCommandsService>();
            // Sets the alias "Fusion" on the update service, which is resolved here and not kept
            // in a field.
            componentCompositionService.Resolve<IUpdateService>().SetMcadAlias("Fusion");

            InitAnalytics();
            SetupUi();
            SetDesignChangesPolicies();

            // Hooked last, after the task pane exists, because the notification's action may show
            // it.
            collaborationCommandsService.IncomingChanges += UserCommands_IncomingChanges;
            StartRemoteActionsServerIfAvailable();
        }

        /// <summary>
        /// Shows the incoming-changes text as both arguments. Its action re-shows the pane and
        /// pulls the changes.
        /// </summary>
        private void UserCommands_IncomingChanges(object sender, string e)
        {
            NotificationWindow.Show(e, e, new Action(UpdateCurrentProjectAction));
        }

        /// <summary>
        /// Reads the default value under the key named by RemoteActions.IsMCADTestsMachineKey. A
        /// missing or empty value starts no server.
        /// </summary>
        private void StartRemoteActionsServerIfAvailable()
        {
            try
            {
                string serverAddress = Registry.GetValue(RemoteActions.IsMCADTestsMachineKey, null, null)?.ToString();
                if (!string.IsNullOrEmpty(serverAddress))
                {
                    remoteActions = new RemoteActions();
                    remoteActions.StartRemoteServer(serverAddress);
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Invoke is synchronous and marshals the pane show onto the WPF UI thread. The pull then
        /// runs on the calling thread after the show completes.
        /// </summary>
        private void UpdateCurrentProjectAction()
        {
            System.Windows.Application.Current.Dispatcher.Invoke(() =>
            {
                if (taskPaneView != null)
                {
                    taskPaneView.Show();
                }
            });
            collaborationCommandsService.PullChangesForCurrentProject();
        }

        /// <summary>
        /// The product version here comes from the assembly holding IComponentCompositionService,
        /// while the logged product information uses the Core assembly's version.
        /// </summary>
        private void InitAnalytics()
        {
            analitycsService = componentCompositionService.Resolve<Melnotro.Designer.Mechatronic.Contracts.Analitycs.IAnalyticsService>();
            analitycsService.MCADType = "Fusion";
            analitycsService.ProductVersion = typeof(IComponentCompositionService).Assembly.GetName().Version.ToString();
            analitycsService.MCADVersion = FusionApplication.Get().Version;
        }

        /// <summary>
        /// Sets only the flags listed here. Any setting not assigned keeps whatever value the
        /// resolved policy already holds.
        /// </summary>
        private void SetDesignChangesPolicies()
        {
            designChangesPolicy = componentCompositionService.Resolve<IDesignChangesPolicy>();
            designChangesPolicy.DetectComponentLockedStateChange = true;
            designChangesPolicy.DetectComponentTypeFootprintChange = true;
            designChangesPolicy.DetectComponentTypeFree3DModelChange = false;
            designChangesPolicy.DetectComponentTypePropertiesChanges = true;
            designChangesPolicy.DetectCopperChanges = false;
            designChangesPolicy.DetectComponentAppearanceChanges = true;
            designChangesPolicy.DetectBoardThicknessChange = true;
            designChangesPolicy.DetectBoardColorChange = true;
            designChangesPolicy.DoNotUseCCID = true;
            designChangesPolicy.HandleUnrecognizedModelAsFree3dBody = true;
            designChangesPolicy.DetectDecalChanges = false;
            designChangesPolicy.DetectBoardOriginChange = true;
            // Added, moved (the detection's Updated) and deleted free bodies are all disabled. Only
            // the added and moved cases are given a description text.
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Updated, DataChangeObjectType.FreeBody, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Updated, DataChangeObjectType.FreeBody, CommonStrings.TransferEcadFreeBodyIsNotSupported);
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Added, DataChangeObjectType.FreeBody, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Added, DataChangeObjectType.FreeBody, CommonStrings.TransferEcadFreeBodyIsNotSupported);
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Deleted, DataChangeObjectType.FreeBody, false);
        }

        /// <summary>
        /// The task pane view is created before the ribbon events are hooked, because
        /// StartRibbonCommand and ExecuteCommand use it. The task pane receives its MEF imports
        /// before it is added and initialized, and its handle becomes the main window for views
        /// created by the factory.
        /// </summary>
        private void SetupUi()
        {
            taskPaneView = new Melnotro.Designer.Mechatronic.FusionAddIn.UI.TaskpaneView();
            taskPaneView.Initialize();

            FusionApplication application = FusionApplication.Get();
            application.AddContextShowParameters();
            AddRibbon();
            // These events fire for the host's own commands as well as the ribbon ones, so both
            // handlers filter by command id.
            application.OnStartCommand += StartRibbonCommand;
            application.OnFinishCommand += CheckCreateFeature;

            taskPane = new MechatronicTaskPane();
            componentCompositionService.SatisfyImportsOnce(taskPane);
            taskPaneView.AddControl(taskPane);
            taskPane.Initialize();

            uiViewsFactory = componentCompositionService.Resolve<IUiViewsFactory>();
            uiViewsFactory.MainWindow = taskPane.Handle;
        }

        /// <summary>
        /// Adds one tab to the solid design environment with two panels. Each command gets a panel,
        /// an id, a label, a tooltip ending in a newline, and a relative resource folder.
        /// </summary>
        private void AddRibbon()
        {
            FusionApplication application = FusionApplication.Get();
            FusionToolbarTab tab = application.AddTab("FusionSolidEnvironment", "DesignTabRibbon", "Melnotro CoDesigner");

            FusionToolbarPanel featuresPanel = application.AddPanel(tab, "RibbonPanelId", "PCB Features");
            application.AddCommand(featuresPanel, FusionConstants.ImportPCBCmdId, "Open", "Bring new PCB from ECAD" + Environment.NewLine, "./Resources/Import/");
            application.AddCommand(featuresPanel, FusionConstants.HoleCmdId, "Hole", LocalizedStrings.CreateHoleFeature + Environment.NewLine, "./Resources/Hole/");
            application.AddCommand(featuresPanel, FusionConstants.CutOutCmdId, "Cutout", LocalizedStrings.CreateCutoutUsingCut + Environment.NewLine, "./Resources/CutOut/");
            application.AddCommand(featuresPanel, FusionConstants.AreaCmdId, "Keep Out Area", LocalizedStrings.CreateKeepoutInSurfaceMode + Environment.NewLine, "./Resources/Area/");
            application.AddCommand(featuresPanel, FusionConstants.RoomCmdId, "Text Note Room", LocalizedStrings.CreateTextNoteInSurfaceMode + Environment.NewLine, "./Resources/Room/");
            application.AddCommand(featuresPanel, FusionConstants.EnclosureCmdId, "Enclosure", LocalizedStrings.AddSelectedPartsToInclosure + Environment.NewLine, "./Resources/Enclosure/");
            application.AddCommand(featuresPanel, FusionConstants.CopperCmdId, "Advanced Geometry", LocalizedStrings.ShowHideCopper + Environment.NewLine, "./Resources/Copper/");

            FusionToolbarPanel mainPanel = application.AddPanel(tab, "RibbonMelnotroPanelId", "Melnotro");
            application.AddCommand(mainPanel, FusionConstants.CoDesignerCmdId, "Melnotro CoDesigner Panel", LocalizedStrings.CoDesignerCommandTooltip + Environment.NewLine, "./Resources/FusionAddIn/");
        }

        /// <summary>
        /// Handles the host's command-start event. CoDesigner toggles the pane. Import pulls a new
        /// project when logged in and shows the pane otherwise. The other ribbon commands need an
        /// active project context, an active document and a board component that activates. Hole,
        /// Cutout, Area, Room and Copper refuse to run in a device context.
        /// </summary>
        private void StartRibbonCommand(string nameId)
        {
            if (nameId == FusionConstants.CoDesignerCmdId)
            {
                ExecuteCommand();
                return;
            }

            // Host commands (the sketch, extrude and commit a ribbon flow starts) leave the flow's
            // state alone; only a new ribbon command resets it.
            if (nameId != FusionConstants.HoleCmdId
                && nameId != FusionConstants.CutOutCmdId
                && nameId != FusionConstants.AreaCmdId
                && nameId != FusionConstants.RoomCmdId
                && nameId != FusionConstants.EnclosureCmdId
                && nameId != FusionConstants.ImportPCBCmdId
                && nameId != FusionConstants.CopperCmdId)
            {
                return;
            }

            // Reset before any early return, so a step left over from an abandoned flow cannot act
            // on a later commit.
            typeCommand = TypeRibbonCommand.None;

            if (nameId == FusionConstants.ImportPCBCmdId)
            {
                // Resolves the connection service afresh rather than using the static field.
                if (componentCompositionService.Resolve<IServerConnectionService>().IsLoggedIn())
                {
                    collaborationCommandsService.PullNewProject();
                    return;
                }

                if (taskPaneView != null)
                {
                    taskPaneView.Show();
                }
                return;
            }

            if (documentService.ActiveProjectContext == null)
            {
                uiService.ShowWarning(CommonStrings.MessageThereIsNoActivePCB, string.Empty);
                return;
            }

            FusionDesignDocument activeDocument = FusionApplication.Get().ActiveDocument;
            if (activeDocument == null)
            {
                return;
            }

            boardComponent = FusionApplication.GetBoardComponent(activeDocument);
            if (boardComponent == null || !boardComponent.Activate())
            {
                return;
            }

            // A device context is one where the root assembly id differs from the project assembly
            // id.
            bool isDeviceContext = documentService.ActiveProjectContext.RootAssemblyId != documentService.ActiveProjectContext.ProjectAssemblyId;

            if (nameId == FusionConstants.CopperCmdId)
            {
                if (isDeviceContext)
                {
                    uiService.ShowWarning(LocalizedStrings.MessageCommandDoesNotWorkInDeviceContextCopper, string.Empty);
                    return;
                }

                // Each of the four layers is found by its component attribute and toggled on its
                // own, and a missing layer is skipped. If top is visible and bottom hidden, the
                // result is top hidden and bottom visible.
                foreach (string layerName in new[] { "Top copper", "Bottom copper", "Top overlay", "Bottom overlay" })
                {
                    var layerComponent = AttributesHelper.FindObjectsByAttribute(activeDocument, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ComponentParameterType, layerName).FirstOrDefault() as FusionComponent;
                    if (layerComponent != null)
                    {
                        layerComponent.IsVisible = !layerComponent.IsVisible;
                    }
                }
                return;
            }

            if (nameId == FusionConstants.CutOutCmdId)
            {
                if (isDeviceContext)
                {
                    uiService.ShowWarning(LocalizedStrings.MessageCommandDoesNotWorkInDeviceContextCutout, string.Empty);
                    return;
                }

                // ToList builds a fresh list, so this count is fixed at command start and can be
                // compared against the count after the extrude.
                featuresBeforeCreate = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.Cut).Cast<FusionFeatureObject>().ToList();
                sketchesBeforeCreate = boardComponent.GetSketches();
            }
            else if (nameId == FusionConstants.AreaCmdId || nameId == FusionConstants.RoomCmdId)
            {
                if (isDeviceContext)
                {
                    uiService.ShowWarning(nameId == FusionConstants.AreaCmdId
                        ? LocalizedStrings.MessageCommandDoesNotWorkInDeviceContextKeepout
                        : LocalizedStrings.MessageCommandDoesNotWorkInDeviceContextRoom, string.Empty);
                    return;
                }

                // Area and Room both count new-body extrudes, because both end in a surface
                // extrude.
                featuresBeforeCreate = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.NewBody).Cast<FusionFeatureObject>().ToList();
                sketchesBeforeCreate = boardComponent.GetSketches();
            }
            else if (nameId == FusionConstants.HoleCmdId)
            {
                if (isDeviceContext)
                {
                    uiService.ShowWarning(LocalizedStrings.MessageCommandDoesNotWorkInDeviceContextHole, string.Empty);
                    return;
                }

                // Holes need no sketch snapshot, because they are never renamed through the sketch
                // fallback.
                featuresBeforeCreate = boardComponent.GetHoles();
            }

            // Enclosure also reaches this point, with no snapshot taken.
            isRunRibbonCommand = true;
        }

        /// <summary>
        /// Starts a 100 ms timer, so the enclosure work runs after the finish-command handler has
        /// returned. If a timer is already pending, the call is ignored.
        /// </summary>
        private void DoAddEnclosure()
        {
            if (addEnclosureTimer == null)
            {
                addEnclosureTimer = new System.Timers.Timer(100d);
                addEnclosureTimer.Elapsed += AddEnclosureTimer_Elapsed;
                addEnclosureTimer.Start();
            }
        }

        /// <summary>
        /// The timer fires on a thread-pool thread. It is stopped and cleared before the work is
        /// dispatched, so it fires once and a later request can create a new timer. Invoke blocks
        /// this thread until AddEnclosure finishes on the UI thread.
        /// </summary>
        private void AddEnclosureTimer_Elapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            addEnclosureTimer.Stop();
            addEnclosureTimer = null;
            System.Windows.Application.Current.Dispatcher.Invoke(() => AddEnclosure());
        }

        /// <summary>
        /// The log is cleared first, so the warning check sees only this run. With no warnings, the
        /// selection request is raised with null. Otherwise the short and detailed reports are
        /// shown and the log is cleared again.
        /// </summary>
        private void AddEnclosure()
        {
            if (documentService == null)
            {
                return;
            }

            ErrorHandlingService.ClearLog();
            documentService.AddEnclosureCommandExecute(false);
            analitycsService.TrackEvent("CoDesigner.MCAD.Command.Enclosure");

            if (!ErrorHandlingService.WarningsAndErrors.Any())
            {
                ((Services.DocumentService)documentService).RaiseRequestBoardObjectSelection(null);
                return;
            }

            uiService.ShowDefaultErrorUi(ErrorHandlingService.CreateShortReport(), ErrorHandlingService.CreateDetailReport(), false);
            ErrorHandlingService.ClearLog();
        }

        /// <summary>
        /// Handles the host's command-finish event as a state machine. The end of Hole launches the
        /// host hole command. The end of Cutout, Area or Room launches sketch creation, with Area
        /// and Room first passing a licence check. SketchStop launches the matching extrude, and
        /// CommitCommand checks the result against the snapshot.
        /// </summary>
        private void CheckCreateFeature(string nameId)
        {
            if (!isRunRibbonCommand || documentService.ActiveProjectContext == null)
            {
                return;
            }

            if (nameId == FusionConstants.HoleCmdId)
            {
                FusionApplication.ExecuteDefaultCommand("FusionHoleCommand");
                typeCommand = TypeRibbonCommand.Hole;
                return;
            }

            if (nameId == FusionConstants.CutOutCmdId)
            {
                FusionApplication.ExecuteDefaultCommand("SketchCreate");
                typeCommand = TypeRibbonCommand.CreatedSketchCutout;
                return;
            }

            if (nameId == FusionConstants.AreaCmdId)
            {
                // A null service or a feature that is not allowed shows the upgrade UI, and no
                // sketch is started.
                if (componentCompositionService.Resolve<IServerConnectionService>()?.IsFeatureAllowed("Melnotro_AFS_MCAD_Keepout_Room") != true)
                {
                    uiService.ShowUpgradeLicenseUi(new LicenseVm(null, null, false), true);
                    return;
                }

                FusionApplication.ExecuteDefaultCommand("SketchCreate");
                typeCommand = TypeRibbonCommand.CreatedSketchKeepOut;
                return;
            }

            if (nameId == FusionConstants.RoomCmdId)
            {
                if (componentCompositionService.Resolve<IServerConnectionService>()?.IsFeatureAllowed("Melnotro_AFS_MCAD_Keepout_Room") != true)
                {
                    uiService.ShowUpgradeLicenseUi(new LicenseVm(null, null, false), true);
                    return;
                }

                FusionApplication.ExecuteDefaultCommand("SketchCreate");
                typeCommand = TypeRibbonCommand.CreatedSketchRoom;
                return;
            }

            if (nameId == FusionConstants.EnclosureCmdId)
            {
                // Enclosure needs no follow-up host command. Its work runs on the timer.
                DoAddEnclosure();
                return;
            }

            // Only the Hole and Finish states act on commit. A commit in any other state, such as
            // during the sketch step, falls through and leaves the flow's state as it is.
            if (nameId == FusionConstants.CommitCommand)
            {
                switch (typeCommand)
                {
                    case TypeRibbonCommand.Hole:
                    {
                        var holes = boardComponent.GetHoles();
                        // The hole is named only when exactly one hole was added, e.g. 2 before
                        // and 3 now gives "Hole 4". Analytics and the flag reset happen either
                        // way.
                        if (holes.Count == featuresBeforeCreate.Count + 1)
                        {
                            FusionFeatureObject hole = holes.LastOrDefault();
                            if (hole != null)
                            {
                                hole.Name = string.Format("Hole {0}", holes.Count + 1);
                            }
                        }

                        analitycsService.TrackEvent("CoDesigner.MCAD.Command.Hole");
                        isRunRibbonCommand = false;
                        return;
                    }
                    case TypeRibbonCommand.FinishCutout:
                    {
                        var cutFeatures = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.Cut);
                        // No new cut, or more than one, shows the cutout hint. A single new cut is
                        // renamed, e.g. 1 before and 2 now gives "Cutout 3".
                        if (featuresBeforeCreate.Count != cutFeatures.Count - 1)
                        {
                            uiService.ShowErrorMessage(LocalizedStrings.CreateCutoutUsingCut, "");
                        }
                        else
                        {
                            ExtrudeFeatureObject cutout = cutFeatures.LastOrDefault();
                            if (cutout != null)
                            {
                                RenameFeatureAndProfileSketch(cutout, string.Format("Cutout {0}", cutFeatures.Count + 1));
                                analitycsService.TrackEvent("CoDesigner.MCAD.Command.Cutout");
                            }
                        }

                        isRunRibbonCommand = false;
                        return;
                    }
                    case TypeRibbonCommand.FinishKeepOut:
                    {
                        var surfaceFeatures = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.NewBody);
                        if (featuresBeforeCreate.Count != surfaceFeatures.Count - 1)
                        {
                            uiService.ShowErrorMessage(LocalizedStrings.CreateKeepoutInSurfaceMode, "");
                        }
                        else
                        {
                            // The designator is the base keep-out name plus one more than the
                            // number of restriction areas GetAreas returns, e.g. 2 gives "<base>
                            // 3". All five restriction flags are set on the new area.
                            var areas = BoardExporter.GetAreas(boardComponent, false, false);
                            var keepoutArea = new BoardArea
                            {
                                RestrictsVia = true,
                                RestrictsTrack = true,
                                RestrictsTHPad = true,
                                RestrictsSMDPad = true,
                                RestrictsCopper = true
                            };
                            keepoutArea.Designator = string.Format("{0} {1}", DesignConstants.BaseKeepoutAreaName, areas.Count(area => area.IsRestriction) + 1);

                            // Last is safe here because the count check guarantees at least one
                            // feature.
                            ExtrudeFeatureObject keepoutFeature = surfaceFeatures.Last();
                            RenameFeatureAndProfileSketch(keepoutFeature, keepoutArea.Designator);
                            SetProperties(keepoutFeature, keepoutArea);
                            // The pane is shown, if hidden, before the selection request for the
                            // new area is raised.
                            if (!taskPaneView.Visible)
                            {
                                taskPaneView.Show();
                            }

                            analitycsService.TrackEvent("CoDesigner.MCAD.Command.Keepout");
                            ((Services.DocumentService)documentService).RaiseRequestBoardObjectSelection(keepoutArea);
                        }

                        isRunRibbonCommand = false;
                        return;
                    }
                    case TypeRibbonCommand.FinishRoom:
                    {
                        var surfaceFeatures = boardComponent.GetExtrudeFeatures(FusionFeatureOperation.NewBody);
                        if (featuresBeforeCreate.Count != surfaceFeatures.Count - 1)
                        {
                            uiService.ShowErrorMessage(LocalizedStrings.CreateTextNoteInSurfaceMode, "");
                        }
                        else
                        {
                            ExtrudeFeatureObject roomFeature = surfaceFeatures.Last();
                            // A room placed on both sides of the board is rejected and left
                            // unnamed and untagged, and the flow ends here.
                            if (CheckIfExtrudeIsOnBothLayers(roomFeature))
                            {
                                uiService.ShowErrorMessage(LocalizedStrings.CreateTextNoteOnTopBottom, "");
                                isRunRibbonCommand = false;
                                return;
                            }

                            var areas = BoardExporter.GetAreas(boardComponent, false, false);
                            // A room gets an empty comment, and its number counts areas that are
                            // not restrictions.
                            var roomArea = new BoardArea { Comment = "" };
                            roomArea.Designator = string.Format("{0} {1}", DesignConstants.BaseTextNoteAreaName, areas.Count(area => !area.IsRestriction) + 1);

                            RenameFeatureAndProfileSketch(roomFeature, roomArea.Designator);
                            SetProperties(roomFeature, roomArea);
                            if (!taskPaneView.Visible)
                            {
                                taskPaneView.Show();
                            }

                            analitycsService.TrackEvent("CoDesigner.MCAD.Command.Room");
                            ((Services.DocumentService)documentService).RaiseRequestBoardObjectSelection(roomArea);
                        }

                        isRunRibbonCommand = false;
                        return;
                    }
                }
                return;
            }

            // Advances from a sketch state to its finish state by launching the extrude. Cutout
            // uses a solid extrude, while keep-out and room use a surface extrude. In other
            // states, a sketch stop does nothing.
            if (nameId == FusionConstants.SketchStop)
            {
                switch (typeCommand)
                {
                    case TypeRibbonCommand.CreatedSketchCutout:
                        FusionApplication.ExecuteDefaultCommand("Extrude");
                        typeCommand = TypeRibbonCommand.FinishCutout;
                        break;
                    case TypeRibbonCommand.CreatedSketchKeepOut:
                        FusionApplication.ExecuteDefaultCommand("SurfaceExtrude");
                        typeCommand = TypeRibbonCommand.FinishKeepOut;
                        break;
                    case TypeRibbonCommand.CreatedSketchRoom:
                        FusionApplication.ExecuteDefaultCommand("SurfaceExtrude");
                        typeCommand = TypeRibbonCommand.FinishRoom;
                        break;
                }
            }
        }

        /// <summary>
        /// Builds the board area the exporter would produce for this feature and checks whether its
        /// placement is both sides.
        /// </summary>
        private bool CheckIfExtrudeIsOnBothLayers(Melnotro.Designer.Mechatronic.FusionAddIn.HostLib.ExtrudeFeatureObject extrudeFeature)
        {
            return BoardExporter.GetBoardAreaFromExtrudeFeature(boardComponent.GetBoard(), extrudeFeature).Placement == BoardComponentPlacement.Both;
        }

        /// <summary>
        /// Builds a MEF catalog from seven assemblies in the add-in folder and returns the
        /// composition service exported from them. A missing file or a missing or duplicate service
        /// export makes this throw, which stops the constructor.
        /// </summary>
        private Melnotro.Designer.Mechatronic.Contracts.Composition.IComponentCompositionService Compose()
        {
            var catalog = new AggregateCatalog();
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Contracts.dll")));
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Core.dll")));
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Core.Server.Net.dll")));
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Core.Windows.dll")));
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Plugin.Common.dll")));
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Plugin.Server.Net.dll")));
            catalog.Catalogs.Add(new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.FusionAddIn.dll")));

            // The second argument makes the container thread-safe. The container then registers
            // itself as both ExportProvider and CompositionContainer, so parts can import it.
            var container = new CompositionContainer(catalog, true);
            container.ComposeExportedValue<ExportProvider>(container);
            container.ComposeExportedValue<CompositionContainer>(container);
            return container.GetExportedValue<IComponentCompositionService>();
        }
    }
}

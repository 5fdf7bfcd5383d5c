/*
 * Hosts the collaboration add-in inside Inventor: Activate builds a MEF container, resolves the
 * shared services, docks the collaboration panel and checks for updates, and Deactivate tears the
 * UI down and drops the static application reference. The ribbon handlers for cutout, keepout and
 * text note first put the board part into edit mode, then start Inventor's extrude command and set
 * a matching pending flag. ModelingEvents_OnNewFeature then checks the next finished extrude
 * against that flag, cancels it with a message or tags it as a board area, and clears the flags.
 * UserInputEvents_OnStopCommand and HandleCancelFeatureCreation also clear them. The static
 * application, error service and pull flag are shared by every instance and by the static members.
 */
#region

using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Properties;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Composition;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Design;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Remoting;
using Inventor;
using Application = Inventor.Application;
using ButtonDefinition = Inventor.ButtonDefinition;
using File = System.IO.File;
using Path = System.IO.Path;
using Settings = Melnotro.Designer.Mcad.InventorAddIn.Properties.Settings;
using LocalizedStrings = Melnotro.Designer.Mcad.InventorAddIn.Properties.LocalizedStrings;
using PictureDispConverter = Melnotro.Designer.Mcad.InventorAddIn.Tools.PictureDispConverter;
using Microsoft.Win32;

#endregion

namespace Melnotro.Designer.Mcad.InventorAddIn
{
    /// <summary>
    ///     This is the primary AddIn Server class that implements the ApplicationAddInServer interface
    ///     that all Inventor AddIns are required to implement. The communication between Inventor and
    ///     the AddIn is via the methods on this interface.
    /// </summary>
    [Guid("adc95bc7-8bc9-48f5-a9e3-4c1f781d1370")]
    public partial class StandardAddInServer : ApplicationAddInServer
    {
        /// <summary>
        /// Static, so it is shared by every instance and is not reset by Deactivate; it becomes
        /// true on the first call to RestoreCoDesignerPaletteAfterPullAsNeeded.
        /// </summary>
        private static bool pullwasevermade;

        #region Ui objects

        private ButtonDefinition holeBtnDef;
        private ButtonDefinition cutoutBtnDef;
        private ButtonDefinition keepoutBtnDef;
        private ButtonDefinition textnoteBtnDef;
        private ButtonDefinition enclosureBtnDef;
        private ButtonDefinition codesignerBtnDef;

        #endregion

        #region Cached services

        /// <summary>
        /// Compared with SoftwareVersion.Major: above 24 enables deleting a rejected feature, and
        /// 27 or higher enables revealing the panel after the first pull.
        /// </summary>
        private const int Inventor2020MajorVersion = 24;
        private const int Inventor2023MajorVersion = 27;
        /// <summary>
        /// Pending-mode flags set by the button handlers after the extrude command starts. They are
        /// read by ModelingEvents_OnNewFeature and reset there, in HandleCancelFeatureCreation and
        /// when command 2050 stops.
        /// </summary>
        private bool cutoutScheduled;
        private bool keepoutScheduled;
        private bool textNoteScheduled;
        /// <summary>
        /// Backing field filled lazily by the DocumentService property; read it through that
        /// property, not directly.
        /// </summary>
        private DocumentService documentService;

        /// <summary>
        /// Loads an embedded image resource and converts it to the IPictureDisp form Inventor
        /// controls take. The image is copied into a new Bitmap so the result does not depend on
        /// the resource stream, which is disposed on return. A missing resource gives a null
        /// stream, so the call fails.
        /// </summary>
        private object GetIcon(string resourceId)
        {
            using (var imageStream = typeof(StandardAddInServer).Assembly.GetManifestResourceStream(resourceId))
            {
                using (var bmp = new Bitmap(Image.FromStream(imageStream)))
                {
                    return PictureDispConverter.ToIPictureDisp(bmp);
                }
            }
        }

        /// <summary>
        /// Scans all dockable windows for the panel's internal name, ignoring case, on every
        /// access. Returns null before activation, after deactivation or when the panel was never
        /// added.
        /// </summary>
        public static DockableWindow CoDesignerWindow
        {
            get
            {
                if (InventorApplication?.UserInterfaceManager?.DockableWindows == null)
                {
                    return null;
                }

                foreach (DockableWindow dockable in InventorApplication.UserInterfaceManager.DockableWindows)
                {
                    if (dockable.InternalName.Equals(CoDesignerPanelInternalName, StringComparison.OrdinalIgnoreCase))
                    {
                        return dockable;
                    }
                }

                return null;
            }
        }

        /// <summary>
        /// On Inventor with major version 27 or higher, the first call makes the panel visible.
        /// Every call sets the flag, so later calls, and any call on older versions, leave
        /// visibility alone.
        /// </summary>
        public static void RestoreCoDesignerPaletteAfterPullAsNeeded()
        {
            if (InventorApplication.SoftwareVersion.Major >= Inventor2023MajorVersion && !pullwasevermade)
            {
                var window = CoDesignerWindow;
                if (window != null)
                {
                    window.Visible = true;
                }
            }
            pullwasevermade = true;
        }

        /// <summary>
        /// Flips the panel's visibility on each click and does nothing when the panel cannot be
        /// found.
        /// </summary>
        private void CodesignerBtnDef_OnExecute(NameValueMap context)
        {
            if (InventorApplication.UserInterfaceManager?.DockableWindows == null)
            {
                return;
            }

            var window = CoDesignerWindow;
            if (window != null)
            {
                window.Visible = !window.Visible;
            }
        }

        /// <summary>
        /// Only stopping command 2050, the id the code names as finishing a sketch, drops all
        /// pending modes; other commands leave them set. Once they are dropped, the next extrude is
        /// no longer checked or tagged.
        /// </summary>
        private void UserInputEvents_OnStopCommand(CommandIDEnum commandID)
        {
            if (cutoutScheduled || keepoutScheduled || textNoteScheduled)
            {
                const int finishSketchCommandId = 2050;
                if ((int)commandID == finishSketchCommandId)
                {
                    cutoutScheduled = false;
                    keepoutScheduled = false;
                    textNoteScheduled = false;
                }
            }
        }

        /// <summary>
        /// Marks the event canceled, reports the message and clears all pending modes. The feature
        /// itself is deleted only when the major version is above 24, so on version 24 the rejected
        /// feature stays in the model.
        /// </summary>
        private void HandleCancelFeatureCreation(PartFeature feature, string message,
            out HandlingCodeEnum handlingCode)
        {
            handlingCode = HandlingCodeEnum.kEventCanceled;

            this.uiService.ShowErrorMessage(message, "");
            if (InventorApplication.SoftwareVersion.Major > Inventor2020MajorVersion)
            {
                feature.Delete();
            }

            cutoutScheduled = false;
            keepoutScheduled = false;
            textNoteScheduled = false;
        }

        /// <summary>
        /// Only after-events are handled. On an after-event the flags are cleared for every new
        /// feature, extrude or not, so a pending mode covers exactly one feature. A pending cutout
        /// must be a cut operation, and a pending keepout or text note must be a surface operation.
        /// A text note must also not span both layers; any violation cancels the event through
        /// HandleCancelFeatureCreation.
        /// </summary>
        private void ModelingEvents_OnNewFeature(_Document documentObject, PartFeature feature,
            EventTimingEnum beforeOrAfter,
            NameValueMap vontext, out HandlingCodeEnum handlingCode)
        {
            if (beforeOrAfter == EventTimingEnum.kAfter)
            {
                var extrude = feature as ExtrudeFeature;
                if (extrude != null)
                {
                    if (cutoutScheduled || keepoutScheduled || textNoteScheduled)
                    {
                        var def = extrude.Definition;
                        if (cutoutScheduled && def.Operation != PartFeatureOperationEnum.kCutOperation)
                        {
                            HandleCancelFeatureCreation(feature, LocalizedStrings.CreateCutoutUsingCut,
                                out handlingCode);
                            return;
                        }
                        // A cutout that passed the check above skips this block and gets no area
                        // properties; only keepouts and text notes are tagged.
                        if (keepoutScheduled || textNoteScheduled)
                        {
                            if (def.Operation != PartFeatureOperationEnum.kSurfaceOperation)
                            {
                                HandleCancelFeatureCreation(feature,
                                    keepoutScheduled
                                        ? LocalizedStrings.CreateKeepoutInSurfaceMode
                                        : LocalizedStrings.CreateTextNoteInSurfaceMode,
                                    out handlingCode);
                                return;
                            }
                            if (textNoteScheduled && CheckIfExtrudeIsOnBothLayers(documentObject as PartDocument, (ExtrudeFeature)feature))
                            {
                                HandleCancelFeatureCreation(feature,
                                        LocalizedStrings.CreateTextNoteOnTopBottom, out handlingCode);
                                return;
                            }
                            // Without an active assembly the surface extrude is kept but gets no
                            // area properties, and the flags are still cleared below.
                            var asm = hostingService.ActiveAssembly();
                            if (asm != null)
                            {
                                var areas = AssemblyDocumentExtension.GetAllBoardAreas(asm);

                                var boardArea = new BoardArea();
                                if (keepoutScheduled)
                                {
                                    // The chained assignment sets all five restriction properties
                                    // to true.
                                    boardArea.RestrictsCopper = boardArea.RestrictsSMDPad =
                                        boardArea.RestrictsTHPad =
                                            boardArea.RestrictsTrack = boardArea.RestrictsVia = true;
                                    // Numbered from the count of existing restriction areas: with
                                    // two keepouts already present the new one becomes
                                    // "<BaseKeepoutAreaName> 3".
                                    boardArea.Designator =
                                        $"{DesignConstants.BaseKeepoutAreaName} {areas.Keys.Count(a => a.IsRestriction) + 1}";
                                }
                                if (textNoteScheduled)
                                {
                                    boardArea.Comment = "";
                                    // Text notes are numbered from the non-restriction areas,
                                    // separately from keepouts, so both kinds can start at 1.
                                    boardArea.Designator =
                                        $"{DesignConstants.BaseTextNoteAreaName} {areas.Keys.Count(a => !a.IsRestriction) + 1}";
                                }
                                // Writes the area properties onto the extrude first, then asks the
                                // document service to select that area.
                                ExtrudeFeatureExtension.SetKeepoutProperties(extrude, boardArea);
                                this.DocumentService.RaiseRequestBoardObjectSelection(boardArea);
                            }
                        }
                    }
                }


                cutoutScheduled = false;
                keepoutScheduled = false;
                textNoteScheduled = false;
            }

            // Also reached after a successful tagging, so accepted features are reported as not
            // handled and Inventor proceeds normally.
            handlingCode = HandlingCodeEnum.kEventNotHandled;
        }

        /// <summary>
        /// Reads the extrude back into a temporary BoardArea relative to the board outline and
        /// reports whether its placement came out as both layers. Returns false when the part has
        /// no board outline feature.
        /// </summary>
        private bool CheckIfExtrudeIsOnBothLayers(PartDocument doc, ExtrudeFeature feature)
        {
            var boardOutlineFeature = PartDocumentExtension.GetBoardOutlineFeature(doc);
            if (boardOutlineFeature == null)
            {
                return false;
            }

            var boardArea = new BoardArea();
            ExtrudeFeatureExtension.GetKeepoutProperties(feature, boardArea,boardOutlineFeature);

            return boardArea.Placement == BoardComponentPlacement.BothLayers;
        }

        /// <summary>
        /// Makes the board part the edit target. It needs an active assembly, an active project
        /// context and a board occurrence. It calls Edit only when the project assembly itself is
        /// the active document, so a board already open for editing is accepted without
        /// re-entering. It then confirms by comparing the edit document's display name with the
        /// board part's. Each failure is logged and returns false.
        /// </summary>
        private bool ActivateBoardPart()
        {
            var asm = hostingService.ActiveAssembly();
            if (asm == null)
            {
                ErrorHandlingService.Logger.Warn("Cannot obtain active assembly");
                return false;
            }

            if (this.DocumentService.ActiveProjectContext == null)
            {
                ErrorHandlingService.Logger.Warn("There is no active PCB");
                return false;
            }
            var isProjectAssemblyActive =
                this.DocumentService.ActiveProjectContext.ProjectAssembly == InventorApplication.ActiveDocument;
            var occ = AssemblyDocumentExtension.FindBoard(asm);
            if (occ == null)
            {
                ErrorHandlingService.Logger.Warn("Cannot obtain board part to activate");
                return false;
            }
            if (isProjectAssemblyActive)
            {
                occ.Edit();
            }

            var boardPart = InventorApplication.ActiveEditDocument as PartDocument;

            if (boardPart != null && ((PartDocument)occ.Definition.Document).DisplayName == boardPart.DisplayName)
            {
                return true;
            }
            ErrorHandlingService.Logger.Warn("Cannot edit board part: " + occ.Name);
            return false;
        }

        /// <summary>
        /// Resolves the document service once and caches it; the cast requires the resolved
        /// implementation to be the concrete DocumentService type.
        /// </summary>
        private DocumentService DocumentService
        {
            get
            {
                if (documentService == null)
                {
                    documentService = (DocumentService)componentCompositionService.Resolve<IDocumentService>();
                }

                return documentService;
            }
        }


        /// <summary>
        /// The "!= true" test treats both a missing connection service and a denied feature as
        /// unlicensed. Text notes and keepouts share the same feature key.
        /// </summary>
        private void TextnoteBtnDef_OnExecute(NameValueMap context)
        {
            if (this.componentCompositionService.Resolve<IServerConnectionService>()?.IsFeatureAllowed("Melnotro_AFS_MCAD_Keepout_Room") != true)
            {
                this.uiService.ShowUpgradeLicenseUi(new LicenseVm(), true);
                return;
            }

            if (this.DocumentService.ActiveProjectContext == null)
            {
                this.uiService.ShowWarning(Mechatronic.Plugin.Common.Properties.LocalizedStrings.MessageThereIsNoActivePCB);
                return;
            }

            if (!ActivateBoardPart())
            {
                this.uiService.ShowWarning(LocalizedStrings.MessageThereIsNoActiveBoardPartToCreateTextnote 
                                             + "\r\n" + LocalizedStrings.WarningActivateBoardPart);
                return;
            }
            // The pending flag is set only after every check passed and the extrude command was
            // started, so an aborted attempt leaves no mode pending.
            var ctrl = InventorApplication.CommandManager.ControlDefinitions["PartExtrudeCmd"];
            ctrl.Execute();

            textNoteScheduled = true;
            analitycsService.TrackEvent("CoDesigner.MCAD.Command.Room");
        }

        private void KeepoutBtnDef_OnExecute(NameValueMap context)
        {
            if (this.componentCompositionService.Resolve<IServerConnectionService>()?.IsFeatureAllowed("Melnotro_AFS_MCAD_Keepout_Room") != true)
            {
                this.uiService.ShowUpgradeLicenseUi(new LicenseVm(), true);
                return;
            }

            if (this.DocumentService.ActiveProjectContext == null)
            {
                this.uiService.ShowWarning(Mechatronic.Plugin.Common.Properties.LocalizedStrings.MessageThereIsNoActivePCB);
                return;
            }

            if (!ActivateBoardPart())
            {
                this.uiService.ShowWarning(LocalizedStrings.MessageThereIsNoActiveBoardPartToCreateKeepout 
                                             + "\r\n" + LocalizedStrings.WarningActivateBoardPart);
                return;
            }
            var ctrl = InventorApplication.CommandManager.ControlDefinitions["PartExtrudeCmd"];
            ctrl.Execute();

            keepoutScheduled = true;
            analitycsService.TrackEvent("CoDesigner.MCAD.Command.Keepout");
        }

        /// <summary>
        /// Unlike keepouts and text notes, cutouts have no license check.
        /// </summary>
        private void CutoutBtnDef_OnExecute(NameValueMap context)
        {
            if (this.DocumentService.ActiveProjectContext == null)
            {
                this.uiService.ShowWarning(Mechatronic.Plugin.Common.Properties.LocalizedStrings.MessageThereIsNoActivePCB);
                return;
            }

            if (!ActivateBoardPart())
            {
                this.uiService.ShowWarning(LocalizedStrings.MessageThereIsNoActiveBoardPartToCreateCutout
                                             + "\r\n" + LocalizedStrings.WarningActivateBoardPart);
                return;
            }

            var ctrl = InventorApplication.CommandManager.ControlDefinitions["PartExtrudeCmd"];
            ctrl.Execute();

            cutoutScheduled = true;
            analitycsService.TrackEvent("CoDesigner.MCAD.Command.Cutout");
        }


        /// <summary>
        /// Starts Inventor's hole command and sets no pending flag, so the resulting feature is not
        /// checked by ModelingEvents_OnNewFeature.
        /// </summary>
        private void HoleBtnDef_OnExecute(NameValueMap context)
        {
            if (this.DocumentService.ActiveProjectContext == null)
            {
                this.uiService.ShowWarning(Mechatronic.Plugin.Common.Properties.LocalizedStrings.MessageThereIsNoActivePCB);
                return;
            }

            if (!ActivateBoardPart())
            {
                this.uiService.ShowWarning(LocalizedStrings.MessageThereIsNoActiveBoardPartToCreateHole
                                             + "\r\n" + LocalizedStrings.WarningActivateBoardPart);
                return;
            }
            var ctrl = InventorApplication.CommandManager.ControlDefinitions["PartHoleCmd"];
            ctrl.Execute();
            analitycsService.TrackEvent("CoDesigner.MCAD.Command.Hole");
        }

        #endregion

        #region Services

        /// <summary>
        /// Static and assigned in InitializeAddin, so code that runs before activation finds it
        /// null.
        /// </summary>
        public static IErrorHandlingService ErrorHandlingService { get; private set; }

        #endregion

        #region Inventor AddIn boilerplate

        /// <summary>
        /// Clears the log first so the warnings checked afterwards come only from this enclosure
        /// run. On any warning or error it shows the reports and clears them again; otherwise it
        /// requests selection with no board object.
        /// </summary>
        private void EnclosureBtnDef_OnExecute(NameValueMap context)
        {
            if (this.DocumentService.ActiveProjectContext == null)
            {
                this.uiService.ShowWarning(Mechatronic.Plugin.Common.Properties.LocalizedStrings.MessageThereIsNoActivePCB);
                return;
            }
            ErrorHandlingService.ClearLog();
            this.DocumentService.AddEnclosureCommandExecute();
            analitycsService.TrackEvent("CoDesigner.MCAD.Command.Enclosure");

            if (ErrorHandlingService.WarningsAndErrors.Any())
            {
                this.uiService.ShowDefaultErrorUi(ErrorHandlingService.CreateShortReport(), ErrorHandlingService.CreateDetailReport());
                ErrorHandlingService.ClearLog();
            }
            else
            {
                this.DocumentService.RaiseRequestBoardObjectSelection(null);
            }
        }

        /// <summary>
        /// Set in Activate and cleared in Deactivate; the static members that read it see null
        /// outside that window.
        /// </summary>
        private static Application inventorApplication;

        /// <summary>
        ///     Inventor application object.
        /// </summary>
        public static Application InventorApplication
        {
            get { return inventorApplication; }
        }

        /// <summary>
        /// Registered once per AppDomain, before any instance exists, so dependencies next to the
        /// add-in can be found when composition loads them.
        /// </summary>
        static StandardAddInServer()
        {
            AppDomain.CurrentDomain.AssemblyResolve += new ResolveEventHandler(ResolveAssemblyFromAddInDirectory);
        }

        public StandardAddInServer()
        {
        }

        #region ApplicationAddInServer Members

        /// <summary>
        /// The firstTime flag is ignored, so every activation runs the full initialization.
        /// </summary>
        public void Activate(ApplicationAddInSite addInSiteObject, bool firstTime)
        {
            inventorApplication = addInSiteObject.Application;

            InitializeAddin();
        }

        public void Deactivate()
        {
            // The UI is torn down while the application reference is still set, then the reference
            // is dropped.
            UnintialiseUI();

            inventorApplication = null;

            // Release objects.
            GC.Collect();
            GC.WaitForPendingFinalizers();
        }

        public void ExecuteCommand(int commandID)
        {
        }

        public object Automation
        {
            // This property is provided to allow the AddIn to expose an API 
            // of its own to other programs. This is not a requirement. The returned
            // object should be something that supports IDispatch.
            get { return null; }
        }

        #endregion

        #endregion

        #region Helpers

        private static string AssemblyDirectory
        {
            get
            {
                var u = new UriBuilder(System.Reflection.Assembly.GetExecutingAssembly().CodeBase);
                return Path.GetDirectoryName(Uri.UnescapeDataString(u.Path));
            }
        }

        private static Assembly ResolveAssemblyFromAddInDirectory(object sender, ResolveEventArgs args)
        {
            var assemblyName = new AssemblyName(args.Name).Name;
            var path = Path.Combine(AssemblyDirectory, assemblyName + ".dll");

            if (File.Exists(path))
            {
                return Assembly.LoadFrom(path);
            }

            return null;
        }

        private IComponentCompositionService componentCompositionService;
        private IDesignChangesPolicy designChangesPolicy;
        private IUiViewsFactory uiViewsFactory;
        private ISettingsService settingsService;
        private IUiService uiService;
        private HostingService hostingService;
        private IServerConnectionService serverConnectionService;
        private IAnalyticsService analitycsService;
        /// <summary>
        /// Same string as the class's Guid attribute; passed as the client id when the dockable
        /// window is added.
        /// </summary>
        private const string ClientId = "adc95bc7-8bc9-48f5-a9e3-4c1f781d1370";

        /// <summary>
        /// Order matters: composition comes first, and the error service is configured before
        /// anything that may log. The hosting service gets the application before SetupUi builds
        /// the panel. The uiViewsFactory and uiService fields must be assigned before
        /// CheckForUpdates uses them.
        /// </summary>
        private void InitializeAddin()
        {
            componentCompositionService = Compose();
            ErrorHandlingService = componentCompositionService.Resolve<IErrorHandlingService>();
            ErrorHandlingService.ConfigureLogging("InventorAddin.log");
            // The first string includes the install path; the second, shorter one omits it.
            ErrorHandlingService.SetProductInformation(
                $"{LocalizedStrings.CoDesigner} {typeof(IComponentCompositionService).Assembly.GetName().Version}, {LocalizedStrings.Inventor} {inventorApplication.SoftwareVersion.DisplayVersion} ({inventorApplication.InstallPath})",
                $"{LocalizedStrings.CoDesigner} {typeof(IComponentCompositionService).Assembly.GetName().Version}, {LocalizedStrings.Inventor} {inventorApplication.SoftwareVersion.DisplayVersion}");
            InitAnalytics();
            hostingService = componentCompositionService.Resolve<HostingService>();
            hostingService.Initialize(inventorApplication);
            
            SetupUi();
            SetDesignChangesPolicies();

            this.uiViewsFactory = componentCompositionService.Resolve<IUiViewsFactory>();
            this.uiService = componentCompositionService.Resolve<IUiService>();
            this.settingsService = componentCompositionService.Resolve<ISettingsService>();
            this.serverConnectionService = componentCompositionService.Resolve<IServerConnectionService>();
            componentCompositionService.Resolve<IUpdateService>().SetMcadAlias("InventorCore");
            CheckForUpdates();
            StartRemoteActionsServerIfAvailable();
        }

        private void InitAnalytics()
        {
            analitycsService = componentCompositionService.Resolve<IAnalyticsService>();
            analitycsService.MCADType = LocalizedStrings.Inventor;
            analitycsService.ProductVersion =
                typeof(IComponentCompositionService).Assembly.GetName().Version.ToString();
            analitycsService.MCADVersion = inventorApplication.SoftwareVersion.DisplayVersion;
        }

        /// <summary>
        /// The test server starts only when the registry value named by
        /// RemoteActions.IsMCADTestsMachineKey is non-empty. It reads the key's default value, and
        /// the empty catch keeps any failure from stopping add-in startup.
        /// </summary>
        private void StartRemoteActionsServerIfAvailable()
        {
            try
            {
                var value = Registry.GetValue(RemoteActions.IsMCADTestsMachineKey, null, null)?.ToString();
                if (!string.IsNullOrEmpty(value))
                {
                    remoteActions = new RemoteActions();
                    remoteActions.StartRemoteServer(value);
                }
            }
            catch
            {
            }
        }

        private RemoteActions remoteActions;
        /// <summary>
        /// Used both to create the dockable window and to find it again in CoDesignerWindow.
        /// </summary>
        private const string CoDesignerPanelInternalName = "MelnotroDesignerCollaboration_DW_1";

        /// <summary>
        ///     Setup all required components for AddIn.
        /// </summary>
        private IComponentCompositionService Compose()
        {
            // AssemblyCatalog needs each listed file to exist, while the DirectoryCatalog search
            // pattern accepts zero matches, so only the Inventor core assembly is optional. The
            // second argument makes the container thread-safe. The container then exports itself
            // as both ExportProvider and CompositionContainer so composed parts can import it, and
            // the composition service is pulled from it.
            var compositionContainer =
                new CompositionContainer(
                    new AggregateCatalog
                    {
                        Catalogs =
                        {
                            new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Contracts.dll")),
                            new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Core.dll")),
                            new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Core.Server.Net.dll")),
                            new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Core.Windows.dll")),
                            new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Plugin.Common.dll")),
                            new AssemblyCatalog(Path.Combine(AssemblyDirectory, "Melnotro.Designer.Mechatronic.Plugin.Server.Net.dll")),
                            new DirectoryCatalog(AssemblyDirectory, "Melnotro.Designer.Mcad.InventorAddIn.Core.dll")
                        }
                    }, true);
            AttributedModelServices.ComposeExportedValue<ExportProvider>(compositionContainer, compositionContainer);
            AttributedModelServices.ComposeExportedValue(compositionContainer, compositionContainer);
            return compositionContainer.GetExportedValue<IComponentCompositionService>();
        }

        /// <summary>
        /// Sets the platform strings and initializes the UI service before the collaboration
        /// control is created. The control is hosted in a new dockable window by its window handle
        /// and fills it. Commands are set up only after the panel exists.
        /// </summary>
        private Control SetupUi()
        {
            PlatformStrings.PlatformName = "Inventor";
            PlatformStrings.ProductName = "Melnotro CoDesigner";
            PlatformStrings.FeatureName = "CoDesigner Add-In";

            componentCompositionService.Resolve<IUiService>()
                .Initialize(HostingApplicationType.Inventor);

            var uiFactory = componentCompositionService.Resolve<IUiFactory>() as IUiFactoryEx;
            var cfg = new CollaborationUiConfiguration
            {
                UiPostInitialize = PostInitializeUiControls,
                HostApplication = HostingApplicationType.Inventor,
                RepositoryDomain = RepositoryDomain.FlexDataManagement,
                BoardDataCaseSensitive = true
            };
            Control ui = (Control)uiFactory.CreateCollaborationUiEx(cfg, null, false);
            ui.Dock = DockStyle.Fill;

            DockableWindow w = inventorApplication.UserInterfaceManager.DockableWindows
                .Add(ClientId, CoDesignerPanelInternalName, "Melnotro CoDesigner");
            w.AddChild(ui.Handle);
            w.ShowTitleBar = true;

            InitialiseCommands();
            return ui;
        }

        /// <summary>
        /// Free 3D model additions, removals and modifications are disabled, the first two with a
        /// shown reason. Copper and via detection follow the user settings.
        /// </summary>
        private void SetDesignChangesPolicies()
        {
            designChangesPolicy = componentCompositionService.Resolve<IDesignChangesPolicy>();
            designChangesPolicy.DetectComponentLockedStateChange = true;
            designChangesPolicy.DetectComponentTypeFootprintChange = true;
            designChangesPolicy.DetectComponentTypeFree3DModelChange = false;
            designChangesPolicy.DetectComponentTypePropertiesChanges = false;
            designChangesPolicy.DetectCopperChanges = Settings.Default.EnableCopperCollaboration;
            designChangesPolicy.DetectViasChanges = Settings.Default.EnableViasCollaboration;
            designChangesPolicy.DetectComponentAppearanceChanges = true;
            designChangesPolicy.DetectBoardThicknessChange = true;
            designChangesPolicy.DetectBoardColorChange = true;
            designChangesPolicy.DetectBoardOriginChange = true;
            designChangesPolicy.HandleUnrecognizedModelAsFree3dBody = true;
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Remove, DataChangeObjectType.Free3DModel, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Remove, DataChangeObjectType.Free3DModel,
                Mechatronic.Plugin.Common.Properties.LocalizedStrings.TransferEcadFreeBodyIsNotSupported);
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Add, DataChangeObjectType.Free3DModel, false);
            designChangesPolicy.ChangeEnableDescriptionSet(DataChangeType.Add, DataChangeObjectType.Free3DModel,
                Mechatronic.Plugin.Common.Properties.LocalizedStrings.TransferEcadFreeBodyIsNotSupported);
            designChangesPolicy.IsChangeEnableSet(DataChangeType.Modify, DataChangeObjectType.Free3DModel, false);
        }

        /// <summary>
        /// Called after the panel's controls are built. Each control is looked up by name through
        /// all children and skipped when absent; the beta label is hidden and emptied, and two
        /// texts are replaced.
        /// </summary>
        private void PostInitializeUiControls(object controlCollection)
        {
            var controlCollectionTyped = controlCollection as Control.ControlCollection;
            if (controlCollectionTyped == null)
            {
                return;
            }
            var labelBeta = controlCollectionTyped.Find("labelBeta", true);
            if (labelBeta.Any())
            {
                labelBeta[0].Visible = false;
                labelBeta[0].Text = string.Empty;
            }
            var openButton = controlCollectionTyped.Find("CreateFromRepositoryButton", true);
            if (openButton.Any())
            {
                openButton[0].Text = "Open Managed Project";
            }
            var unlinkedProjectLabel = controlCollectionTyped.Find("NonCollaborateProjectMessageLabel", true);
            if (unlinkedProjectLabel.Any())
            {
                unlinkedProjectLabel[0].Text = "The current project is not linked to a collaborate project in current Vault.";
            }
        }

        #endregion

        private void CheckForUpdates()
        {
            // The main frame handle is set first so the update UI has an owner window.
            this.uiViewsFactory.MainWindow = new IntPtr(inventorApplication.MainFrameHWND);
            var updateVersionToIgnore = Settings.Default.UpdateVersionToIgnore;
            var showUpdate = this.uiService.DownloadUpdateWithUI(ref updateVersionToIgnore);
            // The ignored version, possibly changed by the call, is saved right away, before the
            // update task finishes.
            Settings.Default.UpdateVersionToIgnore = updateVersionToIgnore;
            Settings.Default.Save();

            // When the update task completes, any non-empty URL it returns is opened through the
            // shell. The barrier wraps the call because reading Result rethrows a faulted task's
            // exception.
            showUpdate.ContinueWith(
                t => this.uiService.ExceptionBarrier(
                    () =>
                    {
                        var url = t.Result;
                        if (!string.IsNullOrEmpty(url))
                        {
                            Process.Start(new ProcessStartInfo {UseShellExecute = true, FileName = url});
                        }
                    }, true));
        }

        private void HostPanelActivated(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Same logic as the continuation in CheckForUpdates: opens the URL a finished update task
        /// returns, inside the exception barrier.
        /// </summary>
        private void OpenDownloadedUpdate(Task<string> t)
        {
            this.uiService.ExceptionBarrier(() =>
            {
                var url = t.Result;
                if (!string.IsNullOrEmpty(url))
                {
                    Process.Start(new ProcessStartInfo { UseShellExecute = true, FileName = url });
                }
            }, true);
        }
    }
}

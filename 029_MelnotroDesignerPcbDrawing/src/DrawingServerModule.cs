/*
 * Hosts the drawing editor inside the client application. The constructor builds a MEF composition
 * container from this assembly, fills the imported service fields from it and initializes those
 * services. The RegisterOptionsPages and InitializeCommands overrides then bind each command name
 * to an execute handler and a state handler. State handlers set enabled, and sometimes visible or
 * caption, by checking the active view's document kind, whether the view can insert the item type,
 * and the hosting service's license check. Execute handlers cast the view and forward to its
 * Actions or TableActions, reading named values from the parameter string and, for export and id
 * commands, writing results back into it. Document creation and teardown, host notifications and
 * the COM-visible state getters all share the same composition service and document UI service.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.ComponentModel.Composition.Primitives;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Windows;
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Selection;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Hosting.PublicAdapters;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.Preferences;
using Melnotro.Designer.PcbDrawing.Interfaces;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.UI;
using Melnotro.Designer.PcbDrawing.Interfaces.UI.Dialogs;
using DXP;
using EDP;

namespace Melnotro.Designer.PcbDrawing;

/// <summary>
/// COM-visible with an automatically generated dispatch interface, so late-bound callers reach the
/// public members, including the two DispId-tagged state getters, through IDispatch.
/// </summary>
[ComVisible(true)]
[ClassInterface(ClassInterfaceType.AutoDispatch)]
public class DrawingServerModule : ServerModule, IComponentCompositionContainer, IDraftsman_ServerInterface
{
	/// <summary>
	/// Set first in the constructor because Compose logs loader failures through it. It is
	/// readonly, so nothing can replace it after construction.
	/// </summary>
	private readonly ILogger logger;

	/// <summary>
	/// This field and the other [Import] fields below stay null until SatisfyImportsOnce runs in
	/// the constructor. Every handler that reads one relies on construction having finished.
	/// </summary>
	[Import]
	private IHostingInteractionService hostingInteractionService;

	/// <summary>
	/// Initialized in the constructor right after the imports are satisfied, before the hosting
	/// service.
	/// </summary>
	[Import]
	private IPrimitiveDefaultsService primitiveDefaultsService;

	/// <summary>
	/// Supplies the focused workspace project for the new-document command and the source document
	/// name used by the update-board state and caption.
	/// </summary>
	[Import]
	private IBoardDiscoveryService boardDiscoveryService;

	/// <summary>
	/// Read only by the comment-thread state handlers, which ask it whether the comments feature
	/// and commenting for a project are available.
	/// </summary>
	[Import]
	private IDrawingCommentsService commentsService;

	/// <summary>
	/// Initialized with this module and the no-UI flag, and handed every notification the module
	/// receives.
	/// </summary>
	[Import]
	private IUiService uiService;

	/// <summary>
	/// Used only by the create-new-document command, which passes it the document UI service.
	/// </summary>
	[Import]
	private INewDocumentService newDocumentService;

	/// <summary>
	/// Finds open document UIs by file name for the window zoom, the COM state getters and rename
	/// notifications, and is passed to the new-document service.
	/// </summary>
	[Import]
	private IDrawingDocumentUiService drawingDocumentUiService;

	/// <summary>
	/// Decides which selected item or element item supports format copying, and performs the copy
	/// and paste for the format commands.
	/// </summary>
	[Import]
	private IFormatProviderService formatProviderService;

	/// <summary>
	/// The container's exported composition service. It is set once in the constructor and then
	/// shared with documents, dialogs, embedded-board helpers, adapters, the options page and the
	/// static resolver delegate.
	/// </summary>
	public IComponentCompositionService ComponentCompositionService { get; private set; }

	private AppDomain currentDomain = AppDomain.CurrentDomain;

	/// <summary>
	/// The order of steps matters. The logger must exist before Compose can log, Compose must
	/// succeed before SatisfyImportsOnce can fill the [Import] fields, and those fields must be
	/// filled before the services they hold are initialized. If Compose throws, construction fails
	/// and no service is initialized.
	/// </summary>
	public DrawingServerModule(IClient client, bool noUiMode)
		: base(client, "PcbDrawing")
	{
		// Reaches the log manager through the client held in GlobalVars, not the client parameter
		// passed to this constructor.
		IClientAPI_Interface clientAPI = IClientHelper.GetClientAPI(GlobalVars.Client);
		logger = ILogManagerHelper.GetDefaultLogger(IClientAPI_InterfaceHelper.GetLogManager(clientAPI));
		// Called before any part is composed or any service is initialized.
		IOccWrapperHelper.SetOCCPath();
		// Property is assigned before the import step, because the resolver delegate wired at the
		// end and the later initializers read it.
		ComponentCompositionService = Compose();
		// Fills every [Import] field of this instance once. Later changes to the container are not
		// re-applied to these fields.
		ComponentCompositionService.SatisfyImportsOnce(this);
		// Receives this module and the no-UI flag given to the constructor.
		uiService.Initialize(this, noUiMode);
		primitiveDefaultsService.Initialize();
		// Runs after the UI and primitive-default services, and receives this module.
		hostingInteractionService.Initialize(this);
		// The static dialog helper and the embedded-board extensions get the same composition
		// service, so they resolve parts from this module's container.
		DialogService.Initialize(ComponentCompositionService);
		EmbeddedBoardExtensions.Initialize(ComponentCompositionService);
		// Wired last. By this point ComponentCompositionService is already set, and the delegate
		// reads that property on every call.
		InitializeIoCResolverMarkupExtension();
	}

	/// <summary>
	/// Points the static IoCResolver.Resolve delegate at this instance's Resolve method, so
	/// markup-extension lookups anywhere go through this module's container. Because the delegate
	/// is static, a second module instance would overwrite it.
	/// </summary>
	private void InitializeIoCResolverMarkupExtension()
	{
		IoCResolver.Resolve = Resolve;
	}

	/// <summary>
	/// Chooses between the named and unnamed lookup. A null contract name resolves by type only,
	/// while any other name, including an empty string, goes to the named overload.
	/// </summary>
	private object Resolve(Type type, string contractName)
	{
		if (contractName != null)
		{
			return ComponentCompositionService.Resolve(type, contractName);
		}
		return ComponentCompositionService.Resolve(type);
	}

	/// <summary>
	/// Builds a thread-safe container over a catalog that holds only this assembly, registers the
	/// container itself under two contract types, and returns the single
	/// IComponentCompositionService export from it.
	/// </summary>
	private IComponentCompositionService Compose()
	{
		try
		{
			// The aggregate catalog wraps one AssemblyCatalog loaded from this assembly's file
			// location. No other export providers are chained in, so only parts defined in this
			// assembly can be composed.
			CompositionContainer compositionContainer = new CompositionContainer(new AggregateCatalog(new ComposablePartCatalog[1]
			{
				new AssemblyCatalog(GetType().Assembly.Location)
			}), isThreadSafe: true, Array.Empty<ExportProvider>());
			// Exports the container as ExportProvider and as CompositionContainer, so parts in the
			// catalog can import the container they live in. Both registrations happen before the
			// first export is pulled.
			AttributedModelServices.ComposeExportedValue<ExportProvider>(compositionContainer, compositionContainer);
			AttributedModelServices.ComposeExportedValue<CompositionContainer>(compositionContainer, compositionContainer);
			// GetExportedValue throws when there is not exactly one matching export. A
			// ReflectionTypeLoadException raised while scanning types is handled below; other
			// exceptions propagate unchanged.
			return compositionContainer.GetExportedValue<IComponentCompositionService>();
		}
		catch (ReflectionTypeLoadException ex)
		{
			// LoaderExceptions can be null, so the loop falls back to an empty sequence. Each
			// loader exception is logged on its own line using its full ToString text.
			foreach (Exception item in ex.LoaderExceptions ?? Enumerable.Empty<Exception>())
			{
				logger.Error("Compose - loader exception: " + item);
			}
			// The bare throw keeps the original stack trace, so the constructor still fails after
			// the loader details are logged.
			throw;
		}
	}

	/// <summary>
	/// Registers one page under the name PrimitiveDefaults. The lambda builds a fresh WPF form and
	/// page each time the creator is invoked, passing the shared composition service.
	/// </summary>
	protected override void RegisterOptionsPages()
	{
		RegisterOptionsPageCreator("PrimitiveDefaults", new DelegateCreateOptionsPage(() => new OptionsPage(new PreferencesPrimiviteDefaultsFormWpf(ComponentCompositionService))));
	}

	/// <summary>
	/// Binds each command name to an execute handler and a state handler. The string is the only
	/// key a command is registered under, so renaming one detaches it from every caller that uses
	/// the old name. InsertArc3Point reuses the arc state handler, and the table commands are added
	/// at the end.
	/// </summary>
	protected override void InitializeCommands()
	{
		// Casts the base property through object to the concrete CommandLauncher to reach
		// RegisterCommand. A failing cast here stops every registration that follows.
		CommandLauncher commandLauncher = (CommandLauncher)(object)base.CommandLauncher;
		commandLauncher.RegisterCommand("CreateNewDocument", OnCreateNewDocumentCommand, GetCreateNewDocumentState);
		commandLauncher.RegisterCommand("UpdateBoard", OnUpdateBoardCommand, GetUpdateBoardState);
		commandLauncher.RegisterCommand("DocumentOptions", OnDocumentOptionsCommand, GetDocumentOptionsState);
		commandLauncher.RegisterCommand("EditSelectedItemProperties", OnEditSelectedItemPropertiesCommand, GetEditSelectedItemPropertiesCommandState);
		commandLauncher.RegisterCommand("ToggleMeasurementUnits", OnToggleMeasurementUnitsCommand, GetToggleMeasurementUnitsState);
		commandLauncher.RegisterCommand("ExportToPdf", OnExportToPdfCommand, GetExportToPdfCommandState);
		commandLauncher.RegisterCommand("ImportFromDxf", OnImportFromDxfCommand, GetImportFromDxfCommandState);
		commandLauncher.RegisterCommand("ExportToDxf", OnExportToDxfCommand, GetExportToDxfCommandState);
		commandLauncher.RegisterCommand("ExportToSvg", OnExportToSvgCommand, GetExportToSvgCommandState);
		commandLauncher.RegisterCommand("ExportToBitmap", OnExportToBitmapCommand, GetExportToBitmapCommandState);
		commandLauncher.RegisterCommand("Print", OnPrintCommand, GetPrintCommandState);
		commandLauncher.RegisterCommand("Undo", OnUndoCommand, GetUndoCommandState);
		commandLauncher.RegisterCommand("Redo", OnRedoCommand, GetRedoCommandState);
		commandLauncher.RegisterCommand("Cut", OnCutCommand, GetCutCommandState);
		commandLauncher.RegisterCommand("Copy", OnCopyCommand, GetCopyCommandState);
		commandLauncher.RegisterCommand("Paste", OnPasteCommand, GetPasteCommandState);
		commandLauncher.RegisterCommand("WaitForRenderIdle", OnWaitForRenderIdleCommand, GetWaitForRenderIdleCommandState);
		commandLauncher.RegisterCommand("DeleteSelectedDrawingItems", OnDeleteSelectedDrawingItemsCommand, GetDeleteSelectedDrawingItemsCommandState);
		commandLauncher.RegisterCommand("Select", OnSelectCommand, GetSelectCommandState);
		commandLauncher.RegisterCommand("MoveSelected", OnMoveSelectedCommand, GetMoveSelectedCommandState);
		commandLauncher.RegisterCommand("AddSheet", OnAddSheetCommand, GetAddSheetCommandState);
		commandLauncher.RegisterCommand("RemoveCurrentSheet", OnRemoveCurrentSheetCommand, GetRemoveCurrentSheetCommandState);
		commandLauncher.RegisterCommand("InsertLine", OnInsertLineCommand, GetInsertLineCommandState);
		commandLauncher.RegisterCommand("InsertRectangle", OnInsertRectangleCommand, GetInsertRectangleCommandState);
		commandLauncher.RegisterCommand("InsertCircle", OnInsertCircleCommand, GetInsertCircleCommandState);
		commandLauncher.RegisterCommand("InsertArc", OnInsertArcCommand, GetInsertArcCommandState);
		// Shares GetInsertArcCommandState with InsertArc, so both arc commands are enabled and
		// disabled together.
		commandLauncher.RegisterCommand("InsertArc3Point", OnInsertArc3PointCommand, GetInsertArcCommandState);
		commandLauncher.RegisterCommand("InsertRegion", OnInsertRegionCommand, GetInsertRegionCommandState);
		commandLauncher.RegisterCommand("InsertText", OnInsertTextCommand, GetInsertTextCommandState);
		commandLauncher.RegisterCommand("InsertPicture", OnInsertPictureCommand, GetInsertPictureCommandState);
		commandLauncher.RegisterCommand("InsertDrillTable", OnInsertDrillTableCommand, GetInsertDrillTableCommandState);
		commandLauncher.RegisterCommand("InsertTransmissionLineTable", OnInsertTransmissionLineTableCommand, GetInsertTransmissionLineTableCommandState);
		commandLauncher.RegisterCommand("InsertDrillView", OnInsertDrillViewCommand, GetInsertDrillViewCommandState);
		commandLauncher.RegisterCommand("InsertLayerStackLegend", OnInsertLayerStackLegendCommand, GetInsertLayerStackLegendCommandState);
		commandLauncher.RegisterCommand("InsertBillOfMaterials", OnInsertBillOfMaterialsCommand, GetInsertBillOfMaterialsCommandState);
		commandLauncher.RegisterCommand("InsertBoardAssemblyView", OnInsertBoardAssemblyViewCommand, GetInsertBoardAssemblyViewCommandState);
		commandLauncher.RegisterCommand("InsertBoardProjectionView", OnInsertBoardProjectionViewCommand, GetInsertBoardProjectionViewCommandState);
		commandLauncher.RegisterCommand("InsertBoardFabricationView", OnInsertBoardFabricationViewCommand, GetInsertBoardFabricationViewCommandState);
		commandLauncher.RegisterCommand("InsertBoardSectionView", OnInsertBoardSectionViewCommand, GetInsertBoardSectionViewCommandState);
		// Multi-board section view. Its state requires an MbaView item already in the document.
		commandLauncher.RegisterCommand("InsertMbaSectionView", OnInsertMbaSectionViewCommand, GetInsertMbaSectionViewCommandState);
		commandLauncher.RegisterCommand("InsertBoardDetailView", OnInsertBoardDetailViewCommand, GetInsertBoardDetailViewCommandState);
		// Harness detail view. It executes the same board detail action as InsertBoardDetailView
		// but has its own document-kind gate.
		commandLauncher.RegisterCommand("InsertHarnessDetailView", OnInsertHarnessDetailViewCommand, GetInsertHarnessDetailViewCommandState);
		commandLauncher.RegisterCommand("InsertBoardRegionView", OnInsertBoardRegionViewCommand, GetInsertBoardRegionViewCommandState);
		commandLauncher.RegisterCommand("InsertCounterHoleView", OnInsertCounterHoleViewCommand, GetInsertCounterHoleViewCommandState);
		commandLauncher.RegisterCommand("InsertBoardRealisticView", OnInsertBoardRealisticViewCommand, GetInsertBoardRealisticViewCommandState);
		commandLauncher.RegisterCommand("InsertComponentView", OnInsertComponentViewCommand, GetInsertComponentViewCommandState);
		commandLauncher.RegisterCommand("InsertHarnessComponentView", OnInsertHarnessComponentViewCommand, GetInsertHarnessComponentViewCommandState);
		commandLauncher.RegisterCommand("InsertLinearDimension", OnInsertLinearDimensionCommand, GetInsertLinearDimensionCommandState);
		commandLauncher.RegisterCommand("InsertRadialDimension", OnInsertRadialDimensionCommand, GetInsertRadialDimensionCommandState);
		commandLauncher.RegisterCommand("InsertDiametralDimension", OnInsertDiametralDimensionCommand, GetInsertDiametralDimensionCommandState);
		commandLauncher.RegisterCommand("InsertAngularDimension", OnInsertAngularDimensionCommand, GetInsertAngularDimensionCommandState);
		commandLauncher.RegisterCommand("InsertOrdinateDimensions", OnInsertOrdinateDimensionsCommand, GetInsertOrdinateDimensionsCommandState);
		commandLauncher.RegisterCommand("InsertAxisScale", OnInsertAxisScaleCommand, GetInsertAxisScaleCommandState);
		commandLauncher.RegisterCommand("InsertCallout", OnInsertCalloutCommand, GetInsertCalloutCommandState);
		commandLauncher.RegisterCommand("InsertNote", OnInsertNoteCommand, GetInsertNoteCommandState);
		commandLauncher.RegisterCommand("InsertSurfaceFinish", OnInsertSurfaceFinishCommand, GetInsertSurfaceFinishCommandState);
		commandLauncher.RegisterCommand("InsertDatumFeature", OnInsertDatumFeatureCommand, GetInsertDatumFeatureCommandState);
		commandLauncher.RegisterCommand("InsertFeatureControlFrame", OnInsertFeatureControlFrameCommand, GetInsertFeatureControlFrameCommandState);
		commandLauncher.RegisterCommand("InsertCenterMark", OnInsertCenterMarkCommand, GetInsertCenterMarkCommandState);
		commandLauncher.RegisterCommand("FitSelected", OnFitSelectedCommand, GetFitSelectedCommandState);
		commandLauncher.RegisterCommand("FitSheet", OnFitSheetCommand, GetFitSheetCommandState);
		commandLauncher.RegisterCommand("ViewFit", OnViewFitCommand, GetViewFitCommandState);
		commandLauncher.RegisterCommand("ViewPan", OnViewPanCommand, GetViewPanCommandState);
		commandLauncher.RegisterCommand("ToggleSnapping", OnToggleSnappingCommand, GetToggleSnappingCommandState);
		commandLauncher.RegisterCommand("SelectOverlapped", OnSelectOverlappedCommand, GetSelectOverlappedCommandState);
		commandLauncher.RegisterCommand("Zoom", OnZoomCommand, GetZoomCommandState);
		commandLauncher.RegisterCommand("FindText", OnFindTextCommand, GetFindTextCommandState);
		commandLauncher.RegisterCommand("FindNextText", OnFindNextTextCommand, GetFindNextTextCommandState);
		commandLauncher.RegisterCommand("MoveSelection", OnMoveSelectionCommand, GetMoveSelectionCommandState);
		commandLauncher.RegisterCommand("RotateSelection", OnRotateSelectionCommand, GetRotateSelectionCommandState);
		commandLauncher.RegisterCommand("SnapGrid", OnSnapGridCommand, GetSnapGridCommandState);
		commandLauncher.RegisterCommand("FormatPainter", OnFormatPainterCommand, GetFormatPainterCommandState);
		commandLauncher.RegisterCommand("CopyFormat", OnCopyFormatCommand, GetCopyFormatCommandState);
		commandLauncher.RegisterCommand("PasteFormat", OnPasteFormatCommand, GetPasteFormatCommandState);
		commandLauncher.RegisterCommand("UpdateDocumentComments", OnUpdateDocumentCommentsCommand, GetUpdateDocumentCommentsCommandState);
		commandLauncher.RegisterCommand("CreateCommentThread", OnCreateCommentThreadCommand, GetCreateCommentThreadCommandState);
		commandLauncher.RegisterCommand("ClearCommentThreads", OnClearCommentThreadsCommand, GetClearCommentThreadsState);
		commandLauncher.RegisterCommand("SetActiveCommentThread", OnSetActiveCommentThreadCommand, GetSetActiveCommentThreadState);
		commandLauncher.RegisterCommand("AddCalloutTarget", OnAddCalloutTargetCommand, GetAddCalloutTargetCommandState);
		commandLauncher.RegisterCommand("RemoveCalloutTarget", OnRemoveCalloutTargetCommand, GetRemoveCalloutTargetCommandState);
		// The document id commands read from and write into the parameter string instead of acting
		// on the drawing.
		commandLauncher.RegisterCommand("GetDocumentId", OnGetDocumentIDCommand, GetGetDocumentIDCommandState);
		commandLauncher.RegisterCommand("SetDocumentId", OnSetDocumentIDCommand, GetSetDocumentIDCommandState);
		commandLauncher.RegisterCommand("InsertViaTypeView", OnInsertViaTypeViewCommand, GetInsertViaTypeViewCommandState);
		commandLauncher.RegisterCommand("InsertWiringDiagramView", OnInsertWiringDiagramViewCommand, GetInsertWiringDiagramViewCommandState);
		commandLauncher.RegisterCommand("InsertLayoutDrawingView", OnInsertLayoutDrawingViewCommand, GetInsertLayoutDrawingViewCommandState);
		commandLauncher.RegisterCommand("InsertWiringList", OnInsertWiringListCommand, GetInsertWiringListCommandState);
		commandLauncher.RegisterCommand("InsertConnectionTable", OnInsertConnectionTableCommand, GetInsertConnectionTableCommandState);
		commandLauncher.RegisterCommand("InsertMbaView", OnInsertMbaViewCommand, GetInsertMbaViewCommandState);
		// Table commands are registered last, using the same launcher.
		InitializeTableCommands();
	}

	/// <summary>
	/// The result comes only from Environment.Is64BitProcess: true in a 64-bit process and false in
	/// a 32-bit one.
	/// </summary>
	public static bool IsProductExtream(IClient client)
	{
		return Environment.Is64BitProcess;
	}

	/// <summary>
	/// Each call returns a new helper bound to this module.
	/// </summary>
	public OutputJobPdfHelper CreatePdfHelper()
	{
		return new OutputJobPdfHelper(this);
	}

	/// <summary>
	/// Method form of the ComponentCompositionService property, returning the same instance.
	/// </summary>
	public IComponentCompositionService GetComponentCompositionService()
	{
		return ComponentCompositionService;
	}

	/// <summary>
	/// Shared gate for the kind-specific state handlers. When the document kind does not match, it
	/// clears both enabled and visible and returns false, so the caller skips its own check. On a
	/// match it leaves both flags untouched and returns true, and visible keeps whatever value the
	/// host passed in.
	/// </summary>
	private bool CheckIsPCBProject(MainServerDocumentEditorView view, ref bool enabled, ref bool visible)
	{
		if (!DrawingDocumentKindHelper.IsPCBDocument(view.UI.Document.DocumentKind))
		{
			enabled = false;
			visible = false;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same contract as CheckIsPCBProject, testing for a harness document instead.
	/// </summary>
	private bool CheckIsHarnessProject(MainServerDocumentEditorView view, ref bool enabled, ref bool visible)
	{
		if (!DrawingDocumentKindHelper.IsHarnessDocument(view.UI.Document.DocumentKind))
		{
			enabled = false;
			visible = false;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Same contract as CheckIsPCBProject, testing for a multi-board document instead.
	/// </summary>
	private bool CheckIsMbaProject(MainServerDocumentEditorView view, ref bool enabled, ref bool visible)
	{
		if (!DrawingDocumentKindHelper.IsMultiBoardDocument(view.UI.Document.DocumentKind))
		{
			enabled = false;
			visible = false;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Passes when the document kind is either PCB or multi-board. Both flags are cleared only when
	/// the kind is neither.
	/// </summary>
	private bool CheckIsPCBOrMBAProject(MainServerDocumentEditorView view, ref bool enabled, ref bool visible)
	{
		if (!DrawingDocumentKindHelper.IsPCBDocument(view.UI.Document.DocumentKind) && !DrawingDocumentKindHelper.IsMultiBoardDocument(view.UI.Document.DocumentKind))
		{
			enabled = false;
			visible = false;
			return false;
		}
		return true;
	}

	/// <summary>
	/// Most insert state handlers follow this pattern. The command is enabled only when the view
	/// can insert the item type and the license check for the view's UI passes. Visible, checked,
	/// caption and image are left as the host passed them.
	/// </summary>
	private void GetInsertAngularDimensionCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// CanInsert is evaluated first. When it is false, the && skips the license call.
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.AngularDimension) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	/// <summary>
	/// Execute handlers like this one cast the view without a type check, so a view of another type
	/// raises InvalidCastException. They do not repeat the enabled test from their state handler.
	/// </summary>
	private void OnInsertAngularDimensionCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertAngularDimension();
	}

	private void GetInsertRadialDimensionCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		// Same CanInsert-plus-license pattern, keyed on the radial dimension item type.
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.RadialDimension) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnInsertRadialDimensionCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertRadialDimension();
	}

	private void GetInsertDiametralDimensionCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.RadialDimension) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnInsertDiametralDimensionCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertDiametralDimension();
	}

	/// <summary>
	/// Linear dimension state, following the same pattern.
	/// </summary>
	private void GetInsertLinearDimensionCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.LinearDimension) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnInsertLinearDimensionCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertLinearDimension();
	}

	/// <summary>
	/// Ordinate dimensions use the plural item type and the plural action name.
	/// </summary>
	private void GetInsertOrdinateDimensionsCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.OrdinateDimensions) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnInsertOrdinateDimensionsCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertOrdinateDimensions();
	}

	private void GetInsertAxisScaleCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.AxisScale) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnInsertAxisScaleCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertAxisScale();
	}

	/// <summary>
	/// The four annotation state handlers that start here differ only in the item type passed to
	/// CanInsert. Their execute handlers follow after them.
	/// </summary>
	private void GetInsertSurfaceFinishCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.SurfaceFinish) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void GetInsertDatumFeatureCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.DatumFeature) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void GetInsertFeatureControlFrameCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.FeatureControlFrame) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void GetInsertCenterMarkCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.CenterMark) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	/// <summary>
	/// Each of these four annotation execute handlers forwards straight to the matching Actions
	/// method with no parameters.
	/// </summary>
	private void OnInsertSurfaceFinishCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertSurfaceFinish();
	}

	private void OnInsertDatumFeatureCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertDatumFeature();
	}

	private void OnInsertFeatureControlFrameCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertFeatureControlFrame();
	}

	private void OnInsertCenterMarkCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertCenterMark();
	}

	/// <summary>
	/// Callout and note state handlers follow the same CanInsert-plus-license pattern.
	/// </summary>
	private void GetInsertCalloutCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.Callout) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void GetInsertNoteCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.Note) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	/// <summary>
	/// Enabled whenever SelectedItems is non-null, even when it is an empty array, and without the
	/// license check the insert commands use.
	/// </summary>
	private void GetEditSelectedItemPropertiesCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.UI.Editing.SelectedItems != null;
	}

	private void OnInsertCalloutCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertCallout();
	}

	private void OnInsertNoteCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertNote();
	}

	private void OnEditSelectedItemPropertiesCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.EditSelectedItemProperties();
	}

	/// <summary>
	/// The shape insert execute handlers take no parameters. Their state handlers appear further
	/// down, after the line command.
	/// </summary>
	private void OnInsertRectangleCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertRectangle();
	}

	private void OnInsertCircleCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertCircle();
	}

	private void OnInsertArcCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertArc();
	}

	/// <summary>
	/// Calls InsertArc3PointArc, a different action from InsertArc, although both commands share
	/// one state handler.
	/// </summary>
	private void OnInsertArc3PointCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertArc3PointArc();
	}

	private void OnInsertRegionCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertRegion();
	}

	private void OnInsertTextCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertText();
	}

	private void OnInsertPictureCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertPicture();
	}

	/// <summary>
	/// Runs the update directly. The source-document and license checks live only in
	/// GetUpdateBoardState.
	/// </summary>
	private void OnUpdateBoardCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.UpdateBoard();
	}

	/// <summary>
	/// Reads the focused workspace project each time it runs, then either shows an information
	/// message or asks the new-document service to create a document through the document UI
	/// service.
	/// </summary>
	private void OnCreateNewDocumentCommand(IServerDocumentView document, ref string argParameters)
	{
		ProjectContainer focusedWorkspaceProject = boardDiscoveryService.GetFocusedWorkspaceProject();
		// When there is no focused project, or its Project is null, the license check gets
		// default(DrawingDocumentKind) instead of the project's kind.
		if (!hostingInteractionService.IsAdLicenseValid(focusedWorkspaceProject?.Project != null ? DxpProjectHelper.GetDrawingDocumentKind(focusedWorkspaceProject.Project) : default(DrawingDocumentKind)))
		{
			// Modal information box with only an OK button. Nothing is created in this branch.
			Melnotro.Controls.Wpf.MessageBox.Show("You need to have an active Melnotro Designer license to use Draftsman.", "Draftsman", MessageBoxButton.OK, MessageBoxImage.Information);
		}
		else
		{
			// Only reached when the license check for the project's kind passes.
			newDocumentService.CreateNewDocument(drawingDocumentUiService);
		}
	}

	/// <summary>
	/// Enabled and caption both come from a single lookup of the source document name.
	/// </summary>
	private void GetUpdateBoardState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		string text = boardDiscoveryService.GetSourceDocumentNameFirstIfNotExists(mainServerDocumentEditorView.UI.Document);
		// Enabled requires a passing license check and a non-empty source name.
		enabled = hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI) && !string.IsNullOrEmpty(text);
		// Example: a valid license and a source named boards/main.brd give the caption &Import
		// Changes From main.brd; when disabled, the caption reads &Import Changes From Board. The
		// ampersand marks the menu accelerator key.
		caption = "&Import Changes From " + (enabled ? Path.GetFileName(text) : "Board");
	}

	/// <summary>
	/// Uses the same project-kind logic as OnCreateNewDocumentCommand, with the null checks written
	/// out instead of ?., so the command's state and its execution agree.
	/// </summary>
	private void GetCreateNewDocumentState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		ProjectContainer focusedWorkspaceProject = boardDiscoveryService.GetFocusedWorkspaceProject();
		enabled = hostingInteractionService.IsAdLicenseValid((focusedWorkspaceProject != null && focusedWorkspaceProject.Project != null) ? DxpProjectHelper.GetDrawingDocumentKind(focusedWorkspaceProject.Project) : default(DrawingDocumentKind));
	}

	private void OnDocumentOptionsCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.ShowDocumentOptionsUI();
	}

	/// <summary>
	/// The cast throws for a view of another type. Otherwise the command is always enabled.
	/// </summary>
	private void GetDocumentOptionsState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		_ = (MainServerDocumentEditorView)document;
		enabled = true;
	}

	private void OnToggleMeasurementUnitsCommand(IServerDocumentView document, ref string argParameters)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		_ = hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	/// <summary>
	/// Enabled from the license check alone.
	/// </summary>
	private void GetToggleMeasurementUnitsState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	/// <summary>
	/// Forwards the raw parameter string, so the action reads its own values from it.
	/// </summary>
	private void OnInsertBoardAssemblyViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertBoardAssemblyView(argParameters);
	}

	/// <summary>
	/// PCB documents only. For any other kind the command is both hidden and disabled.
	/// </summary>
	private void GetInsertBoardAssemblyViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			// Only reached for PCB documents, where the usual CanInsert-plus-license test decides
			// enabled.
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.BoardAssemblyView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertBoardProjectionViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertBoardProjectionView();
	}

	/// <summary>
	/// Projection and fabrication views use the same PCB-only gate.
	/// </summary>
	private void GetInsertBoardProjectionViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.BoardProjectionView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertBoardFabricationViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertBoardFabricationView();
	}

	private void GetInsertBoardFabricationViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.BoardFabricationView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertBoardSectionViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertBoardSectionView();
	}

	private void GetInsertBoardSectionViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// Section views are gated to PCB documents first.
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			// Besides CanInsert and the license, a section view needs at least one
			// BoardAssemblyView item on some page of the document. Any stops at the first match,
			// so a document with none scans every item on every page.
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.BoardSectionView) && mainServerDocumentEditorView.UI.Document.Pages.SelectMany((DrawingDocumentPage p) => p.Items).Any((DrawingDocumentItem i) => i.ItemType == DrawingDocumentItemType.BoardAssemblyView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertMbaSectionViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertMbaSectionView();
	}

	private void GetInsertMbaSectionViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// Multi-board documents only.
		if (CheckIsMbaProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			// A multi-board section view likewise needs at least one MbaView item somewhere in the
			// document before it can be enabled.
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.MbaSectionView) && mainServerDocumentEditorView.UI.Document.Pages.SelectMany((DrawingDocumentPage p) => p.Items).Any((DrawingDocumentItem item) => item.ItemType == DrawingDocumentItemType.MbaView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	/// <summary>
	/// Passes the parameter string through to the detail view action.
	/// </summary>
	private void OnInsertBoardDetailViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertBoardDetailView(argParameters);
	}

	private void GetInsertBoardDetailViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// Allowed for PCB or multi-board documents, and only when some item on any page has a type
		// listed in BoardDetailView.AllowedTargets.
		if (CheckIsPCBOrMBAProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.BoardDetailView) && mainServerDocumentEditorView.UI.Document.Pages.SelectMany((DrawingDocumentPage p) => p.Items).Any((DrawingDocumentItem i) => BoardDetailView.AllowedTargets.Contains(i.ItemType)) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	/// <summary>
	/// Harness detail views call the same InsertBoardDetailView action with the same parameters as
	/// the board command. Only the document-kind gate differs.
	/// </summary>
	private void OnInsertHarnessDetailViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertBoardDetailView(argParameters);
	}

	private void GetInsertHarnessDetailViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsHarnessProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			// Uses the board detail item type and target list, placed behind the harness kind
			// check.
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.BoardDetailView) && mainServerDocumentEditorView.UI.Document.Pages.SelectMany((DrawingDocumentPage p) => p.Items).Any((DrawingDocumentItem i) => BoardDetailView.AllowedTargets.Contains(i.ItemType)) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertComponentViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertComponentView();
	}

	private void GetInsertComponentViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// Component views are PCB-only, while the harness component view below has its own item
		// type and gate.
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.ComponentView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertHarnessComponentViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertHarnessComponentView();
	}

	private void GetInsertHarnessComponentViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsHarnessProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.HarnessComponentView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertBoardRegionViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertBoardRegionView();
	}

	private void GetInsertBoardRegionViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.BoardRegionView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertCounterHoleViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertCounterHoleView();
	}

	private void GetInsertCounterHoleViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// The counter-hole command starts with the PCB gate.
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			// Visibility is reassigned from the drill table's counter-hole support flag. On a PCB
			// document the command can therefore still be hidden after the kind check passed,
			// while enabled is computed independently.
			visible = DrillTableBoardView.State.GetCounterHoleSupport();
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.CounterHole) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertViaTypeViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertViaTypeView();
	}

	private void GetInsertViaTypeViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.ViaTypeView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	/// <summary>
	/// This command, the next three harness items and the multi-board view go through the generic
	/// InsertNewDrawingItem with a null second argument instead of a dedicated action.
	/// </summary>
	private void OnInsertWiringDiagramViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertNewDrawingItem(DrawingDocumentItemType.WiringDiagramView, null);
	}

	private void GetInsertWiringDiagramViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// Wiring diagram, layout drawing, wiring list and connection table all sit behind the
		// harness gate.
		if (CheckIsHarnessProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.WiringDiagramView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertLayoutDrawingViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertNewDrawingItem(DrawingDocumentItemType.LayoutDrawingView, null);
	}

	private void GetInsertLayoutDrawingViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsHarnessProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.LayoutDrawingView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertWiringListCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertNewDrawingItem(DrawingDocumentItemType.WiringList, null);
	}

	private void GetInsertWiringListCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsHarnessProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.WiringList) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertConnectionTableCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertNewDrawingItem(DrawingDocumentItemType.ConnectionTable, null);
	}

	private void GetInsertConnectionTableCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsHarnessProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.ConnectionTable) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertMbaViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertNewDrawingItem(DrawingDocumentItemType.MbaView, null);
	}

	private void GetInsertMbaViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// The multi-board view sits behind the multi-board gate. Once inserted, it lets the
		// multi-board section view become enabled.
		if (CheckIsMbaProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.MbaView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertBoardRealisticViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertBoardRealisticView();
	}

	private void GetInsertBoardRealisticViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// Realistic views are allowed for PCB and multi-board documents.
		if (CheckIsPCBOrMBAProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.BoardRealisticView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnDeleteSelectedDrawingItemsCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.DeleteSelectedDrawingItems();
	}

	/// <summary>
	/// Enabled requires the action's own delete check and the license.
	/// </summary>
	private void GetDeleteSelectedDrawingItemsCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanDeleteSelectedDrawingItems && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	/// <summary>
	/// Reads the Scope value and maps it, lowercased with ToLower, to select-all or to one of four
	/// frame selection modes. With no Scope nothing happens, and unknown values fall through the
	/// switch silently. Example: Scope=InsideArea becomes insidearea and starts the inside-area
	/// frame mode.
	/// </summary>
	private void OnSelectCommand(IServerDocumentView document, ref string argParameters)
	{
		string value = "";
		// Returns before the cast, so a missing Scope never touches the view.
		if (!DXP.Utils.GetParamterValue(argParameters, "Scope", ref value))
		{
			return;
		}
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		string text = value.ToLower();
		switch (text)
		{
		case "all":
			mainServerDocumentEditorView.Actions.SelectAll();
			break;
		case "insidearea":
			mainServerDocumentEditorView.Actions.StartSelectionMode(SelectionMode.InsideArea, SelectionDrawMode.Frame);
			break;
		case "outsidearea":
			mainServerDocumentEditorView.Actions.StartSelectionMode(SelectionMode.OutsideArea, SelectionDrawMode.Frame);
			break;
		case "touchingrectangle":
			mainServerDocumentEditorView.Actions.StartSelectionMode(SelectionMode.TouchingRectangle, SelectionDrawMode.Frame);
			break;
		case "toggle":
			mainServerDocumentEditorView.Actions.StartSelectionMode(SelectionMode.Toggle, SelectionDrawMode.Frame);
			break;
		}
	}

	/// <summary>
	/// Always enabled once the cast succeeds.
	/// </summary>
	private void GetSelectCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		_ = (MainServerDocumentEditorView)document;
		enabled = true;
	}

	/// <summary>
	/// Reads integer FactorX and FactorY. A missing or unparsable value leaves that factor at 0,
	/// because TryParse writes 0 on failure. Example: FactorX=2 with no FactorY moves by (2, 0);
	/// FactorX=abc with FactorY=0 moves nothing.
	/// </summary>
	private void OnMoveSelectedCommand(IServerDocumentView document, ref string argParameters)
	{
		int factorX = 0;
		int factorY = 0;
		// One buffer is reused for both lookups. A failed second lookup skips the parse, so
		// FactorY cannot pick up the FactorX text.
		string value = "";
		if (DXP.Utils.GetParamterValue(argParameters, "FactorX", ref value))
		{
			int.TryParse(value, out factorX);
		}
		if (DXP.Utils.GetParamterValue(argParameters, "FactorY", ref value))
		{
			int.TryParse(value, out factorY);
		}
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// A zero move is skipped instead of being sent to the view.
		if (factorX != 0 || factorY != 0)
		{
			mainServerDocumentEditorView.Actions.MoveSelected(factorX, factorY);
		}
	}

	private void GetMoveSelectedCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// Requires a non-null, non-empty selection, no open item editor and a passing license. The
		// checks run left to right and stop at the first false.
		enabled = mainServerDocumentEditorView.UI.Editing.SelectedItems != null && mainServerDocumentEditorView.UI.Editing.SelectedItems.Length != 0 && !mainServerDocumentEditorView.UI.Editing.IsItemEditorActive && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnRedoCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.Redo();
	}

	private void GetRedoCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// Redo and Undo state depend only on the action's history flags, with no license check.
		enabled = mainServerDocumentEditorView.Actions.CanRedo;
	}

	/// <summary>
	/// Copy, cut and paste pass the raw parameter string through to the clipboard actions. Their
	/// state handlers add the license check to each action's own flag.
	/// </summary>
	private void OnCopyCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.CopyToClipboard(argParameters);
	}

	private void GetCopyCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanCopyToClipboard && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnCutCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.CutToClipboard(argParameters);
	}

	private void GetCutCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanCutToClipboard && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnWaitForRenderIdleCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.WaitForRenderIdle();
	}

	/// <summary>
	/// Always enabled, and no cast happens here, but the execute handler still casts.
	/// </summary>
	private void GetWaitForRenderIdleCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	private void OnPasteCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.PasteFromClipboard(argParameters);
	}

	private void GetPasteCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanPasteFromClipboard && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnUndoCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.Undo();
	}

	private void GetUndoCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanUndo;
	}

	/// <summary>
	/// Adds a page through the view's actions. Its state requires only the license.
	/// </summary>
	private void OnAddSheetCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.AddPage();
	}

	private void GetAddSheetCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnRemoveCurrentSheetCommand(IServerDocumentView document, ref string argParameters)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// Removes whichever page is current at the moment the command runs.
		mainServerDocumentEditorView.Actions.RemovePage(mainServerDocumentEditorView.UI.Document.CurrentPage);
	}

	private void GetRemoveCurrentSheetCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// License first, then CanRemovePage for the current page.
		enabled = hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI) && mainServerDocumentEditorView.Actions.CanRemovePage(mainServerDocumentEditorView.UI.Document.CurrentPage);
	}

	private void OnInsertLineCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertLine();
	}

	/// <summary>
	/// The line, rectangle, circle, arc, region, text and picture state handlers that start here
	/// all follow the CanInsert-plus-license pattern with their own item type.
	/// </summary>
	private void GetInsertLineCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.Line) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void GetInsertRectangleCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.Rectangle) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void GetInsertCircleCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.Circle) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void GetInsertArcCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.Arc) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void GetInsertRegionCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.Region) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void GetInsertTextCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.Text) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void GetInsertPictureCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imagefile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.Picture) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnInsertBillOfMaterialsCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertBillOfMaterials();
	}

	private void OnInsertLayerStackLegendCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertLayerStackLegend();
	}

	private void OnInsertDrillViewCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertDrillView();
	}

	/// <summary>
	/// Bill of materials has no document-kind gate, unlike the layer stack legend, drill view,
	/// drill table and transmission line table below, which are PCB-only.
	/// </summary>
	private void GetInsertBillOfMaterialsCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.BillOfMaterials) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void GetInsertLayerStackLegendCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.LayerStackLegend) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void GetInsertDrillViewCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// The drill view uses the BoardDrillView item type for its insert check.
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.BoardDrillView) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnInsertDrillTableCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertDrillTable();
	}

	private void GetInsertDrillTableCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.DrillTable) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	/// <summary>
	/// Passes the parameter string to the transmission line table action.
	/// </summary>
	private void OnInsertTransmissionLineTableCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertTransmissionLineTable(argParameters);
	}

	private void GetInsertTransmissionLineTableCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible))
		{
			enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.TransmissionLineTable) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
		}
	}

	private void OnFitSelectedCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.FitSelected();
	}

	private void OnFitSheetCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.FitSheet();
	}

	private void OnViewFitCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.Fit();
	}

	/// <summary>
	/// The three fit commands and pan are always enabled, without a view cast.
	/// </summary>
	private void GetFitSelectedCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	private void GetFitSheetCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	private void GetViewFitCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	private void OnViewPanCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.Pan();
	}

	/// <summary>
	/// Checks the license again when executing, so the toggle does nothing if the check fails at
	/// that moment.
	/// </summary>
	private void OnToggleSnappingCommand(IServerDocumentView document, ref string argParameters)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI))
		{
			mainServerDocumentEditorView.Actions.ToggleSnapping();
		}
	}

	private void GetViewPanCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	private void GetToggleSnappingCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnSelectOverlappedCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.SelectNextOverlappedRenderItem();
	}

	private void GetSelectOverlappedCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	/// <summary>
	/// Dispatches on a lowercased Action value. The in, out, area and point actions work on the
	/// given view, while window opens a document by name and zooms it to a rectangle. Unlike the
	/// other handlers it uses as instead of a cast, so a view of another type returns early for
	/// every action except window.
	/// </summary>
	private void OnZoomCommand(IServerDocumentView document, ref string argParameters)
	{
		string value = "";
		if (!DXP.Utils.GetParamterValue(argParameters, "Action", ref value))
		{
			// With no Action value, nothing happens.
			return;
		}
		value = value.ToLower();
		MainServerDocumentEditorView mainServerDocumentEditorView = document as MainServerDocumentEditorView;
		// Window is allowed with a null view because it targets the document named in FocusDoc,
		// not the current view.
		if (mainServerDocumentEditorView == null && value != "window")
		{
			return;
		}
		switch (value)
		{
		case "in":
			mainServerDocumentEditorView.Actions.ZoomIn();
			break;
		case "out":
			mainServerDocumentEditorView.Actions.ZoomOut();
			break;
		case "area":
			// Area and point both use DefineArea selection. They differ only in drawing a frame or
			// picking a point.
			mainServerDocumentEditorView.Actions.StartSelectionMode(SelectionMode.DefineArea, SelectionDrawMode.Frame);
			break;
		case "point":
			mainServerDocumentEditorView.Actions.StartSelectionMode(SelectionMode.DefineArea, SelectionDrawMode.Point);
			break;
		case "window":
		{
			// Without FocusDoc, the window action returns before opening anything.
			string focusDoc = "";
			if (!DXP.Utils.GetParamterValue(argParameters, "FocusDoc", ref focusDoc))
			{
				return;
			}
			// Opens and activates the document first, so its UI can be found by file name on the
			// next line.
			Commands.OpenAndActivateDocument(focusDoc);
			IDrawingDocumentUI drawingDocumentUI = drawingDocumentUiService.FindDocumentUiByFileName(focusDoc);
			// X, Y, W and H must all be present and parse as doubles. If any one fails, or no UI
			// is found for the file, the document stays open and activated but is not zoomed. The
			// buffer value is reused for each lookup. Example: X=10, Y=20, W=100, H=50 zooms to a
			// rectangle at (10, 20) of size 100 by 50. A negative W or H makes the Rect
			// constructor throw.
			if (drawingDocumentUI != null && DXP.Utils.GetParamterValue(argParameters, "X", ref value) && double.TryParse(value, out var x) && DXP.Utils.GetParamterValue(argParameters, "Y", ref value) && double.TryParse(value, out var y) && DXP.Utils.GetParamterValue(argParameters, "W", ref value) && double.TryParse(value, out var width) && DXP.Utils.GetParamterValue(argParameters, "H", ref value) && double.TryParse(value, out var height))
			{
				drawingDocumentUI.Actions.Zoom(new System.Windows.Rect(x, y, width, height));
			}
			break;
		}
		}
	}

	/// <summary>
	/// Zoom is always enabled, since the window action needs no view.
	/// </summary>
	private void GetZoomCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	/// <summary>
	/// PDF and DXF export take no parameters from the string.
	/// </summary>
	private void OnExportToPdfCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.ExportDocumentToPdf();
	}

	private void OnExportToDxfCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.ExportToDxf();
	}

	/// <summary>
	/// Requires a non-empty FileName and throws ArgumentException otherwise, before the view is
	/// touched. It exports one page per file and writes each result back into argParameters.
	/// Example: a two-page export adds OutputFile0, OutputFilePageId0, OutputFile1 and
	/// OutputFilePageId1.
	/// </summary>
	private void OnExportToSvgCommand(IServerDocumentView document, ref string argParameters)
	{
		string value = "";
		// A missing FileName and an empty one both end up as empty text, which the check below
		// rejects.
		string text = (DXP.Utils.GetParamterValue(argParameters, "FileName", ref value) ? value : "");
		if (string.IsNullOrEmpty(text))
		{
			throw new ArgumentException("Command parameter 'FileName' must be specified and cannot be empty");
		}
		((MainServerDocumentEditorView)document).Actions.ExportToSvg(text, PageExportMode.SinglePagePerFile, out var exportResult);
		// Results are written in the order the export returned them, and index i pairs each file
		// name with its page id.
		for (int i = 0; i < exportResult.Length; i++)
		{
			DXP.Utils.SetParamterValue(ref argParameters, $"OutputFile{i}", exportResult[i].FileName);
			DXP.Utils.SetParamterValue(ref argParameters, $"OutputFilePageId{i}", exportResult[i].PageId);
		}
	}

	/// <summary>
	/// MaxWidth and MaxHeight fall back to -1 when missing or unparsable, and TransparentBackground
	/// falls back to false. All three are read before the FileName check, but the view is used only
	/// once FileName is non-empty. Example: MaxWidth=800 with no MaxHeight passes Size(800, -1).
	/// </summary>
	private void OnExportToBitmapCommand(IServerDocumentView document, ref string argParameters)
	{
		string value = "";
		string text = (DXP.Utils.GetParamterValue(argParameters, "FileName", ref value) ? value : "");
		int parsedWidth;
		int maxWidth = ((DXP.Utils.GetParamterValue(argParameters, "MaxWidth", ref value) && int.TryParse(value, out parsedWidth)) ? parsedWidth : (-1));
		int parsedHeight;
		int maxHeight = ((DXP.Utils.GetParamterValue(argParameters, "MaxHeight", ref value) && int.TryParse(value, out parsedHeight)) ? parsedHeight : (-1));
		bool parsedTransparent;
		bool transparentBackground = ((DXP.Utils.GetParamterValue(argParameters, "TransparentBackground", ref value) && bool.TryParse(value, out parsedTransparent)) ? parsedTransparent : false);
		if (string.IsNullOrEmpty(text))
		{
			throw new ArgumentException("Command parameter 'FileName' must be specified and cannot be empty");
		}
		((MainServerDocumentEditorView)document).Actions.ExportToBitmap(text, PageExportMode.SinglePagePerFile, new System.Drawing.Size(maxWidth, maxHeight), transparentBackground, out var exportFileNames);
		// Only file names come back from the bitmap export, written as OutputFile0, OutputFile1
		// and so on.
		for (int i = 0; i < exportFileNames.Length; i++)
		{
			DXP.Utils.SetParamterValue(ref argParameters, $"OutputFile{i}", exportFileNames[i]);
		}
	}

	/// <summary>
	/// A missing FileName leaves the value as empty text, and the import is still called with it.
	/// </summary>
	private void OnImportFromDxfCommand(IServerDocumentView document, ref string argParameters)
	{
		string value = "";
		DXP.Utils.GetParamterValue(argParameters, "FileName", ref value);
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		try
		{
			// Only IOException is caught and shown as an error message box. Other exceptions from
			// the import propagate to the caller.
			mainServerDocumentEditorView.Actions.ImportFromDxf(value);
		}
		catch (IOException ex)
		{
			Melnotro.Controls.Wpf.MessageBox.Show(ex.Message, "Draftsman", MessageBoxButton.OK, MessageBoxImage.Hand);
		}
	}

	/// <summary>
	/// Move and rotate pass the parameter string to the view's actions. Their state needs only a
	/// non-null selection, which may be empty, and the license.
	/// </summary>
	private void OnMoveSelectionCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.MoveSelection(argParameters);
	}

	private void GetMoveSelectionCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.UI.Editing.SelectedItems != null && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnRotateSelectionCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.RotateSelection(argParameters);
	}

	private void GetRotateSelectionCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = mainServerDocumentEditorView.UI.Editing.SelectedItems != null && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	/// <summary>
	/// The export and print commands, and the find commands further down, are always enabled
	/// without looking at the view.
	/// </summary>
	private void GetExportToPdfCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	private void GetExportToDxfCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	private void GetExportToSvgCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	private void GetExportToBitmapCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	/// <summary>
	/// Among the file commands, only import checks the license.
	/// </summary>
	private void GetImportFromDxfCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnPrintCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.PrintDocument();
	}

	private void GetPrintCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	private void OnFindTextCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.FindText();
	}

	private void GetFindTextCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	private void OnFindNextTextCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.FindNextText();
	}

	private void GetFindNextTextCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	/// <summary>
	/// Like ToggleSnapping, checks the license again before opening the snap grid editor.
	/// </summary>
	private void OnSnapGridCommand(IServerDocumentView document, ref string argParameters)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI))
		{
			mainServerDocumentEditorView.Actions.EditSnapGrid();
		}
	}

	private void GetSnapGridCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		enabled = hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	/// <summary>
	/// Starts the format painter with both outputs of GetFormatPainterItem. elementItem is null
	/// when a whole item was chosen.
	/// </summary>
	private void OnFormatPainterCommand(IServerDocumentView document, ref string argParameters)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (GetFormatPainterItem(document, out var item, out var elementItem))
		{
			mainServerDocumentEditorView.Actions.StartFormatPainter(item, elementItem);
		}
	}

	/// <summary>
	/// All three format commands share the same GetFormatPainterItem test for their state and
	/// discard its outputs.
	/// </summary>
	private void GetFormatPainterCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = GetFormatPainterItem(document, out var _, out var _);
	}

	private void OnCopyFormatCommand(IServerDocumentView document, ref string argParameters)
	{
		if (GetFormatPainterItem(document, out var item, out var elementItem))
		{
			// Copies the element item when there is one, otherwise the item. The cast to object
			// lets ?? choose between the two unrelated types.
			formatProviderService.Copy((object)elementItem ?? item);
		}
	}

	private void GetCopyFormatCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = GetFormatPainterItem(document, out var _, out var _);
	}

	private void OnPasteFormatCommand(IServerDocumentView document, ref string argParameters)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (GetFormatPainterItem(document, out var item, out var elementItem))
		{
			// Paste passes the view's document together with the same element-or-item choice that
			// copy uses.
			formatProviderService.Paste(mainServerDocumentEditorView.UI.Document, (object)elementItem ?? item);
		}
	}

	private void GetPasteFormatCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = GetFormatPainterItem(document, out var _, out var _);
	}

	private void OnAddCalloutTargetCommand(IServerDocumentView document, ref string argParameters)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// Acts only when the first selected item is a callout. The ?. chain also returns quietly
		// when there is no selection manager. Unlike the state check, it does not require the
		// selection to hold a single item.
		if (!(mainServerDocumentEditorView?.UI.Editing.SelectionManager?.FirstOrDefault() is CalloutDocumentItem selectedCallout))
		{
			return;
		}
		mainServerDocumentEditorView.Actions.AddCalloutTarget(selectedCallout);
	}

	/// <summary>
	/// Shared callout gate. It starts with visible true and enabled false. When the selection
	/// manager is missing or does not hold exactly one item, it hides the command and returns
	/// false. With exactly one item, it returns whether that item is a callout, leaving the command
	/// visible but disabled when it is not.
	/// </summary>
	private bool IsSingleCalloutSelected(IServerDocumentView document, out ISelectionManager selManager, out CalloutDocumentItem callout, ref bool enabled, ref bool visible)
	{
		visible = true;
		enabled = false;
		callout = null;
		// The cast throws for a non-editor view, while a null document gives a null manager
		// through ?..
		selManager = ((MainServerDocumentEditorView)document)?.UI.Editing.SelectionManager;
		if (selManager == null || selManager.Count != 1)
		{
			visible = false;
			return false;
		}
		callout = selManager.FirstOrDefault() as CalloutDocumentItem;
		return callout != null;
	}

	private void GetAddCalloutTargetCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		if (IsSingleCalloutSelected(document, out var _, out var callout, ref enabled, ref visible))
		{
			// Only reached with a callout in hand, so this sets enabled to true. Otherwise the
			// gate's disabled state stands.
			enabled = callout != null;
		}
	}

	private void OnRemoveCalloutTargetCommand(IServerDocumentView document, ref string argParameters)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		if (!(mainServerDocumentEditorView?.UI.Editing.SelectionManager?.FirstOrDefault() is CalloutDocumentItem selectedCallout))
		{
			return;
		}
		// Removes a target from the first selected callout. Which target is removed is decided by
		// the action.
		mainServerDocumentEditorView.Actions.DeleteCalloutTarget(selectedCallout);
	}

	private void GetRemoveCalloutTargetCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		if (IsSingleCalloutSelected(document, out var selManager, out var callout, ref enabled, ref visible))
		{
			// Removal needs more than one target anchor, and null anchors count as zero. Example:
			// with 2 anchors and a target element selected the command is enabled; with 1 anchor
			// it stays disabled.
			bool hasMultipleTargets = (callout.TargetAnchors?.Count ?? 0) > 1;
			// The first selected element item must be a callout target element.
			bool isTargetSelected = selManager.ElementItemsSelector.FirstOrDefault() is CalloutTargetElementItem;
			enabled = isTargetSelected && hasMultipleTargets;
		}
	}

	/// <summary>
	/// Writes the document id back into argParameters as Id= followed by the id, replacing the
	/// whole string. The write happens only when the incoming string is non-null and at least as
	/// long as the result. Example: id abc gives Id=abc, 6 characters, so a 10-character incoming
	/// string is replaced and a 4-character one is left unchanged.
	/// </summary>
	private void OnGetDocumentIDCommand(IServerDocumentView document, ref string argParameters)
	{
		if (document is MainServerDocumentEditorView mainServerDocumentEditorView)
		{
			string documentId = mainServerDocumentEditorView.UI.Document.GetDocumentId(true);
			string text = "Id=" + documentId;
			if (argParameters != null && argParameters.Length >= text.Length)
			{
				argParameters = text;
			}
		}
	}

	private void GetGetDocumentIDCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	/// <summary>
	/// Id is passed as null when missing. dirty is false only when SetIdAsNotDirty is present and
	/// parses as true; an absent, unparsable or false value gives dirty true. Example:
	/// SetIdAsNotDirty=True gives false, SetIdAsNotDirty=yes gives true.
	/// </summary>
	private void OnSetDocumentIDCommand(IServerDocumentView document, ref string argParameters)
	{
		if (document is MainServerDocumentEditorView mainServerDocumentEditorView)
		{
			string value = null;
			string newValue = (DXP.Utils.GetParamterValue(argParameters, "Id", ref value) ? value : null);
			bool result;
			// When the lookup or the parse fails, the first operand is already true and result is
			// never read.
			bool dirty = !(DXP.Utils.GetParamterValue(argParameters, "SetIdAsNotDirty", ref value) && bool.TryParse(value, out result)) || !result;
			mainServerDocumentEditorView.UI.Document.SetDocumentId(newValue, dirty);
		}
	}

	private void GetSetDocumentIDCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	/// <summary>
	/// The update, create, clear and set-active comment handlers use a pattern match, so another
	/// view type is ignored instead of throwing.
	/// </summary>
	private void OnUpdateDocumentCommentsCommand(IServerDocumentView document, ref string argParameters)
	{
		if (document is MainServerDocumentEditorView mainServerDocumentEditorView)
		{
			mainServerDocumentEditorView.Actions.UpdateCommentThreads();
		}
	}

	private void GetUpdateDocumentCommentsCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	/// <summary>
	/// Kind=Freehand, compared ignoring case in the current culture, starts freehand drawing. It
	/// needs a non-empty ThreadId and does nothing otherwise. Any other Kind, or no Kind at all,
	/// creates a comment thread.
	/// </summary>
	private void OnCreateCommentThreadCommand(IServerDocumentView document, ref string argParameters)
	{
		if (document is MainServerDocumentEditorView mainServerDocumentEditorView)
		{
			string value = null;
			if (DXP.Utils.GetParamterValue(argParameters, "Kind", ref value) && string.Equals(value, "Freehand", StringComparison.CurrentCultureIgnoreCase))
			{
				string threadId = null;
				if (DXP.Utils.GetParamterValue(argParameters, "ThreadId", ref threadId) && !string.IsNullOrEmpty(threadId))
				{
					mainServerDocumentEditorView.Actions.StartFreehandDrawing(threadId);
				}
			}
			else
			{
				mainServerDocumentEditorView.Actions.CreateCommentThread();
			}
		}
	}

	/// <summary>
	/// Starts hidden and disabled, and turns both flags on only when every check passes. The view
	/// must be an editor view of PCB, harness or multi-board kind, and its document must belong to
	/// a project other than the free-documents project. The comments service must report the
	/// feature and commenting for that project as available, and the project must have a non-empty
	/// managed GUID.
	/// </summary>
	private void GetCreateCommentThreadCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = false;
		visible = false;
		// The kind checks run in turn and stop at the first match. A failing check clears the
		// flags, which are already false here.
		if (!(document is MainServerDocumentEditorView mainServerDocumentEditorView) || (!CheckIsPCBProject(mainServerDocumentEditorView, ref enabled, ref visible) && !CheckIsHarnessProject(mainServerDocumentEditorView, ref enabled, ref visible) && !CheckIsMbaProject(mainServerDocumentEditorView, ref enabled, ref visible)))
		{
			return;
		}
		// The project is looked up from the document's file name.
		IDXPProject project = DXP.Utils.GetProjectOfDocument(mainServerDocumentEditorView.UI.Document.FileName);
		// The conditions stop at the first failure, so the comments service is never asked about a
		// null project or the free-documents project.
		if (project == null || project == IDXPWorkSpaceHelper.DM_FreeDocumentsProject(GlobalVars.DXPWorkSpace) || !commentsService.CommentsFeatureAvailable(out var _) || !commentsService.CommentingAvailable(project) || string.IsNullOrEmpty(project.DM_ManagedProjectGUID()))
		{
			return;
		}
		// Only reached after every condition above passed.
		enabled = true;
		visible = true;
	}

	private void OnClearCommentThreadsCommand(IServerDocumentView document, ref string argParameters)
	{
		if (document is MainServerDocumentEditorView mainServerDocumentEditorView)
		{
			mainServerDocumentEditorView.Actions.ClearCommentThreads();
		}
	}

	private void GetClearCommentThreadsState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = true;
	}

	/// <summary>
	/// Needs a non-empty ThreadId and a ShowPopup value that parses as bool, or nothing happens.
	/// When PopupX and PopupY both parse as integers, the thread is activated at that point and the
	/// parsed ShowPopup is not passed on; otherwise ShowPopup decides. Example: ThreadId=t1,
	/// ShowPopup=false, PopupX=5, PopupY=7 calls SetActiveCommentThreadAt(t1, 5, 7).
	/// </summary>
	private void OnSetActiveCommentThreadCommand(IServerDocumentView document, ref string argParameters)
	{
		if (document is MainServerDocumentEditorView mainServerDocumentEditorView)
		{
			string threadId = null;
			string showPopupValue = null;
			DXP.Utils.GetParamterValue(argParameters, "ThreadId", ref threadId);
			DXP.Utils.GetParamterValue(argParameters, "ShowPopup", ref showPopupValue);
			if (!string.IsNullOrEmpty(threadId) && !string.IsNullOrEmpty(showPopupValue) && bool.TryParse(showPopupValue, out var showPopup))
			{
				string popupXValue = "";
				string popupYValue = "";
				if (DXP.Utils.GetParamterValue(argParameters, "PopupX", ref popupXValue) && int.TryParse(popupXValue, out var popupX) && DXP.Utils.GetParamterValue(argParameters, "PopupY", ref popupYValue) && int.TryParse(popupYValue, out var popupY))
				{
					mainServerDocumentEditorView.Actions.SetActiveCommentThreadAt(threadId, popupX, popupY);
				}
				else
				{
					mainServerDocumentEditorView.Actions.SetActiveCommentThread(threadId, showPopup);
				}
			}
		}
	}

	private void GetSetActiveCommentThreadState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		// Enabled from the feature flag alone, without a view cast.
		enabled = commentsService.CommentsFeatureAvailable(out var _);
	}

	/// <summary>
	/// Chooses what the format commands act on. Both outputs are filled from the first selected
	/// item and the first selected element item, and it returns false when there is no item. An
	/// element item wins when exactly one is selected and the service supports it. Otherwise a
	/// single supported item is chosen and elementItem is cleared. Any other case returns false,
	/// though the outputs may still hold values.
	/// </summary>
	private bool GetFormatPainterItem(IServerDocumentView document, out DrawingDocumentItem item, out IElementItem elementItem)
	{
		item = null;
		elementItem = null;
		ISelectionManager selectionManager = ((MainServerDocumentEditorView)document)?.UI.Editing.SelectionManager;
		if (selectionManager == null)
		{
			return false;
		}
		item = selectionManager.FirstOrDefault();
		elementItem = selectionManager.ElementItemsSelector.FirstOrDefault();
		// A selected element item alone is not enough; a selected item must exist as well.
		if (item == null)
		{
			return false;
		}
		if (selectionManager.ElementItemsSelector.Count == 1 && formatProviderService.Supports(elementItem))
		{
			return true;
		}
		if (selectionManager.Count == 1 && formatProviderService.Supports(item))
		{
			// Cleared so callers that use elementItem ?? item fall back to the whole item.
			elementItem = null;
			return true;
		}
		return false;
	}

	protected override IServerDocument NewDocumentInstance(string kind, string fileName)
	{
		// Each new document receives this module and the shared composition service.
		return new DrawingServerDocument(this, kind, fileName, ComponentCompositionService);
	}

	/// <summary>
	/// Background tasks are cancelled before Dispose. The base cleanup then runs for every
	/// document, drawing or not.
	/// </summary>
	protected override void DestroyDocumentImpl(IServerDocument argDocument)
	{
		if (argDocument is DrawingServerDocument drawingServerDocument)
		{
			drawingServerDocument.CancelBackgroundTasks();
			drawingServerDocument.Dispose();
		}
		base.DestroyDocumentImpl(argDocument);
	}

	/// <summary>
	/// Base handling runs first, then every notification is passed to the UI service. Only the
	/// document notification type with code 4 whose data yields a server document goes further. For
	/// those, the document UI service is given the file name from the notification data and the
	/// server document's current file name.
	/// </summary>
	protected override void ReceiveNotificationImpl(INotification notification)
	{
		base.ReceiveNotificationImpl(notification);
		int notificationCode = notification.GetNotificationCode();
		string notificationType = notification.GetNotificationType();
		uiService.PropagateDxpNotification(notification);
		if (!(notificationType == "melnotro.dxp.document") || notificationCode != 4 || !(notification.GetNotificationData() is IDataForDocumentNotification dataForDocumentNotification) || IDataForDocumentNotificationHelper.GetServerDocument(dataForDocumentNotification) == null)
		{
			return;
		}
		drawingDocumentUiService.DocumentRenamed(dataForDocumentNotification.GetFileName(), IDataForDocumentNotificationHelper.GetServerDocument(dataForDocumentNotification).GetFileName());
	}

	/// <summary>
	/// Late-bound getter with a fixed dispatch id. It returns an adapter over the open document's
	/// data, or null when no UI is open for that file name.
	/// </summary>
	[DispId(527259)]
	public object Internal_GetState_DocumentData(string argFileName)
	{
		DrawingDocument drawingDocument = drawingDocumentUiService.FindDocumentUiByFileName(argFileName)?.Document;
		if (drawingDocument != null)
		{
			return new DrawingDocumentAdapter(drawingDocument, ComponentCompositionService);
		}
		return null;
	}

	/// <summary>
	/// Same lookup as the data getter, but it wraps the document UI itself in an adapter. It
	/// returns null when nothing matches.
	/// </summary>
	[DispId(527260)]
	public object Internal_GetState_DocumentView(string argFileName)
	{
		IDrawingDocumentUI drawingDocumentUI = drawingDocumentUiService.FindDocumentUiByFileName(argFileName);
		if (drawingDocumentUI != null)
		{
			return new DrawingDocumentUiAdapter(drawingDocumentUI, ComponentCompositionService);
		}
		return null;
	}

	/// <summary>
	/// Accepts every service the base supports, plus one extra name matched exactly and
	/// case-sensitively.
	/// </summary>
	protected override bool SupportsServiceImpl(string argServiceName)
	{
		if (!base.SupportsServiceImpl(argServiceName))
		{
			return argServiceName == "Draftsman_ServerInterface";
		}
		return true;
	}

	/// <summary>
	/// Registers the table commands. Every table command except InsertTable takes its state from
	/// AreDocumentAndLicenseValid.
	/// </summary>
	private void InitializeTableCommands()
	{
		CommandLauncher commandLauncher = (CommandLauncher)(object)base.CommandLauncher;
		commandLauncher.RegisterCommand("InsertTable", OnInsertTableCommand, GetInsertTableCommandState);
		commandLauncher.RegisterCommand("InsertTableColumnRight", OnInsertTableColumnRight, GetInsertTableColumnRightState);
		commandLauncher.RegisterCommand("InsertTableColumnLeft", OnInsertTableColumnLeft, GetInsertTableColumnLeftState);
		commandLauncher.RegisterCommand("InsertTableRowAbove", OnInsertTableRowAbove, CanInsertTableRowAboveState);
		commandLauncher.RegisterCommand("InsertTableRowBelow", OnInsertTableRowBelow, CanInsertTableRowBelowState);
		commandLauncher.RegisterCommand("DeleteTableColumn", OnDeleteTableColumn, CanDeleteTableColumnState);
		commandLauncher.RegisterCommand("DeleteTableRow", OnDeleteTableRow, CanDeleteTableRowState);
		commandLauncher.RegisterCommand("MergeTableCells", OnMergeTableCells, CanMergeTableCellsState);
		commandLauncher.RegisterCommand("UnmergeTableCell", OnUnmergeTableCell, CanUnmergeTableCellState);
	}

	/// <summary>
	/// Casts the view, checks the license, and only then asks the delegate, so the table check
	/// never runs when the license check fails.
	/// </summary>
	private bool AreDocumentAndLicenseValid(IServerDocumentView document, Func<MainServerDocumentEditorView, bool> canDoAction)
	{
		MainServerDocumentEditorView view = (MainServerDocumentEditorView)document;
		if (!hostingInteractionService.IsAdLicenseValid(view.UI))
		{
			return false;
		}
		return canDoAction(view);
	}

	private void GetInsertTableCommandState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		MainServerDocumentEditorView mainServerDocumentEditorView = (MainServerDocumentEditorView)document;
		// InsertTable uses the plain CanInsert-plus-license pattern, while the row, column and
		// merge commands below ask TableActions.
		enabled = mainServerDocumentEditorView.Actions.CanInsert(DrawingDocumentItemType.Table) && hostingInteractionService.IsAdLicenseValid(mainServerDocumentEditorView.UI);
	}

	private void OnInsertTableCommand(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).Actions.InsertTable();
	}

	private void GetInsertTableColumnRightState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		// Each table state handler passes a lambda naming the matching TableActions check. The
		// execute handlers call the action without checking again.
		enabled = AreDocumentAndLicenseValid(document, (MainServerDocumentEditorView view) => view.TableActions.CanInsertColumnRight());
	}

	private void OnInsertTableColumnRight(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).TableActions.InsertColumnRight();
	}

	private void GetInsertTableColumnLeftState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = AreDocumentAndLicenseValid(document, (MainServerDocumentEditorView view) => view.TableActions.CanInsertColumnLeft());
	}

	private void OnInsertTableColumnLeft(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).TableActions.InsertColumnLeft();
	}

	/// <summary>
	/// The row-insert and delete state handlers use the Can prefix but follow the same delegate
	/// pattern.
	/// </summary>
	private void CanInsertTableRowAboveState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = AreDocumentAndLicenseValid(document, (MainServerDocumentEditorView view) => view.TableActions.CanInsertRowAbove());
	}

	private void OnInsertTableRowAbove(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).TableActions.InsertRowAbove();
	}

	private void CanInsertTableRowBelowState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = AreDocumentAndLicenseValid(document, (MainServerDocumentEditorView view) => view.TableActions.CanInsertRowBelow());
	}

	private void OnInsertTableRowBelow(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).TableActions.InsertRowBelow();
	}

	private void CanDeleteTableColumnState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = AreDocumentAndLicenseValid(document, (MainServerDocumentEditorView view) => view.TableActions.CanDeleteColumn());
	}

	private void OnDeleteTableColumn(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).TableActions.DeleteColumn();
	}

	private void CanDeleteTableRowState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = AreDocumentAndLicenseValid(document, (MainServerDocumentEditorView view) => view.TableActions.CanDeleteRow());
	}

	private void OnDeleteTableRow(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).TableActions.DeleteRow();
	}

	private void CanMergeTableCellsState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		// Merge and unmerge enable from TableActions.CanMergeCells and CanUnmergeCell, behind the
		// same license gate.
		enabled = AreDocumentAndLicenseValid(document, (MainServerDocumentEditorView view) => view.TableActions.CanMergeCells());
	}

	private void OnMergeTableCells(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).TableActions.MergeCells();
	}

	private void CanUnmergeTableCellState(IServerDocumentView document, ref string argParameters, ref bool enabled, ref bool @checked, ref bool visible, ref string caption, ref string imageFile)
	{
		enabled = AreDocumentAndLicenseValid(document, (MainServerDocumentEditorView view) => view.TableActions.CanUnmergeCell());
	}

	private void OnUnmergeTableCell(IServerDocumentView document, ref string argParameters)
	{
		((MainServerDocumentEditorView)document).TableActions.UnmergeCell();
	}
}

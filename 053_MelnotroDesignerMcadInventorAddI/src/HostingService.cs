/*
 * Connects the add-in to the running Inventor application. Initialize must run first: it stores
 * the application and subscribes to occurrence-change and save events. When a component occurrence
 * with a designator is moved, the before phase records its placement side and old location. The
 * after phase then rebuilds that component's board holes at the new position inside one
 * transaction. Other handlers keep the project service's current document and
 * BoardModificationEnabled in step with host state and raise DocumentService notifications. The
 * class also creates and looks up assembly documents.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.Mcad.InventorAddIn.InventorCollaboration;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mcad.InventorAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Inventor;

namespace Melnotro.Designer.Mcad.InventorAddIn;

[Export(typeof(IHostingEnvironmentService))]
[Export(typeof(HostingService))]
public class HostingService : IHostingEnvironmentService, IApplicationSpecific
{
	/// <summary>
	/// Import fields are filled by composition and are null until then.
	/// </summary>
	[Import]
	private IProjectService projectService;

	[Import]
	private IMeasurementUnitsService measurementUnitsService;

	[Import]
	private IErrorHandlingService errorHandlingService;

	[Import]
	private IDocumentService documentService;

	/// <summary>
	/// Starts true. The setter raises BoardModificationEnabledChanged only on a real change and
	/// passes this instance as both sender and argument.
	/// </summary>
	private bool boardModificationEnabled = true;

	public Inventor.Application McadApplication { get; private set; }

	public System.Windows.Forms.Control HostPanel { get; private set; }

	/// <summary>
	/// While true, OccurrenceChanged returns at once, so hole syncing is skipped.
	/// </summary>
	public bool BlockChangeEvent { get; set; }

	public bool BoardDataCaseSensitive => true;

	public RepositoryDomain Domain => RepositoryDomain.Mcad;

	public HostingApplicationType HostApp => HostingApplicationType.MCAD_Inventor;

	public bool AllowsModalErrorDialogs => true;

	public string DefaultProjectsFolder => System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);

	public HostProduct HostProduct => HostProduct.Inventor;

	public bool BoardModificationEnabled
	{
		get
		{
			return boardModificationEnabled;
		}
		set
		{
			if (boardModificationEnabled != value)
			{
				boardModificationEnabled = value;
				this.BoardModificationEnabledChanged?.Invoke(this, this);
			}
		}
	}

	public bool IsMultiboardSupported => true;

	public bool IsHarnessSupported => false;

	public event EventHandler<object> BoardModificationEnabledChanged;

	public event EventHandler<string> BeforeDocumentSave;

	/// <summary>
	/// Keeps the running host and listens for occurrence moves (to keep component holes in place) and
	/// document saves.
	/// </summary>
	public void Initialize(Inventor.Application application)
	{
		McadApplication = application;
		McadApplication.AssemblyEvents.OnOccurrenceChange += OccurrenceChanged;
		McadApplication.ApplicationEvents.OnSaveDocument += OnSaveDocument;
	}

	public AssemblyDocument ActiveAssembly()
	{
		// Prefers the active project context's assembly and falls back to the host's active
		// document. The result is null when neither is an assembly.
		return ((documentService.ActiveProjectContext != null) ? documentService.ActiveProjectContext.ProjectAssembly : McadApplication?.ActiveDocument) as AssemblyDocument;
	}

	private void OccurrenceChanged(_AssemblyDocument documentObject, ComponentOccurrence occurrence, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
	{
		// The out value is set first because every path, including the early return, must assign
		// it.
		handlingCode = HandlingCodeEnum.kEventHandled;
		if (BlockChangeEvent)
		{
			return;
		}
		// In the before phase the occurrence still has its old transform, and that is what gets
		// stored.
		if (beforeOrAfter == EventTimingEnum.kBefore && context.get_Name(1) == "Transformation")
		{
			string designator = occurrence.GetDesignator();
			if (!string.IsNullOrEmpty(designator))
			{
				Matrix transformation = occurrence.Transformation;
				BodyTransformation bodyTransformation = BodyTransformation.FromTransformationMatrix(new TransformService(McadApplication, measurementUnitsService).ConvertInventorMatrixToDoubleMatrix(transformation));
				bool isBottomPlacement = false;
				// A component constraint decides the placement side when one carries a value.
				// Otherwise any X rotation beyond 0.0001, such as a 180-degree flip, means bottom
				// placement.
				AssemblyConstraint assemblyConstraint = occurrence.Constraints.OfType<AssemblyConstraint>().FirstOrDefault((AssemblyConstraint c) => c.GetComponentConstraint().HasValue);
				if (assemblyConstraint != null)
				{
					isBottomPlacement = assemblyConstraint.GetComponentConstraint().Value;
				}
				else
				{
					isBottomPlacement = !MathUtilities.AreClose(bodyTransformation.RotationX, 0.0, 0.0001);
				}
				occurrence.SetIsBottomPlacement(isBottomPlacement);
				IEnumerable<ExtrudeFeature> holeExtrudes = ((AssemblyDocument)documentObject).GetAllBoardHoleExtrudes().Where((ExtrudeFeature h) => h.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator) == designator);
				IEnumerable<HoleFeature> holeFeatures = ((AssemblyDocument)documentObject).GetAllBoardHoleFeatures().Where((HoleFeature h) => h.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator) == designator);
				// The old location is written only for components that own board holes, since only
				// those need syncing later.
				if (holeExtrudes.Count() > 0 || holeFeatures.Count() > 0)
				{
					occurrence.WriteLocation(transformation.Translation.X, transformation.Translation.Y, transformation.Translation.Z, bodyTransformation.RotationZ);
				}
			}
		}
		if (beforeOrAfter != EventTimingEnum.kAfter || !(context.get_Name(1) == "Transformation"))
		{
			return;
		}
		string movedDesignator = occurrence.GetDesignator();
		if (!string.IsNullOrEmpty(movedDesignator) && occurrence.HasLocation())
		{
			// Deletion and recreation of holes share one transaction. On any exception it is
			// aborted and the exception rethrown, which rolls back partial changes.
			Transaction transaction = McadApplication.TransactionManager.StartTransaction(documentObject as _Document, "Sync Component Holes");
			try
			{
				SyncComponentHoles(documentObject, occurrence, context, movedDesignator);
			}
			catch (Exception)
			{
				transaction.Abort();
				throw;
			}
			transaction.End();
		}
	}

	private void SyncComponentHoles(_AssemblyDocument documentObject, ComponentOccurrence occurrence, NameValueMap context, string componentDesignator)
	{
		// The new transform comes from the event context, and ReadLocation gives the values stored
		// in the before phase.
		Matrix matrix = context.get_Value("Transformation") as Matrix;
		TransformService transformService = new TransformService(McadApplication, measurementUnitsService);
		MelnotroInventorShapeConverter melnotroInventorShapeConverter = new MelnotroInventorShapeConverter(transformService, measurementUnitsService, errorHandlingService);
		double offsetX;
		double offsetY;
		double offsetZ;
		double offsetRot;
		occurrence.ReadLocation(out offsetX, out offsetY, out offsetZ, out offsetRot);
		Point point = McadApplication.TransientGeometry.CreatePoint(offsetX, offsetY, offsetZ);
		// The new translation in native board units is the pivot for rotating holes.
		int melnotroOffsetX = (int)measurementUnitsService.ConvertFromInventorUnits(matrix.Translation.X, BoardUnitType.Unit_Native);
		int melnotroOffsetY = (int)measurementUnitsService.ConvertFromInventorUnits(matrix.Translation.Y, BoardUnitType.Unit_Native);
		// The delta is new minus stored position, so a move of (100,0) shifts a hole at (500,300)
		// to (600,300).
		int melnotroDeltaX = (int)measurementUnitsService.ConvertFromInventorUnits(matrix.Translation.X - offsetX, BoardUnitType.Unit_Native);
		int melnotroDeltaY = (int)measurementUnitsService.ConvertFromInventorUnits(matrix.Translation.Y - offsetY, BoardUnitType.Unit_Native);
		// The rotation delta is in radians, since it is later converted to degrees.
		double rotationDelta = BodyTransformation.FromTransformationMatrix(transformService.ConvertInventorMatrixToDoubleMatrix(matrix)).RotationZ - offsetRot;
		Matrix transformation = occurrence.Transformation;
		BoardPoint boardPoint = transformService.ConvertPointToBoardPoint(point, BoardUnitType.Unit_Native);
		ExtrudeFeature boardOutlineFeature = ((AssemblyDocument)documentObject).GetBoardOutlineFeature();
		// Throwing here aborts the transaction before any hole is deleted.
		if (boardOutlineFeature == null)
		{
			throw new InformationMessageException(Melnotro.Designer.Mcad.InventorAddIn.Properties.LocalizedStrings.BoardExtrusionCannotBeFound);
		}
		// Both extrude-based and hole-based features tied to the moved designator are handled in
		// one pass.
		foreach (PartFeature feature in (from h in ((AssemblyDocument)documentObject).GetAllBoardHoleExtrudes()
			where h.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator) == componentDesignator
			select h).OfType<PartFeature>().Concat(from h in ((AssemblyDocument)documentObject).GetAllBoardHoleFeatures()
			where h.GetParameter(ParamsStorage.FeatureParameterAssociatedDesignator) == componentDesignator
			select h).OfType<PartFeature>())
		{
			// The holes are read before the old feature is deleted once; each moved hole is then
			// rebuilt against the board outline extrusion. A missing outline raises a user
			// message first, before anything is deleted.
			var holes = melnotroInventorShapeConverter.ConvertPartFeatureToBoardHoles(feature).ToList();
			// A feature that yields no holes is left in place.
			if (holes.Count > 0)
			{
				feature.Delete(false, false, false);
			}
			foreach (BoardHole hole in holes)
			{
				BoardPoint location = hole.Location;
				location.X += melnotroDeltaX;
				location.Y += melnotroDeltaY;
				// Rotations under 1E-06 are skipped, so pure translations avoid extra integer
				// truncation.
				if (Math.Abs(rotationDelta) > 1E-06)
				{
					MathUtilities.RotatePoint(location.X, location.Y, melnotroOffsetX, melnotroOffsetY, MathUtilities.RadiansToDegrees(-rotationDelta), out var rotatedX, out var rotatedY);
					location.X = (int)rotatedX;
					location.Y = (int)rotatedY;
				}
				hole.Location = location;
				melnotroInventorShapeConverter.ConvertBoardHoleToPartFeature(hole, boardOutlineFeature);
			}
		}
	}

	private void ActiveDocumentChanged(_Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
	{
		// While notifications are suspended, document switches leave project state untouched.
		if (documentService.ActiveDocNotificationSuspended)
		{
			handlingCode = HandlingCodeEnum.kEventHandled;
			return;
		}
		if (beforeOrAfter == EventTimingEnum.kAfter)
		{
			string documentName = McadApplication?.ActiveDocument?.DisplayName;
			projectService.SetCurrentDocument(documentName);
			// Board modification is re-enabled whenever no project is open.
			if (projectService.CurrentProject == null && !BoardModificationEnabled)
			{
				BoardModificationEnabled = true;
			}
			((DocumentService)documentService).RaiseCurrentDocumentChanged(documentName);
		}
		handlingCode = HandlingCodeEnum.kEventHandled;
	}

	private void HomeScreenActivated(WebView webViewObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
	{
		// Returning to the home screen with a project open clears the current document and reports
		// an empty name.
		if (beforeOrAfter == EventTimingEnum.kAfter && projectService.CurrentProject != null)
		{
			BoardModificationEnabled = true;
			projectService.SetCurrentDocument(null);
			((DocumentService)documentService).RaiseCurrentDocumentChanged("");
		}
		handlingCode = HandlingCodeEnum.kEventHandled;
	}

	private void HomeScreenDeactivated(WebView webViewObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
	{
		projectService.SetCurrentDocument(McadApplication?.ActiveDocument?.DisplayName);
		handlingCode = HandlingCodeEnum.kEventHandled;
		((DocumentService)documentService).RaiseCurrentDocumentChanged(McadApplication?.ActiveDocument?.DisplayName);
	}

	private void EditObjectChanged(object editObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
	{
		if (beforeOrAfter == EventTimingEnum.kAfter)
		{
			// Modification is allowed without a project, or when the document being edited is an
			// assembly.
			BoardModificationEnabled = projectService.CurrentProject == null || McadApplication.ActiveEditDocument is AssemblyDocument;
		}
		handlingCode = HandlingCodeEnum.kEventHandled;
	}

	private void DocumentClosed(_Document documentObject, string fullDocumentName, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
	{
		if (documentService.ActiveDocNotificationSuspended)
		{
			handlingCode = HandlingCodeEnum.kEventHandled;
			return;
		}
		if (beforeOrAfter == EventTimingEnum.kAfter)
		{
			// Project state is cleared when no document remains active or the closed name still
			// matches the active one.
			if (McadApplication.ActiveDocument == null || McadApplication.ActiveDocument.FullDocumentName == fullDocumentName)
			{
				projectService.SetCurrentDocument(null);
				documentService.ActiveProjectContext = null;
			}
			((DocumentService)documentService).RaiseCurrentDocumentChanged(McadApplication?.ActiveDocument?.FullDocumentName);
		}
		handlingCode = HandlingCodeEnum.kEventHandled;
	}

	private void OnSaveDocument(_Document documentObject, EventTimingEnum beforeOrAfter, NameValueMap context, out HandlingCodeEnum handlingCode)
	{
		// Returns not-handled so the host carries on saving. Listeners get the active document's
		// name rather than documentObject's.
		handlingCode = HandlingCodeEnum.kEventNotHandled;
		if (beforeOrAfter == EventTimingEnum.kBefore)
		{
			this.BeforeDocumentSave?.Invoke(this, McadApplication?.ActiveDocument?.FullDocumentName);
		}
	}

	internal AssemblyDocument CreateNewAssemblyDocument(string localFolder, string modelName)
	{
		string fileName = modelName + ".iam";
		// Creates a visible assembly from the default template and saves it as modelName.iam in
		// localFolder. SaveAs with false moves the document to that path instead of writing a
		// copy.
		AssemblyDocument assemblyDocument = McadApplication.Documents.Add(DocumentTypeEnum.kAssemblyDocumentObject, McadApplication.FileManager.GetTemplateFile(DocumentTypeEnum.kAssemblyDocumentObject), true) as AssemblyDocument;
		assemblyDocument.SaveAs(global::System.IO.Path.Combine(localFolder, fileName), false);
		return assemblyDocument;
	}

	internal AssemblyDocument? GetAssemblyByName(string projectName)
	{
		AssemblyDocument result = null;
		// Returns the first open assembly whose display name matches, or null when none does.
		foreach (_Document document in McadApplication.Documents)
		{
			if (document.DisplayName == projectName && document is AssemblyDocument)
			{
				result = document as AssemblyDocument;
				break;
			}
		}
		return result;
	}

	public string GetPathToPcbAssembly()
	{
		OpenFileDialog openFileDialog = new OpenFileDialog
		{
			Multiselect = false,
			Filter = "PCB Assembly Files (*.iam)|*.iam"
		};
		// A cancelled dialog gives null.
		if (openFileDialog.ShowDialog() != DialogResult.OK)
		{
			return null;
		}
		return openFileDialog.FileName;
	}

	public void ExecuteApplicationCommand(string command, string parameters)
	{
	}

	public void ExecuteApplicationCommandInView(string command, string parameters, object view = null)
	{
	}

	public nint GetTopWindowHandle()
	{
		// Before Initialize there is no host, so a zero handle is returned.
		if (McadApplication != null)
		{
			return new IntPtr(McadApplication.MainFrameHWND);
		}
		return IntPtr.Zero;
	}

	/// <summary>
	/// The interface version wraps the raw handle as an IWin32Window.
	/// </summary>
	IWin32Window IHostingEnvironmentService.GetTopWindowHandle() => new InvAddIn.UI.NativeWindowWrapper(GetTopWindowHandle());

	public bool InTestMode()
	{
		return false;
	}

	public bool SupportsApplication(HostingApplicationType applicationId)
	{
		return applicationId == HostingApplicationType.MCAD_Inventor;
	}
}

/*
 * Declares the late-bound COM surface of a schematic sheet document. Paired SetState_ and
 * GetState_ calls cover sheet style, custom and standard sheet size, zones, margins, grids,
 * template, font, load format and units. Other calls register objects, redraw, hit-test, lock the
 * view, pick points or rectangles interactively, and carry template and preference identifiers.
 * InterfaceIsIDispatch routes each call through IDispatch by its DispId, so the numeric id selects
 * what the host runs, not the method name or the declaration order. Members marked EditorBrowsable
 * Never are hidden from IntelliSense but can still be called. The interface extends
 * ISch_ParametrizedGroup, so a document reference also carries the inherited members.
 */
using DXP;
using System.ComponentModel;
using System.Runtime.InteropServices;


namespace SCH
{

	// Dispatch Interface
	[
		ComImport,
		Guid("00020400-0000-0000-C000-000000000046"),
		InterfaceType(ComInterfaceType.InterfaceIsIDispatch)
	]
	public interface ISch_Document : ISch_ParametrizedGroup
	{
		// Methods & Properties

		[DispId(0x7A92A)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_DocumentBorderStyle(int argValue);

		/// <summary>
		/// Sheet style is set in two forms: a string for a custom style here and a hidden int for
		/// the standard style on the next call. Each has its own getter further down.
		/// </summary>
		[DispId(0x7A92B)]
		void SetState_CustomSheetStyle(string argValue);

		[DispId(0x7A92C)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_SheetStyle(int argValue);

		[DispId(0x7A92D)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_WorkspaceOrientation(int argValue);

		[DispId(0x7A92E)]
		void SetState_TitleBlockOn(bool argValue);

		[DispId(0x7A92F)]
		void SetState_ReferenceZonesOn(bool argValue);

		[DispId(0x7A930)]
		void SetState_BorderOn(bool argValue);

		/// <summary>
		/// UseCustomSheet is stored as a plain flag. The Custom* values below and the SheetSize*,
		/// SheetZones* and SheetMarginWidth values further down are separate properties, each with
		/// its own DispId.
		/// </summary>
		[DispId(0x7A931)]
		void SetState_UseCustomSheet(bool argValue);

		[DispId(0x7A932)]
		void SetState_CustomX(int argValue);

		[DispId(0x7A933)]
		void SetState_CustomY(int argValue);

		[DispId(0x7A934)]
		void SetState_CustomXZones(int argValue);

		[DispId(0x7A935)]
		void SetState_CustomYZones(int argValue);

		[DispId(0x7A936)]
		void SetState_CustomMarginWidth(int argValue);

		/// <summary>
		/// Each grid (snap, visible, hotspot) has an on flag and a size set by separate calls.
		/// Switching a grid on leaves its size as it was unless SetState_*GridSize is also called.
		/// </summary>
		[DispId(0x7A937)]
		void SetState_SnapGridOn(bool argValue);

		[DispId(0x7A938)]
		void SetState_SnapGridSize(int argValue);

		[DispId(0x7A939)]
		void SetState_VisibleGridOn(bool argValue);

		[DispId(0x7A93A)]
		void SetState_VisibleGridSize(int argValue);

		[DispId(0x7A93B)]
		void SetState_HotspotGridOn(bool argValue);

		[DispId(0x7A93C)]
		void SetState_HotspotGridSize(int argValue);

		[DispId(0x7A93D)]
		void SetState_ShowTemplateGraphics(bool argValue);

		[DispId(0x7A93E)]
		void SetState_TemplateFileName(string argValue);

		[DispId(0x7A93F)]
		void SetState_SheetSizeX(int argValue);

		[DispId(0x7A940)]
		void SetState_SheetSizeY(int argValue);

		[DispId(0x7A941)]
		void SetState_SheetZonesX(int argValue);

		[DispId(0x7A942)]
		void SetState_SheetZonesY(int argValue);

		[DispId(0x7A943)]
		void SetState_SheetMarginWidth(int argValue);

		[DispId(0x7A944)]
		void SetState_SystemFont(int argValue);

		[DispId(0x7A945)]
		void SetState_LoadFormat(string argValue);

		/// <summary>
		/// The matching reads are Internal_GetState_Unit and Internal_GetState_UnitSystem, both
		/// hidden. Getters for hidden int states carry the Internal_ prefix while their setters do
		/// not, so pair them by the suffix.
		/// </summary>
		[DispId(0x7A946)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void SetState_Unit(int argValue);

		[DispId(0x7A947)]
		string GetState_DocumentName();

		/// <summary>
		/// The hidden Internal_GetState_* reads return the raw int that the matching SetState_*
		/// call takes, with no conversion on this side.
		/// </summary>
		[DispId(0x7A948)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_DocumentBorderStyle();

		[DispId(0x7A949)]
		string GetState_CustomSheetStyle();

		[DispId(0x7A94A)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_SheetStyle();

		[DispId(0x7A94B)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_WorkspaceOrientation();

		[DispId(0x7A94C)]
		bool GetState_TitleBlockOn();

		[DispId(0x7A94D)]
		bool GetState_ReferenceZonesOn();

		[DispId(0x7A94E)]
		bool GetState_BorderOn();

		[DispId(0x7A94F)]
		bool GetState_UseCustomSheet();

		[DispId(0x7A950)]
		int GetState_CustomX();

		[DispId(0x7A951)]
		int GetState_CustomY();

		[DispId(0x7A952)]
		int GetState_CustomXZones();

		[DispId(0x7A953)]
		int GetState_CustomYZones();

		[DispId(0x7A954)]
		int GetState_CustomMarginWidth();

		[DispId(0x7A955)]
		bool GetState_SnapGridOn();

		[DispId(0x7A956)]
		int GetState_SnapGridSize();

		[DispId(0x7A957)]
		bool GetState_VisibleGridOn();

		[DispId(0x7A958)]
		int GetState_VisibleGridSize();

		[DispId(0x7A959)]
		bool GetState_HotspotGridOn();

		[DispId(0x7A95A)]
		int GetState_HotspotGridSize();

		[DispId(0x7A95B)]
		bool GetState_ShowTemplateGraphics();

		[DispId(0x7A95C)]
		string GetState_TemplateFileName();

		[DispId(0x7A95D)]
		int GetState_SheetSizeX();

		[DispId(0x7A95E)]
		int GetState_SheetSizeY();

		[DispId(0x7A95F)]
		int GetState_SheetZonesX();

		[DispId(0x7A960)]
		int GetState_SheetZonesY();

		[DispId(0x7A961)]
		int GetState_SheetMarginWidth();

		[DispId(0x7A962)]
		int GetState_SystemFont();

		[DispId(0x7A963)]
		string GetState_LoadFormat();

		[DispId(0x7A964)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_Unit();

		[DispId(0x7A965)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int Internal_GetState_UnitSystem();

		[DispId(0x7A966)]
		int GetState_InternalTolerance();

		/// <summary>
		/// ICoordRect is returned with default interface marshalling, since these members have no
		/// MarshalAs attribute.
		/// </summary>
		[DispId(0x7A967)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ICoordRect Internal_Graphical_VirtualRectangle();

		[DispId(0x7A968)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		ICoordRect Internal_BoundingRectangle_Selected();

		/// <summary>
		/// Objects are passed as IUnknown, so this interface does not check their type. Register
		/// and unregister are separate calls, and the caller must make them match.
		/// </summary>
		[DispId(0x7A969)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void RegisterSchObjectInContainer([In, MarshalAs(UnmanagedType.IUnknown)] object argObject);

		[DispId(0x7A96A)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		void UnRegisterSchObjectFromContainer([In, MarshalAs(UnmanagedType.IUnknown)] object argObject);

		[DispId(0x7A96B)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		string ObjectReferenceZone([In, MarshalAs(UnmanagedType.IUnknown)] object argObject);

		/// <summary>
		/// The device context goes across as a uint handle, together with two int selectors for
		/// print kind and what to print. ISch_DrawableDocument.RedrawTo takes the same selectors
		/// but a canvas object instead.
		/// </summary>
		[DispId(0x7A96C)]
		void RedrawToDC(uint argDC, int argPrintKind, int argPrintWhat);

		[DispId(0x7A96D)]
		void UnregisterAndFreeAllConnectionLines();

		/// <summary>
		/// Nothing here pairs LockViewUpdate with UnLockViewUpdate. Callers should balance them,
		/// for example by calling UnLockViewUpdate in a finally block, so the view is not left
		/// locked if the work in between throws.
		/// </summary>
		[DispId(0x7A96E)]
		void LockViewUpdate();

		[DispId(0x7A96F)]
		void UnLockViewUpdate();

		/// <summary>
		/// The hit-test result comes back as a bare IUnknown object, and the caller must cast it to
		/// the interface it expects.
		/// </summary>
		[DispId(0x7A970)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_CreateHitTest(int argTestMode, [In, MarshalAs(UnmanagedType.Interface)] IPoint argLocation);

		[DispId(0x7A971)]
		void CreateLibraryFromProject(bool argddLibToProject, string argFileName, bool argRunQuiet);

		[DispId(0x7A972)]
		void UpdateDocumentProperties();

		[DispId(0x7A973)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		int CountContextMenuObjects([In, MarshalAs(UnmanagedType.Interface)] ITransportSet argObjectSet);

		[DispId(0x7A974)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		[return: MarshalAs(UnmanagedType.IUnknown)]
		object Internal_PopupMenuHitTest();

		/// <summary>
		/// Both calls take one coordinate and return one coordinate, and they go to separate
		/// DispIds.
		/// </summary>
		[DispId(0x7A975)]
		int GridCoordinateUp(int argCoord);

		[DispId(0x7A976)]
		int GridCoordinateClosest(int argCoord);

		[DispId(0x7A977)]
		void UpdateDisplayForCurrentSheet();

		[DispId(0x7A978)]
		bool IsInEditorView();

		/// <summary>
		/// The location is a ref interface, so the host can hand back a different IPoint than the
		/// one passed in. The bool result is returned separately from that value.
		/// </summary>
		[DispId(0x7C0A6)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool ChooseLocationInteractively([MarshalAs(UnmanagedType.Interface)] ref IPoint argLocation, string argPrompt);

		[DispId(0x7C0A7)]
		[EditorBrowsable(EditorBrowsableState.Never)]
		bool ChooseRectangleInteractively(ref ICoordRect argRect, string argPrompt1, string argPrompt2);

		/// <summary>
		/// All five template identifiers are set in one call, and each is read back by its own
		/// getter below.
		/// </summary>
		[DispId(0x7C141)]
		void SetTemplateInfo(string argVaultGUID, string argItemGUID, string argRevisionGUID, string argVaultHRID, string argRevisionHRID);

		[DispId(0x7C142)]
		string GetTemplateVaultGUID();

		[DispId(0x7C143)]
		string GetTemplateItemGUID();

		[DispId(0x7C144)]
		string GetTemplateRevisionGUID();

		[DispId(0x7C145)]
		string GetTemplateVaultHRID();

		[DispId(0x7C146)]
		string GetTemplateRevisionHRID();

		/// <summary>
		/// These two getters read the props vault and revision identifiers. SetPreferencesInfo
		/// takes a vault and a revision GUID as separate arguments.
		/// </summary>
		[DispId(0x7C257)]
		string GetPropsVaultGUID();

		[DispId(0x7C258)]
		string GetPropsRevisionGUID();

		[DispId(0x7C259)]
		void SetPreferencesInfo(string argVaultGUID, string argRevisionGUID);

		[DispId(0x7C8E7)]
		string GenerateUniqueID();

		[DispId(0x7C8E8)]
		int GetState_MinorVersion();

		[DispId(0x7C98D)]
		void RecreateHandles();

		[DispId(0x7C98E)]
		bool HasServerDocument();

		[DispId(0x7CA0D)]
		int GetState_SchDocID();

		[DispId(0x7F579)]
		void Notify_FullUpdate();
	}
}

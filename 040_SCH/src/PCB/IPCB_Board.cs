/*
 * Declares a late-bound COM contract for a PCB board object: each member is reached through
 * IDispatch by the number in its DispId attribute, so a call travels as that ID plus
 * variant-packed arguments rather than through a vtable slot. The interface extends
 * IPCB_Primitive, so a board reference also answers that interface's members. Most settings come
 * as a GetState_ reader and a SetState_ writer with matching value types. Many members return
 * plain object, leaving the caller to cast the result to the interface it expects. Members marked
 * EditorBrowsable Never stay callable but are hidden from IntelliSense listings.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using DXP;

namespace PCB;

/// <summary>
/// With InterfaceIsIDispatch the runtime dispatches every call through IDispatch using the DispId
/// numbers, so declaration order carries no meaning and members can be moved freely. Changing a
/// DispId number instead sends the call to whatever member the server has under the new number, or
/// makes it fail.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_Board : PCB.IPCB_Primitive
{
    /// <summary>
    /// The window value comes back as an unsigned 32-bit integer; nothing here converts it to any
    /// handle type.
    /// </summary>
    [DispId(505025)]
    uint GetState_Window();

    [DispId(505026)]
    string GetState_FileName();

    /// <summary>
    /// Origin and cursor coordinates are plain ints, and the matching writers take the same int
    /// type. A value read here can therefore be passed straight back to the setter without
    /// conversion.
    /// </summary>
    [DispId(505027)]
    int GetState_XOrigin();

    [DispId(505028)]
    int GetState_YOrigin();

    [DispId(505029)]
    int GetState_XCursor();

    [DispId(505030)]
    int GetState_YCursor();

    /// <summary>
    /// The display unit travels as a raw int in both directions, paired with SetState_DisplayUnit.
    /// No enum is applied on either side, so callers must keep the same numbering when
    /// round-tripping.
    /// </summary>
    [DispId(505031)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_DisplayUnit();

    [DispId(505032)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_CurrentLayer();

    /// <summary>
    /// Current layer is offered twice: as a raw int above and as an IV7_Layer here.
    /// SetState_CurrentLayerV7 accepts only the IV7_Layer form.
    /// </summary>
    [DispId(505033)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IV7_Layer Internal_GetState_CurrentLayerV7();

    [DispId(505034)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_LayerStack();

    [DispId(505035)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_MechanicalPairs();

    /// <summary>
    /// Unlike the other per-layer queries, which take an IV7_Layer, this one is keyed by an int.
    /// </summary>
    [DispId(505036)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    uint GetState_LayerColor(int argL);

    [DispId(505037)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_BoardOutline();

    [DispId(505038)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_PCBSheet();

    [DispId(505039)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_BoardLayerSetManager();

    /// <summary>
    /// The three grid-unit readers return ints, while the grid sizes below are doubles. Each one
    /// has an int-typed SetState_ counterpart further down.
    /// </summary>
    [DispId(505040)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_SnapGridUnit();

    [DispId(505041)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_BigVisibleGridUnit();

    [DispId(505042)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_VisibleGridUnit();

    [DispId(505043)]
    double GetState_BigVisibleGridSize();

    [DispId(505044)]
    double GetState_VisibleGridSize();

    /// <summary>
    /// Snap grid has a single size and separate X and Y sizes, each with its own DispId and its own
    /// setter. Writing one does not, by anything in this declaration, imply a change to the others.
    /// </summary>
    [DispId(505045)]
    double GetState_SnapGridSize();

    [DispId(505046)]
    double GetState_SnapGridSizeX();

    [DispId(505047)]
    double GetState_SnapGridSizeY();

    [DispId(505048)]
    double GetState_TrackGridSize();

    [DispId(505049)]
    double GetState_ViaGridSize();

    /// <summary>
    /// Component grid follows the same single-plus-X-plus-Y pattern as the snap grid.
    /// </summary>
    [DispId(505050)]
    double GetState_ComponentGridSize();

    [DispId(505051)]
    double GetState_ComponentGridSizeX();

    [DispId(505052)]
    double GetState_ComponentGridSizeY();

    [DispId(505053)]
    bool GetState_DrawDotGrid();

    /// <summary>
    /// Every option object here is returned as object. The caller must cast it before use; a wrong
    /// cast fails at run time, not compile time.
    /// </summary>
    [DispId(505054)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_OutputOptions();

    [DispId(505055)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_ECOOptions();

    [DispId(505056)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_GerberOptions();

    [DispId(505057)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_PrinterOptions();

    [DispId(505058)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_PlacerOptions();

    /// <summary>
    /// Display and use flags are keyed by IV7_Layer. SetState_LayerIsDisplayed and
    /// SetState_LayerIsUsed take the same layer plus a bool.
    /// </summary>
    [DispId(505059)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetState_LayerIsDisplayed(IV7_Layer argL);

    [DispId(505060)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetState_LayerIsUsed(IV7_Layer argL);

    [DispId(505061)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string GetState_InternalPlaneNetName(IV7_Layer argL);

    /// <summary>
    /// Four fixed slots for plane net names sit alongside the layer-keyed
    /// GetState_InternalPlaneNetName. Each slot has a separate DispId and a separate setter.
    /// </summary>
    [DispId(505062)]
    string GetState_InternalPlane1NetName();

    [DispId(505063)]
    string GetState_InternalPlane2NetName();

    [DispId(505064)]
    string GetState_InternalPlane3NetName();

    [DispId(505065)]
    string GetState_InternalPlane4NetName();

    /// <summary>
    /// The count bounds the int index passed to Internal_GetState_LayerPair. This declaration
    /// enforces no range, so an out-of-range index is left to the server.
    /// </summary>
    [DispId(505066)]
    int GetState_DrillLayerPairsCount();

    [DispId(505067)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_LayerPair(int argI);

    /// <summary>
    /// Pairs can also be looked up by their low and high layer as ints;
    /// Internal_GetState_LayerPairByPairEx further down takes IV7_Layer values and a pair type
    /// instead.
    /// </summary>
    [DispId(505068)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_LayerPairByPair(int argLowLay, int argHighLay);

    [DispId(505069)]
    bool GetState_AutomaticSplitPlanes();

    [DispId(505070)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_DesignatorDisplayMode();

    /// <summary>
    /// This count and Internal_GetState_SelectecObject form an index-based walk over the selection.
    /// SelectedObjectsCount further down is a separate member with its own DispId.
    /// </summary>
    [DispId(505071)]
    int GetState_SelectecObjectCount();

    [DispId(505072)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_SelectecObject(int argI);

    /// <summary>
    /// Each uniqueness check receives the object being named together with the candidate name and
    /// answers with a bool. Both arguments cross as variants, so any object type passes the COM
    /// boundary.
    /// </summary>
    [DispId(505073)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool RuleNameUnique(object argRule, string argName);

    [DispId(505074)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool NetNameIsUnique(object argNet, string argName);

    [DispId(505075)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool DifferentialPairNameIsUnique(object argDifferentialPair, string argName);

    [DispId(505076)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool ClassNameIsUnique(object argObjectClass, string argName);

    [DispId(505077)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_CurrentLayerV7(IV7_Layer argValue);

    [DispId(505078)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_LayerIsDisplayed(IV7_Layer argL, bool argB);

    [DispId(505079)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_LayerIsUsed(IV7_Layer argL, bool argB);

    [DispId(505080)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_InternalPlaneNetName(IV7_Layer argL, string argNetName);

    [DispId(505081)]
    void SetState_InternalPlane1NetName(string argNetName);

    [DispId(505082)]
    void SetState_InternalPlane2NetName(string argNetName);

    [DispId(505083)]
    void SetState_InternalPlane3NetName(string argNetName);

    [DispId(505084)]
    void SetState_InternalPlane4NetName(string argNetName);

    [DispId(505085)]
    void SetState_XOrigin(int argValue);

    [DispId(505086)]
    void SetState_YOrigin(int argValue);

    [DispId(505087)]
    void SetState_XCursor(int argValue);

    [DispId(505088)]
    void SetState_YCursor(int argValue);

    [DispId(505089)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_DisplayUnit(int argValue);

    [DispId(505090)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_SnapGridUnit(int argValue);

    [DispId(505091)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_BigVisibleGridUnit(int argValue);

    [DispId(505092)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_VisibleGridUnit(int argValue);

    [DispId(505093)]
    void SetState_BigVisibleGridSize(double argValue);

    [DispId(505094)]
    void SetState_VisibleGridSize(double argValue);

    [DispId(505095)]
    void SetState_SnapGridSize(double argValue);

    [DispId(505096)]
    void SetState_SnapGridSizeX(double argValue);

    [DispId(505097)]
    void SetState_SnapGridSizeY(double argValue);

    [DispId(505098)]
    void SetState_TrackGridSize(double argValue);

    [DispId(505099)]
    void SetState_ViaGridSize(double argValue);

    [DispId(505100)]
    void SetState_ComponentGridSize(double argValue);

    [DispId(505101)]
    void SetState_ComponentGridSizeX(double argValue);

    [DispId(505102)]
    void SetState_ComponentGridSizeY(double argValue);

    [DispId(505103)]
    void SetState_DrawDotGrid(bool argValue);

    [DispId(505104)]
    void SetState_AutomaticSplitPlanes(bool argValue);

    /// <summary>
    /// These three members take no arguments and return nothing. Any effect they have is internal
    /// to the server's board object.
    /// </summary>
    [DispId(505105)]
    void SetState_DocumentHasChanged();

    [DispId(505106)]
    void SetState_ViewManager_FilterChanging();

    [DispId(505107)]
    void SetState_SaveCurrentStatusOfObjectsInBoard();

    [DispId(505108)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_DesignatorDisplayMode(int argMode);

    [DispId(505109)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddObjectToHighlightObjectList(object argiPrimitive);

    /// <summary>
    /// ITransportSet arguments carry sets across the COM boundary. The bool chooses whether the
    /// existing highlight list is cleared first.
    /// </summary>
    [DispId(505110)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Navigate_HighlightObjectList(ITransportSet argHighlightMethods, bool argClearExisting);

    [DispId(505111)]
    void Navigate_RedrawChangedObjectsInBoard();

    [DispId(505112)]
    void EnableAllPrimitives(bool argenable);

    [DispId(505113)]
    void ViewManager_FullUpdate();

    [DispId(505114)]
    void ViewManager_UpdateLayerTabs();

    /// <summary>
    /// The window rectangle comes back as ICoordRect; Internal_GraphicalView_ViewportRect further
    /// down returns the same type.
    /// </summary>
    [DispId(505115)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordRect Internal_WindowBoundingRectangle();

    [DispId(505116)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int LayerPositionInSet(ITransportSet argLayerSet, object argLayerObj);

    /// <summary>
    /// Iterators are created here as plain object. Matching destroy members, BoardIterator_Destroy
    /// and SpatialIterator_Destroy, sit near the end of the interface under DispIds 507083 and
    /// 507084.
    /// </summary>
    [DispId(505117)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_BoardIterator_Create();

    [DispId(505118)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_SpatialIterator_Create();

    [DispId(505119)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddPCBObject(object argPCBObject);

    [DispId(505120)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RemovePCBObject(object argPCBObject);

    /// <summary>
    /// Counting takes an object-kind set and a layer set, both as ITransportSet, plus an int method
    /// selector whose values are not defined here.
    /// </summary>
    [DispId(505121)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int GetPrimitiveCount(ITransportSet argObjSet, ITransportSet argLayerSet, int argMethod);

    [DispId(505122)]
    void ConnectivelyValidateNets();

    [DispId(505123)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ViewManager_GraphicallyInvalidatePrimitive(object argPCBObject);

    /// <summary>
    /// The component comes back as object, looked up by a reference designator string.
    /// </summary>
    [DispId(505124)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPcbComponentByRefDes(string argValue);

    [DispId(505125)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ShowPCBObject(object argPCBObject);

    [DispId(505126)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void HidePCBObject(object argPCBObject);

    [DispId(505127)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void InvertPCBObject(object argPCBObject);

    [DispId(505128)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_CreateBoardOutline();

    [DispId(505129)]
    void UpdateBoardOutline();

    [DispId(505130)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void RebuildBoardOutline(IV7_Layer argDefiningLayer);

    [DispId(505131)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetObjectAtCursor(ITransportSet argObjectSet, ITransportSet argLayerSet, string argStatusBarText);

    /// <summary>
    /// The hit point is passed as two ints, together with object and layer filter sets; argction is
    /// an int whose meaning is not given here.
    /// </summary>
    [DispId(505132)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetObjectAtXYAskUserIfAmbiguous(int argHitX, int argHitY, ITransportSet argObjectSet, ITransportSet argLayerSet, int argction);

    /// <summary>
    /// The four coordinates are ref, so the caller's variables are sent in and may be overwritten
    /// by the server. The bool result tells the caller whether to use the returned values.
    /// </summary>
    [DispId(505133)]
    bool ChooseRectangleByCorners(string argPrompt1, string argPrompt2, ref int argx1, ref int argy1, ref int argx2, ref int argy2);

    /// <summary>
    /// ChooseLocation works the same way with a single point: the ref ints go in and may come back
    /// changed, and the bool reports the outcome.
    /// </summary>
    [DispId(505134)]
    bool ChooseLocation(ref int argx1, ref int argy1, string argPrompt);

    [DispId(505135)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int ContextMenuObjectCount(int argObjectId);

    [DispId(505136)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetLastClickedObject(ITransportSet argObjectSet, int argction);

    /// <summary>
    /// Rule lookup takes either one primitive or two, plus an int rule kind, and returns the rule
    /// as object.
    /// </summary>
    [DispId(505137)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindDominantRuleForObject(object argPrimitive, int argRuleKind);

    [DispId(505138)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindDominantRuleForObjectPair(object argPrimitive1, object argPrimitive2, int argRuleKind);

    /// <summary>
    /// The distance is an int in the same integer coordinate type the origin and cursor members
    /// use.
    /// </summary>
    [DispId(505139)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int PrimPrimDistance(object argPrimitive1, object argPrimitive2);

    [DispId(505140)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AnalyzeNet(object argNet);

    [DispId(505141)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void CleanNet(object argNet);

    [DispId(505142)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetPrimitiveCounter();

    /// <summary>
    /// The undo members take no arguments and report no result, so callers get no failure signal
    /// from them.
    /// </summary>
    [DispId(505143)]
    void ClearUndoRedo();

    [DispId(505144)]
    void NewUndo();

    [DispId(505145)]
    void EndUndo();

    [DispId(505146)]
    void DoUndo();

    [DispId(505147)]
    void DoRedo();

    /// <summary>
    /// Drawing target, print kind and print content are passed as object and ints, and the layers
    /// to draw as an ITransportSet.
    /// </summary>
    [DispId(505148)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void ReDrawToDC(object argDC, int argPrintKind, int argPrintWhat, ITransportSet argLayers);

    /// <summary>
    /// InvalidatePlane takes the plane as an int, not an IV7_Layer.
    /// </summary>
    [DispId(505149)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void InvalidatePlane(int argL);

    [DispId(505150)]
    void ValidateInvalidPlanes();

    [DispId(505151)]
    void RebuildPadCaches();

    [DispId(505152)]
    void GraphicalView_ZoomRedraw();

    [DispId(505153)]
    void GraphicalView_ZoomOnRect(int argx1, int argy1, int argx2, int argy2);

    [DispId(505154)]
    bool ReportStackupCompatibilityForEmbeddedBoards(bool argRunReport);

    /// <summary>
    /// Grid multiplication factors are doubles, with matching setters right below.
    /// </summary>
    [DispId(505155)]
    double GetState_BigVisibleGridMultFactor();

    [DispId(505156)]
    double GetState_VisibleGridMultFactor();

    [DispId(505157)]
    void SetState_BigVisibleGridMultFactor(double argMultFact);

    [DispId(505158)]
    void SetState_VisibleGridMultFactor(double argMultFact);

    /// <summary>
    /// Both strings are out parameters, so any value the caller passes in is ignored. The bool
    /// result should be checked before trusting them.
    /// </summary>
    [DispId(505159)]
    bool GetState_ViewConfigAsString(out string argConfigType, out string argConfig);

    [DispId(505160)]
    bool SetState_ViewConfigFromString(string argConfigType, string argConfig);

    [DispId(505161)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_MainGraphicalView();

    [DispId(505162)]
    bool GetState_ViewConfigIs3D();

    [DispId(505163)]
    void UpdateCachedVCSRevisionNumberSpecialStrings();

    [DispId(505164)]
    bool GetState_SystemValid(string argProcessorName);

    [DispId(505165)]
    void SetState_SystemValid(string argProcessorName, bool argValid);

    [DispId(505166)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool RunBatchDesignRuleCheck(string argReportFilename, int argDRCReportFormat, bool argDisplayReportFile, bool argPublishToWeb);

    [DispId(505167)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_LayerIterator();

    [DispId(505168)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_LayerIterator_IncludeNonEditable();

    [DispId(505169)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_MechanicalLayerIterator();

    [DispId(505170)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ElectricalLayerIterator();

    [DispId(505171)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_SignalLayerIterator();

    [DispId(505172)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_InternalPlaneLayerIterator();

    [DispId(505173)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_MechanicalLayers();

    [DispId(505174)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_ElectricalLayers();

    [DispId(505175)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    string LayerName(IV7_Layer argL);

    [DispId(505176)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_VisibleLayers();

    [DispId(505177)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_PCB3DMovieManager();

    /// <summary>
    /// This member has the same signature as SetState_ViewConfigFromString but its own DispId, so
    /// the two are separate calls on the server.
    /// </summary>
    [DispId(505178)]
    bool SetState_ViewConfigFromString_ForceRebuild(string argConfigType, string argConfig);

    /// <summary>
    /// The current configuration goes in by value and the chosen one comes back through the two out
    /// strings; the bool reports whether a choice was returned.
    /// </summary>
    [DispId(505179)]
    bool SelectNewViewConfiguration(string argCurConfigType, string argCurConfig, out string argConfigType, out string argConfig);

    [DispId(505180)]
    void Update_PCBGraphicalView(bool argForceRebuild, bool argRedrawView);

    [DispId(505181)]
    uint GetState_ViewConfigTopSolderMaskColor3D();

    /// <summary>
    /// Both Z values are out floats with no return value, so the caller has no success flag to
    /// check.
    /// </summary>
    [DispId(505182)]
    void GetState_ZTopBottom(out float argZTop, out float argZBottom);

    [DispId(505183)]
    void InvalidateScopeTester();

    [DispId(505184)]
    void ValidateScopeTester();

    [DispId(505185)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void AddLayerPair(IV7_Layer argLowLayer, IV7_Layer argHighLayer);

    /// <summary>
    /// Draw mode is read and written per object kind, both as ints.
    /// </summary>
    [DispId(505186)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_DrawMode(int argOId);

    [DispId(505187)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_DrawMode(int argOId, int argValue);

    /// <summary>
    /// The iterator is passed by reference as a COM interface pointer, so the server may overwrite
    /// the caller's variable. Pass the same object obtained from Internal_BoardIterator_Create.
    /// </summary>
    [DispId(507083)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void BoardIterator_Destroy(
        [MarshalAs(UnmanagedType.Interface)] ref object argIterator);

    /// <summary>
    /// SpatialIterator_Destroy mirrors BoardIterator_Destroy for iterators from
    /// Internal_SpatialIterator_Create.
    /// </summary>
    [DispId(507084)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SpatialIterator_Destroy(
        [MarshalAs(UnmanagedType.Interface)] ref object argIterator);

    /// <summary>
    /// The message ID is a 16-bit unsigned value; source, destination and data all cross as
    /// variants.
    /// </summary>
    [DispId(507139)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void DispatchMessage(object argSource, object argDestination, ushort argMessageID, object argMessageData);

    [DispId(508438)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_MasterStack();

    [DispId(508474)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_LayerStack_V7();

    [DispId(510141)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_Viewport();

    [DispId(510142)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Viewport(object argValue);

    /// <summary>
    /// Meshes are identified by int IDs. AddMesh, LoadMeshFile and AddPolygonMesh return an int,
    /// and DeleteMesh, Internal_GetState_MeshViewMode and SetState_MeshViewMode take an int ID.
    /// </summary>
    [DispId(510143)]
    void ClearMeshes();

    [DispId(510144)]
    int AddMesh(string argMeshString);

    [DispId(510145)]
    int LoadMeshFile(string argMeshFile);

    /// <summary>
    /// DeleteMesh reports through its bool whether the ID was removed.
    /// </summary>
    [DispId(510146)]
    bool DeleteMesh(int argID);

    [DispId(510147)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_MeshViewMode(int argID);

    [DispId(510148)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_MeshViewMode(int argID, int argViewMode);

    /// <summary>
    /// The board version is returned as a double rather than an int.
    /// </summary>
    [DispId(510149)]
    double GetState_BoardVersion();

    /// <summary>
    /// The screen point goes in by value; mesh ID, three patch indices and the intersection XYZ are
    /// all ref ints that the server may fill. The bool result tells whether they were set.
    /// </summary>
    [DispId(510272)]
    bool GetMeshPatchFromPoint(int argx, int argy, ref int argMeshID, ref int argPatchIndex0, ref int argPatchIndex1, ref int argPatchIndex2, ref int argIntersectionX, ref int argIntersectionY, ref int argIntersectionZ);

    [DispId(510305)]
    void RebuildSplitBoardRegions(bool argFullRebuild);

    [DispId(510306)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ICoordRect Internal_GraphicalView_ViewportRect();

    /// <summary>
    /// The polygon mesh takes a shape object, an int Z and a 32-bit unsigned color.
    /// </summary>
    [DispId(510307)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int AddPolygonMesh(object argShape, int argz, uint argColor);

    [DispId(510331)]
    string GenerateUniqueID();

    [DispId(510332)]
    void RecreateHandles();

    [DispId(510333)]
    bool HasServerDocument();

    [DispId(510395)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_PinPairsManager();

    /// <summary>
    /// Hole symbols take a type, size and layer-pair index as ints; HideHoleSymbols takes no
    /// arguments.
    /// </summary>
    [DispId(510419)]
    void ShowHoleSymbols(int argSymbolType, int argSymbolSize, int argLayerPairIndex);

    [DispId(510420)]
    void HideHoleSymbols();

    [DispId(510436)]
    int GetState_BoardID();

    /// <summary>
    /// The polygon name template travels as an int in both directions.
    /// </summary>
    [DispId(510437)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_PolygonNameTemplate();

    [DispId(510438)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PolygonNameTemplate(int argTemplate);

    [DispId(510524)]
    void SetState_SwitchOutputCapabilityMode(bool argOutputCapability);

    /// <summary>
    /// The route tool path layer is read and written as IV7_Layer.
    /// </summary>
    [DispId(510525)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IV7_Layer Internal_GetState_RouteToolPathLayer();

    [DispId(510526)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_RouteToolPathLayer(IV7_Layer argLayer);

    /// <summary>
    /// World origin has its own readers and writers, separate from GetState_XOrigin and
    /// GetState_YOrigin.
    /// </summary>
    [DispId(510678)]
    int GetState_WorldXOrigin();

    [DispId(510679)]
    int GetState_WorldYOrigin();

    [DispId(510680)]
    void SetState_WorldXOrigin(int argValue);

    [DispId(510681)]
    void SetState_WorldYOrigin(int argValue);

    /// <summary>
    /// 2D and 3D view colors are 32-bit unsigned values and opacities are floats. Only the 2D
    /// opacity also takes an object-kind int.
    /// </summary>
    [DispId(510872)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    uint GetState_ViewConfigColor2D(IV7_Layer argLayer);

    [DispId(510873)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    float GetState_ViewConfigOpacity2D(IV7_Layer argLayer, int argObjectId);

    [DispId(510874)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    uint GetState_ViewConfigColor3D(IV7_Layer argLayer);

    [DispId(510875)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    float GetState_ViewConfigOpacity3D(IV7_Layer argLayer);

    /// <summary>
    /// Linked template and library lookups take a primitive and return object.
    /// </summary>
    [DispId(513525)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindLinkedBoardTemplate(object argPrimitive);

    [DispId(513526)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FindLinkedBoardLibrary(object argPrimitive);

    /// <summary>
    /// IsEmptyHoleToleranceValue tests a single int and returns a bool.
    /// </summary>
    [DispId(513566)]
    bool IsEmptyHoleToleranceValue(int argValue);

    [DispId(513942)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_PadViaCache();

    [DispId(513943)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_PadViaLibrary();

    [DispId(514724)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_RoutingOptions();

    /// <summary>
    /// SelectedObjects_BeginUpdate and SelectedObjects_EndUpdate bracket SelectedObjects_Clear and
    /// SelectedObjects_Add in this group; nothing in this declaration enforces their order.
    /// </summary>
    [DispId(514782)]
    int SelectedObjectsCount();

    [DispId(514783)]
    void SelectedObjects_BeginUpdate();

    [DispId(514784)]
    void SelectedObjects_Clear();

    [DispId(514785)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SelectedObjects_Add(object argP);

    [DispId(514786)]
    void SelectedObjects_EndUpdate();

    /// <summary>
    /// These DispIds sit below the preceding ones in numeric order. That is harmless, because
    /// dispatch goes by number, not position.
    /// </summary>
    [DispId(513944)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void LinkToTemplate(object argPrimitive, object argTemplate);

    [DispId(513948)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void UnlinkFromTemplate(object argPrimitive);

    /// <summary>
    /// This lookup takes IV7_Layer values and an int drill-pair type, unlike
    /// Internal_GetState_LayerPairByPair, which takes two ints.
    /// </summary>
    [DispId(521472)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_LayerPairByPairEx(IV7_Layer argLowLayer, IV7_Layer argHighLayer, int argDrillLayerPairType);
}

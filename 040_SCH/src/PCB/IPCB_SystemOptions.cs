/*
 * Declares the late-bound COM contract for reading and writing the PCB editor's system options,
 * extending IPCB_AbstractOptions. Almost every setting is a GetState_/SetState_ pair carrying an
 * int, bool, double, uint, string or interface value. IDispatch callers reach each member through
 * the DispId attached to it. In the main block the getters run from 505778 to 505882 and the
 * setters from 505883 to 505987 in the same order, so a setter's DispId is its getter's plus 105.
 * After that block come two INI import/export members and further pairs in their own DispId
 * ranges.
 */
namespace PCB;

using DXP;
using System.Runtime.InteropServices;
using System.ComponentModel;

/// <summary>
/// The GUID is the standard IDispatch interface identifier, and InterfaceIsIDispatch routes every
/// call through IDispatch::Invoke, so the COM object matches members by DispId at run time.
/// Renumbering, reusing or swapping a DispId still compiles but sends the call to whichever member
/// holds that number on the object, or to none.
/// </summary>
[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_SystemOptions : IPCB_AbstractOptions
{
    /// <summary>
    /// First getter of the main block. Its setter SetState_UndoRedoStackSize has DispId 505778 +
    /// 105 = 505883, and every pair in this block keeps that offset.
    /// </summary>
    [DispId(505778)]
    int GetState_UndoRedoStackSize();

    [DispId(505779)]
    bool GetState_SingleLayerMode();

    [DispId(505780)]
    bool GetState_LockPreRoutes();

    /// <summary>
    /// The result depends on the int key argOId, and SetState_DrawMode takes the same key before
    /// the value. EditorBrowsable(Never) only hides the member from IntelliSense; it can still be
    /// called.
    /// </summary>
    [DispId(505781)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_DrawMode(int argOId);

    /// <summary>
    /// Getters prefixed Internal_ return raw int codes whose meanings this interface does not
    /// define. Their setters drop the prefix; for example, this one pairs with
    /// SetState_FromTosDisplayMode at 505887.
    /// </summary>
    [DispId(505782)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_FromTosDisplayMode();

    [DispId(505783)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_PadTypesDisplayMode();

    [DispId(505784)]
    int GetState_DraftTrackThreshold();

    [DispId(505785)]
    bool GetState_CleanRedraw();

    [DispId(505786)]
    bool GetState_ShowInvisibleObjects();

    [DispId(505787)]
    bool GetState_DisplaySpecialStrings();

    [DispId(505788)]
    bool GetState_RedrawLayerOnToggle();

    [DispId(505789)]
    bool GetState_UseNetColorForHighlight();

    [DispId(505790)]
    bool GetState_HighlightFull();

    [DispId(505791)]
    bool GetState_ShowAllPrimitivesInHighlightedNets();

    [DispId(505792)]
    bool GetState_UseTransparent();

    [DispId(505793)]
    bool GetState_UseDithered();

    [DispId(505794)]
    bool GetState_ShowPadNets();

    [DispId(505795)]
    bool GetState_ShowPadNumbers();

    [DispId(505796)]
    bool GetState_ShowTestPoints();

    [DispId(505797)]
    bool GetState_ShowViaNets();

    [DispId(505798)]
    bool GetState_ShowStatusInfo();

    /// <summary>
    /// This interval is an int, while ShowStatusInfo just above is a bool; the matching setter is
    /// at 505904.
    /// </summary>
    [DispId(505799)]
    int GetState_ShowStatusInterval();

    [DispId(505800)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_BoardCursorType();


    [DispId(505801)]
    int GetState_TextToRectSize();

    [DispId(505802)]
    bool GetState_AutoPan();

    /// <summary>
    /// Indexed read of the layer drawing order: argI selects an entry and an IV7_Layer comes back.
    /// The interface fixes neither the index base nor the bounds; GetState_LayerDrawingOrderCount
    /// reports the count the implementing object holds.
    /// </summary>
    [DispId(505803)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IV7_Layer Internal_GetState_LayerDrawingOrder(int argI);

    /// <summary>
    /// Its setter at 505909 takes an int named argI rather than argValue.
    /// </summary>
    [DispId(505804)]
    int GetState_LayerDrawingOrderCount();

    /// <summary>
    /// Four bool paste flags at 505805–505808, with setters at 505910–505913.
    /// </summary>
    [DispId(505805)]
    bool GetState_Paste_InSameClass();

    [DispId(505806)]
    bool GetState_Paste_OnSameLayer();

    [DispId(505807)]
    bool GetState_Paste_InSameNet();

    [DispId(505808)]
    bool GetState_Paste_HasSameDesignator();

    /// <summary>
    /// The repeat settings at 505809–505817 mix types: bools for rotate and circular, doubles for
    /// degrees and X/Y, int unit codes, an int default count and a string increment.
    /// </summary>
    [DispId(505809)]
    bool GetState_RepeatRotateItem();

    [DispId(505810)]
    bool GetState_RepeatCircular();

    [DispId(505811)]
    double GetState_RepeatDegrees();

    [DispId(505812)]
    double GetState_RepeatX();

    [DispId(505813)]
    double GetState_RepeatY();

    /// <summary>
    /// The X and Y distances at 505812 and 505813 carry no unit themselves; the unit travels as a
    /// separate int code here and at 505815.
    /// </summary>
    [DispId(505814)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_RepeatXUnit();

    [DispId(505815)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_RepeatYUnit();

    [DispId(505816)]
    int GetState_RepeatCountDefault();

    /// <summary>
    /// The increment comes back as a string rather than a number, so a caller that needs a numeric
    /// step must parse it.
    /// </summary>
    [DispId(505817)]
    string GetState_RepeatInc();

    /// <summary>
    /// There is one getter per serial port, each returning an ISerialParameters interface. The four
    /// setters at 505923–505926 take the same type.
    /// </summary>
    [DispId(505818)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ISerialParameters Internal_GetState_Com1Parameters();

    [DispId(505819)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ISerialParameters Internal_GetState_Com2Parameters();

    [DispId(505820)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ISerialParameters Internal_GetState_Com3Parameters();

    [DispId(505821)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    ISerialParameters Internal_GetState_Com4Parameters();

    [DispId(505822)]
    bool GetState_CheckPatterns();

    [DispId(505823)]
    bool GetState_CheckComments();

    [DispId(505824)]
    bool GetState_NetlistReportFile();

    [DispId(505825)]
    bool GetState_NetlistReportDialog();

    [DispId(505826)]
    bool GetState_DeleteUnconnectedComps();

    [DispId(505827)]
    bool GetState_DeleteUnconnectedPrims();

    [DispId(505828)]
    bool GetState_GlobalEditIncludeArcsWithTracks();

    [DispId(505829)]
    bool GetState_ValidateOnLoad();

    [DispId(505830)]
    bool GetState_SaveDefs();

    [DispId(505831)]
    bool GetState_DoOnlineDRC();

    [DispId(505832)]
    bool GetState_LoopRemoval();

    [DispId(505833)]
    bool GetState_UseSmartTrackEnds();

    [DispId(505834)]
    bool GetState_DeleteDeadEnds();

    /// <summary>
    /// The three Question flags at 505835–505837 are independent bools, and each has its own setter
    /// 105 higher.
    /// </summary>
    [DispId(505835)]
    bool GetState_QuestionDelete();

    [DispId(505836)]
    bool GetState_QuestionGlobalChange();

    [DispId(505837)]
    bool GetState_QuestionDrag();

    [DispId(505838)]
    bool GetState_NearestComponent();

    [DispId(505839)]
    bool GetState_RemoveDuplicatesOnOutput();

    [DispId(505840)]
    bool GetState_DuplicateDesignatorsAllowed();

    [DispId(505841)]
    bool GetState_AutoVia();

    [DispId(505842)]
    bool GetState_SnapToCentre();

    [DispId(505843)]
    bool GetState_ReportsCSV();

    [DispId(505844)]
    bool GetState_ClickClearsSelection();

    /// <summary>
    /// This per-id shift-to-select option is keyed by argOId. GetState_MustHoldShiftToSelect at
    /// 505846 is a separate bool with no key, and each is written through a different setter.
    /// </summary>
    [DispId(505845)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool GetState_HoldShiftToSelectObjectId(int argOId);


    [DispId(505846)]
    bool GetState_MustHoldShiftToSelect();


    [DispId(505847)]
    bool GetState_DoubleClickRunsInspector();

    [DispId(505848)]
    bool GetState_DefaultPrimsPermanent();

    [DispId(505849)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_DragMode();

    /// <summary>
    /// The rotation step is a double, unlike most numeric settings here, which are int.
    /// </summary>
    [DispId(505850)]
    double GetState_RotationStep();

    [DispId(505851)]
    bool GetState_OnlySelectVisible();

    [DispId(505852)]
    int GetState_PlaceShoveDepth();

    /// <summary>
    /// Layer colours can be addressed by an int layer id here or by an IV7_Layer object through the
    /// _V7 member at 505854. Each has its own setter, at 505958 and 505959, and both carry the
    /// colour as a uint.
    /// </summary>
    [DispId(505853)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    uint GetState_LayerColors(int argL);


    [DispId(505854)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    uint GetState_LayerColors_V7(IV7_Layer argL);


    /// <summary>
    /// The auto-pan settings at 505855–505859 are an int mode code, small and large steps, an int
    /// unit code and a speed. The on/off flag is GetState_AutoPan at 505802.
    /// </summary>
    [DispId(505855)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_AutoPanMode();

    [DispId(505856)]
    int GetState_AutoPanSmallStep();

    [DispId(505857)]
    int GetState_AutoPanLargeStep();

    [DispId(505858)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_AutoPanUnit();

    [DispId(505859)]
    int GetState_AutoPanSpeed();

    [DispId(505860)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_InteractiveRouteMode();

    /// <summary>
    /// The polygon threshold is a plain int, while the repour setting at 505862 is an Internal_ int
    /// code.
    /// </summary>
    [DispId(505861)]
    int GetState_PolygonThreshold();

    [DispId(505862)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_PolygonRepour();

    [DispId(505863)]
    bool GetState_PlowThroughPolygons();

    [DispId(505864)]
    bool GetState_ProtectLockedPrimitives();

    [DispId(505865)]
    bool GetState_ConfirmSelectionMemoryClear();

    /// <summary>
    /// Component move kind and the two padstack settings are int codes with setters at
    /// 505971–505973.
    /// </summary>
    [DispId(505866)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_ComponentMoveKind();

    [DispId(505867)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_SameNamePadstackReplacementMode();

    [DispId(505868)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_PadstackUpdateFromGlobalsOnLoad();

    [DispId(505869)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_PlaneDrawMode();

    /// <summary>
    /// Six uint colours for board, sheet and workspace sit at 505870–505875; the interface passes
    /// them as opaque 32-bit values.
    /// </summary>
    [DispId(505870)]
    uint GetState_BoardAreaColor();

    [DispId(505871)]
    uint GetState_BoardLineColor();

    [DispId(505872)]
    uint GetState_SheetAreaColor();

    [DispId(505873)]
    uint GetState_SheetLineColor();

    [DispId(505874)]
    uint GetState_WorkspaceColor1();

    [DispId(505875)]
    uint GetState_WorkspaceColor2();

    /// <summary>
    /// The font settings use strings for names, uint for colours and int for the minimum size. The
    /// pad/via style is returned as a DXP.ITransportSet at 505879 rather than as a plain value.
    /// </summary>
    [DispId(505876)]
    string GetState_DefaultTTFont();

    [DispId(505877)]
    string GetState_PadViaFontName();

    [DispId(505878)]
    uint GetState_PadViaFontColor();

    [DispId(505879)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    DXP.ITransportSet Internal_GetState_PadViaFontStyle();

    [DispId(505880)]
    int GetState_PadViaMinFontSize();

    [DispId(505881)]
    uint GetState_PadViaFontBkColor();

    /// <summary>
    /// Last getter of the main block; the setters start at the next DispId, 505883.
    /// </summary>
    [DispId(505882)]
    int GetState_MinPadViaObjectSizeInPixels();

    /// <summary>
    /// First setter of the main block: 505883 equals 505778 + 105, the DispId of
    /// GetState_UndoRedoStackSize.
    /// </summary>
    [DispId(505883)]
    void SetState_UndoRedoStackSize(int argValue);

    [DispId(505884)]
    void SetState_SingleLayerMode(bool argValue);

    [DispId(505885)]
    void SetState_LockPreRoutes(bool argValue);

    /// <summary>
    /// Takes the argOId key first and the value second, matching the key of
    /// Internal_GetState_DrawMode.
    /// </summary>
    [DispId(505886)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_DrawMode(int argOId, int argValue);

    [DispId(505887)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_FromTosDisplayMode(int argValue);

    [DispId(505888)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PadTypesDisplayMode(int argValue);

    [DispId(505889)]
    void SetState_DraftTrackThreshold(int argValue);

    [DispId(505890)]
    void SetState_CleanRedraw(bool argValue);

    [DispId(505891)]
    void SetState_ShowInvisibleObjects(bool argValue);

    [DispId(505892)]
    void SetState_DisplaySpecialStrings(bool argValue);

    [DispId(505893)]
    void SetState_RedrawLayerOnToggle(bool argValue);

    [DispId(505894)]
    void SetState_UseNetColorForHighlight(bool argValue);

    [DispId(505895)]
    void SetState_HighlightFull(bool argValue);

    [DispId(505896)]
    void SetState_ShowAllPrimitivesInHighlightedNets(bool argValue);

    [DispId(505897)]
    void SetState_UseTransparent(bool argValue);

    [DispId(505898)]
    void SetState_UseDithered(bool argValue);

    [DispId(505899)]
    void SetState_ShowPadNets(bool argValue);

    [DispId(505900)]
    void SetState_ShowPadNumbers(bool argValue);

    [DispId(505901)]
    void SetState_ShowTestPoints(bool argValue);

    [DispId(505902)]
    void SetState_ShowViaNets(bool argValue);

    [DispId(505903)]
    void SetState_ShowStatusInfo(bool argValue);

    [DispId(505904)]
    void SetState_ShowStatusInterval(int argValue);

    [DispId(505905)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_BoardCursorType(int argValue);


    [DispId(505906)]
    void SetState_TextToRectSize(int argValue);

    [DispId(505907)]
    void SetState_AutoPan(bool argValue);

    /// <summary>
    /// Writes one entry: argI selects the position and argValue is the IV7_Layer placed there.
    /// </summary>
    [DispId(505908)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_LayerDrawingOrder(int argI, IV7_Layer argValue);

    /// <summary>
    /// Pairs with GetState_LayerDrawingOrderCount at 505804; the parameter is named argI.
    /// </summary>
    [DispId(505909)]
    void SetState_LayerDrawingOrderCount(int argI);

    [DispId(505910)]
    void SetState_Paste_InSameClass(bool argValue);

    [DispId(505911)]
    void SetState_Paste_OnSameLayer(bool argValue);

    [DispId(505912)]
    void SetState_Paste_InSameNet(bool argValue);

    [DispId(505913)]
    void SetState_Paste_HasSameDesignator(bool argValue);

    [DispId(505914)]
    void SetState_RepeatRotateItem(bool argValue);

    [DispId(505915)]
    void SetState_RepeatCircular(bool argValue);

    [DispId(505916)]
    void SetState_RepeatDegrees(double argValue);

    [DispId(505917)]
    void SetState_RepeatX(double argValue);

    [DispId(505918)]
    void SetState_RepeatY(double argValue);

    [DispId(505919)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_RepeatXUnit(int argValue);

    [DispId(505920)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_RepeatYUnit(int argValue);

    [DispId(505921)]
    void SetState_RepeatCountDefault(int argValue);

    [DispId(505922)]
    void SetState_RepeatInc(string argValue);

    /// <summary>
    /// Each port's settings are passed as an ISerialParameters interface reference, marshalled
    /// through IDispatch like the other interface-typed values.
    /// </summary>
    [DispId(505923)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Com1Parameters(ISerialParameters argValue);

    [DispId(505924)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Com2Parameters(ISerialParameters argValue);

    [DispId(505925)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Com3Parameters(ISerialParameters argValue);

    [DispId(505926)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_Com4Parameters(ISerialParameters argValue);

    [DispId(505927)]
    void SetState_CheckPatterns(bool argValue);

    [DispId(505928)]
    void SetState_CheckComments(bool argValue);

    [DispId(505929)]
    void SetState_NetlistReportFile(bool argValue);

    [DispId(505930)]
    void SetState_NetlistReportDialog(bool argValue);

    [DispId(505931)]
    void SetState_DeleteUnconnectedComps(bool argValue);

    [DispId(505932)]
    void SetState_DeleteUnconnectedPrims(bool argValue);

    [DispId(505933)]
    void SetState_GlobalEditIncludeArcsWithTracks(bool argValue);

    [DispId(505934)]
    void SetState_ValidateOnLoad(bool argValue);

    [DispId(505935)]
    void SetState_SaveDefs(bool argValue);

    [DispId(505936)]
    void SetState_DoOnlineDRC(bool argValue);

    [DispId(505937)]
    void SetState_LoopRemoval(bool argValue);

    [DispId(505938)]
    void SetState_UseSmartTrackEnds(bool argValue);

    [DispId(505939)]
    void SetState_DeleteDeadEnds(bool argValue);

    [DispId(505940)]
    void SetState_QuestionDelete(bool argValue);

    [DispId(505941)]
    void SetState_QuestionGlobalChange(bool argValue);

    [DispId(505942)]
    void SetState_QuestionDrag(bool argValue);

    [DispId(505943)]
    void SetState_NearestComponent(bool argValue);

    [DispId(505944)]
    void SetState_RemoveDuplicatesOnOutput(bool argValue);

    [DispId(505945)]
    void SetState_DuplicateDesignatorsAllowed(bool argValue);

    [DispId(505946)]
    void SetState_AutoVia(bool argValue);

    [DispId(505947)]
    void SetState_SnapToCentre(bool argValue);

    [DispId(505948)]
    void SetState_ReportsCSV(bool argValue);

    [DispId(505949)]
    void SetState_ClickClearsSelection(bool argValue);

    /// <summary>
    /// The argOId key comes before the bool, matching the key of
    /// GetState_HoldShiftToSelectObjectId.
    /// </summary>
    [DispId(505950)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_HoldShiftToSelectObjectId(int argOId, bool argValue);


    [DispId(505951)]
    void SetState_MustHoldShiftToSelect(bool argValue);


    [DispId(505952)]
    void SetState_DoubleClickRunsInspector(bool argValue);

    [DispId(505953)]
    void SetState_DefaultPrimsPermanent(bool argValue);

    [DispId(505954)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_DragMode(int argValue);

    [DispId(505955)]
    void SetState_RotationStep(double argValue);

    [DispId(505956)]
    void SetState_OnlySelectVisible(bool argValue);

    [DispId(505957)]
    void SetState_PlaceShoveDepth(int argValue);

    /// <summary>
    /// This setter is keyed by an int layer id; SetState_LayerColors_V7 at 505959 takes an
    /// IV7_Layer instead.
    /// </summary>
    [DispId(505958)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_LayerColors(int argL, uint argValue);


    [DispId(505959)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_LayerColors_V7(IV7_Layer argL, uint argValue);


    [DispId(505960)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_AutoPanMode(int argValue);

    [DispId(505961)]
    void SetState_AutoPanSmallStep(int argValue);

    [DispId(505962)]
    void SetState_AutoPanLargeStep(int argValue);

    [DispId(505963)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_AutoPanUnit(int argValue);

    [DispId(505964)]
    void SetState_AutoPanSpeed(int argValue);

    [DispId(505965)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_InteractiveRouteMode(int argValue);

    [DispId(505966)]
    void SetState_PolygonThreshold(int argValue);

    [DispId(505967)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PolygonRepour(int argValue);

    [DispId(505968)]
    void SetState_PlowThroughPolygons(bool argValue);

    [DispId(505969)]
    void SetState_ProtectLockedPrimitives(bool argValue);

    [DispId(505970)]
    void SetState_ConfirmSelectionMemoryClear(bool argValue);

    [DispId(505971)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ComponentMoveKind(int argValue);

    [DispId(505972)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_SameNamePadstackReplacementMode(int argValue);

    [DispId(505973)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PadstackUpdateFromGlobalsOnLoad(int argValue);

    [DispId(505974)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PlaneDrawMode(int argValue);

    [DispId(505975)]
    void SetState_BoardAreaColor(uint argValue);

    [DispId(505976)]
    void SetState_BoardLineColor(uint argValue);

    [DispId(505977)]
    void SetState_SheetAreaColor(uint argValue);

    [DispId(505978)]
    void SetState_SheetLineColor(uint argValue);

    [DispId(505979)]
    void SetState_WorkspaceColor1(uint argValue);

    [DispId(505980)]
    void SetState_WorkspaceColor2(uint argValue);

    [DispId(505981)]
    void SetState_DefaultTTFont(string argValue);

    [DispId(505982)]
    void SetState_PadViaFontName(string argValue);

    [DispId(505983)]
    void SetState_PadViaFontColor(uint argValue);

    /// <summary>
    /// Takes the same DXP.ITransportSet type that Internal_GetState_PadViaFontStyle returns.
    /// </summary>
    [DispId(505984)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_PadViaFontStyle(DXP.ITransportSet argValue);

    [DispId(505985)]
    void SetState_PadViaMinFontSize(int argValue);

    [DispId(505986)]
    void SetState_PadViaFontBkColor(uint argValue);

    /// <summary>
    /// Last setter of the main block at 505987, which is 105 above
    /// GetState_MinPadViaObjectSizeInPixels at 505882.
    /// </summary>
    [DispId(505987)]
    void SetState_MinPadViaObjectSizeInPixels(int argValue);

    /// <summary>
    /// Import_FromIniFile and Export_ToIniFile take no path or stream, so the implementing object
    /// alone decides which file they use.
    /// </summary>
    [DispId(505988)]
    void Import_FromIniFile();

    [DispId(505989)]
    void Export_ToIniFile();

    /// <summary>
    /// Three getters at 505990–505992 have setters at 505993–505995, so within this small block a
    /// setter is 3 above its getter, not 105.
    /// </summary>
    [DispId(505990)]
    uint GetState_OriginMarkerColor();

    [DispId(505991)]
    bool GetState_ShowComponentRefPoint();

    [DispId(505992)]
    uint GetState_ComponentRefPointColor();

    [DispId(505993)]
    void SetState_OriginMarkerColor(uint argValue);

    [DispId(505994)]
    void SetState_ShowComponentRefPoint(bool argValue);

    [DispId(505995)]
    void SetState_ComponentRefPointColor(uint argValue);

    /// <summary>
    /// Here the setter at 505996 comes before its getter at 505997. Both are keyed by an int
    /// argUnit, so each unit code has its own digit count.
    /// </summary>
    [DispId(505996)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_FractionalDigits(int argUnit, int argDigits);


    [DispId(505997)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int GetState_FractionalDigits(int argUnit);

    /// <summary>
    /// Returns object, so the caller gets an untyped COM reference and must cast it to an interface
    /// the returned object supports.
    /// </summary>
    [DispId(505998)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_ModelOptions();


    /// <summary>
    /// Like the member above, this returns an untyped object, and it has no matching setter.
    /// </summary>
    [DispId(505999)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_LayerColorIterator();


    /// <summary>
    /// The getter and setter sit at adjacent DispIds, 506000 and 506001.
    /// </summary>
    [DispId(506000)]
    bool GetState_ShadowsInPCB();

    [DispId(506001)]
    void SetState_ShadowsInPCB(bool argValue);

    /// <summary>
    /// The ambiguity settings use 510156–510159: two getters, then their setters two ids higher.
    /// For example, the menu flag's getter is 510156 and its setter is 510158.
    /// </summary>
    [DispId(510156)]
    bool GetState_AmbiguityMenu();


    [DispId(510157)]
    int GetState_AmbiguityThreshold();


    [DispId(510158)]
    void SetState_AmbiguityMenu(bool argValue);


    [DispId(510159)]
    void SetState_AmbiguityThreshold(int argValue);


    /// <summary>
    /// The getter and setter sit at 514390 and 514391; the getter keeps the Internal_ prefix and
    /// returns an int code.
    /// </summary>
    [DispId(514390)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int Internal_GetState_LayerNameDisplayMode();


    [DispId(514391)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_LayerNameDisplayMode(int argValue);
}

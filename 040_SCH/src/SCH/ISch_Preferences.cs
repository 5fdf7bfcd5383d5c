/*
 * Declares a late-bound COM dispatch interface for reading and writing a set of named preferences
 * held by the host process; no logic lives here. Every call goes through IDispatch by the DispId
 * on each member, so the numbers, not the declaration order or vtable layout, are the contract
 * with the host. Most settings come as a Get_ and Set_ pair, with bool mapped to VARIANT_BOOL,
 * string to BSTR and object to VARIANT by interop. Members marked EditorBrowsable Never are only
 * hidden from IntelliSense and stay fully callable.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace SCH
{
    //  This interface is the access point for preferences stored in Melnotro Designer.

    [Guid("00020400-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ISch_Preferences
    {
        /// <summary>
        /// Takes no arguments and reports its outcome to the caller only through the returned bool.
        /// </summary>
        [DispId(502590)]
        bool Import_FromUser();
        /// <summary>
        /// The Internal_Get_ getters return plain ints whose encoding, such as a color's packing or
        /// a style's numbering, is defined by the host; pass them back through the matching Set_
        /// unchanged rather than reinterpreting them.
        /// </summary>
        [DispId(502591), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_SelectionColor();
        [DispId(502592), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_MultiSelectionColor();
        [DispId(502593), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_ResizeColor();
        [DispId(502594), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_TranslateRotateColor();
        [DispId(502595), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_VisibleGridColor();
        /// <summary>
        /// The style is an int code, not a color, though it sits among the color getters; its
        /// setter at 502673 takes the same code.
        /// </summary>
        [DispId(502596), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_VisibleGridStyle();
        [DispId(502597), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_GraphicsCursorStyle();
        [DispId(502598), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_OrcadFootPrint();
        /// <summary>
        /// In this first run a setter's DispId is 77 above its getter's, for example
        /// Get_SnapToCenter 502599 and Set_SnapToCenter 502676, or Internal_Get_SelectionColor
        /// 502591 and Set_SelectionColor 502668.
        /// </summary>
        [DispId(502599)]
        bool Get_SnapToCenter();
        [DispId(502600)]
        bool Get_UseOrcadPortWidth();
        /// <summary>
        /// Backup time and file count are bare ints; the interface states no unit or range, so any
        /// limit is enforced, if at all, on the host side.
        /// </summary>
        [DispId(502601)]
        int Get_AutoBackupTime();
        [DispId(502602)]
        int Get_AutoBackupFileCount();
        [DispId(502603)]
        bool Get_SelectionReference();
        /// <summary>
        /// Returned as an int count; its setter is at 502681, 77 above.
        /// </summary>
        [DispId(502604)]
        int Get_UndoRedoStackSize();
        [DispId(502605)]
        bool Get_ConvertSpecialStrings();
        [DispId(502606)]
        bool Get_MaintainOrthogonal();
        [DispId(502607)]
        bool Get_DisplayPrinterFonts();
        [DispId(502608)]
        bool Get_AutoZoom();
        [DispId(502609)]
        int Get_HotSpotGridDistance();
        [DispId(502610)]
        bool Get_SnapToHotSpot();
        [DispId(502611)]
        bool Get_OptimizePolylines();
        [DispId(502612)]
        bool Get_ComponentsCutWires();
        [DispId(502613)]
        bool Get_AddTemplateToClipBoard();
        /// <summary>
        /// This getter is hidden while the two jump-distance getters after it are public, yet its
        /// setter at 502691 is hidden as well, so the hidden flag follows the int-coded style, not
        /// the pairing.
        /// </summary>
        [DispId(502614), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_AutoPanStyle();
        [DispId(502615)]
        int Get_AutoPanJumpDistance();
        [DispId(502616)]
        int Get_AutoPanShiftJumpDistance();
        [DispId(502617)]
        int Get_PinNameMargin();
        [DispId(502618)]
        int Get_PinNumberMargin();
        [DispId(502619)]
        bool Get_DefaultPrimsPermanent();
        [DispId(502620)]
        bool Get_IgnoreSelection();
        [DispId(502621)]
        bool Get_ClickClearsSelection();
        [DispId(502622)]
        bool Get_DoubleClickRunsInspector();
        /// <summary>
        /// An int code for the naming method, with its setter at 502700.
        /// </summary>
        [DispId(502623)]
        int Get_MultiPartNamingMethod();
        [DispId(502624)]
        int Get_Sensitivity();
        [DispId(502625)]
        bool Get_SingleSlashNegation();
        [DispId(502626)]
        bool Get_RunInPlaceEditing();
        /// <summary>
        /// Strings cross the boundary as BSTR and arrive as managed strings; the default ground and
        /// earth names each pair with a setter 77 higher, 502704 to 502706.
        /// </summary>
        [DispId(502627)]
        string Get_DefaultPowerGndName();
        [DispId(502628)]
        string Get_DefaultSignalGndName();
        [DispId(502629)]
        string Get_DefaultEarthName();
        [DispId(502630)]
        string Get_DefaultTemplateFileName();
        [DispId(502631)]
        bool Get_BufferedPainting();
        /// <summary>
        /// The Metafile_ flags are a block of bools from 502632 to 502638, except
        /// Get_Metafile_StrNoERCSymbolsToShow, which returns a string in the middle of the run.
        /// </summary>
        [DispId(502632)]
        bool Get_Metafile_NoERCMarkers();
        [DispId(502633)]
        bool Get_Metafile_ParameterSets();
        [DispId(502634)]
        bool Get_Metafile_Probes();
        [DispId(502635)]
        bool Get_Metafile_Blankets();
        [DispId(502636)]
        string Get_Metafile_StrNoERCSymbolsToShow();
        [DispId(502637)]
        bool Get_Metafile_Notes();
        [DispId(502638)]
        bool Get_Metafile_NotesCollapsed();
        /// <summary>
        /// Document and library scope are separate int codes with separate setters at 502716 and
        /// 502717.
        /// </summary>
        [DispId(502639), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_DocumentScope();
        [DispId(502640), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_LibraryScope();
        [DispId(502641)]
        bool Get_ConfirmSelectionMemoryClear();
        [DispId(502642)]
        string Get_LastModelType();
        /// <summary>
        /// These two strings have setters at 502720 and 502721; the related leading-zero flag was
        /// added much later at 502747.
        /// </summary>
        [DispId(502643)]
        string Get_StringIncA();
        [DispId(502644)]
        string Get_StringIncB();
        [DispId(502645)]
        bool Get_MarkManualParameters();
        [DispId(502646)]
        bool Get_CtrlDbleClickGoesDown();
        /// <summary>
        /// The five SheetStyle getters take the sheet style as argS and have no setters, so sheet
        /// dimensions, zones and margin are read-only here; to read one style fully, pass the same
        /// argS to all five. No range check on argS is visible at this level.
        /// </summary>
        [DispId(502647), EditorBrowsable(EditorBrowsableState.Never)]
        int Get_SheetStyle_XSize(int argS);
        [DispId(502648), EditorBrowsable(EditorBrowsableState.Never)]
        int Get_SheetStyle_YSize(int argS);
        [DispId(502649), EditorBrowsable(EditorBrowsableState.Never)]
        int Get_SheetStyle_XZones(int argS);
        [DispId(502650), EditorBrowsable(EditorBrowsableState.Never)]
        int Get_SheetStyle_YZones(int argS);
        [DispId(502651), EditorBrowsable(EditorBrowsableState.Never)]
        int Get_SheetStyle_MarginWidth(int argS);
        /// <summary>
        /// The cutter mode is hidden while the grid multiple and fixed length beside it are public
        /// ints.
        /// </summary>
        [DispId(502652), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_PolylineCutterMode();
        [DispId(502653)]
        int Get_CutterGridSizeMultiple();
        [DispId(502654)]
        int Get_CutterFixedLength();
        [DispId(502655), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_ShowCutterBoxMode();
        [DispId(502656), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_ShowCutterMarkersMode();
        /// <summary>
        /// Both per-level getters take argLevel first; their setters at 502729 and 502730 take the
        /// level first and the value second.
        /// </summary>
        [DispId(502657), EditorBrowsable(EditorBrowsableState.Never)]
        bool Get_ViolationDisplayByLevel(int argLevel);
        [DispId(502658), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_ViolationColorByLevel(int argLevel);
        [DispId(502659)]
        bool Get_AlwaysDrag();
        /// <summary>
        /// The menu ID strings have setters at 502732 and 502733, 72 higher.
        /// </summary>
        [DispId(502660)]
        string Get_DocMenuID();
        [DispId(502661)]
        string Get_LibMenuID();
        /// <summary>
        /// From here the getter-to-setter gap is 72 instead of 77, because the five SheetStyle
        /// getters above took DispIds without setters: Internal_Get_DefaultSheetStyle 502662 pairs
        /// with Set_DefaultSheetStyle 502734.
        /// </summary>
        [DispId(502662), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_DefaultSheetStyle();
        [DispId(502663), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_WireAutoJunctionsColor();
        [DispId(502664), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_ManualJunctionsColor();
        [DispId(502665), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_BusAutoJunctionsColor();
        [DispId(502666), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_DefaultUnit();
        /// <summary>
        /// No Set_ exists for the unit system in this interface, so through it the value can only
        /// be read.
        /// </summary>
        [DispId(502667), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_DefaultUnitSystem();
        /// <summary>
        /// The setters return void, so the caller gets no success flag; to confirm a change, read
        /// the value back with the matching getter.
        /// </summary>
        [DispId(502668), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_SelectionColor(int argValue);
        [DispId(502669), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_MultiSelectionColor(int argValue);
        [DispId(502670), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_ResizeColor(int argValue);
        [DispId(502671), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_TranslateRotateColor(int argValue);
        [DispId(502672), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_VisibleGridColor(int argValue);
        [DispId(502673), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_VisibleGridStyle(int argValue);
        [DispId(502674), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_GraphicsCursorStyle(int argValue);
        [DispId(502675), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_OrcadFootPrint(int argValue);
        [DispId(502676)]
        void Set_SnapToCenter(bool argValue);
        [DispId(502677)]
        void Set_UseOrcadPortWidth(bool argValue);
        [DispId(502678)]
        void Set_AutoBackupTime(int argValue);
        [DispId(502679)]
        void Set_AutoBackupFileCount(int argValue);
        [DispId(502680)]
        void Set_SelectionReference(bool argValue);
        [DispId(502681)]
        void Set_UndoRedoStackSize(int argValue);
        [DispId(502682)]
        void Set_ConvertSpecialStrings(bool argValue);
        [DispId(502683)]
        void Set_MaintainOrthogonal(bool argValue);
        [DispId(502684)]
        void Set_DisplayPrinterFonts(bool argValue);
        [DispId(502685)]
        void Set_AutoZoom(bool argValue);
        [DispId(502686)]
        void Set_HotSpotGridDistance(int argValue);
        [DispId(502687)]
        void Set_SnapToHotSpot(bool argValue);
        [DispId(502688)]
        void Set_OptimizePolylines(bool argValue);
        [DispId(502689)]
        void Set_ComponentsCutWires(bool argValue);
        [DispId(502690)]
        void Set_AddTemplateToClipBoard(bool argValue);
        [DispId(502691), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_AutoPanStyle(int argValue);
        [DispId(502692)]
        void Set_AutoPanJumpDistance(int argValue);
        [DispId(502693)]
        void Set_AutoPanShiftJumpDistance(int argValue);
        [DispId(502694)]
        void Set_PinNameMargin(int argValue);
        [DispId(502695)]
        void Set_PinNumberMargin(int argValue);
        [DispId(502696)]
        void Set_DefaultPrimsPermanent(bool argValue);
        [DispId(502697)]
        void Set_IgnoreSelection(bool argValue);
        [DispId(502698)]
        void Set_ClickClearsSelection(bool argValue);
        [DispId(502699)]
        void Set_DoubleClickRunsInspector(bool argValue);
        [DispId(502700)]
        void Set_MultiPartNamingMethod(int argValue);
        [DispId(502701)]
        void Set_Sensitivity(int argValue);
        [DispId(502702)]
        void Set_SingleSlashNegation(bool argValue);
        [DispId(502703)]
        void Set_RunInPlaceEditing(bool argValue);
        /// <summary>
        /// Passed as BSTR; each matches the string getter 77 below it.
        /// </summary>
        [DispId(502704)]
        void Set_DefaultPowerGndName(string argValue);
        [DispId(502705)]
        void Set_DefaultSignalGndName(string argValue);
        [DispId(502706)]
        void Set_DefaultEarthName(string argValue);
        [DispId(502707)]
        void Set_DefaultTemplateFileName(string argValue);
        [DispId(502708)]
        void Set_BufferedPainting(bool argValue);
        [DispId(502709)]
        void Set_Metafile_NoERCMarkers(bool argValue);
        [DispId(502710)]
        void Set_Metafile_ParameterSets(bool argValue);
        [DispId(502711)]
        void Set_Metafile_Probes(bool argValue);
        [DispId(502712)]
        void Set_Metafile_Blankets(bool argValue);
        [DispId(502713)]
        void Set_Metafile_StrNoERCSymbolsToShow(string argValue);
        [DispId(502714)]
        void Set_Metafile_Notes(bool argValue);
        [DispId(502715)]
        void Set_Metafile_NotesCollapsed(bool argValue);
        [DispId(502716), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_DocumentScope(int argValue);
        [DispId(502717), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_LibraryScope(int argValue);
        [DispId(502718)]
        void Set_ConfirmSelectionMemoryClear(bool argValue);
        [DispId(502719)]
        void Set_LastModelType(string argValue);
        [DispId(502720)]
        void Set_StringIncA(string argValue);
        [DispId(502721)]
        void Set_StringIncB(string argValue);
        [DispId(502722)]
        void Set_MarkManualParameters(bool argValue);
        [DispId(502723)]
        void Set_CtrlDbleClickGoesDown(bool argValue);
        [DispId(502724), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_PolylineCutterMode(int argValue);
        [DispId(502725)]
        void Set_CutterGridSizeMultiple(int argValue);
        [DispId(502726)]
        void Set_CutterFixedLength(int argValue);
        [DispId(502727), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_ShowCutterBoxMode(int argValue);
        [DispId(502728), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_ShowCutterMarkersMode(int argValue);
        /// <summary>
        /// Argument order is level then value, so Set_ViolationDisplayByLevel(2, true) changes only
        /// level 2.
        /// </summary>
        [DispId(502729), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_ViolationDisplayByLevel(int argLevel, bool argValue);
        [DispId(502730), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_ViolationColorByLevel(int argLevel, int argValue);
        [DispId(502731)]
        void Set_AlwaysDrag(bool argValue);
        [DispId(502732)]
        void Set_DocMenuID(string argValue);
        [DispId(502733)]
        void Set_LibMenuID(string argValue);
        [DispId(502734), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_DefaultSheetStyle(int argValue);
        [DispId(502735), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_WireAutoJunctionsColor(int argValue);
        [DispId(502736), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_ManualJunctionsColor(int argValue);
        [DispId(502737), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_BusAutoJunctionsColor(int argValue);
        [DispId(502738), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_DefaultUnit(int argValue);
        /// <summary>
        /// Both grid members take the same argUnit; read the count for a unit, then request each
        /// preset by index for that same unit.
        /// </summary>
        [DispId(502739), EditorBrowsable(EditorBrowsableState.Never)]
        int GridPresetsCount(int argUnit);
        /// <summary>
        /// The preset comes back as a VARIANT boxed in object, so the caller must cast or inspect
        /// it; its concrete type is set by the host.
        /// </summary>
        [DispId(502740), EditorBrowsable(EditorBrowsableState.Never)]
        object Internal_GridPresetAt(int argUnit, int argnIndex);
        /// <summary>
        /// Here the pairing switches to small local gaps: Get_ShowPinDirection 502741 with
        /// Set_ShowPinDirection 502744, and the two junction sizes 502742 and 502743 with 502745
        /// and 502746.
        /// </summary>
        [DispId(502741)]
        bool Get_ShowPinDirection();
        [DispId(502742), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_WireAutoJunctionsSize();
        [DispId(502743), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_BusAutoJunctionsSize();
        [DispId(502744)]
        void Set_ShowPinDirection(bool argValue);
        [DispId(502745), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_WireAutoJunctionsSize(int argValue);
        [DispId(502746), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_BusAutoJunctionsSize(int argValue);
        /// <summary>
        /// Getter and setter sit on adjacent DispIds, 502747 and 502748.
        /// </summary>
        [DispId(502747)]
        bool Get_StringIncRemoveLeadingZero();
        [DispId(502748)]
        void Set_StringIncRemoveLeadingZero(bool argValue);
        [DispId(502749)]
        string Get_OpenBusMenuID();
        [DispId(502750)]
        void Set_OpenBusMenuID(string argValue);
        /// <summary>
        /// Two cross-reference style codes whose setters follow at a gap of 2, 502753 and 502754.
        /// </summary>
        [DispId(502751), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_CrossRefSheetStyle();
        [DispId(502752), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_CrossRefLocationStyle();
        [DispId(502753), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_CrossRefSheetStyle(int argValue);
        [DispId(502754), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_CrossRefLocationStyle(int argValue);
        /// <summary>
        /// Five expansion flags read at 502755 to 502759 and written at 502760 to 502764, a gap of
        /// 5 in the same order.
        /// </summary>
        [DispId(502755)]
        bool Get_ExpandComponentDesignators();
        [DispId(502756)]
        bool Get_ExpandNetLabelsText();
        [DispId(502757)]
        bool Get_ExpandPortsName();
        [DispId(502758)]
        bool Get_ExpandSheetNumber();
        [DispId(502759)]
        bool Get_ExpandDocumentNumber();
        [DispId(502760)]
        void Set_ExpandComponentDesignators(bool argValue);
        [DispId(502761)]
        void Set_ExpandNetLabelsText(bool argValue);
        [DispId(502762)]
        void Set_ExpandPortsName(bool argValue);
        [DispId(502763)]
        void Set_ExpandSheetNumber(bool argValue);
        [DispId(502764)]
        void Set_ExpandDocumentNumber(bool argValue);
        /// <summary>
        /// The five superscript getters run 502765 to 502769 with Get_PhysicalViewDimLevel at
        /// 502770; every setter is 6 higher, 502771 to 502776, so the public dim level shares the
        /// hidden block's spacing.
        /// </summary>
        [DispId(502765), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_SuperscriptDesignator();
        [DispId(502766), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_SuperscriptNetLabel();
        [DispId(502767), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_SuperscriptPort();
        [DispId(502768), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_SuperscriptSheetNumber();
        [DispId(502769), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_SuperscriptDocumentNumber();
        [DispId(502770)]
        int Get_PhysicalViewDimLevel();
        [DispId(502771), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_SuperscriptDesignator(int argValue);
        [DispId(502772), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_SuperscriptNetLabel(int argValue);
        [DispId(502773), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_SuperscriptPort(int argValue);
        [DispId(502774), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_SuperscriptSheetNumber(int argValue);
        [DispId(502775), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_SuperscriptDocumentNumber(int argValue);
        [DispId(502776)]
        void Set_PhysicalViewDimLevel(int argValue);
        /// <summary>
        /// Three sheet flags with setters 3 higher, 502780 to 502782.
        /// </summary>
        [DispId(502777)]
        bool Get_AllowDeviceSheetEditing();
        [DispId(502778)]
        bool Get_WatermarkDeviceSheet();
        [DispId(502779)]
        bool Get_WatermarkReadOnlySheet();
        [DispId(502780)]
        void Set_AllowDeviceSheetEditing(bool argValue);
        [DispId(502781)]
        void Set_WatermarkDeviceSheet(bool argValue);
        [DispId(502782)]
        void Set_WatermarkReadOnlySheet(bool argValue);
        /// <summary>
        /// Two override flags with setters 2 higher, at 502785 and 502786.
        /// </summary>
        [DispId(502783)]
        bool Get_DefaultPrimOverridesLibraryComment();
        [DispId(502784)]
        bool Get_DefaultPrimOverridesLibraryDesignator();
        [DispId(502785)]
        void Set_DefaultPrimOverridesLibraryComment(bool argValue);
        [DispId(502786)]
        void Set_DefaultPrimOverridesLibraryDesignator(bool argValue);
        /// <summary>
        /// DispIds jump to 508169 here, and the getter and setter names differ in the case of
        /// "Part"; binding is by DispId, so 508169 and 508170 are what tie the pair.
        /// </summary>
        [DispId(508169)]
        string Get_MultipartSeparator();
        [DispId(508170)]
        void Set_MultiPartSeparator(string argValue);
        /// <summary>
        /// The FSM menu ID pair sits on adjacent DispIds, 510189 and 510190.
        /// </summary>
        [DispId(510189)]
        string Get_FSMMenuID();
        [DispId(510190)]
        void Set_FSMMenuID(string argValue);
        /// <summary>
        /// Three drag settings read at 510191 to 510193 and written 3 higher, at 510194 to 510196.
        /// </summary>
        [DispId(510191), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_DragStairSize();
        [DispId(510192), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_DragJunctionsSize();
        [DispId(510193), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_DragJunctionsColor();
        [DispId(510194), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_DragStairSize(int argValue);
        [DispId(510195), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_DragJunctionsSize(int argValue);
        [DispId(510196), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_DragJunctionsColor(int argValue);
        /// <summary>
        /// Each later drag setting pairs on adjacent DispIds, 510296 and 510297, then 510298 to
        /// 510301.
        /// </summary>
        [DispId(510296), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_DragStepSize();
        [DispId(510297), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_DragStepSize(int argValue);
        [DispId(510298), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_WireDragJunctionsColor();
        [DispId(510299), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_WireDragJunctionsColor(int argValue);
        [DispId(510300), EditorBrowsable(EditorBrowsableState.Never)]
        int Internal_Get_BusDragJunctionsColor();
        [DispId(510301), EditorBrowsable(EditorBrowsableState.Never)]
        void Set_BusDragJunctionsColor(int argValue);
        /// <summary>
        /// A bool pair on adjacent DispIds, 510351 and 510352.
        /// </summary>
        [DispId(510351)]
        bool Get_SpatialAnalysisDuringDragging();
        [DispId(510352)]
        void Set_SpatialAnalysisDuringDragging(bool argValue);
        /// <summary>
        /// The getter's DispId, 532453, is one above its setter's, 532452, and is declared first;
        /// because calls bind by DispId, reordering these declarations changes nothing, but
        /// renumbering any of them breaks every caller using the old number.
        /// </summary>
        [DispId(532453)]
        int Get_PinNameVerticalMargin();
        [DispId(532452)]
        void Set_PinNameVerticalMargin(int argValue);
        [DispId(532456)]
        int Get_PinNameHorizontalMargin();
        /// <summary>
        /// The designator margins use their own pairs, 532515 with 532516 and 532517 with 532518,
        /// while the horizontal name margin pairs 532456 with 532457.
        /// </summary>
        [DispId(532515)]
        int Get_PinDesignatorHorizontalMargin();
        [DispId(532517)]
        int Get_PinDesignatorVerticalMargin();
        [DispId(532457)]
        void Set_PinNameHorizontalMargin(int argValue);
        [DispId(532516)]
        void Set_PinDesignatorHorizontalMargin(int argValue);
        /// <summary>
        /// Closes the designator vertical pair begun at 532517; it has the highest DispId, 532518,
        /// in the interface.
        /// </summary>
        [DispId(532518)]
        void Set_PinDesignatorVerticalMargin(int argValue);
    }
}

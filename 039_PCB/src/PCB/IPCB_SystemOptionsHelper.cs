/*
 * Translates the system options object's int, object and set members into typed values for
 * callers. Getters cast returned ints to enums, wrap returned objects in new V7_LayerBase or
 * SerialParameters instances or cast them with as, and rebuild the PadViaFontStyle set from a
 * DXP.ITransportSet. Setters do the reverse, casting enums to ints and wrappers to their
 * interfaces. Layer colors can be addressed either by a TV6_Layer enum or by a V7_LayerBase, each
 * through its own pair of members. Nothing is checked or cached here, and every call goes straight
 * to the options object.
 */
namespace PCB {
    public static class IPCB_SystemOptionsHelper {
        /// <summary>
        /// Draw mode is addressed per TObjectId, so the id is sent as an int key and the int result
        /// is cast to TDrawMode. A value outside the enum still casts without error.
        /// </summary>
        public static TDrawMode GetState_DrawMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TObjectId argOId) {
            int vargOId = (int)(argOId);
            int vDrawMode = pcb_systemoptionsIntf.Internal_GetState_DrawMode(vargOId);
            return (TDrawMode)vDrawMode;
        }
        public static TFromToDisplayMode GetState_FromTosDisplayMode(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vFromTosDisplayMode = pcb_systemoptionsIntf.Internal_GetState_FromTosDisplayMode();
            return (TFromToDisplayMode)vFromTosDisplayMode;
        }
        /// <summary>
        /// PadTypesDisplayMode shares the TFromToDisplayMode enum with FromTosDisplayMode, so both
        /// read and write the same set of values.
        /// </summary>
        public static TFromToDisplayMode GetState_PadTypesDisplayMode(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vPadTypesDisplayMode = pcb_systemoptionsIntf.Internal_GetState_PadTypesDisplayMode();
            return (TFromToDisplayMode)vPadTypesDisplayMode;
        }
        public static TGraphicsCursor GetState_BoardCursorType(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vBoardCursorType = pcb_systemoptionsIntf.Internal_GetState_BoardCursorType();
            return (TGraphicsCursor)vBoardCursorType;
        }
        /// <summary>
        /// The index argI passes through unchanged and is not range-checked here. Each call builds
        /// a new V7_LayerBase around the returned object, after an as cast to IV7_Layer that yields
        /// null for any other type.
        /// </summary>
        public static PCB.V7_LayerBase GetState_LayerDrawingOrder(this IPCB_SystemOptions pcb_systemoptionsIntf, int argI) {
            object vLayerDrawingOrder = pcb_systemoptionsIntf.Internal_GetState_LayerDrawingOrder(argI);
            return new V7_LayerBase(vLayerDrawingOrder as IV7_Layer);
        }
        /// <summary>
        /// The X and Y repeat units are separate settings, each read as an int and cast to TUnit.
        /// </summary>
        public static TUnit GetState_RepeatXUnit(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vRepeatXUnit = pcb_systemoptionsIntf.Internal_GetState_RepeatXUnit();
            return (TUnit)vRepeatXUnit;
        }
        public static TUnit GetState_RepeatYUnit(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vRepeatYUnit = pcb_systemoptionsIntf.Internal_GetState_RepeatYUnit();
            return (TUnit)vRepeatYUnit;
        }
        /// <summary>
        /// Each of the four Com parameter getters constructs a new SerialParameters from the
        /// returned object, after an as cast to ISerialParameters. The four differ only in which
        /// member they read.
        /// </summary>
        public static SerialParameters GetState_Com1Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            object vCom1Parameters = pcb_systemoptionsIntf.Internal_GetState_Com1Parameters();
            return new SerialParameters(vCom1Parameters as ISerialParameters);
        }
        public static SerialParameters GetState_Com2Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            object vCom2Parameters = pcb_systemoptionsIntf.Internal_GetState_Com2Parameters();
            return new SerialParameters(vCom2Parameters as ISerialParameters);
        }
        public static SerialParameters GetState_Com3Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            object vCom3Parameters = pcb_systemoptionsIntf.Internal_GetState_Com3Parameters();
            return new SerialParameters(vCom3Parameters as ISerialParameters);
        }
        public static SerialParameters GetState_Com4Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            object vCom4Parameters = pcb_systemoptionsIntf.Internal_GetState_Com4Parameters();
            return new SerialParameters(vCom4Parameters as ISerialParameters);
        }
        /// <summary>
        /// HoldShiftToSelectObjectId is addressed per TObjectId. The id is sent as an int and the
        /// bool result passes back unchanged.
        /// </summary>
        public static bool GetState_HoldShiftToSelectObjectId(this IPCB_SystemOptions pcb_systemoptionsIntf, TObjectId argOId) {
            int vargOId = (int)(argOId);
            bool result = pcb_systemoptionsIntf.GetState_HoldShiftToSelectObjectId(vargOId);
            return result;
        }
        public static TPcbDragMode GetState_DragMode(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vDragMode = pcb_systemoptionsIntf.Internal_GetState_DragMode();
            return (TPcbDragMode)vDragMode;
        }
        /// <summary>
        /// This form keys the color by the TV6_Layer value sent as an int. GetState_LayerColors_V7
        /// below keys it by a V7_LayerBase cast to IV7_Layer instead. Both return the color as
        /// uint.
        /// </summary>
        public static uint GetState_LayerColors(this IPCB_SystemOptions pcb_systemoptionsIntf, TV6_Layer argL) {
            int vargL = (int)(argL);
            uint result = (uint)pcb_systemoptionsIntf.GetState_LayerColors(vargL);
            return result;
        }
        public static uint GetState_LayerColors_V7(this IPCB_SystemOptions pcb_systemoptionsIntf, V7_LayerBase argL) {
            IV7_Layer vargL = (IV7_Layer)argL;
            uint result = (uint)pcb_systemoptionsIntf.GetState_LayerColors_V7(vargL);
            return result;
        }
        /// <summary>
        /// AutoPanMode and AutoPanUnit are separate ints on the options object, cast to
        /// TAutoPanMode and TAutoPanUnit respectively.
        /// </summary>
        public static TAutoPanMode GetState_AutoPanMode(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vAutoPanMode = pcb_systemoptionsIntf.Internal_GetState_AutoPanMode();
            return (TAutoPanMode)vAutoPanMode;
        }
        public static TAutoPanUnit GetState_AutoPanUnit(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vAutoPanUnit = pcb_systemoptionsIntf.Internal_GetState_AutoPanUnit();
            return (TAutoPanUnit)vAutoPanUnit;
        }
        /// <summary>
        /// The mode getters from here to GetState_PlaneDrawMode share one pattern: the int from the
        /// options object is cast to its enum, with no check that the value is named.
        /// </summary>
        public static TInteractiveRouteMode GetState_InteractiveRouteMode(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vInteractiveRouteMode = pcb_systemoptionsIntf.Internal_GetState_InteractiveRouteMode();
            return (TInteractiveRouteMode)vInteractiveRouteMode;
        }
        public static TPolygonRepourMode GetState_PolygonRepour(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vPolygonRepour = pcb_systemoptionsIntf.Internal_GetState_PolygonRepour();
            return (TPolygonRepourMode)vPolygonRepour;
        }
        public static TComponentMoveKind GetState_ComponentMoveKind(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vComponentMoveKind = pcb_systemoptionsIntf.Internal_GetState_ComponentMoveKind();
            return (TComponentMoveKind)vComponentMoveKind;
        }
        public static TSameNamePadstackReplacementMode GetState_SameNamePadstackReplacementMode(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vSameNamePadstackReplacementMode = pcb_systemoptionsIntf.Internal_GetState_SameNamePadstackReplacementMode();
            return (TSameNamePadstackReplacementMode)vSameNamePadstackReplacementMode;
        }
        /// <summary>
        /// PadstackUpdateFromGlobalsOnLoad reuses the TSameNamePadstackReplacementMode enum, so it
        /// reads and writes the same set of values as SameNamePadstackReplacementMode.
        /// </summary>
        public static TSameNamePadstackReplacementMode GetState_PadstackUpdateFromGlobalsOnLoad(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vPadstackUpdateFromGlobalsOnLoad = pcb_systemoptionsIntf.Internal_GetState_PadstackUpdateFromGlobalsOnLoad();
            return (TSameNamePadstackReplacementMode)vPadstackUpdateFromGlobalsOnLoad;
        }
        public static TPlaneDrawMode GetState_PlaneDrawMode(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            int vPlaneDrawMode = pcb_systemoptionsIntf.Internal_GetState_PlaneDrawMode();
            return (TPlaneDrawMode)vPlaneDrawMode;
        }
        /// <summary>
        /// SetHelper turns the returned transport set back into an enum set, and a new
        /// DXP.TFontStyleSet is built from it. SetState_PadViaFontStyle reverses this with
        /// GetSetMask, and both calls pass the same second argument.
        /// </summary>
        public static DXP.TFontStyleSet GetState_PadViaFontStyle(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            DXP.ITransportSet vPadViaFontStyle = pcb_systemoptionsIntf.Internal_GetState_PadViaFontStyle();
            return new DXP.TFontStyleSet(DXP.SetHelper<DXP.TFontStyle>.GetEnumSet(vPadViaFontStyle, 4));
        }
        /// <summary>
        /// Setting a draw mode takes the TObjectId first and the mode second, both sent as ints. It
        /// uses the same key as GetState_DrawMode.
        /// </summary>
        public static void SetState_DrawMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TObjectId argOId, TDrawMode argValue) {
            int vargOId = (int)(argOId);
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_DrawMode(vargOId, vargValue);
        }
        public static void SetState_FromTosDisplayMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TFromToDisplayMode argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_FromTosDisplayMode(vargValue);
        }
        public static void SetState_PadTypesDisplayMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TFromToDisplayMode argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_PadTypesDisplayMode(vargValue);
        }
        public static void SetState_BoardCursorType(this IPCB_SystemOptions pcb_systemoptionsIntf, TGraphicsCursor argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_BoardCursorType(vargValue);
        }
        /// <summary>
        /// The V7_LayerBase is cast to IV7_Layer and sent with index argI. As in the getter, no
        /// index bounds are checked here.
        /// </summary>
        public static void SetState_LayerDrawingOrder(this IPCB_SystemOptions pcb_systemoptionsIntf, int argI, V7_LayerBase argValue) {
            IV7_Layer vargValue = (IV7_Layer)argValue;
            pcb_systemoptionsIntf.SetState_LayerDrawingOrder(argI, vargValue);
        }
        /// <summary>
        /// Each repeat unit setter sends only its own TUnit as an int.
        /// </summary>
        public static void SetState_RepeatXUnit(this IPCB_SystemOptions pcb_systemoptionsIntf, TUnit argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_RepeatXUnit(vargValue);
        }
        public static void SetState_RepeatYUnit(this IPCB_SystemOptions pcb_systemoptionsIntf, TUnit argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_RepeatYUnit(vargValue);
        }
        /// <summary>
        /// Each of the four Com parameter setters casts its SerialParameters to ISerialParameters
        /// and hands it to the matching Com member. The four differ only in which member they call.
        /// </summary>
        public static void SetState_Com1Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf, SerialParameters argValue) {
            ISerialParameters vargValue = (ISerialParameters)argValue;
            pcb_systemoptionsIntf.SetState_Com1Parameters(vargValue);
        }
        public static void SetState_Com2Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf, SerialParameters argValue) {
            ISerialParameters vargValue = (ISerialParameters)argValue;
            pcb_systemoptionsIntf.SetState_Com2Parameters(vargValue);
        }
        public static void SetState_Com3Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf, SerialParameters argValue) {
            ISerialParameters vargValue = (ISerialParameters)argValue;
            pcb_systemoptionsIntf.SetState_Com3Parameters(vargValue);
        }
        public static void SetState_Com4Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf, SerialParameters argValue) {
            ISerialParameters vargValue = (ISerialParameters)argValue;
            pcb_systemoptionsIntf.SetState_Com4Parameters(vargValue);
        }
        public static void SetState_HoldShiftToSelectObjectId(this IPCB_SystemOptions pcb_systemoptionsIntf, TObjectId argOId, bool argValue) {
            int vargOId = (int)(argOId);
            pcb_systemoptionsIntf.SetState_HoldShiftToSelectObjectId(vargOId, argValue);
        }
        public static void SetState_DragMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TPcbDragMode argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_DragMode(vargValue);
        }
        /// <summary>
        /// The color uint passes through as given, and the layer is sent as the TV6_Layer's
        /// underlying int.
        /// </summary>
        public static void SetState_LayerColors(this IPCB_SystemOptions pcb_systemoptionsIntf, TV6_Layer argL, uint argValue) {
            int vargL = (int)(argL);
            pcb_systemoptionsIntf.SetState_LayerColors(vargL, argValue);
        }
        /// <summary>
        /// Works like SetState_LayerColors but is keyed by a V7_LayerBase cast to IV7_Layer.
        /// </summary>
        public static void SetState_LayerColors_V7(this IPCB_SystemOptions pcb_systemoptionsIntf, V7_LayerBase argL, uint argValue) {
            IV7_Layer vargL = (IV7_Layer)argL;
            pcb_systemoptionsIntf.SetState_LayerColors_V7(vargL, argValue);
        }
        /// <summary>
        /// The setters from here to SetState_PlaneDrawMode share one pattern: the enum is cast to
        /// its underlying int and passed to the options object's member of the same name.
        /// </summary>
        public static void SetState_AutoPanMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TAutoPanMode argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_AutoPanMode(vargValue);
        }
        public static void SetState_AutoPanUnit(this IPCB_SystemOptions pcb_systemoptionsIntf, TAutoPanUnit argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_AutoPanUnit(vargValue);
        }
        public static void SetState_InteractiveRouteMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TInteractiveRouteMode argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_InteractiveRouteMode(vargValue);
        }
        public static void SetState_PolygonRepour(this IPCB_SystemOptions pcb_systemoptionsIntf, TPolygonRepourMode argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_PolygonRepour(vargValue);
        }
        public static void SetState_ComponentMoveKind(this IPCB_SystemOptions pcb_systemoptionsIntf, TComponentMoveKind argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_ComponentMoveKind(vargValue);
        }
        public static void SetState_SameNamePadstackReplacementMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TSameNamePadstackReplacementMode argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_SameNamePadstackReplacementMode(vargValue);
        }
        public static void SetState_PadstackUpdateFromGlobalsOnLoad(this IPCB_SystemOptions pcb_systemoptionsIntf, TSameNamePadstackReplacementMode argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_PadstackUpdateFromGlobalsOnLoad(vargValue);
        }
        public static void SetState_PlaneDrawMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TPlaneDrawMode argValue) {
            int vargValue = (int)(argValue);
            pcb_systemoptionsIntf.SetState_PlaneDrawMode(vargValue);
        }
        /// <summary>
        /// SetHelper turns the TFontStyleSet into a mask, which is wrapped in a new
        /// DXP.TransportSet, the form the options object's setter takes.
        /// </summary>
        public static void SetState_PadViaFontStyle(this IPCB_SystemOptions pcb_systemoptionsIntf, DXP.TFontStyleSet argValue) {
            DXP.ITransportSet vargValue = new DXP.TransportSet(DXP.SetHelper<DXP.TFontStyle>.GetSetMask(argValue, 4));
            pcb_systemoptionsIntf.SetState_PadViaFontStyle(vargValue);
        }
        /// <summary>
        /// Fractional digits are addressed per unit. The TUnit is sent as an int key and argDigits
        /// passes unchanged, with no range check here. GetState_FractionalDigits reads back by the
        /// same key.
        /// </summary>
        public static void SetState_FractionalDigits(this IPCB_SystemOptions pcb_systemoptionsIntf, TUnit argUnit, int argDigits) {
            int vargUnit = (int)(argUnit);
            pcb_systemoptionsIntf.SetState_FractionalDigits(vargUnit, argDigits);
        }
        public static int GetState_FractionalDigits(this IPCB_SystemOptions pcb_systemoptionsIntf, TUnit argUnit) {
            int vargUnit = (int)(argUnit);
            int result = pcb_systemoptionsIntf.GetState_FractionalDigits(vargUnit);
            return result;
        }
        /// <summary>
        /// Returns the model options as IPCB_ModelOptions, or null if the returned object is not
        /// one. The IPCB_ModelOptionsHelper extension GetSearchPaths applies to the result.
        /// </summary>
        public static PCB.IPCB_ModelOptions GetState_ModelOptions(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            object vModelOptions = pcb_systemoptionsIntf.Internal_GetState_ModelOptions();
            return vModelOptions as PCB.IPCB_ModelOptions;
        }
        /// <summary>
        /// The layer color iterator comes back typed as IPCB_LayerIterator, or null if the
        /// underlying object is of another type.
        /// </summary>
        public static PCB.IPCB_LayerIterator LayerColorIterator(this IPCB_SystemOptions pcb_systemoptionsIntf) {
            object vLayerColorIterator = pcb_systemoptionsIntf.Internal_LayerColorIterator();
            return vLayerColorIterator as PCB.IPCB_LayerIterator;
        }
    } // IPCB_SystemOptionsHelper
} // namespace

using System;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_SytemOptions interface.
    /// </summary>
    public static class IPCB_SystemOptionsHelper
    {
        public static TDrawMode GetState_DrawMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TObjectId argOId)
        {
            System.Int32 dummy_argOId;
            dummy_argOId = (System.Int32)argOId;
            // The object kind and the returned mode both cross as Int32 values.
            return (TDrawMode)pcb_systemoptionsIntf.Internal_GetState_DrawMode(dummy_argOId);
        }

        //end of GetState_DrawMode method

        public static TFromToDisplayMode GetState_FromTosDisplayMode(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // An out-of-range Int32 becomes an undefined TFromToDisplayMode.
            return (TFromToDisplayMode)pcb_systemoptionsIntf.Internal_GetState_FromTosDisplayMode();
        }

        //end of GetState_FromTosDisplayMode method

        public static TFromToDisplayMode GetState_PadTypesDisplayMode(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Pad types share the TFromToDisplayMode enum with the from-to display.
            return (TFromToDisplayMode)pcb_systemoptionsIntf.Internal_GetState_PadTypesDisplayMode();
        }

        //end of GetState_PadTypesDisplayMode method

        public static TGraphicsCursor GetState_BoardCursorType(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // An out-of-range Int32 becomes an undefined cursor value.
            return (TGraphicsCursor)pcb_systemoptionsIntf.Internal_GetState_BoardCursorType();
        }

        //end of GetState_BoardCursorType method

        public static V7_LayerBase GetState_LayerDrawingOrder(this IPCB_SystemOptions pcb_systemoptionsIntf, System.Int32 argI)
        {
            // argI goes to the interface unchecked; the result is wrapped in a new V7_LayerBase.
            return new V7_LayerBase(pcb_systemoptionsIntf.Internal_GetState_LayerDrawingOrder(argI) as IV7_Layer);
        }

        /// <summary>
        /// Repeat dialog unit.
        /// </summary>
        public static TUnit GetState_RepeatXUnit(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // X and Y repeat units are stored separately.
            return (TUnit)pcb_systemoptionsIntf.Internal_GetState_RepeatXUnit();
        }

        //end of GetState_RepeatXUnit method

        /// <summary>
        /// Repeat dialog unit.
        /// </summary>
        public static TUnit GetState_RepeatYUnit(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Read independently of the X unit.
            return (TUnit)pcb_systemoptionsIntf.Internal_GetState_RepeatYUnit();
        }

        public static SerialParameters GetState_Com1Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // A new SerialParameters wrapper is built on every call; changing it does not write
            // the setting back.
            return new SerialParameters(pcb_systemoptionsIntf.Internal_GetState_Com1Parameters() as ISerialParameters);
        }

        public static SerialParameters GetState_Com2Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Build a new wrapper each call, and use the setter to store changes.
            return new SerialParameters(pcb_systemoptionsIntf.Internal_GetState_Com2Parameters() as ISerialParameters);
        }

        /// <summary>
        /// Com2 will be used as input for visual inspection board images.
        /// </summary>
        public static SerialParameters GetState_Com3Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Each call builds a new wrapper.
            return new SerialParameters(pcb_systemoptionsIntf.Internal_GetState_Com3Parameters() as ISerialParameters);
        }

        //end of GetState_Com3Parameters method

        /// <summary>
        /// Com4 will be used as input for visual inspection board images.
        /// </summary>
        public static SerialParameters GetState_Com4Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Each call builds a new wrapper.
            return new SerialParameters(pcb_systemoptionsIntf.Internal_GetState_Com4Parameters() as ISerialParameters);
        }

        /// <summary>
        /// Default state for Hold shift key to select feature for a specified type of object.
        /// </summary>
        public static bool GetState_HoldShiftToSelectObjectId(this IPCB_SystemOptions pcb_systemoptionsIntf, TObjectId argOId)
        {
            System.Int32 dummy_argOId;
            dummy_argOId = (System.Int32)argOId;
            // The setting is kept per object kind; the kind goes in as Int32.
            return pcb_systemoptionsIntf.GetState_HoldShiftToSelectObjectId(dummy_argOId);
        }

        /// <summary>
        /// Get drag mode.
        /// </summary>
        public static TPcbDragMode GetState_DragMode(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // An out-of-range Int32 becomes an undefined drag mode.
            return (TPcbDragMode)pcb_systemoptionsIntf.Internal_GetState_DragMode();
        }

        //end of GetState_DragMode method

        public static UInt32 GetState_LayerColors(this IPCB_SystemOptions pcb_systemoptionsIntf, TV6_Layer argL)
        {
            System.Int32 dummy_argL;
            dummy_argL = (System.Int32)argL;
            // V6 layer enum variant; GetState_LayerColors_V7 takes a layer object instead.
            return pcb_systemoptionsIntf.GetState_LayerColors(dummy_argL);
        }

        /// <summary>
        /// Return layer color in the argL layer.
        /// </summary>
        public static UInt32 GetState_LayerColors_V7(this IPCB_SystemOptions pcb_systemoptionsIntf, V7_LayerBase argL)
        {
            IV7_Layer dummy_argL;
            // Implicit conversion from V7_LayerBase to IV7_Layer.
            dummy_argL = argL;
            return pcb_systemoptionsIntf.GetState_LayerColors_V7(dummy_argL);
        }

        public static TAutoPanMode GetState_AutoPanMode(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Out-of-range values come back as undefined enum values.
            return (TAutoPanMode)pcb_systemoptionsIntf.Internal_GetState_AutoPanMode();
        }

        public static TAutoPanUnit GetState_AutoPanUnit(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Out-of-range values come back as undefined enum values.
            return (TAutoPanUnit)pcb_systemoptionsIntf.Internal_GetState_AutoPanUnit();
        }

        /// <summary>
        /// Get interactive route mode.
        /// </summary>
        public static TInteractiveRouteMode GetState_InteractiveRouteMode(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Out-of-range values come back as undefined enum values.
            return (TInteractiveRouteMode)pcb_systemoptionsIntf.Internal_GetState_InteractiveRouteMode();
        }

        /// <summary>
        /// TRUE is when a polygon automatically to be repoured.
        /// </summary>
        public static TPolygonRepourMode GetState_PolygonRepour(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // The result is an enum mode, not a bool, despite the summary wording.
            return (TPolygonRepourMode)pcb_systemoptionsIntf.Internal_GetState_PolygonRepour();
        }

        //end of GetState_PolygonRepour method

        /// <summary>
        /// Use to retrieve the move kind of 1 of 3 move methods that melnotro supports. The default is the original og component drag.
        ///
        /// </summary>
        public static TComponentMoveKind GetState_ComponentMoveKind(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Out-of-range values come back as undefined enum values.
            return (TComponentMoveKind)pcb_systemoptionsIntf.Internal_GetState_ComponentMoveKind();
        }

        /// <summary>
        /// This options determines the behaviour of the 'Update to match globals' button in the SameNamePadstack dialog.
        /// </summary>
        public static TSameNamePadstackReplacementMode GetState_SameNamePadstackReplacementMode(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Shares its enum with GetState_PadstackUpdateFromGlobalsOnLoad.
            return (TSameNamePadstackReplacementMode)pcb_systemoptionsIntf.Internal_GetState_SameNamePadstackReplacementMode();
        }

        public static TSameNamePadstackReplacementMode GetState_PadstackUpdateFromGlobalsOnLoad(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Uses the same enum as the replacement mode but is stored as a separate setting.
            return (TSameNamePadstackReplacementMode)pcb_systemoptionsIntf.Internal_GetState_PadstackUpdateFromGlobalsOnLoad();
        }

        //end of GetState_PadstackUpdateFromGlobalsOnLoad method

        /// <summary>
        /// Get plane draw mode.
        /// </summary>
        public static TPlaneDrawMode GetState_PlaneDrawMode(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Out-of-range values come back as undefined enum values.
            return (TPlaneDrawMode)pcb_systemoptionsIntf.Internal_GetState_PlaneDrawMode();
        }

        /// <summary>
        /// Specify general font style for pad/via names/override desigs.
        /// </summary>
        public static TFontStyleSet GetState_PadViaFontStyle(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Unpacks the returned set into 4 TFontStyle flags; this must match the 4 used in the
            // setter.
            return new TFontStyleSet(SetHelper<TFontStyle>.GetEnumSet(pcb_systemoptionsIntf.Internal_GetState_PadViaFontStyle(), 4));
        }

        //end of GetState_PadViaFontStyle method

        public static void SetState_DrawMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TObjectId argOId, TDrawMode argValue)
        {
            System.Int32 dummy_argOId;
            System.Int32 dummy_argValue;
            dummy_argOId = (System.Int32)argOId;
            dummy_argValue = (System.Int32)argValue;
            // Both the object kind and the mode are narrowed to Int32.
            pcb_systemoptionsIntf.SetState_DrawMode(dummy_argOId, dummy_argValue);
        }

        //end of SetState_DrawMode method

        public static void SetState_FromTosDisplayMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TFromToDisplayMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_systemoptionsIntf.SetState_FromTosDisplayMode(dummy_argValue);
        }

        //end of SetState_FromTosDisplayMode method

        public static void SetState_PadTypesDisplayMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TFromToDisplayMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_systemoptionsIntf.SetState_PadTypesDisplayMode(dummy_argValue);
        }

        //end of SetState_PadTypesDisplayMode method

        public static void SetState_BoardCursorType(this IPCB_SystemOptions pcb_systemoptionsIntf, TGraphicsCursor argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_systemoptionsIntf.SetState_BoardCursorType(dummy_argValue);
        }

        //end of SetState_BoardCursorType method

        public static void SetState_LayerDrawingOrder(this IPCB_SystemOptions pcb_systemoptionsIntf, System.Int32 argI, V7_LayerBase argValue)
        {
            IV7_Layer dummy_argValue;
            // Implicit conversion to IV7_Layer; argI is not checked.
            dummy_argValue = argValue;
            pcb_systemoptionsIntf.SetState_LayerDrawingOrder(argI, dummy_argValue);
        }

        /// <summary>
        /// Repeat dialog unit.
        /// </summary>
        public static void SetState_RepeatXUnit(this IPCB_SystemOptions pcb_systemoptionsIntf, TUnit argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // Sets only the X unit.
            pcb_systemoptionsIntf.SetState_RepeatXUnit(dummy_argValue);
        }

        /// <summary>
        /// Repeat dialog unit.
        /// </summary>
        public static void SetState_RepeatYUnit(this IPCB_SystemOptions pcb_systemoptionsIntf, TUnit argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // Sets only the Y unit.
            pcb_systemoptionsIntf.SetState_RepeatYUnit(dummy_argValue);
        }

        public static void SetState_Com1Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf, SerialParameters argValue)
        {
            ISerialParameters dummy_argValue;
            // Implicit conversion to ISerialParameters.
            dummy_argValue = argValue;
            pcb_systemoptionsIntf.SetState_Com1Parameters(dummy_argValue);
        }

        public static void SetState_Com2Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf, SerialParameters argValue)
        {
            ISerialParameters dummy_argValue;
            // Implicit conversion to ISerialParameters.
            dummy_argValue = argValue;
            pcb_systemoptionsIntf.SetState_Com2Parameters(dummy_argValue);
        }

        /// <summary>
        /// Com2 will be used as input for visual inspection board images.
        /// </summary>
        public static void SetState_Com3Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf, SerialParameters argValue)
        {
            ISerialParameters dummy_argValue;
            // Implicit conversion to ISerialParameters.
            dummy_argValue = argValue;
            pcb_systemoptionsIntf.SetState_Com3Parameters(dummy_argValue);
        }

        //end of SetState_Com3Parameters method

        /// <summary>
        /// Com4 will be used as input for visual inspection board images.
        /// </summary>
        public static void SetState_Com4Parameters(this IPCB_SystemOptions pcb_systemoptionsIntf, SerialParameters argValue)
        {
            ISerialParameters dummy_argValue;
            // Implicit conversion to ISerialParameters.
            dummy_argValue = argValue;
            pcb_systemoptionsIntf.SetState_Com4Parameters(dummy_argValue);
        }

        /// <summary>
        /// Default state for Hold shift key to select feature for a specified type of object.
        /// </summary>
        public static void SetState_HoldShiftToSelectObjectId(this IPCB_SystemOptions pcb_systemoptionsIntf, TObjectId argOId, bool argValue)
        {
            System.Int32 dummy_argOId;
            dummy_argOId = (System.Int32)argOId;
            // Applies only to the given object kind.
            pcb_systemoptionsIntf.SetState_HoldShiftToSelectObjectId(dummy_argOId, argValue);
        }

        /// <summary>
        /// Set drap mode.
        /// </summary>
        public static void SetState_DragMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TPcbDragMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_systemoptionsIntf.SetState_DragMode(dummy_argValue);
        }

        //end of SetState_DragMode method

        public static void SetState_LayerColors(this IPCB_SystemOptions pcb_systemoptionsIntf, TV6_Layer argL, UInt32 argValue)
        {
            System.Int32 dummy_argL;
            dummy_argL = (System.Int32)argL;
            // Writes the colour for a V6 layer id; the V7 overload takes a layer object.
            pcb_systemoptionsIntf.SetState_LayerColors(dummy_argL, argValue);
        }

        /// <summary>
        /// Set the color for the argL layer
        /// </summary>
        public static void SetState_LayerColors_V7(this IPCB_SystemOptions pcb_systemoptionsIntf, V7_LayerBase argL, UInt32 argValue)
        {
            IV7_Layer dummy_argL;
            // Implicit conversion to IV7_Layer.
            dummy_argL = argL;
            pcb_systemoptionsIntf.SetState_LayerColors_V7(dummy_argL, argValue);
        }

        public static void SetState_AutoPanMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TAutoPanMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_systemoptionsIntf.SetState_AutoPanMode(dummy_argValue);
        }

        public static void SetState_AutoPanUnit(this IPCB_SystemOptions pcb_systemoptionsIntf, TAutoPanUnit argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_systemoptionsIntf.SetState_AutoPanUnit(dummy_argValue);
        }

        /// <summary>
        /// Set interactive route mode.
        /// </summary>
        public static void SetState_InteractiveRouteMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TInteractiveRouteMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_systemoptionsIntf.SetState_InteractiveRouteMode(dummy_argValue);
        }

        /// <summary>
        /// TRUE is when a polygon automatically to be repoured.
        /// </summary>
        public static void SetState_PolygonRepour(this IPCB_SystemOptions pcb_systemoptionsIntf, TPolygonRepourMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_systemoptionsIntf.SetState_PolygonRepour(dummy_argValue);
        }

        //end of SetState_PolygonRepour method

        /// <summary>
        /// Use to set the move kind of 1 of 3 move methods that melnotro supports. The default is the original og component drag.
        ///
        /// </summary>
        public static void SetState_ComponentMoveKind(this IPCB_SystemOptions pcb_systemoptionsIntf, TComponentMoveKind argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_systemoptionsIntf.SetState_ComponentMoveKind(dummy_argValue);
        }

        /// <summary>
        /// This options determines the behaviour of the 'Update to match globals' button in the SameNamePadstack dialog.
        /// </summary>
        public static void SetState_SameNamePadstackReplacementMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TSameNamePadstackReplacementMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_systemoptionsIntf.SetState_SameNamePadstackReplacementMode(dummy_argValue);
        }

        public static void SetState_PadstackUpdateFromGlobalsOnLoad(this IPCB_SystemOptions pcb_systemoptionsIntf, TSameNamePadstackReplacementMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // Stored separately from SameNamePadstackReplacementMode.
            pcb_systemoptionsIntf.SetState_PadstackUpdateFromGlobalsOnLoad(dummy_argValue);
        }

        //end of SetState_PadstackUpdateFromGlobalsOnLoad method

        /// <summary>
        /// Set plane draw mode.
        /// </summary>
        public static void SetState_PlaneDrawMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TPlaneDrawMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // The enum goes out as its underlying Int32.
            pcb_systemoptionsIntf.SetState_PlaneDrawMode(dummy_argValue);
        }

        /// <summary>
        /// Specify general font style for pad/via names/override desigs.
        /// </summary>
        public static void SetState_PadViaFontStyle(this IPCB_SystemOptions pcb_systemoptionsIntf, TFontStyleSet argValue)
        {
            ITransportSet dummy_argValue;
            // Packs the set over 4 elements, matching the getter.
            dummy_argValue = new TransportSet(SetHelper<TFontStyle>.GetSetMask(argValue, 4));
            pcb_systemoptionsIntf.SetState_PadViaFontStyle(dummy_argValue);
        }

        //end of SetState_PadViaFontStyle method

        public static void SetState_FractionalDigits(this IPCB_SystemOptions pcb_systemoptionsIntf, TUnit argUnit, System.Int32 argDigits)
        {
            System.Int32 dummy_argUnit;
            dummy_argUnit = (System.Int32)argUnit;
            // The digit count is stored per unit and passed on unchecked.
            pcb_systemoptionsIntf.SetState_FractionalDigits(dummy_argUnit, argDigits);
        }

        //end of SetState_FractionalDigits method

        /// <summary>
        /// Return the FractionalDigits of the argUnit
        /// </summary>
        public static System.Int32 GetState_FractionalDigits(this IPCB_SystemOptions pcb_systemoptionsIntf, TUnit argUnit)
        {
            System.Int32 dummy_argUnit;
            dummy_argUnit = (System.Int32)argUnit;
            // Read per unit.
            return pcb_systemoptionsIntf.GetState_FractionalDigits(dummy_argUnit);
        }

        public static IPCB_ModelOptions GetState_ModelOptions(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Null if the result is not an IPCB_ModelOptions.
            return pcb_systemoptionsIntf.Internal_GetState_ModelOptions() as IPCB_ModelOptions;
        }

        public static IPCB_LayerIterator LayerColorIterator(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Null if the result is not an IPCB_LayerIterator.
            return pcb_systemoptionsIntf.Internal_LayerColorIterator() as IPCB_LayerIterator;
        }

        public static TLayerNameDisplayMode GetState_LayerNameDisplayMode(this IPCB_SystemOptions pcb_systemoptionsIntf)
        {
            // Out-of-range values come back as undefined enum values.
            return (TLayerNameDisplayMode)pcb_systemoptionsIntf.Internal_GetState_LayerNameDisplayMode();
        }

        /// <summary>
        /// Sets style in which layers names are shown in the layer tabs. If &lt;code&gt;True&lt;/code&gt; then the layer names are drawn horizontally, in other case they are drawn vertically.
        /// </summary>
        public static void SetState_LayerNameDisplayMode(this IPCB_SystemOptions pcb_systemoptionsIntf, TLayerNameDisplayMode argValue)
        {
            System.Int32 dummy_argValue;
            dummy_argValue = (System.Int32)argValue;
            // Takes an enum value, not the bool the summary describes.
            pcb_systemoptionsIntf.SetState_LayerNameDisplayMode(dummy_argValue);
        }

    }

}

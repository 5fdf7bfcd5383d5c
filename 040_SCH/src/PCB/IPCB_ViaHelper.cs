/*
 * Gives typed access to a via's mode, layer span, per-layer sizes and shapes, plane connections,
 * cache and template data. Two layer forms are handled: TV6_Layer enums are sent as their int
 * values, while V7_LayerBase values are cast to IV7_Layer and layer results are wrapped back into
 * new V7_LayerBase objects. Object results are narrowed with as, and int results are cast to
 * TPadMode, TShape or TPlaneConnectionStyle without validation.
 */
namespace PCB {
    public static class IPCB_ViaHelper {
        public static TPadMode GetState_Mode(this IPCB_Via pcb_viaIntf) {
            // An int outside TPadMode's named values becomes an unnamed TPadMode rather than
            // raising an error.
            return (TPadMode)pcb_viaIntf.Internal_GetState_Mode();
        }
        public static bool GetState_IsConnectedToPlane(this IPCB_Via pcb_viaIntf, TV6_Layer argLayer) {
            int argLayerAsInt = (int)argLayer;
            return pcb_viaIntf.GetState_IsConnectedToPlane(argLayerAsInt);
        }
        public static V7_LayerBase GetState_LowLayer(this IPCB_Via pcb_viaIntf) {
            // Wraps the untyped low layer in a new V7_LayerBase; a result that is not an IV7_Layer
            // reaches the constructor as null.
            return new V7_LayerBase(pcb_viaIntf.Internal_GetState_LowLayer() as IV7_Layer);
        }
        public static V7_LayerBase GetState_HighLayer(this IPCB_Via pcb_viaIntf) {
            return new V7_LayerBase(pcb_viaIntf.Internal_GetState_HighLayer() as IV7_Layer);
        }
        public static IPCB_LayerObject GetState_StartLayer(this IPCB_Via pcb_viaIntf) {
            // Start and stop layers come back as layer objects rather than V7_LayerBase values,
            // and are null if the result has another type.
            return pcb_viaIntf.Internal_GetState_StartLayer() as IPCB_LayerObject;
        }
        public static IPCB_LayerObject GetState_StopLayer(this IPCB_Via pcb_viaIntf) {
            return pcb_viaIntf.Internal_GetState_StopLayer() as IPCB_LayerObject;
        }
        /// <summary>
        /// Size and stack size take a V7_LayerBase, unlike the plane-connection methods, which take
        /// a TV6_Layer.
        /// </summary>
        public static int GetState_SizeOnLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer) {
            IV7_Layer argLayerAsIntf = (IV7_Layer)argLayer;
            return pcb_viaIntf.GetState_SizeOnLayer(argLayerAsIntf);
        }
        public static int GetState_StackSizeOnLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer) {
            IV7_Layer argLayerAsIntf = (IV7_Layer)argLayer;
            return pcb_viaIntf.GetState_StackSizeOnLayer(argLayerAsIntf);
        }
        public static TShape GetState_ShapeOnLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer) {
            IV7_Layer argLayerAsIntf = (IV7_Layer)argLayer;
            // The per-layer shape result is cast straight to TShape.
            return (TShape)pcb_viaIntf.Internal_GetState_ShapeOnLayer(argLayerAsIntf);
        }
        public static V7_PadCache GetState_Cache(this IPCB_Via pcb_viaIntf) {
            // Returns the pad cache wrapped in a new V7_PadCache built from the IV7_PadCache
            // result.
            return new V7_PadCache(pcb_viaIntf.Internal_GetState_Cache() as IV7_PadCache);
        }
        /// <summary>
        /// The mode crosses as its int value, the reverse of GetState_Mode.
        /// </summary>
        public static void SetState_Mode(this IPCB_Via pcb_viaIntf, TPadMode argMode) {
            int argModeAsInt = (int)argMode;
            pcb_viaIntf.SetState_Mode(argModeAsInt);
        }
        /// <summary>
        /// The layer setters mirror the getters: V7_LayerBase values are cast to IV7_Layer before
        /// being passed.
        /// </summary>
        public static void SetState_LowLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argL) {
            IV7_Layer argLAsIntf = (IV7_Layer)argL;
            pcb_viaIntf.SetState_LowLayer(argLAsIntf);
        }
        public static void SetState_HighLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argL) {
            IV7_Layer argLAsIntf = (IV7_Layer)argL;
            pcb_viaIntf.SetState_HighLayer(argLAsIntf);
        }
        /// <summary>
        /// Plane connection is set per TV6_Layer, passed as its int value, with argValue forwarded
        /// unchanged.
        /// </summary>
        public static void SetState_IsConnectedToPlane(this IPCB_Via pcb_viaIntf, TV6_Layer argLayer, bool argValue) {
            int argLayerAsInt = (int)argLayer;
            pcb_viaIntf.SetState_IsConnectedToPlane(argLayerAsInt, argValue);
        }
        /// <summary>
        /// argSize is passed unchanged; no lower or upper bound is applied here.
        /// </summary>
        public static void SetState_SizeOnLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer, int argSize) {
            IV7_Layer argLayerAsIntf = (IV7_Layer)argLayer;
            pcb_viaIntf.SetState_SizeOnLayer(argLayerAsIntf, argSize);
        }
        public static void SetState_StackSizeOnLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer, int argSize) {
            IV7_Layer argLayerAsIntf = (IV7_Layer)argLayer;
            pcb_viaIntf.SetState_StackSizeOnLayer(argLayerAsIntf, argSize);
        }
        public static void SetState_Cache(this IPCB_Via pcb_viaIntf, V7_PadCache argValue) {
            IV7_PadCache argValueAsIntf = (IV7_PadCache)argValue;
            pcb_viaIntf.SetState_Cache(argValueAsIntf);
        }
        /// <summary>
        /// Returns the connection style for one layer, cast from the interface's int without
        /// validation.
        /// </summary>
        public static TPlaneConnectionStyle PlaneConnectionStyleForLayer(this IPCB_Via pcb_viaIntf, TV6_Layer argLayer) {
            int argLayerAsInt = (int)argLayer;
            return (TPlaneConnectionStyle)pcb_viaIntf.Internal_PlaneConnectionStyleForLayer(argLayerAsInt);
        }
        /// <summary>
        /// Forwards the layer as IV7_Layer and returns the interface's bool unchanged.
        /// </summary>
        public static bool IntersectLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer) {
            IV7_Layer argLayerAsIntf = (IV7_Layer)argLayer;
            return pcb_viaIntf.IntersectLayer(argLayerAsIntf);
        }
        /// <summary>
        /// The definition layer iterator is narrowed with as, so a mismatched result comes back
        /// null; the template link and counter-hole getters below work the same way.
        /// </summary>
        public static IPCB_LayerIterator DefinitionLayerIterator(this IPCB_Via pcb_viaIntf) {
            return pcb_viaIntf.Internal_DefinitionLayerIterator() as IPCB_LayerIterator;
        }
        public static IPCB_PadViaTemplateLink GetState_TemplateLink(this IPCB_Via pcb_viaIntf) {
            return pcb_viaIntf.Internal_GetState_TemplateLink() as IPCB_PadViaTemplateLink;
        }
        public static IPCB_CounterHoleParams GetCounterHole_Params(this IPCB_Via pcb_viaIntf) {
            return pcb_viaIntf.Internal_GetCounterHole_Params() as IPCB_CounterHoleParams;
        }
    }
}

/*
 * Gives typed access to a via. TV6_Layer arguments cover its plane connections and plane
 * connection style, while V7_LayerBase arguments cover its low and high layers and its per-layer
 * size, stack size and shape. It also exposes the via's pad mode, its start and stop layers as
 * IPCB_LayerObject, and its pad cache. TV6_Layer arguments travel as the enum's int, and
 * V7_LayerBase arguments are cast to IV7_Layer. Object results are either wrapped in new
 * V7_LayerBase or V7_PadCache instances or cast with as, giving null on a type mismatch.
 */
namespace PCB {
    public static class IPCB_ViaHelper {
        public static TPadMode GetState_Mode(this IPCB_Via pcb_viaIntf) {
            int vMode = pcb_viaIntf.Internal_GetState_Mode();
            return (TPadMode)vMode;
        }
        public static bool GetState_IsConnectedToPlane(this IPCB_Via pcb_viaIntf, TV6_Layer argLayer) {
            int vargLayer = (int)(argLayer);
            bool result = pcb_viaIntf.GetState_IsConnectedToPlane(vargLayer);
            return result;
        }
        /// <summary>
        /// Low and high layers come back as new V7_LayerBase wrappers. GetState_StartLayer and
        /// GetState_StopLayer below return an IPCB_LayerObject instead, so the two pairs have
        /// different types.
        /// </summary>
        public static PCB.V7_LayerBase GetState_LowLayer(this IPCB_Via pcb_viaIntf) {
            object vLowLayer = pcb_viaIntf.Internal_GetState_LowLayer();
            return new V7_LayerBase(vLowLayer as IV7_Layer);
        }
        public static PCB.V7_LayerBase GetState_HighLayer(this IPCB_Via pcb_viaIntf) {
            object vHighLayer = pcb_viaIntf.Internal_GetState_HighLayer();
            return new V7_LayerBase(vHighLayer as IV7_Layer);
        }
        public static PCB.IPCB_LayerObject GetState_StartLayer(this IPCB_Via pcb_viaIntf) {
            object vStartLayer = pcb_viaIntf.Internal_GetState_StartLayer();
            return vStartLayer as PCB.IPCB_LayerObject;
        }
        public static PCB.IPCB_LayerObject GetState_StopLayer(this IPCB_Via pcb_viaIntf) {
            object vStopLayer = pcb_viaIntf.Internal_GetState_StopLayer();
            return vStopLayer as PCB.IPCB_LayerObject;
        }
        /// <summary>
        /// Size and stack size are separate per-layer values, each read by a V7_LayerBase cast to
        /// IV7_Layer. The int result passes back unchanged.
        /// </summary>
        public static int GetState_SizeOnLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer) {
            IV7_Layer vargLayer = (IV7_Layer)argLayer;
            int result = pcb_viaIntf.GetState_SizeOnLayer(vargLayer);
            return result;
        }
        public static int GetState_StackSizeOnLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer) {
            IV7_Layer vargLayer = (IV7_Layer)argLayer;
            int result = pcb_viaIntf.GetState_StackSizeOnLayer(vargLayer);
            return result;
        }
        /// <summary>
        /// The shape is read as an int and cast to TShape, without checking that it is a named
        /// value.
        /// </summary>
        public static TShape GetState_ShapeOnLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer) {
            IV7_Layer vargLayer = (IV7_Layer)argLayer;
            int vShapeOnLayer = pcb_viaIntf.Internal_GetState_ShapeOnLayer(vargLayer);
            return (TShape)vShapeOnLayer;
        }
        /// <summary>
        /// Each call builds a new V7_PadCache around the returned object. SetState_Cache takes such
        /// a wrapper and casts it back to IV7_PadCache.
        /// </summary>
        public static V7_PadCache GetState_Cache(this IPCB_Via pcb_viaIntf) {
            object vCache = pcb_viaIntf.Internal_GetState_Cache();
            return new V7_PadCache(vCache as IV7_PadCache);
        }
        public static void SetState_Mode(this IPCB_Via pcb_viaIntf, TPadMode argMode) {
            int vargMode = (int)(argMode);
            pcb_viaIntf.SetState_Mode(vargMode);
        }
        public static void SetState_LowLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argL) {
            IV7_Layer vargL = (IV7_Layer)argL;
            pcb_viaIntf.SetState_LowLayer(vargL);
        }
        public static void SetState_HighLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argL) {
            IV7_Layer vargL = (IV7_Layer)argL;
            pcb_viaIntf.SetState_HighLayer(vargL);
        }
        /// <summary>
        /// Plane connection is set by a TV6_Layer sent as an int, unlike the size setters, which
        /// take a V7_LayerBase.
        /// </summary>
        public static void SetState_IsConnectedToPlane(this IPCB_Via pcb_viaIntf, TV6_Layer argLayer, bool argValue) {
            int vargLayer = (int)(argLayer);
            pcb_viaIntf.SetState_IsConnectedToPlane(vargLayer, argValue);
        }
        public static void SetState_SizeOnLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer, int argSize) {
            IV7_Layer vargLayer = (IV7_Layer)argLayer;
            pcb_viaIntf.SetState_SizeOnLayer(vargLayer, argSize);
        }
        public static void SetState_StackSizeOnLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer, int argSize) {
            IV7_Layer vargLayer = (IV7_Layer)argLayer;
            pcb_viaIntf.SetState_StackSizeOnLayer(vargLayer, argSize);
        }
        public static void SetState_Cache(this IPCB_Via pcb_viaIntf, V7_PadCache argValue) {
            IV7_PadCache vargValue = (IV7_PadCache)argValue;
            pcb_viaIntf.SetState_Cache(vargValue);
        }
        /// <summary>
        /// The connection style for a TV6_Layer is read as an int and cast to
        /// TPlaneConnectionStyle, with no check that the value is named.
        /// </summary>
        public static TPlaneConnectionStyle PlaneConnectionStyleForLayer(this IPCB_Via pcb_viaIntf, TV6_Layer argLayer) {
            int vargLayer = (int)(argLayer);
            int vPlaneConnectionStyleForLayer = pcb_viaIntf.Internal_PlaneConnectionStyleForLayer(vargLayer);
            return (TPlaneConnectionStyle)vPlaneConnectionStyleForLayer;
        }
        public static bool IntersectLayer(this IPCB_Via pcb_viaIntf, V7_LayerBase argLayer) {
            IV7_Layer vargLayer = (IV7_Layer)argLayer;
            bool result = pcb_viaIntf.IntersectLayer(vargLayer);
            return result;
        }
        /// <summary>
        /// Returns the definition layer iterator as IPCB_LayerIterator, or null if the returned
        /// object is of another type.
        /// </summary>
        public static PCB.IPCB_LayerIterator DefinitionLayerIterator(this IPCB_Via pcb_viaIntf) {
            object vDefinitionLayerIterator = pcb_viaIntf.Internal_DefinitionLayerIterator();
            return vDefinitionLayerIterator as PCB.IPCB_LayerIterator;
        }
    } // IPCB_ViaHelper
} // namespace

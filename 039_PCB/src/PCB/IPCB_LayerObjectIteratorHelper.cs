/*
 * Returns the layer object an iterator currently refers to, typed as IPCB_LayerObject, or null if
 * the underlying object is not one.
 */
namespace PCB {
    public static class IPCB_LayerObjectIteratorHelper {
        public static PCB.IPCB_LayerObject LayerObject(this PCB.IPCB_LayerObjectIterator pcb_layerobjectiteratorIntf) {
            object vLayerObject = pcb_layerobjectiteratorIntf.Internal_LayerObject();
            return vLayerObject as PCB.IPCB_LayerObject;
        }
    } // IPCB_LayerObjectIteratorHelper
} // namespace

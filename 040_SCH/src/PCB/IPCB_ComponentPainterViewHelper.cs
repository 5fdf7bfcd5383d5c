/*
 * Bridges a component painter view to typed callers. Component and variant objects cross as
 * object, layers as IV7_Layer, and the shift-key set as a transport set built from a mask. The
 * dummy board lookup narrows the untyped result with as, so an unexpected type yields null.
 */
using DXP;
using EDP;
using PCB;

namespace PCB {
    public static class IPCB_ComponentPainterViewHelper {
        public static void SetComponentByHandle(this IPCB_ComponentPainterView pcb_componentpainterviewIntf, IPCB_Component argComponent) {
            object argComponentAsIntf = (object)argComponent;
            pcb_componentpainterviewIntf.SetComponentByHandle(argComponentAsIntf);
        }

        public static void SetVariantOption(this IPCB_ComponentPainterView pcb_componentpainterviewIntf, IVariantOption argVariantOption) {
            object argVariantOptionAsIntf = (object)argVariantOption;
            pcb_componentpainterviewIntf.SetVariantOption(argVariantOptionAsIntf);
        }

        public static IPCB_Board GetDummyBoard(this IPCB_ComponentPainterView pcb_componentpainterviewIntf) {
            return pcb_componentpainterviewIntf.Internal_GetDummyBoard() as IPCB_Board;
        }

        public static void SetVisibleLayer(this IPCB_ComponentPainterView pcb_componentpainterviewIntf, V7_LayerBase argLayer, bool argbState) {
            IV7_Layer argLayerAsIntf = (IV7_Layer)argLayer;
            pcb_componentpainterviewIntf.SetVisibleLayer(argLayerAsIntf, argbState);
        }
        public static void KeyDown(this IPCB_ComponentPainterView pcb_componentpainterviewIntf, ref ushort argKey, TShiftStateSet argShift) {
            // The shift set is turned into a mask by SetHelper with the argument 9 and wrapped in
            // a new TransportSet on every call; argKey is passed by ref, so any change the view
            // makes to the key code is visible to the caller afterwards.
            ITransportSet argShiftAsIntf = (ITransportSet)new TransportSet(SetHelper<TShiftState>.GetSetMask(argShift, 9));
            pcb_componentpainterviewIntf.KeyDown(ref argKey, argShiftAsIntf);
        }
        /// <summary>
        /// Same forwarding as SetComponentByHandle but for a library component, reaching the
        /// separately named _1 member of the view.
        /// </summary>
        public static void SetComponentByHandle_1(this IPCB_ComponentPainterView pcb_componentpainterviewIntf, IPCB_LibComponent argComponent) {
            object argComponentAsIntf = (object)argComponent;
            pcb_componentpainterviewIntf.SetComponentByHandle_1(argComponentAsIntf);
        }
    }
}

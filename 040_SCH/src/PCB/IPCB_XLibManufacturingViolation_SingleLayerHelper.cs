/*
 * Returns the layer of a single-layer violation as a new V7_LayerBase wrapped around the
 * as-narrowed IV7_Layer, one per call.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_XLibManufacturingViolation_SingleLayerHelper
    {
        public static V7_LayerBase GetLayerID(this IPCB_XLibManufacturingViolation_SingleLayer pcb_xlibmanufacturingviolation_singlelayerIntf /* this */)
        {
            return new V7_LayerBase(pcb_xlibmanufacturingviolation_singlelayerIntf.Internal_GetLayerID() as IV7_Layer);
        }

    }
}

/*
 * Reads the layer a clearance entry was checked on, wrapping the as-narrowed IV7_Layer in a new
 * V7_LayerBase on each call.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufacturingInfo_ClearanceHelper
    {
        public static V7_LayerBase GetCheckLayer(this IPCB_ManufacturingInfo_Clearance pcb_manufacturinginfo_clearanceIntf /* this */)
        {
            return new V7_LayerBase(pcb_manufacturinginfo_clearanceIntf.Internal_GetCheckLayer() as IV7_Layer);
        }

    }
}

/*
 * Minimum clearance lookups: the inner-layer and outer-layer minimums take no arguments, and a
 * third takes one copper layer chosen by index. Each result is narrowed to
 * IPCB_ManufacturingInfo_Clearance, whose GetCheckLayer helper reports which layer the value
 * belongs to.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufacturingInfo_ClearanceOnLayerHelper
    {
        public static IPCB_ManufacturingInfo_Clearance GetMinInnerLayerClearance(this IPCB_ManufacturingInfo_ClearanceOnLayer pcb_manufacturinginfo_clearanceonlayerIntf /* this */)
        {
            return pcb_manufacturinginfo_clearanceonlayerIntf.Internal_GetMinInnerLayerClearance() as IPCB_ManufacturingInfo_Clearance;
        }

        public static IPCB_ManufacturingInfo_Clearance GetMinOuterLayerClearance(this IPCB_ManufacturingInfo_ClearanceOnLayer pcb_manufacturinginfo_clearanceonlayerIntf /* this */)
        {
            return pcb_manufacturinginfo_clearanceonlayerIntf.Internal_GetMinOuterLayerClearance() as IPCB_ManufacturingInfo_Clearance;
        }

        /// <summary>
        /// The copper layer index is passed through unchecked, and its valid range is set behind
        /// the interface.
        /// </summary>
        public static IPCB_ManufacturingInfo_Clearance GetMinClearance(this IPCB_ManufacturingInfo_ClearanceOnLayer pcb_manufacturinginfo_clearanceonlayerIntf /* this */, int argCopperLayerIndex)
        {
            return pcb_manufacturinginfo_clearanceonlayerIntf.Internal_GetMinClearance(argCopperLayerIndex) as IPCB_ManufacturingInfo_Clearance;
        }

    }
}

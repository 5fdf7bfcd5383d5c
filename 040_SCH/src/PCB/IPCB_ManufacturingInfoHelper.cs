/*
 * Splits manufacturing info into typed sections, each of which has its own helper on the returned
 * type for further reads. Each getter forwards to its Internal_ member and narrows with as, so a
 * section of an unexpected type is returned as null rather than raising an exception. The info
 * itself comes from GetManufacturingInfo, or is the argument given to an async task's completion
 * callback.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufacturingInfoHelper
    {
        public static IPCB_ManufacturingInfo_Board GetBoardInfo(this IPCB_ManufacturingInfo pcb_manufacturinginfoIntf /* this */)
        {
            return pcb_manufacturinginfoIntf.Internal_GetBoardInfo() as IPCB_ManufacturingInfo_Board;
        }

        /// <summary>
        /// The layer stack section gives per-layer data by index through
        /// IPCB_ManufacturingInfo_LayerStackHelper.
        /// </summary>
        public static IPCB_ManufacturingInfo_LayerStack GetLayerStackInfo(this IPCB_ManufacturingInfo pcb_manufacturinginfoIntf /* this */)
        {
            return pcb_manufacturinginfoIntf.Internal_GetLayerStackInfo() as IPCB_ManufacturingInfo_LayerStack;
        }

        public static IPCB_ManufacturingInfo_Silk GetSilkInfo(this IPCB_ManufacturingInfo pcb_manufacturinginfoIntf /* this */)
        {
            return pcb_manufacturinginfoIntf.Internal_GetSilkInfo() as IPCB_ManufacturingInfo_Silk;
        }

        public static IPCB_ManufacturingInfo_Holes GetHolesInfo(this IPCB_ManufacturingInfo pcb_manufacturinginfoIntf /* this */)
        {
            return pcb_manufacturinginfoIntf.Internal_GetHolesInfo() as IPCB_ManufacturingInfo_Holes;
        }

        /// <summary>
        /// The clearance section is an IPCB_ManufacturingInfo_ClearanceOnLayer, whose helper gives
        /// the inner, outer and per-copper-layer minimums.
        /// </summary>
        public static IPCB_ManufacturingInfo_ClearanceOnLayer GetClearanceInfo(this IPCB_ManufacturingInfo pcb_manufacturinginfoIntf /* this */)
        {
            return pcb_manufacturinginfoIntf.Internal_GetClearanceInfo() as IPCB_ManufacturingInfo_ClearanceOnLayer;
        }

        public static IPCB_ManufacturingInfo_Assembly GetAssemblyInfo(this IPCB_ManufacturingInfo pcb_manufacturinginfoIntf /* this */)
        {
            return pcb_manufacturinginfoIntf.Internal_GetAssemblyInfo() as IPCB_ManufacturingInfo_Assembly;
        }

        /// <summary>
        /// The design specs come back as the general EDP.IXLibReadOnlyList, not as a PCB-specific
        /// type.
        /// </summary>
        public static EDP.IXLibReadOnlyList GetDesignSpecs(this IPCB_ManufacturingInfo pcb_manufacturinginfoIntf /* this */)
        {
            return pcb_manufacturinginfoIntf.Internal_GetDesignSpecs() as EDP.IXLibReadOnlyList;
        }

    }
}

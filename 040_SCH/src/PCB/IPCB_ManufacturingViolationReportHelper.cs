/*
 * Gets one violation from a report by index, narrowed to IPCB_ManufacturingViolation. The index
 * goes to the report unchecked.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufacturingViolationReportHelper
    {
        public static IPCB_ManufacturingViolation GetViolations(this IPCB_ManufacturingViolationReport pcb_manufacturingviolationreportIntf /* this */, int argIndex)
        {
            return pcb_manufacturingviolationreportIntf.Internal_GetViolations(argIndex) as IPCB_ManufacturingViolation;
        }

    }
}

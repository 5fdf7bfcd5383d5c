/*
 * Reads one violation from a library-based DRC report by index, narrowed to
 * IPCB_XLibManufacturingViolation. The index reaches the report unchecked.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_XLibManufacturingViolationReportHelper
    {
        public static IPCB_XLibManufacturingViolation GetViolations(this IPCB_XLibManufacturingViolationReport pcb_xlibmanufacturingviolationreportIntf /* this */, int argIndex)
        {
            return pcb_xlibmanufacturingviolationreportIntf.Internal_GetViolations(argIndex) as IPCB_XLibManufacturingViolation;
        }

    }
}

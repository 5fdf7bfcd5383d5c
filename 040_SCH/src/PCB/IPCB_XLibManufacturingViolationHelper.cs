/*
 * Returns the DFM rule entity behind a library-based violation, narrowed to EDP.IXLibEntity with
 * as.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_XLibManufacturingViolationHelper
    {
        public static EDP.IXLibEntity GetDFMRule(this IPCB_XLibManufacturingViolation pcb_xlibmanufacturingviolationIntf /* this */)
        {
            return pcb_xlibmanufacturingviolationIntf.Internal_GetDFMRule() as EDP.IXLibEntity;
        }

    }
}

/*
 * Gets manufacturing info either directly or as an IPCB_AsyncTask. The async task's completion
 * callback, set through SetOnComplete, takes an IPCB_ManufacturingInfo.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_ManufacturingInfoProviderHelper
    {
        public static IPCB_ManufacturingInfo GetManufacturingInfo(this IPCB_ManufacturingInfoProvider pcb_manufacturinginfoproviderIntf /* this */)
        {
            return pcb_manufacturinginfoproviderIntf.Internal_GetManufacturingInfo() as IPCB_ManufacturingInfo;
        }

        public static IPCB_AsyncTask GetManufacturingInfoAsync(this IPCB_ManufacturingInfoProvider pcb_manufacturinginfoproviderIntf /* this */)
        {
            return pcb_manufacturinginfoproviderIntf.Internal_GetManufacturingInfoAsync() as IPCB_AsyncTask;
        }

    }
}

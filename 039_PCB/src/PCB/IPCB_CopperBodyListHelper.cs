/*
 * Fetches the copper body at index argI from the list, returning null if the returned object is
 * not an IPCB_CopperBody.
 */
using ADCore;
using DXP;

namespace PCB
{
    public static class IPCB_CopperBodyListHelper
    {
        public static IPCB_CopperBody GetCopperBody(this IPCB_CopperBodyList pcb_copperbodylistIntf, int argI)
        {
            object activeObject = pcb_copperbodylistIntf.Internal_GetCopperBody(argI);
            return activeObject as IPCB_CopperBody;
        }
    }
}

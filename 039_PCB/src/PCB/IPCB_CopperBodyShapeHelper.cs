/*
 * Fetches a region from a copper body shape by index. The object result is as-cast to
 * IPCB_RegionShape2, so a mismatch yields null.
 */
using ADCore;
using DXP;

namespace PCB
{
    public static class IPCB_CopperBodyShapeHelper
    {
        public static IPCB_RegionShape2 GetState_Region(this IPCB_CopperBodyShape pcb_copperbodyshapeIntf, int argIndex)
        {
            object activeObject = pcb_copperbodyshapeIntf.Internal_GetState_Region(argIndex);
            return activeObject as IPCB_RegionShape2;
        }
    }
}

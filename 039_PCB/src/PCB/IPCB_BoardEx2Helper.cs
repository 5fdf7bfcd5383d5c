/*
 * Looks up the board region at an X,Y point and returns null when the interface's result is not an
 * IPCB_BoardRegion.
 */
using ADCore;
using DXP;

namespace PCB
{
    public static class IPCB_BoardEx2Helper
    {
        public static IPCB_BoardRegion GetBoardRegionAtPoint(this IPCB_BoardEx2 pcb_boardex2Intf, int argX, int argY)
        {
            object activeObject = pcb_boardex2Intf.Internal_GetBoardRegionAtPoint(argX, argY);
            return activeObject as IPCB_BoardRegion;
        }
    }
}

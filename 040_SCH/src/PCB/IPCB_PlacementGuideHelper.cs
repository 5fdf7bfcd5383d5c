/*
 * Returns the board that owns a placement guide, narrowed to IPCB_Board with as.
 */
using EDP;
using DXP;

namespace PCB
{
    public static class IPCB_PlacementGuideHelper
    {
        public static IPCB_Board GetOwnerBoard(this IPCB_PlacementGuide pcb_placementguideIntf /* this */)
        {
            return pcb_placementguideIntf.Internal_GetOwnerBoard() as IPCB_Board;
        }

    }
}

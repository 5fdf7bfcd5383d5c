/*
 * Reads the from and to points of a split line as CoordPoint wrappers and sets both at once
 * through SetState_FromToPoints, converting each to DXP.ICoordPoint.
 */
using ADCore;
using DXP;

namespace PCB
{
    public static class IPCB_SplitBoardRegionLineHelper
    {
        public static CoordPoint GetState_FromPoint(this IPCB_SplitBoardRegionLine pcb_splitboardregionlineIntf)
        {
            object activeObject = pcb_splitboardregionlineIntf.Internal_GetState_FromPoint();
            return new CoordPoint(activeObject as DXP.ICoordPoint);
        }

        public static CoordPoint GetState_ToPoint(this IPCB_SplitBoardRegionLine pcb_splitboardregionlineIntf)
        {
            object activeObject = pcb_splitboardregionlineIntf.Internal_GetState_ToPoint();
            return new CoordPoint(activeObject as DXP.ICoordPoint);
        }

        /// <summary>
        /// There is no setter here for one end alone, so changing one point means passing the other
        /// point, as read by its getter, in the same call.
        /// </summary>
        public static void SetState_FromToPoints(this IPCB_SplitBoardRegionLine pcb_splitboardregionlineIntf, CoordPoint argFromPoint, CoordPoint argToPoint)
        {
            DXP.ICoordPoint argumentValue = argFromPoint;
            DXP.ICoordPoint argumentValue1 = argToPoint;
            pcb_splitboardregionlineIntf.SetState_FromToPoints(argumentValue, argumentValue1);
        }
    }
}

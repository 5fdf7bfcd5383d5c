/*
 * Reads a bending line's owning board region and its two end points, and sets both points in one
 * call. Points come back as CoordPoint values built around the returned ICoordPoint. The setter
 * hands both points on as interface-typed values, so the call reaches the line's own member rather
 * than this helper.
 */
namespace PCB
{
    public static class IPCB_BendingLineHelper
    {
        public static IPCB_BoardRegion GetState_BoardRegion(this IPCB_BendingLine pcb_bendinglineIntf)
        {
            object retValue = pcb_bendinglineIntf.Internal_GetState_BoardRegion();

            return (retValue as IPCB_BoardRegion);
        }

        public static CoordPoint GetState_FromPoint(this IPCB_BendingLine pcb_bendinglineIntf)
        {
            object retValue = pcb_bendinglineIntf.Internal_GetState_FromPoint();

            return new CoordPoint(retValue as ICoordPoint);
        }
        public static CoordPoint GetState_ToPoint(this IPCB_BendingLine pcb_bendinglineIntf)
        {
            object retValue = pcb_bendinglineIntf.Internal_GetState_ToPoint();

            return new CoordPoint(retValue as ICoordPoint);
        }
        public static void SetState_FromToPoints(this IPCB_BendingLine pcb_bendinglineIntf, CoordPoint argFromPoint, CoordPoint argToPoint)
        {
            ICoordPoint argFromPoint_I = argFromPoint;
            ICoordPoint argToPoint_I = argToPoint;

            pcb_bendinglineIntf.SetState_FromToPoints(argFromPoint_I, argToPoint_I);
        }
    }
}

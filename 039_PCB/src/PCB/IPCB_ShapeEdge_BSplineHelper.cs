/*
 * Reads and writes the control point at index argI of a B-spline edge. On read, the returned
 * object is wrapped in a CoordPoint; on write, a CoordPoint is converted to DXP.ICoordPoint.
 */
using ADCore;
using DXP;

namespace PCB
{
    public static class IPCB_ShapeEdge_BSplineHelper
    {
        public static CoordPoint GetState_CPoint(this IPCB_ShapeEdge_BSpline pcb_shapeedge_bsplineIntf, int argI)
        {
            object activeObject = pcb_shapeedge_bsplineIntf.Internal_GetState_CPoint(argI);
            return new CoordPoint(activeObject as DXP.ICoordPoint);
        }

        public static void SetState_CPoint(this IPCB_ShapeEdge_BSpline pcb_shapeedge_bsplineIntf, int argI, CoordPoint argValue)
        {
            DXP.ICoordPoint argumentValue = argValue;
            pcb_shapeedge_bsplineIntf.SetState_CPoint(argI, argumentValue);
        }
    }
}

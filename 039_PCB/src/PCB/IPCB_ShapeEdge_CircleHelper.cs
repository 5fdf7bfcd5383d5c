/*
 * Extensions for a circle edge that convert between CoordPoint and DXP.ICoordPoint. The centre
 * getter wraps the interface's object result in a CoordPoint. The setter and both fill calls pass
 * points on as ICoordPoint, with radius, direction and angles unchanged.
 */
using ADCore;
using DXP;

namespace PCB
{
    public static class IPCB_ShapeEdge_CircleHelper
    {
        public static CoordPoint GetState_Center(this IPCB_ShapeEdge_Circle pcb_shapeedge_circleIntf)
        {
            object activeObject = pcb_shapeedge_circleIntf.Internal_GetState_Center();
            // An object that is not a DXP.ICoordPoint reaches the CoordPoint constructor as null.
            return new CoordPoint(activeObject as DXP.ICoordPoint);
        }

        public static void SetState_Center(this IPCB_ShapeEdge_Circle pcb_shapeedge_circleIntf, CoordPoint argValue)
        {
            DXP.ICoordPoint argumentValue = argValue;
            pcb_shapeedge_circleIntf.SetState_Center(argumentValue);
        }

        public static void FillClosed(this IPCB_ShapeEdge_Circle pcb_shapeedge_circleIntf, CoordPoint argCenter, int argRadius)
        {
            DXP.ICoordPoint argumentValue = argCenter;
            pcb_shapeedge_circleIntf.FillClosed(argumentValue, argRadius);
        }

        /// <summary>
        /// The start and end points are passed alongside the start and end angles, and nothing here
        /// checks that they describe the same arc; all values are forwarded as given.
        /// </summary>
        public static void Fill(this IPCB_ShapeEdge_Circle pcb_shapeedge_circleIntf, CoordPoint argCenter, CoordPoint argStartPt, CoordPoint argEndPt, int argRadius, bool argClockWise, double argngleStart, double argngleEnd)
        {
            DXP.ICoordPoint argumentValue = argCenter;
            DXP.ICoordPoint argumentValue1 = argStartPt;
            DXP.ICoordPoint argumentValue2 = argEndPt;
            pcb_shapeedge_circleIntf.Fill(argumentValue, argumentValue1, argumentValue2, argRadius, argClockWise, argngleStart, argngleEnd);
        }
    }
}

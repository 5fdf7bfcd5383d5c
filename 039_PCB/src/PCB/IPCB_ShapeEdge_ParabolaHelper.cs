/*
 * Extensions for a parabola edge described by a vertex and a focus. Getters wrap the interface's
 * object results in CoordPoint, and setters pass CoordPoints on as DXP.ICoordPoint. Fill sends
 * vertex, focus, start and end points together in one call.
 */
using ADCore;
using DXP;

namespace PCB
{
    public static class IPCB_ShapeEdge_ParabolaHelper
    {
        public static CoordPoint GetState_Vertex(this IPCB_ShapeEdge_Parabola pcb_shapeedge_parabolaIntf)
        {
            object activeObject = pcb_shapeedge_parabolaIntf.Internal_GetState_Vertex();
            // A result that is not a DXP.ICoordPoint becomes a null argument to the CoordPoint
            // constructor; the focus getter behaves the same way.
            return new CoordPoint(activeObject as DXP.ICoordPoint);
        }

        public static CoordPoint GetState_Focus(this IPCB_ShapeEdge_Parabola pcb_shapeedge_parabolaIntf)
        {
            object activeObject = pcb_shapeedge_parabolaIntf.Internal_GetState_Focus();
            return new CoordPoint(activeObject as DXP.ICoordPoint);
        }

        public static void SetState_Vertex(this IPCB_ShapeEdge_Parabola pcb_shapeedge_parabolaIntf, CoordPoint argValue)
        {
            DXP.ICoordPoint argumentValue = argValue;
            pcb_shapeedge_parabolaIntf.SetState_Vertex(argumentValue);
        }

        public static void SetState_Focus(this IPCB_ShapeEdge_Parabola pcb_shapeedge_parabolaIntf, CoordPoint argValue)
        {
            DXP.ICoordPoint argumentValue = argValue;
            pcb_shapeedge_parabolaIntf.SetState_Focus(argumentValue);
        }

        /// <summary>
        /// All four parameters share the CoordPoint type, so the compiler cannot catch a swapped
        /// vertex, focus, start or end; they are forwarded in the order given.
        /// </summary>
        public static void Fill(this IPCB_ShapeEdge_Parabola pcb_shapeedge_parabolaIntf, CoordPoint argVertex, CoordPoint argFocus, CoordPoint argStartPt, CoordPoint argEndPt)
        {
            DXP.ICoordPoint argumentValue = argVertex;
            DXP.ICoordPoint argumentValue1 = argFocus;
            DXP.ICoordPoint argumentValue2 = argStartPt;
            DXP.ICoordPoint argumentValue3 = argEndPt;
            pcb_shapeedge_parabolaIntf.Fill(argumentValue, argumentValue1, argumentValue2, argumentValue3);
        }
    }
}

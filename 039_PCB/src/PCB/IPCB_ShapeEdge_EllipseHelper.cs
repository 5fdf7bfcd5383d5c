/*
 * Extensions for an ellipse edge defined by a centre, a minor-axis point and a major-axis point.
 * Getters call the Internal_ members, which return plain objects, and wrap each in a new
 * CoordPoint. Setters and the two fill calls convert CoordPoints to DXP.ICoordPoint, so the calls
 * bind to the interface's own members of the same names. Fill also takes start and end points and
 * a direction, while FillClosed takes only the three defining points.
 */
using ADCore;
using DXP;

namespace PCB
{
    public static class IPCB_ShapeEdge_EllipseHelper
    {
        public static CoordPoint GetState_MinorPt(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf)
        {
            object activeObject = pcb_shapeedge_ellipseIntf.Internal_GetState_MinorPt();
            // A result that is not a DXP.ICoordPoint is passed to the CoordPoint constructor as
            // null; the same holds for the major point and centre getters.
            return new CoordPoint(activeObject as DXP.ICoordPoint);
        }

        public static CoordPoint GetState_MajorPt(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf)
        {
            object activeObject = pcb_shapeedge_ellipseIntf.Internal_GetState_MajorPt();
            return new CoordPoint(activeObject as DXP.ICoordPoint);
        }

        public static CoordPoint GetState_Center(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf)
        {
            object activeObject = pcb_shapeedge_ellipseIntf.Internal_GetState_Center();
            return new CoordPoint(activeObject as DXP.ICoordPoint);
        }

        /// <summary>
        /// Each setter forwards a single point on its own; FillClosed is the call that sets centre,
        /// minor and major points together.
        /// </summary>
        public static void SetState_MinorPt(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf, CoordPoint argValue)
        {
            DXP.ICoordPoint argumentValue = argValue;
            pcb_shapeedge_ellipseIntf.SetState_MinorPt(argumentValue);
        }

        public static void SetState_MajorPt(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf, CoordPoint argValue)
        {
            DXP.ICoordPoint argumentValue = argValue;
            pcb_shapeedge_ellipseIntf.SetState_MajorPt(argumentValue);
        }

        public static void SetState_Center(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf, CoordPoint argValue)
        {
            DXP.ICoordPoint argumentValue = argValue;
            pcb_shapeedge_ellipseIntf.SetState_Center(argumentValue);
        }

        /// <summary>
        /// The five points are converted and passed in the interface's order: centre, minor, major,
        /// start, end. All five share one type, so swapped arguments here would not be caught by
        /// the compiler.
        /// </summary>
        public static void Fill(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf, CoordPoint argCenter, CoordPoint argMinorPt, CoordPoint argMajorPt, CoordPoint argStartPt, CoordPoint argEndPt, bool argClockWise)
        {
            DXP.ICoordPoint argumentValue = argCenter;
            DXP.ICoordPoint argumentValue1 = argMinorPt;
            DXP.ICoordPoint argumentValue2 = argMajorPt;
            DXP.ICoordPoint argumentValue3 = argStartPt;
            DXP.ICoordPoint argumentValue4 = argEndPt;
            pcb_shapeedge_ellipseIntf.Fill(argumentValue, argumentValue1, argumentValue2, argumentValue3, argumentValue4, argClockWise);
        }

        public static void FillClosed(this IPCB_ShapeEdge_Ellipse pcb_shapeedge_ellipseIntf, CoordPoint argCenter, CoordPoint argMinorPt, CoordPoint argMajorPt)
        {
            DXP.ICoordPoint argumentValue = argCenter;
            DXP.ICoordPoint argumentValue1 = argMinorPt;
            DXP.ICoordPoint argumentValue2 = argMajorPt;
            pcb_shapeedge_ellipseIntf.FillClosed(argumentValue, argumentValue1, argumentValue2);
        }
    }
}

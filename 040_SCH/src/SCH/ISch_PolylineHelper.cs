/*
 * Gets and sets the shapes drawn at a polyline's start and end, and the size of those shapes. Each
 * setter converts its value to the integer the polyline member takes, and each getter casts the
 * reported integer back without a check.
 */
using DXP;
using Point = DXP.Point;

namespace SCH;

public static class ISch_PolylineHelper
{
    public static TLineShape GetState_StartLineShape(this ISch_Polyline sch_polylineIntf)
    {
        return (TLineShape)sch_polylineIntf.Internal_GetState_StartLineShape();
    }

    public static void SetState_StartLineShape(this ISch_Polyline sch_polylineIntf, TLineShape argValue)
    {
        int i = (int)argValue;
        sch_polylineIntf.SetState_StartLineShape(i);
    }

    public static TLineShape GetState_EndLineShape(this ISch_Polyline sch_polylineIntf)
    {
        return (TLineShape)sch_polylineIntf.Internal_GetState_EndLineShape();
    }

    public static void SetState_EndLineShape(this ISch_Polyline sch_polylineIntf, TLineShape argValue)
    {
        int i = (int)argValue;
        sch_polylineIntf.SetState_EndLineShape(i);
    }

    /// <summary>
    /// These helpers expose a single size that covers both the start and end shapes, not one size
    /// per end.
    /// </summary>
    public static TSize GetState_LineShapeSize(this ISch_Polyline sch_polylineIntf)
    {
        return (TSize)sch_polylineIntf.Internal_GetState_LineShapeSize();
    }

    public static void SetState_LineShapeSize(this ISch_Polyline sch_polylineIntf, TSize argValue)
    {
        int i = (int)argValue;
        sch_polylineIntf.SetState_LineShapeSize(i);
    }
}

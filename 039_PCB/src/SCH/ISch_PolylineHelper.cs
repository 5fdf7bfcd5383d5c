/*
 * Converts a polyline's start shape, end shape and shape size between enums and the ints the
 * polyline stores. The start and end shapes both use TLineShape but call separate members, while
 * the size is a TSize. Each setter casts to int and each getter casts the Internal_ int back.
 */
using EDP;
using DXP;



namespace SCH
{
    /// <summary class="shared">
    /// Helper interface on top of ISch_Polyline.
    /// </summary>
    public static class ISch_PolylineHelper
    {
        public static TLineShape GetState_StartLineShape(this ISch_Polyline sch_polylineIntf)
        {
            // This is an unchecked cast, so an int outside TLineShape's members still comes back
            // as a TLineShape.
            int Data = sch_polylineIntf.Internal_GetState_StartLineShape();
            return (TLineShape)Data;
        }
        public static void SetState_StartLineShape(this ISch_Polyline sch_polylineIntf, TLineShape argValue)
        {
            int arg1 = (int)argValue;
            
            sch_polylineIntf.SetState_StartLineShape(arg1);
        }
        public static TLineShape GetState_EndLineShape(this ISch_Polyline sch_polylineIntf)
        {
            int Data = sch_polylineIntf.Internal_GetState_EndLineShape();
            return (TLineShape)Data;
        }
        public static void SetState_EndLineShape(this ISch_Polyline sch_polylineIntf, TLineShape argValue)
        {
            int arg1 = (int)argValue;
            
            sch_polylineIntf.SetState_EndLineShape(arg1);
        }
        public static TSize GetState_LineShapeSize(this ISch_Polyline sch_polylineIntf)
        {
            int Data = sch_polylineIntf.Internal_GetState_LineShapeSize();
            return (TSize)Data;
        }
        /// <summary>
        /// The size is one TSize value cast to int, and there is a single size member rather than
        /// one for each end.
        /// </summary>
        public static void SetState_LineShapeSize(this ISch_Polyline sch_polylineIntf, TSize argValue)
        {
            int arg1 = (int)argValue;
            
            sch_polylineIntf.SetState_LineShapeSize(arg1);
        }
    }
}

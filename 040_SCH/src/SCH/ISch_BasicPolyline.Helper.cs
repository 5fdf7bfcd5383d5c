/*
 * Converts a polyline's line style between TLineStyle and the int the interface exchanges: the
 * setter casts the enum to int, and the getter unboxes the internal object through int? and casts
 * it back.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_BasicPolylineHelper
    {
        public static  void SetState_LineStyle(this ISch_BasicPolyline sch_basicpolylineIntf, TLineStyle argValue)
        {
          int i = (int)argValue;
          sch_basicpolylineIntf.SetState_LineStyle(i);
        }

        public static  TLineStyle GetState_LineStyle(this ISch_BasicPolyline sch_basicpolylineIntf)
        {
          return (TLineStyle)
            (sch_basicpolylineIntf.Internal_GetState_LineStyle() as int?);
        }
    }
}

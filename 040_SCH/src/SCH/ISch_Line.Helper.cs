/*
 * Accessors for a line's corner, width and style. The corner is exchanged as an IPoint and
 * returned as a new Point, while TSize and TLineStyle travel as ints.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_LineHelper
    {
        public static  Point GetState_Corner(this ISch_Line sch_lineIntf)
        {
          return new Point(
            sch_lineIntf.Internal_GetState_Corner() as IPoint
            );
        }

        public static  TSize GetState_LineWidth(this ISch_Line sch_lineIntf)
        {
          // The width and style getters both unbox through int?, so a null or non-int internal
          // value throws rather than defaulting.
          return (TSize)
            (sch_lineIntf.Internal_GetState_LineWidth() as int?);
        }

        public static  TLineStyle GetState_LineStyle(this ISch_Line sch_lineIntf)
        {
          return (TLineStyle)
            (sch_lineIntf.Internal_GetState_LineStyle() as int?);
        }

        public static  void SetState_Corner(this ISch_Line sch_lineIntf, Point argLocation)
        {
          IPoint i = argLocation;
          sch_lineIntf.SetState_Corner(i);
        }

        public static  void SetState_LineWidth(this ISch_Line sch_lineIntf, TSize argSize)
        {
          int i = (int)argSize;
          sch_lineIntf.SetState_LineWidth(i);
        }

        public static  void SetState_LineStyle(this ISch_Line sch_lineIntf, TLineStyle argStyle)
        {
          int i = (int)argStyle;
          sch_lineIntf.SetState_LineStyle(i);
        }
    }
}

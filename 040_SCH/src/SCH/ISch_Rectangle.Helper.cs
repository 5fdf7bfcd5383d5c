/*
 * Corner and line-width accessors for a rectangle. The corner is passed as an IPoint and rebuilt
 * as a Point, and the width is exchanged as the int value of TSize.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_RectangleHelper
    {
        public static  void SetState_Corner(this ISch_Rectangle sch_rectangleIntf, Point argLocation)
        {
          IPoint i = argLocation;
          sch_rectangleIntf.SetState_Corner(i);
        }

        public static  void SetState_LineWidth(this ISch_Rectangle sch_rectangleIntf, TSize argSize)
        {
          int i = (int)argSize;
          sch_rectangleIntf.SetState_LineWidth(i);
        }

        public static  Point GetState_Corner(this ISch_Rectangle sch_rectangleIntf)
        {
          return new Point(
            sch_rectangleIntf.Internal_GetState_Corner() as IPoint
            );
        }

        public static  TSize GetState_LineWidth(this ISch_Rectangle sch_rectangleIntf)
        {
          // Unboxing through int? means a null or non-int width value throws
          // InvalidOperationException.
          return (TSize)
            (sch_rectangleIntf.Internal_GetState_LineWidth() as int?);
        }
    }
}

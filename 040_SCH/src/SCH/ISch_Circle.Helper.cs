/*
 * Line-width accessors for a circle that map TSize to and from int; a null or non-int internal
 * value makes the getter throw.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_CircleHelper
    {
        public static  void SetState_LineWidth(this ISch_Circle sch_circleIntf, TSize argWidth)
        {
          int i = (int)argWidth;
          sch_circleIntf.SetState_LineWidth(i);
        }

        public static  TSize GetState_LineWidth(this ISch_Circle sch_circleIntf)
        {
          return (TSize)
            (sch_circleIntf.Internal_GetState_LineWidth() as int?);
        }
    }
}

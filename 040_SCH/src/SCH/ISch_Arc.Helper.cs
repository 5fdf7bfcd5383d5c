/*
 * Reads and writes an arc's line width as TSize, unboxing the untyped internal value through int?
 * when reading and passing the enum's int value when writing.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_ArcHelper
    {
        public static  TSize GetState_LineWidth(this ISch_Arc sch_arcIntf)
        {
          return (TSize)
            (sch_arcIntf.Internal_GetState_LineWidth() as int?);
        }

        public static  void SetState_LineWidth(this ISch_Arc sch_arcIntf, TSize argSize)
        {
          int i = (int)argSize;
          sch_arcIntf.SetState_LineWidth(i);
        }
    }
}

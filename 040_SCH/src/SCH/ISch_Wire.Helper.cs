/*
 * Reads and writes a wire's underline colour as an int; the getter unboxes through int? and throws
 * if the internal value is null or not an int.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_WireHelper
    {
        public static  void SetState_UnderlineColor(this ISch_Wire sch_wireIntf, int argValue)
        {
          int i = argValue;
          sch_wireIntf.SetState_UnderlineColor(i);
        }

        public static  int GetState_UnderlineColor(this ISch_Wire sch_wireIntf)
        {
          return (int)
            (sch_wireIntf.Internal_GetState_UnderlineColor() as int?);
        }
    }
}

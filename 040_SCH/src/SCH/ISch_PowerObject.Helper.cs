/*
 * Sets and reads a power object's style, sending TPowerObjectStyle as its int and unboxing the
 * internal value through int? before casting it back.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_PowerObjectHelper
    {
        public static  void SetState_Style(this ISch_PowerObject sch_powerobjectIntf, TPowerObjectStyle argStyle)
        {
          int i = (int)argStyle;
          sch_powerobjectIntf.SetState_Style(i);
        }

        public static  TPowerObjectStyle GetState_Style(this ISch_PowerObject sch_powerobjectIntf)
        {
          return (TPowerObjectStyle)
            (sch_powerobjectIntf.Internal_GetState_Style() as int?);
        }
    }
}

/*
 * Orientation and justification accessors for a label: TRotationBy90 and TTextJustification are
 * sent as ints and rebuilt from the untyped internal values.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_LabelHelper
    {
        public static  void SetState_Orientation(this ISch_Label sch_labelIntf, TRotationBy90 argRotation)
        {
          int i = (int)argRotation;
          sch_labelIntf.SetState_Orientation(i);
        }

        public static  void SetState_Justification(this ISch_Label sch_labelIntf, TTextJustification argValue)
        {
          int i = (int)argValue;
          sch_labelIntf.SetState_Justification(i);
        }

        public static  TRotationBy90 GetState_Orientation(this ISch_Label sch_labelIntf)
        {
          // The getter unboxes through int?, so if the label reports a null or non-int value the
          // cast throws InvalidOperationException.
          return (TRotationBy90)
            (sch_labelIntf.Internal_GetState_Orientation() as int?);
        }

        public static  TTextJustification GetState_Justification(this ISch_Label sch_labelIntf)
        {
          return (TTextJustification)
            (sch_labelIntf.Internal_GetState_Justification() as int?);
        }
    }
}

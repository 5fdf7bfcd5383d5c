/*
 * Orientation and style accessors for a parameter set. The setters convert TRotationBy90 and
 * TParameterSetStyle to int, and the getters unbox the internal object through int?.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_ParameterSetHelper
    {
        public static  void SetState_Orientation(this ISch_ParameterSet sch_parametersetIntf, TRotationBy90 argValue)
        {
          int i = (int)argValue;
          sch_parametersetIntf.SetState_Orientation(i);
        }

        public static  TRotationBy90 GetState_Orientation(this ISch_ParameterSet sch_parametersetIntf)
        {
          return (TRotationBy90)
            (sch_parametersetIntf.Internal_GetState_Orientation() as int?);
        }

        public static  void SetState_Style(this ISch_ParameterSet sch_parametersetIntf, TParameterSetStyle argStyle)
        {
          int i = (int)argStyle;
          sch_parametersetIntf.SetState_Style(i);
        }

        public static  TParameterSetStyle GetState_Style(this ISch_ParameterSet sch_parametersetIntf)
        {
          // The style getter throws InvalidOperationException if the internal value is null or not
          // a boxed int.
          return (TParameterSetStyle)
            (sch_parametersetIntf.Internal_GetState_Style() as int?);
        }
    }
}

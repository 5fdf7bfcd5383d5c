/*
 * Typed accessors for a schematic parameter. Read-only state and parameter type are set as ints
 * and read back as TParameter_ReadOnlyState and TParameterType. The variant option is passed in as
 * object and returned through an as cast to IVariantOption.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_ParameterHelper
    {
        public static  void SetState_ReadOnlyState(this ISch_Parameter sch_parameterIntf, TParameter_ReadOnlyState argR)
        {
          int i = (int)argR;
          sch_parameterIntf.SetState_ReadOnlyState(i);
        }

        public static  void SetState_ParamType(this ISch_Parameter sch_parameterIntf, TParameterType argN)
        {
          int i = (int)argN;
          sch_parameterIntf.SetState_ParamType(i);
        }

        public static  TParameter_ReadOnlyState GetState_ReadOnlyState(this ISch_Parameter sch_parameterIntf)
        {
          // A null or non-int internal value makes this cast throw InvalidOperationException;
          // GetState_ParamType behaves the same way.
          return (TParameter_ReadOnlyState)
            (sch_parameterIntf.Internal_GetState_ReadOnlyState() as int?);
        }

        public static  TParameterType GetState_ParamType(this ISch_Parameter sch_parameterIntf)
        {
          return (TParameterType)
            (sch_parameterIntf.Internal_GetState_ParamType() as int?);
        }

        public static  void SetState_VariantOption(this ISch_Parameter sch_parameterIntf, IVariantOption argV)
        {
          object i = argV;
          sch_parameterIntf.SetState_VariantOption(i);
        }

        public static  IVariantOption GetState_VariantOption(this ISch_Parameter sch_parameterIntf)
        {
          // Unlike the enum getters, this one does not throw on a mismatch; the as cast yields
          // null instead.
          return sch_parameterIntf.Internal_GetState_VariantOption()
            as IVariantOption;
        }
    }
}

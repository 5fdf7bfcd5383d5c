/*
 * Typed wrappers around a schematic component. Enum-valued state (orientation, component kind,
 * library identifier kind) is exchanged as ints, and pin colour passes through as an int.
 * Object-valued state and newly added children come back from untyped Internal_ calls, cast with
 * as to the expected interface. Implementations and variant options handed in are upcast to
 * object.
 */
using DXP;
using EDP;

namespace SCH
{
    public static class ISch_ComponentHelper
    {
        public static  void SetState_Orientation(this ISch_Component sch_componentIntf, TRotationBy90 argValue)
        {
          // The rotation enum is sent as its underlying int; SetState_OrientationWithoutRotating
          // below sends the same int to a different interface method.
          int i = (int)argValue;
          sch_componentIntf.SetState_Orientation(i);
        }

        public static  void SetState_PinColor(this ISch_Component sch_componentIntf, int argValue)
        {
          int i = argValue;
          sch_componentIntf.SetState_PinColor(i);
        }

        public static  void SetState_ComponentKind(this ISch_Component sch_componentIntf, TComponentKind argValue)
        {
          int i = (int)argValue;
          sch_componentIntf.SetState_ComponentKind(i);
        }

        public static  TRotationBy90 GetState_Orientation(this ISch_Component sch_componentIntf)
        {
          return (TRotationBy90)
            (sch_componentIntf.Internal_GetState_Orientation() as int?);
        }

        public static  int GetState_PinColor(this ISch_Component sch_componentIntf)
        {
          // Even a plain int colour goes through int? here, so a null or non-int value throws
          // instead of reading as zero.
          return (int)
            (sch_componentIntf.Internal_GetState_PinColor() as int?);
        }

        public static  TComponentKind GetState_ComponentKind(this ISch_Component sch_componentIntf)
        {
          return (TComponentKind)
            (sch_componentIntf.Internal_GetState_ComponentKind() as int?);
        }

        /// <summary>
        /// The as cast returns null both when the component reports no designator and when it
        /// reports an object of another type.
        /// </summary>
        public static  ISch_Designator GetState_SchDesignator(this ISch_Component sch_componentIntf)
        {
          return sch_componentIntf.Internal_GetState_SchDesignator()
            as ISch_Designator;
        }

        public static  ISch_Parameter GetState_SchComment(this ISch_Component sch_componentIntf)
        {
          return sch_componentIntf.Internal_GetState_SchComment()
            as ISch_Parameter;
        }

        /// <summary>
        /// The new implementation comes back typed; null means the returned object was null or was
        /// not an ISch_Implementation.
        /// </summary>
        public static  ISch_Implementation AddSchImplementation(this ISch_Component sch_componentIntf)
        {
          return sch_componentIntf.Internal_AddSchImplementation()
            as ISch_Implementation;
        }

        public static  void RemoveSchImplementation(this ISch_Component sch_componentIntf, ISch_Implementation argnImplementation)
        {
          // Upcast to object with no check, so the component receives whatever reference the
          // caller passed, including null.
          object i = argnImplementation;
          sch_componentIntf.RemoveSchImplementation(i);
        }

        public static  IVariantOption GetState_VariantOption(this ISch_Component sch_componentIntf)
        {
          return sch_componentIntf.Internal_GetState_VariantOption()
            as IVariantOption;
        }

        public static  void SetState_VariantOption(this ISch_Component sch_componentIntf, IVariantOption argValue)
        {
          object i = argValue;
          sch_componentIntf.SetState_VariantOption(i);
        }

        public static  TLibIdentifierKind GetState_LibIdentifierKind(this ISch_Component sch_componentIntf)
        {
          return (TLibIdentifierKind)
            (sch_componentIntf.Internal_GetState_LibIdentifierKind() as int?);
        }

        public static  void SetState_OrientationWithoutRotating(this ISch_Component sch_componentIntf, TRotationBy90 argValue)
        {
          int i = (int)argValue;
          sch_componentIntf.SetState_OrientationWithoutRotating(i);
        }

        /// <summary>
        /// Like AddSchImplementation, the returned parameter is cast with as, so callers need to
        /// handle a null result.
        /// </summary>
        public static  ISch_Parameter AddSchParameter(this ISch_Component sch_componentIntf)
        {
          return sch_componentIntf.Internal_AddSchParameter()
            as ISch_Parameter;
        }
    }
}

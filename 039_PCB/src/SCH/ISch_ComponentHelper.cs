/*
 * Typed accessors for a schematic component: orientation, pin color, component kind, library
 * identifier kind, designator, comment and variant option, plus adding and removing
 * implementations and parameters. Enum values cross as integers in both directions, and the casts
 * do no range check. Interface-typed values cross as object and are narrowed back with as, so a
 * type mismatch gives null. Getters and the two Add methods read through Internal_ members;
 * setters and the remove call use the interface's plainly named members.
 */
using System;

namespace SCH
{
    public static class ISch_ComponentHelper
    {
        /// <summary>
        /// Sends the orientation to SetState_Orientation. SetState_OrientationWithoutRotating
        /// further down takes the same integer but calls a different interface member.
        /// </summary>
        public static void SetState_Orientation(this ISch_Component sch_componentIntf, TRotationBy90 argValue)
        {
            int inputArgValue = (int)argValue;
            sch_componentIntf.SetState_Orientation(inputArgValue);
        }
        
        /// <summary>
        /// Pin color stays an Int32 in both directions with no conversion, so its encoding is
        /// whatever the component itself uses.
        /// </summary>
        public static void SetState_PinColor(this ISch_Component sch_componentIntf, Int32 argValue)
        {
            Int32 inputArgValue = argValue;
            sch_componentIntf.SetState_PinColor(inputArgValue);
        }
        
        /// <summary>
        /// The EDP.TComponentKind value is sent as its underlying integer; GetState_ComponentKind
        /// casts it back the same way.
        /// </summary>
        public static void SetState_ComponentKind(this ISch_Component sch_componentIntf, EDP.TComponentKind argValue)
        {
            int inputArgValue = (int)argValue;
            sch_componentIntf.SetState_ComponentKind(inputArgValue);
        }
        
        public static TRotationBy90 GetState_Orientation(this ISch_Component sch_componentIntf)
        {
            int methodReturnValue = sch_componentIntf.Internal_GetState_Orientation();        
            return (TRotationBy90)methodReturnValue;
        }
        
        public static Int32 GetState_PinColor(this ISch_Component sch_componentIntf)
        {
            Int32 methodReturnValue = sch_componentIntf.Internal_GetState_PinColor();        
            return methodReturnValue;
        }
        
        public static EDP.TComponentKind GetState_ComponentKind(this ISch_Component sch_componentIntf)
        {
            int methodReturnValue = sch_componentIntf.Internal_GetState_ComponentKind();        
            return (EDP.TComponentKind)methodReturnValue;
        }
        
        /// <summary>
        /// Narrows the designator with as; a null return means either no object or an object of
        /// another type.
        /// </summary>
        public static ISch_Designator GetState_SchDesignator(this ISch_Component sch_componentIntf)
        {
            object methodReturnValue = sch_componentIntf.Internal_GetState_SchDesignator();
            return methodReturnValue as ISch_Designator;
        }
        
        /// <summary>
        /// The comment is typed as ISch_Parameter, the same type that AddSchParameter returns.
        /// </summary>
        public static ISch_Parameter GetState_SchComment(this ISch_Component sch_componentIntf)
        {
            object methodReturnValue = sch_componentIntf.Internal_GetState_SchComment();
            return methodReturnValue as ISch_Parameter;
        }
        
        /// <summary>
        /// Returns the implementation created through Internal_AddSchImplementation, or null if
        /// that object is not an ISch_Implementation.
        /// </summary>
        public static ISch_Implementation AddSchImplementation(this ISch_Component sch_componentIntf)
        {
            object methodReturnValue = sch_componentIntf.Internal_AddSchImplementation();
            return methodReturnValue as ISch_Implementation;
        }
        
        /// <summary>
        /// The implementation is handed over as object, and this wrapper returns no result for the
        /// removal.
        /// </summary>
        public static void RemoveSchImplementation(this ISch_Component sch_componentIntf, ISch_Implementation argnImplementation)
        {
            object inputArgnImplementation = argnImplementation;
            sch_componentIntf.RemoveSchImplementation(inputArgnImplementation);
        }
        
        public static EDP.IVariantOption GetState_VariantOption(this ISch_Component sch_componentIntf)
        {
            object methodReturnValue = sch_componentIntf.Internal_GetState_VariantOption();
            return methodReturnValue as EDP.IVariantOption;
        }
        
        /// <summary>
        /// The variant option goes in as object; GetState_VariantOption narrows the value it reads
        /// back to EDP.IVariantOption.
        /// </summary>
        public static void SetState_VariantOption(this ISch_Component sch_componentIntf, EDP.IVariantOption argValue)
        {
            object inputArgValue = argValue;
            sch_componentIntf.SetState_VariantOption(inputArgValue);
        }
        
        /// <summary>
        /// The integer is cast to EDP.TLibIdentifierKind unchecked. For example, 5 with no matching
        /// member stays (TLibIdentifierKind)5.
        /// </summary>
        public static EDP.TLibIdentifierKind GetState_LibIdentifierKind(this ISch_Component sch_componentIntf)
        {
            int methodReturnValue = sch_componentIntf.Internal_GetState_LibIdentifierKind();        
            return (EDP.TLibIdentifierKind)methodReturnValue;
        }
        
        /// <summary>
        /// Differs from SetState_Orientation only in which interface member receives the integer.
        /// </summary>
        public static void SetState_OrientationWithoutRotating(this ISch_Component sch_componentIntf, TRotationBy90 argValue)
        {
            int inputArgValue = (int)argValue;
            sch_componentIntf.SetState_OrientationWithoutRotating(inputArgValue);
        }
        
        /// <summary>
        /// Like AddSchImplementation, narrows the created object with as, so a type mismatch gives
        /// the caller null instead of an exception.
        /// </summary>
        public static ISch_Parameter AddSchParameter(this ISch_Component sch_componentIntf)
        {
            object methodReturnValue = sch_componentIntf.Internal_AddSchParameter();
            return methodReturnValue as ISch_Parameter;
        }
    }
}

/*
 * Extension methods on ISupplierSourceRelationship read one EDP.IItemParameter, either by position
 * argI or by name. Each narrows the Internal_ object with as, so a null or mismatched result comes
 * back as null.
 */
namespace SCH
{
    public static class ISupplierSourceRelationshipHelper
    {
        public static EDP.IItemParameter GetState_ParameterAt(this ISupplierSourceRelationship suppliersourcerelationshipIntf, int argI)
        {
            object TempObj0 = suppliersourcerelationshipIntf.Internal_GetState_ParameterAt(argI);
            return TempObj0 as EDP.IItemParameter;
        }
        public static EDP.IItemParameter GetState_ParameterByName(this ISupplierSourceRelationship suppliersourcerelationshipIntf, System.String argName)
        {
            object TempObj1 = suppliersourcerelationshipIntf.Internal_GetState_ParameterByName(argName);
            return TempObj1 as EDP.IItemParameter;
        }
    }
}

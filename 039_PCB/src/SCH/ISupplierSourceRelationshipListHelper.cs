/*
 * GetSupplierSourceRelationship returns the list item at index argI as an
 * ISupplierSourceRelationship, or null if the Internal_ result is null or of another type.
 */
namespace SCH
{
    public static class ISupplierSourceRelationshipListHelper
    {
        public static ISupplierSourceRelationship GetSupplierSourceRelationship(this ISupplierSourceRelationshipList suppliersourcerelationshiplistIntf, int argI)
        {
            object TempObj0 = suppliersourcerelationshiplistIntf.Internal_GetSupplierSourceRelationship(argI);
            return TempObj0 as ISupplierSourceRelationship;
        }
    }
}

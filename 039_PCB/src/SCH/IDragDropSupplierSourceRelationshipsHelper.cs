/*
 * GetSupplierSourceRelationship forwards index argI to the Internal_ member and narrows the
 * returned object with as. A null or mismatched item comes back as null.
 */
namespace SCH
{
    public static class IDragDropSupplierSourceRelationshipsHelper
    {
        public static ISupplierSourceRelationship GetSupplierSourceRelationship(this IDragDropSupplierSourceRelationships dragdropsuppliersourcerelationshipsIntf, int argI)
        {
            object TempObj0 = dragdropsuppliersourcerelationshipsIntf.Internal_GetSupplierSourceRelationship(argI);
            return TempObj0 as ISupplierSourceRelationship;
        }
    }
}

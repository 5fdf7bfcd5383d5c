/*
 * Paint widens a typed ISupplierSourceRelationship to object for ISupplierItemPainter's own Paint
 * member.
 */
namespace SCH
{
    public static class ISupplierItemPainterHelper
    {
        public static void Paint(this ISupplierItemPainter supplieritempainterIntf, ISupplierSourceRelationship argSupplierSourceRelationship)
        {
            object TempObj0 = argSupplierSourceRelationship;
            supplieritempainterIntf.Paint(TempObj0);
        }
    }
}

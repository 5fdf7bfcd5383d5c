/*
 * Widens the source relationship to object and asks the painter to paint it.
 */
namespace SCH;

public static class ISupplierItemPainterHelper
{
	public static void Paint(this ISupplierItemPainter supplieritempainterIntf, ISupplierSourceRelationship argSupplierSourceRelationship)
	{
		object i = argSupplierSourceRelationship;
		supplieritempainterIntf.Paint(i);
	}
}

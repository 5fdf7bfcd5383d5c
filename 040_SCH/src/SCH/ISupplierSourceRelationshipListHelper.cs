/*
 * Obsolete-marked indexed accessor into a supplier source relationship list. The internal result
 * is cast with as, so an object that is not ISupplierSourceRelationship, or a null one, gives
 * null.
 */
using System;

namespace SCH;

public static class ISupplierSourceRelationshipListHelper
{
	[Obsolete]
	public static ISupplierSourceRelationship GetSupplierSourceRelationship(this ISupplierSourceRelationshipList suppliersourcerelationshiplistIntf, int argI)
	{
		return suppliersourcerelationshiplistIntf.Internal_GetSupplierSourceRelationship(argI) as ISupplierSourceRelationship;
	}
}

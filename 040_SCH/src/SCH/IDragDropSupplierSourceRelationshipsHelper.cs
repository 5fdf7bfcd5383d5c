/*
 * Obsolete-marked typed accessor for the I-th supplier source relationship of a drag-drop set. The
 * internal result is cast with as, so a null result or an object of any other type gives null.
 */
using System;

namespace SCH;

public static class IDragDropSupplierSourceRelationshipsHelper
{
	[Obsolete]
	public static ISupplierSourceRelationship GetSupplierSourceRelationship(this IDragDropSupplierSourceRelationships dragdropsuppliersourcerelationshipsIntf, int argI)
	{
		return dragdropsuppliersourcerelationshipsIntf.Internal_GetSupplierSourceRelationship(argI) as ISupplierSourceRelationship;
	}
}

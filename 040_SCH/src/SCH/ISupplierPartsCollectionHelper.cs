/*
 * Typed index lookup of a supplier part; the as cast gives null when the item is null or of
 * another type.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISupplierPartsCollectionHelper
	{
		
		public static ISupplierPart GetSupplierPart(this ISupplierPartsCollection supplierpartscollectionIntf, int argi)
		{
			return (supplierpartscollectionIntf.Internal_GetSupplierPart(argi) as ISupplierPart);
		}
	}
}

/*
 * Typed index lookup of a dragged supplier part; the as cast turns a null or mismatched item into
 * null.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IDragDropSupplierPartsHelper
	{
		
		public static ISupplierPart GetSupplierPart(this IDragDropSupplierParts dragdropsupplierpartsIntf, int argi)
		{
			return (dragdropsupplierpartsIntf.Internal_GetSupplierPart(argi) as ISupplierPart);
		}
	}
}

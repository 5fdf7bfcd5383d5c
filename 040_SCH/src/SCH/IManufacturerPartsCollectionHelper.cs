/*
 * Typed index lookup into a manufacturer parts collection; as yields null when the item is null or
 * of another type.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IManufacturerPartsCollectionHelper
	{
		
		public static IManufacturerPart GetManufacturerPart(this IManufacturerPartsCollection manufacturerpartscollectionIntf, int argi)
		{
			return (manufacturerpartscollectionIntf.Internal_GetManufacturerPart(argi) as IManufacturerPart);
		}
	}
}

using Melnotro.SDK.Interfaces;
using SCH;
using DXP;  
using Melnotro.SDK.Enums.DXP;
using EDP;  
using Melnotro.SDK.Enums.EDP;


namespace SCH
{
	/// <summary>
	/// Typed indexed access to an IManufacturerPartsCollection.
	/// </summary>
	public static class IManufacturerPartsCollectionHelper
	{
		
		/// <summary>
		/// Returns null when the item is not an IManufacturerPart; the index is not checked here.
		/// </summary>
		public static IManufacturerPart GetManufacturerPart(this IManufacturerPartsCollection manufacturerpartscollectionIntf, int argi)
		{
			return (manufacturerpartscollectionIntf.Internal_GetManufacturerPart(argi) as IManufacturerPart);
		}
	}
}

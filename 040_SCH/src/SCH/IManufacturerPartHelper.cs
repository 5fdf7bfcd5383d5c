/*
 * Typed accessors over a manufacturer part: each forwards to its Internal_ counterpart and narrows
 * the untyped result with as, so mismatches come back null rather than throwing.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IManufacturerPartHelper
	{
		
		public static IPartProviderInfo GetProviderInfo(this IManufacturerPart manufacturerpartIntf)
		{
			return (manufacturerpartIntf.Internal_GetProviderInfo() as IPartProviderInfo);
		}
		/// <summary>
		/// The raw int is cast to the enum without a range check, so an undefined value passes
		/// through unchanged as an unnamed enum value.
		/// </summary>
		public static TManufacturerLifecycleStatusID GetLifeCycleStatusID(this IManufacturerPart manufacturerpartIntf)
		{
			return (TManufacturerLifecycleStatusID)(manufacturerpartIntf.Internal_GetLifeCycleStatusID());
		}
		public static DXP.IStrings GetManufacturerAliases(this IManufacturerPart manufacturerpartIntf)
		{
			return (manufacturerpartIntf.Internal_GetManufacturerAliases() as DXP.IStrings);
		}
		public static EDP.IItemParameter GetParameterAt(this IManufacturerPart manufacturerpartIntf, int argi)
		{
			return (manufacturerpartIntf.Internal_GetParameterAt(argi) as EDP.IItemParameter);
		}
		public static EDP.IItemParameter GetParameterByName(this IManufacturerPart manufacturerpartIntf, string argName)
		{
			return (manufacturerpartIntf.Internal_GetParameterByName(argName) as EDP.IItemParameter);
		}
		/// <summary>
		/// argi is passed through as given; no bounds check happens here.
		/// </summary>
		public static ISupplierPart GetSupplierLinkAt(this IManufacturerPart manufacturerpartIntf, int argi)
		{
			return (manufacturerpartIntf.Internal_GetSupplierLinkAt(argi) as ISupplierPart);
		}
	}
}

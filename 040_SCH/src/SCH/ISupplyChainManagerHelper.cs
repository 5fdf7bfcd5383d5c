/*
 * Typed lookups of part providers by GUID string, by index, or through a dedicated getter; each
 * narrows the untyped Internal_ result with as and returns null on mismatch.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISupplyChainManagerHelper
	{
		
		public static IPartProvider GetPartProviderByGUID(this ISupplyChainManager supplychainmanagerIntf, string argGUID)
		{
			return (supplychainmanagerIntf.Internal_GetPartProviderByGUID(argGUID) as IPartProvider);
		}
		/// <summary>
		/// argIndex is not bounds-checked here.
		/// </summary>
		public static IPartProvider GetPartProvider(this ISupplyChainManager supplychainmanagerIntf, int argIndex)
		{
			return (supplychainmanagerIntf.Internal_GetPartProvider(argIndex) as IPartProvider);
		}
		public static IPartProvider GetMelnotroPartProvider(this ISupplyChainManager supplychainmanagerIntf)
		{
			return (supplychainmanagerIntf.Internal_GetMelnotroPartProvider() as IPartProvider);
		}
	}
}

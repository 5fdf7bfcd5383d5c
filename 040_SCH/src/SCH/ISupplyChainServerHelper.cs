using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	/// <summary>
	/// Typed access to the supply chain manager of an ISupplyChainServer.
	/// </summary>
	public static class ISupplyChainServerHelper
	{
		
		/// <summary>
		/// Returns null when the result is not an ISupplyChainManager.
		/// </summary>
		public static ISupplyChainManager GetSupplyChainManager(this ISupplyChainServer supplychainserverIntf)
		{
			return (supplychainserverIntf.Internal_GetSupplyChainManager() as ISupplyChainManager);
		}
	}
}

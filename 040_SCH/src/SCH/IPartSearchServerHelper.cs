using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	/// <summary>
	/// Typed access to the part search manager of an IPartSearchServer.
	/// </summary>
	public static class IPartSearchServerHelper
	{
		
		/// <summary>
		/// Returns null when the result is not an IPartSearchManager.
		/// </summary>
		public static IPartSearchManager GetPartSearchManager(this IPartSearchServer partsearchserverIntf)
		{
			return (partsearchserverIntf.Internal_GetPartSearchManager() as IPartSearchManager);
		}
	}
}

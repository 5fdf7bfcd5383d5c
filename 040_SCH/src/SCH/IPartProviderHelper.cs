/*
 * Returns the provider's options page, narrowed with as so a mismatch yields null.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IPartProviderHelper
	{
		
		public static DXP.IOptionsPage GetOptionsPage(this IPartProvider partproviderIntf)
		{
			return (partproviderIntf.Internal_GetOptionsPage() as DXP.IOptionsPage);
		}
	}
}

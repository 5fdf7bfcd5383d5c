/*
 * Typed index lookup of a component ID; the as cast gives null instead of throwing on a mismatch.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IPartChoiceComponentIDListHelper
	{
		
		public static IPartChoiceComponentID GetComponentID(this IPartChoiceComponentIDList partchoicecomponentidlistIntf, int argI)
		{
			return (partchoicecomponentidlistIntf.Internal_GetComponentID(argI) as IPartChoiceComponentID);
		}
	}
}

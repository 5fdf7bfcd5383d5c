/*
 * Returns the sub part-choice list, narrowed with as; null or mismatched values come back null.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IPartChoice5Helper
	{
		
		public static IPartChoice2List GetSubPartChoiceList(this IPartChoice5 partchoice5Intf)
		{
			return (partchoice5Intf.Internal_GetSubPartChoiceList() as IPartChoice2List);
		}
	}
}

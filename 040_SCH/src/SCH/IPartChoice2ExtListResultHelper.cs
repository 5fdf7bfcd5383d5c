/*
 * Returns the part-choice list carried by a result, narrowed with as so a null or mismatched value
 * yields null.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IPartChoice2ExtListResultHelper
	{
		
		public static IPartChoice2List GetPartChoiceList(this IPartChoice2ExtListResult partchoice2extlistresultIntf)
		{
			return (partchoice2extlistresultIntf.Internal_GetPartChoiceList() as IPartChoice2List);
		}
	}
}

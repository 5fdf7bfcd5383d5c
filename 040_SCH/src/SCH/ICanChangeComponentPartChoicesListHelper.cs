/*
 * Fetches the list entry at argI through the untyped internal getter and narrows it with as, so a
 * null or non-matching entry comes back null instead of throwing.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ICanChangeComponentPartChoicesListHelper
	{
		
		public static ICanChangeComponentPartChoicesData GetCanChangeComponentPartChoices(this ICanChangeComponentPartChoicesList canchangecomponentpartchoiceslistIntf, int argI)
		{
			return (canchangecomponentpartchoiceslistIntf.Internal_GetCanChangeComponentPartChoices(argI) as ICanChangeComponentPartChoicesData);
		}
	}
}

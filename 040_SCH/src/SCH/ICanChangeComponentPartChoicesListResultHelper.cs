/*
 * Returns the list held by a result object, narrowing the untyped internal getter's value with as;
 * anything that is not an ICanChangeComponentPartChoicesList becomes null.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ICanChangeComponentPartChoicesListResultHelper
	{
		
		public static ICanChangeComponentPartChoicesList GetCanChangeComponentPartChoicesList(this ICanChangeComponentPartChoicesListResult canchangecomponentpartchoiceslistresultIntf)
		{
			return (canchangecomponentpartchoiceslistresultIntf.Internal_GetCanChangeComponentPartChoicesList() as ICanChangeComponentPartChoicesList);
		}
	}
}

/*
 * Typed wrappers for a part-choices client: arguments are upcast to Object for the untyped
 * Internal_ calls, and results are narrowed with as, yielding null on mismatch.
 */
using System;

using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class IPartChoicesClientHelper
	{
		
		public static IPartChoicesClientResult UpsertPartChoiceList(this IPartChoicesClient partchoicesclientIntf, IPartChoice2List argPartChoiceList)
		{
			Object i = argPartChoiceList;
			return (partchoicesclientIntf.Internal_UpsertPartChoiceList(i) as IPartChoicesClientResult);
		}
		/// <summary>
		/// Both lists are forwarded in the same order, component IDs first and then part sources.
		/// </summary>
		public static IPartChoice2ExtListResult GetPartChoicesByMultipleComponents(this IPartChoicesClient partchoicesclientIntf, IPartChoiceComponentIDList argComponentIDList, IPartSourceList argPartSourceList)
		{
			Object i = argComponentIDList;
			Object j = argPartSourceList;
			return (partchoicesclientIntf.Internal_GetPartChoicesByMultipleComponents(i, j) as IPartChoice2ExtListResult);
		}
	}
}

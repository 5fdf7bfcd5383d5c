/*
 * Typed getters for bundle content, narrowing each untyped Internal_ result with as so a null or
 * mismatched object comes back null.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessBundleContentHelper
	{
		
		public static ISch_HarnessBundle GetBundle(this ISch_HarnessBundleContent sch_harnessbundlecontentIntf)
		{
			return (sch_harnessbundlecontentIntf.Internal_GetBundle() as ISch_HarnessBundle);
		}
		/// <summary>
		/// argIndex is passed through without bounds checking.
		/// </summary>
		public static ISch_HarnessBundleSubLineContent GetSubLineContent(this ISch_HarnessBundleContent sch_harnessbundlecontentIntf, int argIndex)
		{
			return (sch_harnessbundlecontentIntf.Internal_GetSubLineContent(argIndex) as ISch_HarnessBundleSubLineContent);
		}
	}
}

/*
 * Index-based typed getters for a bundle's sub-line content: each forwards argIndex to its
 * Internal_ counterpart and narrows the result with as, yielding null on a mismatch.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessBundleSubLineContentHelper
	{
		
		public static ISch_HarnessBundle GetBundle(this ISch_HarnessBundleSubLineContent sch_harnessbundlesublinecontentIntf, int argIndex)
		{
			return (sch_harnessbundlesublinecontentIntf.Internal_GetBundle(argIndex) as ISch_HarnessBundle);
		}
		public static ISch_HarnessBundleSubLineData GetSubLineData(this ISch_HarnessBundleSubLineContent sch_harnessbundlesublinecontentIntf, int argIndex)
		{
			return (sch_harnessbundlesublinecontentIntf.Internal_GetSubLineData(argIndex) as ISch_HarnessBundleSubLineData);
		}
		/// <summary>
		/// Returns wire data, unlike GetSubLineData, though both take the same kind of index
		/// argument.
		/// </summary>
		public static ISch_HarnessWireData GetSubWireData(this ISch_HarnessBundleSubLineContent sch_harnessbundlesublinecontentIntf, int argIndex)
		{
			return (sch_harnessbundlesublinecontentIntf.Internal_GetSubWireData(argIndex) as ISch_HarnessWireData);
		}
	}
}

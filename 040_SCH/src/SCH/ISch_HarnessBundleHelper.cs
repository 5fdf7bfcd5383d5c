/*
 * Typed helpers for a harness bundle: HighlightBundle forwards a colour as an int, and the three
 * getters narrow untyped Internal_ results to designator or parameter types with as.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessBundleHelper
	{
		
		/// <summary>
		/// The (int) cast on an int is an identity conversion, so the colour value reaches the
		/// untyped call unchanged.
		/// </summary>
		public static void HighlightBundle(this ISch_HarnessBundle sch_harnessbundleIntf, int argHighlightColorBGR)
		{
			int i = (int)argHighlightColorBGR;
			sch_harnessbundleIntf.HighlightBundle(i);
		}
		public static ISch_Designator GetState_SchDesignator(this ISch_HarnessBundle sch_harnessbundleIntf)
		{
			return (sch_harnessbundleIntf.Internal_GetState_SchDesignator() as ISch_Designator);
		}
		public static ISch_Parameter GetState_SchComment(this ISch_HarnessBundle sch_harnessbundleIntf)
		{
			return (sch_harnessbundleIntf.Internal_GetState_SchComment() as ISch_Parameter);
		}
		public static ISch_Parameter GetState_SchLength(this ISch_HarnessBundle sch_harnessbundleIntf)
		{
			return (sch_harnessbundleIntf.Internal_GetState_SchLength() as ISch_Parameter);
		}
	}
}

/*
 * Sets and gets a splice's style, converting THarnessSpliceStyle to the int the untyped interface
 * uses and back without range checking.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessSpliceDataHelper
	{
		
		public static void SetState_Style(this ISch_HarnessSpliceData sch_harnesssplicedataIntf, THarnessSpliceStyle argStyle)
		{
			int i = (int)argStyle;
			sch_harnesssplicedataIntf.SetState_Style(i);
		}
		public static THarnessSpliceStyle GetState_Style(this ISch_HarnessSpliceData sch_harnesssplicedataIntf)
		{
			return (THarnessSpliceStyle)(sch_harnesssplicedataIntf.Internal_GetState_Style());
		}
	}
}

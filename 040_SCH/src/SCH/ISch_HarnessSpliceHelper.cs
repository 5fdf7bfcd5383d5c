/*
 * Typed accessors for a harness splice: the designator is narrowed with as, style is converted
 * between THarnessSpliceStyle and int, and border colour passes through as a plain int.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessSpliceHelper
	{
		
		public static ISch_Designator GetState_SchDesignator(this ISch_HarnessSplice sch_harnessspliceIntf)
		{
			return (sch_harnessspliceIntf.Internal_GetState_SchDesignator() as ISch_Designator);
		}
		public static void SetState_Style(this ISch_HarnessSplice sch_harnessspliceIntf, THarnessSpliceStyle argStyle)
		{
			int i = (int)argStyle;
			sch_harnessspliceIntf.SetState_Style(i);
		}
		/// <summary>
		/// No range check is made on the enum cast; an undefined int comes back as an unnamed
		/// THarnessSpliceStyle value.
		/// </summary>
		public static THarnessSpliceStyle GetState_Style(this ISch_HarnessSplice sch_harnessspliceIntf)
		{
			return (THarnessSpliceStyle)(sch_harnessspliceIntf.Internal_GetState_Style());
		}
		public static void SetState_BorderColor(this ISch_HarnessSplice sch_harnessspliceIntf, int argColor)
		{
			int i = (int)argColor;
			sch_harnessspliceIntf.SetState_BorderColor(i);
		}
		public static int GetState_BorderColor(this ISch_HarnessSplice sch_harnessspliceIntf)
		{
			return (sch_harnessspliceIntf.Internal_GetState_BorderColor());
		}
	}
}

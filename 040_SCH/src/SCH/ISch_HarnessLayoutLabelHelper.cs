/*
 * Typed accessors for a harness layout label. Text colour passes through as a plain int, while
 * alignment and component kind are enums cast to int for the untyped setters and cast back in the
 * getters without range checks; designator and comment are narrowed with as, null on mismatch.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessLayoutLabelHelper
	{
		
		/// <summary>
		/// (int) on an int argument is an identity conversion, so the colour reaches the setter
		/// unchanged.
		/// </summary>
		public static void SetState_TextColor(this ISch_HarnessLayoutLabel sch_harnesslayoutlabelIntf, int argValue)
		{
			int i = (int)argValue;
			sch_harnesslayoutlabelIntf.SetState_TextColor(i);
		}
		public static void SetState_Alignment(this ISch_HarnessLayoutLabel sch_harnesslayoutlabelIntf, THorizontalAlign argValue)
		{
			int i = (int)argValue;
			sch_harnesslayoutlabelIntf.SetState_Alignment(i);
		}
		public static ISch_Designator GetState_SchDesignator(this ISch_HarnessLayoutLabel sch_harnesslayoutlabelIntf)
		{
			return (sch_harnesslayoutlabelIntf.Internal_GetState_SchDesignator() as ISch_Designator);
		}
		public static ISch_Parameter GetState_SchComment(this ISch_HarnessLayoutLabel sch_harnesslayoutlabelIntf)
		{
			return (sch_harnesslayoutlabelIntf.Internal_GetState_SchComment() as ISch_Parameter);
		}
		public static int GetState_TextColor(this ISch_HarnessLayoutLabel sch_harnesslayoutlabelIntf)
		{
			return (sch_harnesslayoutlabelIntf.Internal_GetState_TextColor());
		}
		/// <summary>
		/// If the untyped getter returns an int outside THorizontalAlign's members, that int is
		/// returned as an unnamed enum value rather than raising an error.
		/// </summary>
		public static THorizontalAlign GetState_Alignment(this ISch_HarnessLayoutLabel sch_harnesslayoutlabelIntf)
		{
			return (THorizontalAlign)(sch_harnesslayoutlabelIntf.Internal_GetState_Alignment());
		}
		public static void SetState_ComponentKind(this ISch_HarnessLayoutLabel sch_harnesslayoutlabelIntf, EDP.TComponentKind argValue)
		{
			int i = (int)argValue;
			sch_harnesslayoutlabelIntf.SetState_ComponentKind(i);
		}
		public static EDP.TComponentKind GetState_ComponentKind(this ISch_HarnessLayoutLabel sch_harnesslayoutlabelIntf)
		{
			return (EDP.TComponentKind)(sch_harnesslayoutlabelIntf.Internal_GetState_ComponentKind());
		}
	}
}

/*
 * Typed accessors for a harness wire. Secondary, tertiary and border colours are plain ints whose
 * getters and setters pass values straight through; component kind is converted between
 * EDP.TComponentKind and int without range checking; designator, comment and description are
 * narrowed with as, null on mismatch.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessWireHelper
	{
		
		public static ISch_Designator GetState_SchDesignator(this ISch_HarnessWire sch_harnesswireIntf)
		{
			return (sch_harnesswireIntf.Internal_GetState_SchDesignator() as ISch_Designator);
		}
		public static ISch_Parameter GetState_SchComment(this ISch_HarnessWire sch_harnesswireIntf)
		{
			return (sch_harnesswireIntf.Internal_GetState_SchComment() as ISch_Parameter);
		}
		public static int GetState_SecondaryColor(this ISch_HarnessWire sch_harnesswireIntf)
		{
			return (sch_harnesswireIntf.Internal_GetState_SecondaryColor());
		}
		public static int GetState_TertiaryColor(this ISch_HarnessWire sch_harnesswireIntf)
		{
			return (sch_harnesswireIntf.Internal_GetState_TertiaryColor());
		}
		public static int GetState_BorderColor(this ISch_HarnessWire sch_harnesswireIntf)
		{
			return (sch_harnesswireIntf.Internal_GetState_BorderColor());
		}
		/// <summary>
		/// The (int) cast on an int is an identity conversion, so the colour reaches the untyped
		/// setter unchanged; the same holds for the tertiary and border setters.
		/// </summary>
		public static void SetState_SecondaryColor(this ISch_HarnessWire sch_harnesswireIntf, int argColor)
		{
			int i = (int)argColor;
			sch_harnesswireIntf.SetState_SecondaryColor(i);
		}
		public static void SetState_TertiaryColor(this ISch_HarnessWire sch_harnesswireIntf, int argColor)
		{
			int i = (int)argColor;
			sch_harnesswireIntf.SetState_TertiaryColor(i);
		}
		public static void SetState_BorderColor(this ISch_HarnessWire sch_harnesswireIntf, int argColor)
		{
			int i = (int)argColor;
			sch_harnesswireIntf.SetState_BorderColor(i);
		}
		public static void SetState_ComponentKind(this ISch_HarnessWire sch_harnesswireIntf, EDP.TComponentKind argValue)
		{
			int i = (int)argValue;
			sch_harnesswireIntf.SetState_ComponentKind(i);
		}
		/// <summary>
		/// An int outside TComponentKind's members is returned as an unnamed enum value rather than
		/// being rejected.
		/// </summary>
		public static EDP.TComponentKind GetState_ComponentKind(this ISch_HarnessWire sch_harnesswireIntf)
		{
			return (EDP.TComponentKind)(sch_harnesswireIntf.Internal_GetState_ComponentKind());
		}
		/// <summary>
		/// Description comes back as an ISch_Parameter, like the comment.
		/// </summary>
		public static ISch_Parameter GetState_SchDescription(this ISch_HarnessWire sch_harnesswireIntf)
		{
			return (sch_harnesswireIntf.Internal_GetState_SchDescription() as ISch_Parameter);
		}
	}
}

/*
 * Typed accessors for a harness cable. Enum setters cast the value to int for the untyped setter,
 * and enum getters cast the returned int back; object getters narrow Internal_ results with as, so
 * mismatches give null.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessCableHelper
	{
		
		public static void SetState_Orientation(this ISch_HarnessCable sch_harnesscableIntf, TRotationBy90 argRotationBy90)
		{
			int i = (int)argRotationBy90;
			sch_harnesscableIntf.SetState_Orientation(i);
		}
		/// <summary>
		/// The int-to-TRotationBy90 cast does no range check, so an undefined int is returned as an
		/// undefined enum value.
		/// </summary>
		public static TRotationBy90 GetState_Orientation(this ISch_HarnessCable sch_harnesscableIntf)
		{
			return (TRotationBy90)(sch_harnesscableIntf.Internal_GetState_Orientation());
		}
		public static ISch_Designator GetState_SchDesignator(this ISch_HarnessCable sch_harnesscableIntf)
		{
			return (sch_harnesscableIntf.Internal_GetState_SchDesignator() as ISch_Designator);
		}
		public static ISch_Parameter GetState_SchComment(this ISch_HarnessCable sch_harnesscableIntf)
		{
			return (sch_harnesscableIntf.Internal_GetState_SchComment() as ISch_Parameter);
		}
		public static void SetState_ComponentKind(this ISch_HarnessCable sch_harnesscableIntf, EDP.TComponentKind argValue)
		{
			int i = (int)argValue;
			sch_harnesscableIntf.SetState_ComponentKind(i);
		}
		public static EDP.TComponentKind GetState_ComponentKind(this ISch_HarnessCable sch_harnesscableIntf)
		{
			return (EDP.TComponentKind)(sch_harnesscableIntf.Internal_GetState_ComponentKind());
		}
		/// <summary>
		/// Description, like the comment, comes back as an ISch_Parameter rather than a string.
		/// </summary>
		public static ISch_Parameter GetState_SchDescription(this ISch_HarnessCable sch_harnesscableIntf)
		{
			return (sch_harnesscableIntf.Internal_GetState_SchDescription() as ISch_Parameter);
		}
	}
}

/*
 * Typed accessors for a harness shield: the style, orientation and component kind enums are cast
 * to int for the untyped setters and cast back in the getters, with no range check.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessShieldHelper
	{
		
		public static void SetState_Style(this ISch_HarnessShield sch_harnessshieldIntf, THarnessShieldStyle argStyle)
		{
			int i = (int)argStyle;
			sch_harnessshieldIntf.SetState_Style(i);
		}
		/// <summary>
		/// Orientation uses TRotationBy90, the same enum as cables and twists.
		/// </summary>
		public static void SetState_Orientation(this ISch_HarnessShield sch_harnessshieldIntf, TRotationBy90 argRotationBy90)
		{
			int i = (int)argRotationBy90;
			sch_harnessshieldIntf.SetState_Orientation(i);
		}
		public static THarnessShieldStyle GetState_Style(this ISch_HarnessShield sch_harnessshieldIntf)
		{
			return (THarnessShieldStyle)(sch_harnessshieldIntf.Internal_GetState_Style());
		}
		public static TRotationBy90 GetState_Orientation(this ISch_HarnessShield sch_harnessshieldIntf)
		{
			return (TRotationBy90)(sch_harnessshieldIntf.Internal_GetState_Orientation());
		}
		/// <summary>
		/// Wraps the untyped pin location, narrowed to DXP.IPoint with as, in a new DXP.Point on
		/// each call; if the cast fails, the constructor receives null.
		/// </summary>
		public static DXP.Point GetState_ShieldPinLocation(this ISch_HarnessShield sch_harnessshieldIntf)
		{
			return new DXP.Point(sch_harnessshieldIntf.Internal_GetState_ShieldPinLocation() as DXP.IPoint);
		}
		public static void SetState_ComponentKind(this ISch_HarnessShield sch_harnessshieldIntf, EDP.TComponentKind argValue)
		{
			int i = (int)argValue;
			sch_harnessshieldIntf.SetState_ComponentKind(i);
		}
		public static EDP.TComponentKind GetState_ComponentKind(this ISch_HarnessShield sch_harnessshieldIntf)
		{
			return (EDP.TComponentKind)(sch_harnessshieldIntf.Internal_GetState_ComponentKind());
		}
	}
}

/*
 * Sets and gets a twist's orientation, converting TRotationBy90 to int for the untyped setter and
 * casting the getter's int back without range checking.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessTwistHelper
	{
		
		public static void SetState_Orientation(this ISch_HarnessTwist sch_harnesstwistIntf, TRotationBy90 argRotationBy90)
		{
			int i = (int)argRotationBy90;
			sch_harnesstwistIntf.SetState_Orientation(i);
		}
		public static TRotationBy90 GetState_Orientation(this ISch_HarnessTwist sch_harnesstwistIntf)
		{
			return (TRotationBy90)(sch_harnesstwistIntf.Internal_GetState_Orientation());
		}
	}
}

/*
 * Sets and gets a harness no-connect's style, converting TNoERCSymbol to and from the int used by
 * the untyped interface; the getter does no range check.
 */
using SCH;
using DXP;  
using EDP;  


namespace SCH
{
	public static class ISch_HarnessNoConnectHelper
	{
		
		public static void SetState_Style(this ISch_HarnessNoConnect sch_harnessnoconnectIntf, TNoERCSymbol argStyle)
		{
			int i = (int)argStyle;
			sch_harnessnoconnectIntf.SetState_Style(i);
		}
		public static TNoERCSymbol GetState_Style(this ISch_HarnessNoConnect sch_harnessnoconnectIntf)
		{
			return (TNoERCSymbol)(sch_harnessnoconnectIntf.Internal_GetState_Style());
		}
	}
}

/*
 * Typed get and set for a routing corner style rule's style. The interface works in ints, and
 * these methods cast to and from TCornerStyle without a range check.
 */
using System;
using PCB;

namespace PCB
{
	public static class IPCB_RoutingCornerStyleRuleHelper
	{
		public static TCornerStyle GetState_Style(this IPCB_RoutingCornerStyleRule pcb_routingcornerstyleruleIntf)
		{
			System.Int32 ret;
			ret = pcb_routingcornerstyleruleIntf.Internal_GetState_Style();
			return (TCornerStyle) ret;
		}

		public static void SetState_Style(this IPCB_RoutingCornerStyleRule pcb_routingcornerstyleruleIntf, TCornerStyle argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_routingcornerstyleruleIntf.SetState_Style(argValue_Conv);
		}

	}
}

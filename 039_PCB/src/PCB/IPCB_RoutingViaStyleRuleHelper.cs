/*
 * Typed get and set for a routing via style rule, cast between TRouteVia and the int the interface
 * uses, so any int read back becomes a TRouteVia.
 */
using System;
using PCB;

namespace PCB
{
	public static class IPCB_RoutingViaStyleRuleHelper
	{
		public static TRouteVia GetState_ViaStyle(this IPCB_RoutingViaStyleRule pcb_routingviastyleruleIntf)
		{
			System.Int32 ret;
			ret = pcb_routingviastyleruleIntf.Internal_GetState_ViaStyle();
			return (TRouteVia) ret;
		}

		public static void SetState_ViaStyle(this IPCB_RoutingViaStyleRule pcb_routingviastyleruleIntf, TRouteVia argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_routingviastyleruleIntf.SetState_ViaStyle(argValue_Conv);
		}

	}
}

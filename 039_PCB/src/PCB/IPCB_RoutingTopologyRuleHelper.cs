/*
 * Typed get and set for a routing topology rule's topology, cast between TNetTopology and the int
 * the interface uses; out-of-range ints are not rejected.
 */
using System;
using PCB;

namespace PCB
{
	public static class IPCB_RoutingTopologyRuleHelper
	{
		public static TNetTopology GetState_Topology(this IPCB_RoutingTopologyRule pcb_routingtopologyruleIntf)
		{
			System.Int32 ret;
			ret = pcb_routingtopologyruleIntf.Internal_GetState_Topology();
			return (TNetTopology) ret;
		}

		public static void SetState_Topology(this IPCB_RoutingTopologyRule pcb_routingtopologyruleIntf, TNetTopology argValue)
		{
			int argValue_Conv = (int) argValue;
			pcb_routingtopologyruleIntf.SetState_Topology(argValue_Conv);
		}

	}
}

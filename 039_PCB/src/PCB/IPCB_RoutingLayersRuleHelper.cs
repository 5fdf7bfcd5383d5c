/*
 * Gets and sets a routing layers rule's bool for one signal layer, passing the V7_LayerBase on as
 * an IV7_Layer.
 */
using System;
using DXP;

namespace PCB
{
	public static class IPCB_RoutingLayersRuleHelper
	{
		public static System.Boolean GetState_RoutingLayers(this IPCB_RoutingLayersRule pcb_routinglayersruleIntf, V7_LayerBase argSignalLayer)
		{
			IV7_Layer argSignalLayer_Conv = argSignalLayer;
			System.Boolean ret;
			ret = pcb_routinglayersruleIntf.GetState_RoutingLayers(argSignalLayer_Conv);
			return ret;
		}

		public static void SetState_RoutingLayers(this IPCB_RoutingLayersRule pcb_routinglayersruleIntf, V7_LayerBase argSignalLayer, System.Boolean argValue)
		{
			IV7_Layer argSignalLayer_Conv = argSignalLayer;
			// The flag passes through unchanged; only the layer needs converting.
			pcb_routinglayersruleIntf.SetState_RoutingLayers(argSignalLayer_Conv, argValue);
		}

	}
}

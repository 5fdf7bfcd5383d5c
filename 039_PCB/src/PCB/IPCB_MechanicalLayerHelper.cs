/*
 * Reads the mirror of a mechanical layer for a given board and always returns it as a
 * V7_LayerBase, wrapping any other IV7_Layer the interface returns.
 */
using System;
using DXP;

namespace PCB
{
	public static class IPCB_MechanicalLayerHelper
	{
		public static System.Boolean MirroredLayer(this IPCB_MechanicalLayer pcb_mechanicallayerIntf, out V7_LayerBase argMirrorLayer, IPCB_Board argBoard)
		{
			IV7_Layer argMirrorLayer_Conv = new V7_LayerBase();
			System.Object argBoard_Conv = argBoard;
			System.Boolean ret;
			ret = pcb_mechanicallayerIntf.MirroredLayer(out argMirrorLayer_Conv, argBoard_Conv);
			if (!(argMirrorLayer_Conv is V7_LayerBase))
			{
				// A null result also fails the is test, so it goes to this constructor rather than
				// staying null.
				argMirrorLayer_Conv = new V7_LayerBase(argMirrorLayer_Conv);
			}
			argMirrorLayer = (argMirrorLayer_Conv as V7_LayerBase);
			return ret;
		}

	}
}

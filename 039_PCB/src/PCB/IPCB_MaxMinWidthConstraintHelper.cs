/*
 * Gives the max/min width constraint typed per-layer accessors for its maximum, minimum and
 * favored widths. Every method takes a V7_LayerBase and hands it to the interface as an IV7_Layer.
 * It then either returns the int width for that layer or stores a new one. Nothing is cached here,
 * so each read goes back to the constraint.
 */
using System;
using DXP;

namespace PCB
{
	public static class IPCB_MaxMinWidthConstraintHelper
	{
		public static System.Int32 GetState_MaxWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, V7_LayerBase argL)
		{
			// The plain assignment relies on V7_LayerBase converting implicitly to IV7_Layer;
			// every accessor below converts the layer the same way.
			IV7_Layer argL_Conv = argL;
			System.Int32 ret;
			ret = pcb_maxminwidthconstraintIntf.GetState_MaxWidth(argL_Conv);
			return ret;
		}

		public static System.Int32 GetState_MinWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, V7_LayerBase argL)
		{
			IV7_Layer argL_Conv = argL;
			System.Int32 ret;
			ret = pcb_maxminwidthconstraintIntf.GetState_MinWidth(argL_Conv);
			return ret;
		}

		public static System.Int32 GetState_FavoredWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, V7_LayerBase argL)
		{
			IV7_Layer argL_Conv = argL;
			System.Int32 ret;
			ret = pcb_maxminwidthconstraintIntf.GetState_FavoredWidth(argL_Conv);
			return ret;
		}

		public static void SetState_MaxWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, V7_LayerBase argL, System.Int32 argValue)
		{
			IV7_Layer argL_Conv = argL;
			// Widths pass through as given; this wrapper does not check that minimum, favored and
			// maximum stay in order.
			pcb_maxminwidthconstraintIntf.SetState_MaxWidth(argL_Conv, argValue);
		}

		public static void SetState_MinWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, V7_LayerBase argL, System.Int32 argValue)
		{
			IV7_Layer argL_Conv = argL;
			pcb_maxminwidthconstraintIntf.SetState_MinWidth(argL_Conv, argValue);
		}

		public static void SetState_FavoredWidth(this IPCB_MaxMinWidthConstraint pcb_maxminwidthconstraintIntf, V7_LayerBase argL, System.Int32 argValue)
		{
			IV7_Layer argL_Conv = argL;
			pcb_maxminwidthconstraintIntf.SetState_FavoredWidth(argL_Conv, argValue);
		}

	}
}

/*
 * Extension methods that let a differential-pairs routing rule take a V7_LayerBase where the
 * rule's own per-layer gap and width members take an IV7_Layer. Each method assigns the layer to
 * an IV7_Layer local and forwards it, along with any value, to the rule. Getters return whatever
 * the rule returns. The six gap methods are marked Obsolete and the six width methods are not. The
 * class holds no state and checks no values, so every int reaches the rule exactly as the caller
 * gave it.
 */
using System;
using DXP;
using PCB3;
using Incremental = DXP.Incremental;
using Melnotro.OM;
using Melnotro.AD.Database;
using Melnotro.AD.Database.Scripting;

namespace PCB
{
	public static  class IPCB_DifferentialPairsRoutingRuleHelper
		{
		/// <summary>
		/// Obsolete has no message and no error flag here, so call sites still compile and only get
		/// a compiler warning.
		/// </summary>
		[Obsolete]
		public static int GetState_MaxGap(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL)
			{
			// This assignment depends on an implicit conversion from V7_LayerBase to IV7_Layer,
			// and the same step opens every method in this class.
			IV7_Layer localIntfVar2 = argL;
			int result = pcb_differentialpairsroutingruleIntf.GetState_MaxGap(localIntfVar2);
			return result;
			
		}
		[Obsolete]
		public static int GetState_MinGap(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			int result = pcb_differentialpairsroutingruleIntf.GetState_MinGap(localIntfVar2);
			return result;
			
		}
		[Obsolete]
		public static int GetState_PreferedGap(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			int result = pcb_differentialpairsroutingruleIntf.GetState_PreferedGap(localIntfVar2);
			return result;
			
		}
		[Obsolete]
		public static void SetState_MaxGap(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL, int argValue)
			{
			IV7_Layer localIntfVar2 = argL;
			pcb_differentialpairsroutingruleIntf.SetState_MaxGap(localIntfVar2, argValue);
			
		}
		[Obsolete]
		public static void SetState_MinGap(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL, int argValue)
			{
			IV7_Layer localIntfVar2 = argL;
			pcb_differentialpairsroutingruleIntf.SetState_MinGap(localIntfVar2, argValue);
			
		}
		[Obsolete]
		public static void SetState_PreferedGap(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL, int argValue)
			{
			IV7_Layer localIntfVar2 = argL;
			pcb_differentialpairsroutingruleIntf.SetState_PreferedGap(localIntfVar2, argValue);
			
		}
		/// <summary>
		/// The width getters have the same shape as the gap getters but carry no Obsolete mark, so
		/// callers can use them without warnings.
		/// </summary>
		public static int GetState_MaxWidth(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			int result = pcb_differentialpairsroutingruleIntf.GetState_MaxWidth(localIntfVar2);
			return result;
			
		}
		public static int GetState_MinWidth(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			int result = pcb_differentialpairsroutingruleIntf.GetState_MinWidth(localIntfVar2);
			return result;
			
		}
		public static int GetState_PreferedWidth(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL)
			{
			IV7_Layer localIntfVar2 = argL;
			int result = pcb_differentialpairsroutingruleIntf.GetState_PreferedWidth(localIntfVar2);
			return result;
			
		}
		/// <summary>
		/// Minimum, maximum and preferred widths are set by three separate calls. Nothing here
		/// keeps them in order relative to one another, so a maximum below the minimum is passed on
		/// as given.
		/// </summary>
		public static void SetState_MaxWidth(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL, int argValue)
			{
			IV7_Layer localIntfVar2 = argL;
			pcb_differentialpairsroutingruleIntf.SetState_MaxWidth(localIntfVar2, argValue);
			
		}
		public static void SetState_MinWidth(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL, int argValue)
			{
			IV7_Layer localIntfVar2 = argL;
			pcb_differentialpairsroutingruleIntf.SetState_MinWidth(localIntfVar2, argValue);
			
		}
		public static void SetState_PreferedWidth(this IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, V7_LayerBase argL, int argValue)
			{
			IV7_Layer localIntfVar2 = argL;
			pcb_differentialpairsroutingruleIntf.SetState_PreferedWidth(localIntfVar2, argValue);
			
		}
		}
}

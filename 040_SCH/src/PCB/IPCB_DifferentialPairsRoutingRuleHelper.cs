/*
 * Extension methods that let a differential-pair routing rule be read and written per layer, for
 * its gap and width limits, using a V7_LayerBase instead of the IV7_Layer the rule itself takes.
 * Every method follows one path: the layer is assigned to an IV7_Layer local, and the call is
 * forwarded to the rule's member of the same name. The Int32 value is returned or passed through
 * unchanged. The class holds no state and needs no call order.
 */
using DXP;
using System;

namespace PCB{
    
    public static class IPCB_DifferentialPairsRoutingRuleHelper
    {
        // Methods
        public static System.Int32 GetState_MaxGap(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL)
        {
            // The layer reaches the rule only as an IV7_Layer; the assignment compiles because
            // V7_LayerBase converts implicitly to that interface type, and no other check or
            // translation of the layer happens here.
            PCB.IV7_Layer NrOfArgL = argL;
            // The rule's number is returned as is; nothing here compares it with MinGap or
            // PreferedGap for the same layer.
            return pcb_differentialpairsroutingruleIntf.GetState_MaxGap(NrOfArgL);
        }
        
        public static System.Int32 GetState_MinGap(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_differentialpairsroutingruleIntf.GetState_MinGap(NrOfArgL);
        }
        
        public static System.Int32 GetState_PreferedGap(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_differentialpairsroutingruleIntf.GetState_PreferedGap(NrOfArgL);
        }
        
        /// <summary>
        /// argValue goes to the rule unchanged, with no check against the other gap values of the
        /// same layer, so keeping minimum, preferred and maximum in order rests with the caller or
        /// the rule.
        /// </summary>
        public static void SetState_MaxGap(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL, System.Int32 argValue)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            pcb_differentialpairsroutingruleIntf.SetState_MaxGap(NrOfArgL, argValue);
        }
        
        public static void SetState_MinGap(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL, System.Int32 argValue)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            pcb_differentialpairsroutingruleIntf.SetState_MinGap(NrOfArgL, argValue);
        }
        
        public static void SetState_PreferedGap(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL, System.Int32 argValue)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            pcb_differentialpairsroutingruleIntf.SetState_PreferedGap(NrOfArgL, argValue);
        }
        
        /// <summary>
        /// The width accessors below mirror the gap ones above, with the same layer conversion and
        /// the same pass-through of the Int32 value.
        /// </summary>
        public static System.Int32 GetState_MaxWidth(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_differentialpairsroutingruleIntf.GetState_MaxWidth(NrOfArgL);
        }
        
        public static System.Int32 GetState_MinWidth(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_differentialpairsroutingruleIntf.GetState_MinWidth(NrOfArgL);
        }
        
        public static System.Int32 GetState_PreferedWidth(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            return pcb_differentialpairsroutingruleIntf.GetState_PreferedWidth(NrOfArgL);
        }
        
        public static void SetState_MaxWidth(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL, System.Int32 argValue)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            pcb_differentialpairsroutingruleIntf.SetState_MaxWidth(NrOfArgL, argValue);
        }
        
        public static void SetState_MinWidth(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL, System.Int32 argValue)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            pcb_differentialpairsroutingruleIntf.SetState_MinWidth(NrOfArgL, argValue);
        }
        
        public static void SetState_PreferedWidth(this PCB.IPCB_DifferentialPairsRoutingRule pcb_differentialpairsroutingruleIntf, PCB.V7_LayerBase argL, System.Int32 argValue)
        {
            PCB.IV7_Layer NrOfArgL = argL;
            pcb_differentialpairsroutingruleIntf.SetState_PreferedWidth(NrOfArgL, argValue);
        }
    }
}

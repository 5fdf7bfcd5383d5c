/*
 * Reads and writes the maximum, minimum and preferred gap of a differential pairs rule for one
 * layer at a time. Every method turns the TV6_Layer argument into its int value and passes it,
 * with any new gap, straight to the rule's member of the same name.
 */
namespace PCB
{
    public static class IPCB_DifferentialPairsRoutingRule2Helper
    {
        static public int GetState_MaxGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, PCB.TV6_Layer argL)
        {
            // The int layer argument is what binds this call to the rule's member. Passing the
            // enum would match this extension again and recurse.
            int i = (int)argL;
            return pcb_differentialpairsroutingrule2Intf.GetState_MaxGap_1(i);
        }
        static public int GetState_MinGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, PCB.TV6_Layer argL)
        {
            int i = (int)argL;
            return pcb_differentialpairsroutingrule2Intf.GetState_MinGap_1(i);
        }
        static public int GetState_PreferedGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, PCB.TV6_Layer argL)
        {
            int i = (int)argL;
            return pcb_differentialpairsroutingrule2Intf.GetState_PreferedGap_1(i);
        }
        /// <summary>
        /// The three setters are independent, and none of them compares the min, preferred and max
        /// gaps.
        /// </summary>
        static public void SetState_MaxGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, PCB.TV6_Layer argL, int argValue)
        {
            int i = (int)argL;
            pcb_differentialpairsroutingrule2Intf.SetState_MaxGap_1(i, argValue);
        }
        static public void SetState_MinGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, PCB.TV6_Layer argL, int argValue)
        {
            int i = (int)argL;
            pcb_differentialpairsroutingrule2Intf.SetState_MinGap_1(i, argValue);
        }
        static public void SetState_PreferedGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, PCB.TV6_Layer argL, int argValue)
        {
            int i = (int)argL;
            pcb_differentialpairsroutingrule2Intf.SetState_PreferedGap_1(i, argValue);
        }
    }
}

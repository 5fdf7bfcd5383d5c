/*
 * Per-layer gap settings of a differential pairs routing rule: the maximum, minimum and preferred
 * gap, each readable and writable for one TV6_Layer. The layer goes to the interface as its int
 * value, and the gap passes as a plain int in both directions, with no unit conversion or range
 * check here.
 */
namespace PCB
{
    public static class IPCB_DifferentialPairsRoutingRule2Helper
    {
        public static int GetState_MaxGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, TV6_Layer argL) {
            // The int local makes the call bind to the interface's int overload of the same name.
            // An enum does not convert implicitly to int, so passing argL directly would select
            // this extension again and recurse.
            int argLLocalVariable = (int)argL;
            int result = pcb_differentialpairsroutingrule2Intf.GetState_MaxGap_1(argLLocalVariable);
            return result;
        }

        public static int GetState_MinGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, TV6_Layer argL) {
            int argLLocalVariable = (int)argL;
            int result = pcb_differentialpairsroutingrule2Intf.GetState_MinGap_1(argLLocalVariable);
            return result;
        }

        public static int GetState_PreferedGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, TV6_Layer argL) {
            int argLLocalVariable = (int)argL;
            int result = pcb_differentialpairsroutingrule2Intf.GetState_PreferedGap_1(argLLocalVariable);
            return result;
        }

        public static void SetState_MaxGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, TV6_Layer argL, int argValue) {
            int argLLocalVariable = (int)argL;
            // The setters use the same int conversion, and argValue passes through untouched.
            pcb_differentialpairsroutingrule2Intf.SetState_MaxGap_1(argLLocalVariable, argValue);
        }

        public static void SetState_MinGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, TV6_Layer argL, int argValue) {
            int argLLocalVariable = (int)argL;
            pcb_differentialpairsroutingrule2Intf.SetState_MinGap_1(argLLocalVariable, argValue);
        }

        public static void SetState_PreferedGap_1(this IPCB_DifferentialPairsRoutingRule2 pcb_differentialpairsroutingrule2Intf, TV6_Layer argL, int argValue) {
            int argLLocalVariable = (int)argL;
            pcb_differentialpairsroutingrule2Intf.SetState_PreferedGap_1(argLLocalVariable, argValue);
        }
    }
}

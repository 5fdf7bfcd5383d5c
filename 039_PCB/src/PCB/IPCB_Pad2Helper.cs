/*
 * Per-layer corner radius getters and one setter on a pad, each taking the layer as a V7_LayerBase
 * and passing it on as IV7_Layer. Results come back as the interface gives them: an int from the
 * first getter and bytes from the other two.
 */
namespace PCB
{
    public static class IPCB_Pad2Helper
    {
        public static int GetState_CornerRadiusOnLayer(this IPCB_Pad2 pcb_pad2Intf, V7_LayerBase argL) {
            // The IV7_Layer local makes the call bind to the interface's overload. An interface
            // value cannot convert implicitly to the V7_LayerBase class, so the call cannot select
            // this extension.
            IV7_Layer argLLocalVariable = argL;
            int result = pcb_pad2Intf.GetState_CornerRadiusOnLayer(argLLocalVariable);
            return result;
        }

        public static byte GetState_CRPercentageOnLayer(this IPCB_Pad2 pcb_pad2Intf, V7_LayerBase argL) {
            IV7_Layer argLLocalVariable = argL;
            byte result = pcb_pad2Intf.GetState_CRPercentageOnLayer(argLLocalVariable);
            return result;
        }

        public static byte GetState_StackCRPctOnLayer(this IPCB_Pad2 pcb_pad2Intf, V7_LayerBase argL) {
            IV7_Layer argLLocalVariable = argL;
            byte result = pcb_pad2Intf.GetState_StackCRPctOnLayer(argLLocalVariable);
            return result;
        }

        public static void SetState_StackCRPctOnLayer(this IPCB_Pad2 pcb_pad2Intf, V7_LayerBase argL, byte argValue) {
            IV7_Layer argLLocalVariable = argL;
            pcb_pad2Intf.SetState_StackCRPctOnLayer(argLLocalVariable, argValue);
        }
    }
}

/*
 * Reads a pad's corner radius and two corner radius percentages for one layer, and sets the stack
 * percentage. Each call converts V7_LayerBase to IV7_Layer.
 */
namespace PCB
{
    public static class IPCB_Pad2Helper
    {
        static public int GetState_CornerRadiusOnLayer(this IPCB_Pad2 pcb_pad2Intf, PCB.V7_LayerBase argL)
        {
            IV7_Layer i = argL;
            return pcb_pad2Intf.GetState_CornerRadiusOnLayer(i);
        }
        /// <summary>
        /// Percentages come back as byte, so they stay within 0 to 255, and no scaling is done
        /// here.
        /// </summary>
        static public byte GetState_CRPercentageOnLayer(this IPCB_Pad2 pcb_pad2Intf, PCB.V7_LayerBase argL)
        {
            IV7_Layer i = argL;
            return pcb_pad2Intf.GetState_CRPercentageOnLayer(i);
        }
        static public byte GetState_StackCRPctOnLayer(this IPCB_Pad2 pcb_pad2Intf, PCB.V7_LayerBase argL)
        {
            IV7_Layer i = argL;
            return pcb_pad2Intf.GetState_StackCRPctOnLayer(i);
        }
        static public void SetState_StackCRPctOnLayer(this IPCB_Pad2 pcb_pad2Intf, PCB.V7_LayerBase argL, byte argValue)
        {
            IV7_Layer i = argL;
            pcb_pad2Intf.SetState_StackCRPctOnLayer(i, argValue);
        }
    }
}

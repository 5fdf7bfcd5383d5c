/*
 * Reads and writes a signal layer's component placement as a TComponentPlacementType enum over an
 * int interface. Reads cast without a range check, so undefined values pass through.
 */
namespace PCB
{
    public static class IPCB_SignalLayerHelper
    {
        public static TComponentPlacementType GetState_ComponentPlacement(this IPCB_SignalLayer pcb_signallayerIntf)
        {
            int retValue = pcb_signallayerIntf.Internal_GetState_ComponentPlacement();

            return (TComponentPlacementType)retValue;
        }
        public static void SetState_ComponentPlacement(this IPCB_SignalLayer pcb_signallayerIntf, TComponentPlacementType argValue)
        {
            int argValue_I = (int)argValue;

            pcb_signallayerIntf.SetState_ComponentPlacement(argValue_I);
        }
    }
}

/*
 * Reads and writes a dielectric layer's type as a TDielectricType enum over an int interface.
 * Reads cast the int without a range check, so undefined values pass through.
 */
namespace PCB
{
    public static class IPCB_DielectricLayerHelper
    {
        public static TDielectricType GetState_DielectricType(this IPCB_DielectricLayer pcb_dielectriclayerIntf)
        {
            int retValue = pcb_dielectriclayerIntf.Internal_GetState_DielectricType();

            return (TDielectricType)retValue;
        }
        public static void SetState_DielectricType(this IPCB_DielectricLayer pcb_dielectriclayerIntf, TDielectricType argValue)
        {
            int argValue_I = (int)argValue;

            pcb_dielectriclayerIntf.SetState_DielectricType(argValue_I);
        }
    }
}

/*
 * Lets callers name a rectangle corner with the TRectCorner enum; each method passes the enum's
 * numeric value as the int corner index the interface methods take.
 */
namespace PCB;

public static class IPCB_CustomShapeRectParametersHelper
{
    public static bool GetState_CornerEnabled(this IPCB_CustomShapeRectParameters pcb_customshaperectparametersIntf, TRectCorner argCorner)
    {
        int i = (int) argCorner;
        return pcb_customshaperectparametersIntf.GetState_CornerEnabled(i);
    }
    
    public static void SetState_CornerEnabled(this IPCB_CustomShapeRectParameters pcb_customshaperectparametersIntf, TRectCorner argCorner, bool argValue)
    {
        int i = (int) argCorner;
        pcb_customshaperectparametersIntf.SetState_CornerEnabled(i, argValue);
    }
}

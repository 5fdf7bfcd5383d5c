/*
 * Reads and writes a power plane connect style rule's plane connect style, casting between
 * TPlaneConnectStyle and int with no range check.
 */
namespace PCB
{
    public static class IPCB_PowerPlaneConnectStyleRuleHelper
    {
        static public TPlaneConnectStyle GetState_PlaneConnectStyle(this IPCB_PowerPlaneConnectStyleRule pcb_powerplaneconnectstyleruleIntf)
        {
            return (TPlaneConnectStyle)pcb_powerplaneconnectstyleruleIntf.Internal_GetState_PlaneConnectStyle();
        }
        static public void SetState_PlaneConnectStyle(this IPCB_PowerPlaneConnectStyleRule pcb_powerplaneconnectstyleruleIntf, TPlaneConnectStyle argValue)
        {
            // Passing the int rather than the enum keeps this method from calling itself.
            int i = (int)argValue;
            pcb_powerplaneconnectstyleruleIntf.SetState_PlaneConnectStyle(i);
        }
    }
}

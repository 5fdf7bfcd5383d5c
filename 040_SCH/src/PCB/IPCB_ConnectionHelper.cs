/*
 * Converts a connection's two layers and its mode between the enums TV6_Layer and TConnectionMode
 * and the int values the connection's own members use. Getters cast the Internal_ result, and
 * setters cast the enum to int before calling.
 */
namespace PCB
{
    public static class IPCB_ConnectionHelper
    {
        static public TV6_Layer GetState_Layer1(this IPCB_Connection pcb_connectionIntf)
        {
            return (TV6_Layer)pcb_connectionIntf.Internal_GetState_Layer1();
        }
        static public TV6_Layer GetState_Layer2(this IPCB_Connection pcb_connectionIntf)
        {
            return (TV6_Layer)pcb_connectionIntf.Internal_GetState_Layer2();
        }
        static public TConnectionMode GetState_Mode(this IPCB_Connection pcb_connectionIntf)
        {
            return (TConnectionMode)pcb_connectionIntf.Internal_GetState_Mode();
        }
        static public void SetState_Layer1(this IPCB_Connection pcb_connectionIntf, TV6_Layer argValue)
        {
            // Each layer is set on its own, so changing both ends takes two calls, and nothing
            // here compares them.
            int i = (int)argValue;
            pcb_connectionIntf.SetState_Layer1(i);
        }
        static public void SetState_Layer2(this IPCB_Connection pcb_connectionIntf, TV6_Layer argValue)
        {
            int i = (int)argValue;
            pcb_connectionIntf.SetState_Layer2(i);
        }
        static public void SetState_Mode(this IPCB_Connection pcb_connectionIntf, TConnectionMode argValue)
        {
            int i = (int)argValue;
            pcb_connectionIntf.SetState_Mode(i);
        }
    }
}

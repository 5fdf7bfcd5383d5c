/*
 * Gets and sets a connection's two layers and its mode as enums, over an interface that uses int
 * for each one. Getters cast the int result to TV6_Layer or TConnectionMode with no range check.
 * Setters put the enum's int value in an int local, which makes the call bind to the interface's
 * int overload rather than to these extensions.
 */
namespace PCB
{
    public static class IPCB_ConnectionHelper
    {
        public static TV6_Layer GetState_Layer1(this IPCB_Connection pcb_connectionIntf) {
            int result = pcb_connectionIntf.Internal_GetState_Layer1();
            return (TV6_Layer)result;
        }

        public static TV6_Layer GetState_Layer2(this IPCB_Connection pcb_connectionIntf) {
            int result = pcb_connectionIntf.Internal_GetState_Layer2();
            return (TV6_Layer)result;
        }

        public static TConnectionMode GetState_Mode(this IPCB_Connection pcb_connectionIntf) {
            int result = pcb_connectionIntf.Internal_GetState_Mode();
            return (TConnectionMode)result;
        }

        public static void SetState_Layer1(this IPCB_Connection pcb_connectionIntf, TV6_Layer argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_connectionIntf.SetState_Layer1(argValueLocalVariable);
        }

        public static void SetState_Layer2(this IPCB_Connection pcb_connectionIntf, TV6_Layer argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_connectionIntf.SetState_Layer2(argValueLocalVariable);
        }

        public static void SetState_Mode(this IPCB_Connection pcb_connectionIntf, TConnectionMode argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_connectionIntf.SetState_Mode(argValueLocalVariable);
        }
    }
}

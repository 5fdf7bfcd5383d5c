/*
 * Gets and sets a fanout control rule's style, direction, BGA fanout direction and BGA via mode as
 * enums, over an interface that carries each one as int. All eight methods follow one pattern:
 * getters cast the int result to the enum, and setters cast the enum to int before calling the
 * interface's int overload.
 */
namespace PCB
{
    public static class IPCB_FanoutControlRuleHelper
    {
        public static TFanoutStyle GetState_FanoutStyle(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf) {
            int result = pcb_fanoutcontrolruleIntf.Internal_GetState_FanoutStyle();
            // An int outside the enum's members still casts without error, so callers that switch
            // on the result need a default case.
            return (TFanoutStyle)result;
        }

        public static TFanoutDirection GetState_FanoutDirection(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf) {
            int result = pcb_fanoutcontrolruleIntf.Internal_GetState_FanoutDirection();
            return (TFanoutDirection)result;
        }

        public static TBGAFanoutDirection GetState_BGAFanoutDirection(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf) {
            int result = pcb_fanoutcontrolruleIntf.Internal_GetState_BGAFanoutDirection();
            return (TBGAFanoutDirection)result;
        }

        public static TBGAFanoutViaMode GetState_BGAFanoutViaMode(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf) {
            int result = pcb_fanoutcontrolruleIntf.Internal_GetState_BGAFanoutViaMode();
            return (TBGAFanoutViaMode)result;
        }

        public static void SetState_FanoutStyle(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf, TFanoutStyle argValue) {
            // The int local is what makes the call bind to the interface method; passing argValue
            // directly would resolve to this extension and make it call itself.
            int argValueLocalVariable = (int)argValue;
            pcb_fanoutcontrolruleIntf.SetState_FanoutStyle(argValueLocalVariable);
        }

        public static void SetState_FanoutDirection(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf, TFanoutDirection argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_fanoutcontrolruleIntf.SetState_FanoutDirection(argValueLocalVariable);
        }

        public static void SetState_BGAFanoutDirection(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf, TBGAFanoutDirection argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_fanoutcontrolruleIntf.SetState_BGAFanoutDirection(argValueLocalVariable);
        }

        public static void SetState_BGAFanoutViaMode(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf, TBGAFanoutViaMode argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_fanoutcontrolruleIntf.SetState_BGAFanoutViaMode(argValueLocalVariable);
        }
    }
}

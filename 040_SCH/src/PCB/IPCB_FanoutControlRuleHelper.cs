/*
 * Reads and writes a fanout control rule's style, direction, BGA fanout direction and BGA via
 * mode. Each getter casts the Internal_ result to its enum without a range check. Each setter
 * hands the enum's int value to the rule's member of the same name.
 */
namespace PCB
{
    public static class IPCB_FanoutControlRuleHelper
    {
        static public TFanoutStyle GetState_FanoutStyle(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf)
        {
            return (TFanoutStyle)pcb_fanoutcontrolruleIntf.Internal_GetState_FanoutStyle();
        }
        static public TFanoutDirection GetState_FanoutDirection(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf)
        {
            return (TFanoutDirection)pcb_fanoutcontrolruleIntf.Internal_GetState_FanoutDirection();
        }
        /// <summary>
        /// The BGA direction and via mode have their own accessors, separate from the general style
        /// and direction.
        /// </summary>
        static public TBGAFanoutDirection GetState_BGAFanoutDirection(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf)
        {
            return (TBGAFanoutDirection)pcb_fanoutcontrolruleIntf.Internal_GetState_BGAFanoutDirection();
        }
        static public TBGAFanoutViaMode GetState_BGAFanoutViaMode(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf)
        {
            return (TBGAFanoutViaMode)pcb_fanoutcontrolruleIntf.Internal_GetState_BGAFanoutViaMode();
        }
        static public void SetState_FanoutStyle(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf, TFanoutStyle argValue)
        {
            // The int local is needed: calling with the enum itself would pick this extension
            // again instead of the rule's member, and recurse.
            int i = (int)argValue;
            pcb_fanoutcontrolruleIntf.SetState_FanoutStyle(i);
        }
        static public void SetState_FanoutDirection(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf, TFanoutDirection argValue)
        {
            int i = (int)argValue;
            pcb_fanoutcontrolruleIntf.SetState_FanoutDirection(i);
        }
        static public void SetState_BGAFanoutDirection(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf, TBGAFanoutDirection argValue)
        {
            int i = (int)argValue;
            pcb_fanoutcontrolruleIntf.SetState_BGAFanoutDirection(i);
        }
        static public void SetState_BGAFanoutViaMode(this IPCB_FanoutControlRule pcb_fanoutcontrolruleIntf, TBGAFanoutViaMode argValue)
        {
            int i = (int)argValue;
            pcb_fanoutcontrolruleIntf.SetState_BGAFanoutViaMode(i);
        }
    }
}

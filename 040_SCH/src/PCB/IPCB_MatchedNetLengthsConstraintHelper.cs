/*
 * Reads and writes a matched net lengths constraint's lengthener style, and asks it for a
 * violation between two primitives, either from-to or per net. Primitives cross as object, and the
 * answer is cast back to IPCB_Violation.
 */
namespace PCB
{
    public static class IPCB_MatchedNetLengthsConstraintHelper
    {
        static public TLengthenerStyle GetState_Style(this IPCB_MatchedNetLengthsConstraint pcb_matchednetlengthsconstraintIntf)
        {
            return (TLengthenerStyle)pcb_matchednetlengthsconstraintIntf.Internal_GetState_Style();
        }
        static public void SetState_Style(this IPCB_MatchedNetLengthsConstraint pcb_matchednetlengthsconstraintIntf, TLengthenerStyle argValue)
        {
            int i = (int)argValue;
            pcb_matchednetlengthsconstraintIntf.SetState_Style(i);
        }
        static public PCB.IPCB_Violation MatchLengthForFromTo(this IPCB_MatchedNetLengthsConstraint pcb_matchednetlengthsconstraintIntf, PCB.IPCB_Primitive argP1, PCB.IPCB_Primitive argP2)
        {
            // Both primitives are passed as object in the given order. A result that is not an
            // IPCB_Violation comes back as null.
            object i = argP1;
            object j = argP2;
            return pcb_matchednetlengthsconstraintIntf.Internal_MatchLengthForFromTo(i, j) as IPCB_Violation;
        }
        static public PCB.IPCB_Violation MatchLengthForNet(this IPCB_MatchedNetLengthsConstraint pcb_matchednetlengthsconstraintIntf, PCB.IPCB_Primitive argP1, PCB.IPCB_Primitive argP2)
        {
            object i = argP1;
            object j = argP2;
            return pcb_matchednetlengthsconstraintIntf.Internal_MatchLengthForNet(i, j) as IPCB_Violation;
        }
    }
}

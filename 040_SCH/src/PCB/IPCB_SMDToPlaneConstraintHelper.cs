/*
 * Asks an SMD to plane constraint whether a net is an internal plane net on a board, passing both
 * the net and the board as object to the constraint's member.
 */
namespace PCB
{
    public static class IPCB_SMDToPlaneConstraintHelper
    {
        static public bool IsInternalPlaneNet(this IPCB_SMDToPlaneConstraint pcb_smdtoplaneconstraintIntf, PCB.IPCB_Net argNet, PCB.IPCB_Board argBoard)
        {
            object i = argNet;
            object j = argBoard;
            return pcb_smdtoplaneconstraintIntf.IsInternalPlaneNet(i, j);
        }
    }
}

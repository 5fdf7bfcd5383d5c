/*
 * Asks an SMD to plane constraint whether a net is an internal plane net on a board, passing both
 * as object and returning the interface's bool unchanged.
 */
namespace PCB
{
    public static class IPCB_SMDToPlaneConstraintHelper
    {
        public static bool IsInternalPlaneNet(this IPCB_SMDToPlaneConstraint pcb_smdtoplaneconstraintIntf, IPCB_Net argNet, IPCB_Board argBoard) {
            object argNetLocalVariable = argNet;
            object argBoardLocalVariable = argBoard;
            bool result = pcb_smdtoplaneconstraintIntf.IsInternalPlaneNet(argNetLocalVariable, argBoardLocalVariable);
            return result;
        }
    }
}

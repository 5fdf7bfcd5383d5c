/*
 * Reads and writes a component clearance constraint's collision check mode as
 * TComponentCollisionCheckMode, converting to and from the int the interface uses. The cast from
 * int does not check that the value is a defined member.
 */
namespace PCB
{
    public static class IPCB_ComponentClearanceConstraintHelper
    {
        public static TComponentCollisionCheckMode GetState_CollisionCheckMode(this IPCB_ComponentClearanceConstraint pcb_componentclearanceconstraintIntf) {
            int result = pcb_componentclearanceconstraintIntf.Internal_GetState_CollisionCheckMode();
            return (TComponentCollisionCheckMode)result;
        }

        public static void SetState_CollisionCheckMode(this IPCB_ComponentClearanceConstraint pcb_componentclearanceconstraintIntf, TComponentCollisionCheckMode argValue) {
            int argValueLocalVariable = (int)argValue;
            pcb_componentclearanceconstraintIntf.SetState_CollisionCheckMode(argValueLocalVariable);
        }

    }
}

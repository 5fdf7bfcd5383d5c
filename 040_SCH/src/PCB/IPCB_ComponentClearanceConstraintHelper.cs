/*
 * Gets and sets a component clearance constraint's collision check mode, converting between
 * TComponentCollisionCheckMode and the integer value used by the constraint's own members.
 */
namespace PCB
{
    public static class IPCB_ComponentClearanceConstraintHelper
    {
        static public TComponentCollisionCheckMode GetState_CollisionCheckMode(this IPCB_ComponentClearanceConstraint pcb_componentclearanceconstraintIntf)
        {
            // The cast is unchecked, so an unknown number yields an unnamed enum value.
            return (TComponentCollisionCheckMode)pcb_componentclearanceconstraintIntf.Internal_GetState_CollisionCheckMode();
        }
        static public void SetState_CollisionCheckMode(this IPCB_ComponentClearanceConstraint pcb_componentclearanceconstraintIntf, TComponentCollisionCheckMode argValue)
        {
            int i = (int)argValue;
            pcb_componentclearanceconstraintIntf.SetState_CollisionCheckMode(i);
        }
    }
}

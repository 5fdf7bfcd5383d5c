/*
 * Gives IPCB_ClearanceConstraint typed overloads. Primitive pairs are passed on as object
 * references, clearance ids go through plain integer casts, and each returned value is handed back
 * unchanged or cast to its enum. Each method makes exactly one interface call and keeps no state.
 */
namespace PCB;


public static class IPCB_ClearanceConstraintHelper
{
    /// <summary>
    /// Holding the primitives in object locals binds the call to the interface's untyped member
    /// rather than to this extension.
    /// </summary>
    public static bool PrimitivesViolate(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
    {
        object i = argP1;
        object j = argP2;
        return pcb_clearanceconstraintIntf.PrimitivesViolate(i, j);
        
    }

    public static TClearanceConstraintMode GetState_Mode(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf)
    {
        // The cast does not check that the returned value names a defined TClearanceConstraintMode
        // member.
        return (TClearanceConstraintMode)(pcb_clearanceconstraintIntf.Internal_GetState_Mode());
        
    }

    public static void SetClearance(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf, IPCB_Primitive argP1, IPCB_Primitive argP2, int argValue)
    {
        object i = argP1;
        object j = argP2;
        pcb_clearanceconstraintIntf.SetClearance(i, j, argValue);
        
    }

    /// <summary>
    /// Takes object-kind ids rather than primitives, and each id is sent as its underlying integer.
    /// </summary>
    public static void SetClearance_1(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf, TObjectClearanceId argObj1, TObjectClearanceId argObj2, int argValue)
    {
        int i = (int)argObj1;
        int j = (int)argObj2;
        pcb_clearanceconstraintIntf.SetClearance_1(i, j, argValue);
        
    }

    public static int GetClearance(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf, IPCB_Primitive argP1, IPCB_Primitive argP2)
    {
        object i = argP1;
        object j = argP2;
        return pcb_clearanceconstraintIntf.GetClearance(i, j);
        
    }

    /// <summary>
    /// Works like SetClearance_1: the ids go in as integers, and the clearance comes back as an int
    /// with no conversion.
    /// </summary>
    public static int GetClearance_1(this IPCB_ClearanceConstraint pcb_clearanceconstraintIntf, TObjectClearanceId argP1, TObjectClearanceId argP2)
    {
        int i = (int)argP1;
        int j = (int)argP2;
        return pcb_clearanceconstraintIntf.GetClearance_1(i, j);
        
    }

}

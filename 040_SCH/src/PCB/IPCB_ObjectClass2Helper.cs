/*
 * Gives typed access to IPCB_ObjectClass2 membership: a primitive is passed as an object
 * reference, and member kinds are sent as integers.
 */
namespace PCB;


public static class IPCB_ObjectClass2Helper
{
    public static bool IsMember_1(this IPCB_ObjectClass2 pcb_objectclass2Intf, IPCB_Primitive argP)
    {
        object i = argP;
        return pcb_objectclass2Intf.IsMember_1(i);
        
    }

    /// <summary>
    /// argI is forwarded unchanged next to the kind's integer value, with no range check against
    /// GetState_MembersCountByKind.
    /// </summary>
    public static string GetState_MemberName_1(this IPCB_ObjectClass2 pcb_objectclass2Intf, TClassMemberKind argKind, int argI)
    {
        int i = (int)argKind;
        return pcb_objectclass2Intf.GetState_MemberName_1(i, argI);
        
    }

    public static int GetState_MembersCountByKind(this IPCB_ObjectClass2 pcb_objectclass2Intf, TClassMemberKind argKind)
    {
        int i = (int)argKind;
        return pcb_objectclass2Intf.GetState_MembersCountByKind(i);
        
    }

}

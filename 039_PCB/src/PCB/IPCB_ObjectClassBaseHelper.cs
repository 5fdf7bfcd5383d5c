/*
 * Typed wrappers over IPCB_ObjectClassBase for the member-kind setting and for adding, removing,
 * testing and kind-checking member primitives. Each passes the primitive as a plain object and
 * returns the interface's result unchanged.
 */
namespace PCB
{
    public static class IPCB_ObjectClassBaseHelper
    {
        public static TClassMemberKind GetState_MemberKind(this IPCB_ObjectClassBase pcb_objectclassbaseIntf)
        {
            System.Int32 retval = pcb_objectclassbaseIntf.Internal_GetState_MemberKind();
            // A value that matches no TClassMemberKind member casts without error into an unnamed
            // enum value.
            return (TClassMemberKind)retval;
        }

        public static void SetState_MemberKind(this IPCB_ObjectClassBase pcb_objectclassbaseIntf, TClassMemberKind argValue)
        {
            System.Int32 tmpargValue = (System.Int32)argValue;
            pcb_objectclassbaseIntf.SetState_MemberKind(tmpargValue);
        }

        public static void AddMember(this IPCB_ObjectClassBase pcb_objectclassbaseIntf, IPCB_Primitive argP)
        {
            // No method here calls IsValidObjectKind, so AddMember forwards primitives of any
            // kind. Checking the kind is left to the caller or to the interface.
            System.Object tmpargP = argP;
            pcb_objectclassbaseIntf.AddMember(tmpargP);
        }

        public static void RemoveMember(this IPCB_ObjectClassBase pcb_objectclassbaseIntf, IPCB_Primitive argP)
        {
            System.Object tmpargP = argP;
            pcb_objectclassbaseIntf.RemoveMember(tmpargP);
        }

        public static System.Boolean IsMember(this IPCB_ObjectClassBase pcb_objectclassbaseIntf, IPCB_Primitive argP)
        {
            System.Object tmpargP = argP;
            System.Boolean retval = pcb_objectclassbaseIntf.IsMember(tmpargP);
            return retval;
        }

        public static System.Boolean IsValidObjectKind(this IPCB_ObjectClassBase pcb_objectclassbaseIntf, IPCB_Primitive argP)
        {
            System.Object tmpargP = argP;
            System.Boolean retval = pcb_objectclassbaseIntf.IsValidObjectKind(tmpargP);
            return retval;
        }
    }
}

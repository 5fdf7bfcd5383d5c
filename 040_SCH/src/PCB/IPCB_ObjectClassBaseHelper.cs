/*
 * Reads and sets an object class's member kind as a TClassMemberKind, and adds, removes, tests
 * membership of and checks the kind of primitives. The enum travels as its Int32 value and
 * primitives as plain object references. Results come straight from the class.
 */
using DXP;
using System;

namespace PCB{
    public static class IPCB_ObjectClassBaseHelper
    {
        // Methods
        public static PCB.TClassMemberKind GetState_MemberKind(this PCB.IPCB_ObjectClassBase pcb_objectclassbaseIntf)
        {
            // Cast without a range check, so an unknown number still comes back as a
            // TClassMemberKind.
            return (PCB.TClassMemberKind)pcb_objectclassbaseIntf.Internal_GetState_MemberKind();
        }
        
        public static void SetState_MemberKind(this PCB.IPCB_ObjectClassBase pcb_objectclassbaseIntf, PCB.TClassMemberKind argValue)
        {
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_objectclassbaseIntf.SetState_MemberKind(NrOfArgValue);
        }
        
        public static void AddMember(this PCB.IPCB_ObjectClassBase pcb_objectclassbaseIntf, PCB.IPCB_Primitive argP)
        {
            // Only the reference is passed; no kind check is made here, and IsValidObjectKind is a
            // separate call.
            System.Object NrOfArgP = argP;
            pcb_objectclassbaseIntf.AddMember(NrOfArgP);
        }        
        
        public static void RemoveMember(this PCB.IPCB_ObjectClassBase pcb_objectclassbaseIntf, PCB.IPCB_Primitive argP)
        {
            System.Object NrOfArgP = argP;
            pcb_objectclassbaseIntf.RemoveMember(NrOfArgP);
        }
        
        public static System.Boolean IsMember(this PCB.IPCB_ObjectClassBase pcb_objectclassbaseIntf, PCB.IPCB_Primitive argP)
        {
            System.Object NrOfArgP = argP;
            return pcb_objectclassbaseIntf.IsMember(NrOfArgP);
        }
        
        public static System.Boolean IsValidObjectKind(this PCB.IPCB_ObjectClassBase pcb_objectclassbaseIntf, PCB.IPCB_Primitive argP)
        {
            System.Object NrOfArgP = argP;
            return pcb_objectclassbaseIntf.IsValidObjectKind(NrOfArgP);
        }        
    }
}

/*
 * Gives an object class typed access to its member kind and to primitive add, remove and
 * kind-check calls like those in IPCB_ObjectClassBaseHelper. It adds layer membership keyed by
 * TV6_Layer. Enums are turned into their Int32 values and primitives into object references before
 * the class is called. Results are returned as the class gives them, with the member kind cast
 * back to TClassMemberKind.
 */
using DXP;
using System;


namespace PCB{
    public static class IPCB_ObjectClassHelper
    {
        // Methods
        public static PCB.TClassMemberKind GetState_MemberKind(this PCB.IPCB_ObjectClass pcb_objectclassIntf)
        {
            return (PCB.TClassMemberKind)pcb_objectclassIntf.Internal_GetState_MemberKind();
        }
        
        public static void SetState_MemberKind(this PCB.IPCB_ObjectClass pcb_objectclassIntf, PCB.TClassMemberKind argValue)
        {
            System.Int32 NrOfArgValue = (System.Int32)argValue;
            pcb_objectclassIntf.SetState_MemberKind(NrOfArgValue);
        }
        
        public static void AddMember(this PCB.IPCB_ObjectClass pcb_objectclassIntf, PCB.IPCB_Primitive argP)
        {
            // The primitive is passed only as an object reference; this wrapper makes no kind
            // check.
            System.Object NrOfArgP = argP;
            pcb_objectclassIntf.AddMember(NrOfArgP);
        }        
        
        public static void RemoveMember(this PCB.IPCB_ObjectClass pcb_objectclassIntf, PCB.IPCB_Primitive argP)
        {
            System.Object NrOfArgP = argP;
            pcb_objectclassIntf.RemoveMember(NrOfArgP);
        }
        
        public static System.Boolean IsLayerMember(this PCB.IPCB_ObjectClass pcb_objectclassIntf, PCB.TV6_Layer argL)
        {
            // Layers here are the TV6_Layer enum sent as Int32, not V7_LayerBase as in the
            // layer-set helpers; the three layer-member methods all convert this way.
            System.Int32 NrOfArgL = (System.Int32)argL;
            return pcb_objectclassIntf.IsLayerMember(NrOfArgL);
        }
        
        public static void AddLayerMember(this PCB.IPCB_ObjectClass pcb_objectclassIntf, PCB.TV6_Layer argL)
        {
            System.Int32 NrOfArgL = (System.Int32)argL;
            pcb_objectclassIntf.AddLayerMember(NrOfArgL);
        }
        
        public static void RemoveLayerMember(this PCB.IPCB_ObjectClass pcb_objectclassIntf, PCB.TV6_Layer argL)
        {
            System.Int32 NrOfArgL = (System.Int32)argL;
            pcb_objectclassIntf.RemoveLayerMember(NrOfArgL);
        }
        
        public static System.Boolean IsValidObjectKind(this PCB.IPCB_ObjectClass pcb_objectclassIntf, PCB.IPCB_Primitive argP)
        {
            System.Object NrOfArgP = argP;
            return pcb_objectclassIntf.IsValidObjectKind(NrOfArgP);
        }        
    }
}

/*
 * Follows the same pattern as IPCB_ObjectClassBaseHelper for IPCB_ObjectClass, but without
 * IsMember and with layer membership added. The TV6_Layer argument is sent as its Int32 value to
 * test, add or remove a layer member.
 */
namespace PCB
{
    public static class IPCB_ObjectClassHelper
    {
        public static TClassMemberKind GetState_MemberKind(this IPCB_ObjectClass pcb_objectclassIntf)
        {
            System.Int32 retval = pcb_objectclassIntf.Internal_GetState_MemberKind();
            return (TClassMemberKind)retval;
        }

        public static void SetState_MemberKind(this IPCB_ObjectClass pcb_objectclassIntf, TClassMemberKind argValue)
        {
            System.Int32 tmpargValue = (System.Int32)argValue;
            pcb_objectclassIntf.SetState_MemberKind(tmpargValue);
        }

        /// <summary>
        /// Primitive members and layer members go through separate interface calls. Adding a
        /// primitive here does not add its layer.
        /// </summary>
        public static void AddMember(this IPCB_ObjectClass pcb_objectclassIntf, IPCB_Primitive argP)
        {
            System.Object tmpargP = argP;
            pcb_objectclassIntf.AddMember(tmpargP);
        }

        public static void RemoveMember(this IPCB_ObjectClass pcb_objectclassIntf, IPCB_Primitive argP)
        {
            System.Object tmpargP = argP;
            pcb_objectclassIntf.RemoveMember(tmpargP);
        }

        public static System.Boolean IsLayerMember(this IPCB_ObjectClass pcb_objectclassIntf, TV6_Layer argL)
        {
            // A TV6_Layer value outside the enum's declared members is still cast and forwarded
            // without error.
            System.Int32 tmpargL = (System.Int32)argL;
            System.Boolean retval = pcb_objectclassIntf.IsLayerMember(tmpargL);
            return retval;
        }

        public static void AddLayerMember(this IPCB_ObjectClass pcb_objectclassIntf, TV6_Layer argL)
        {
            // Add and remove forward the same Int32 layer value that IsLayerMember uses, so a
            // layer added here is queried with the same number.
            System.Int32 tmpargL = (System.Int32)argL;
            pcb_objectclassIntf.AddLayerMember(tmpargL);
        }

        public static void RemoveLayerMember(this IPCB_ObjectClass pcb_objectclassIntf, TV6_Layer argL)
        {
            System.Int32 tmpargL = (System.Int32)argL;
            pcb_objectclassIntf.RemoveLayerMember(tmpargL);
        }

        public static System.Boolean IsValidObjectKind(this IPCB_ObjectClass pcb_objectclassIntf, IPCB_Primitive argP)
        {
            System.Object tmpargP = argP;
            System.Boolean retval = pcb_objectclassIntf.IsValidObjectKind(tmpargP);
            return retval;
        }
    }
}

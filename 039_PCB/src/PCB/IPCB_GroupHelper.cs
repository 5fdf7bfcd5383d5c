/*
 * Typed wrappers over IPCB_Group. They cover layer flags keyed by TV6_Layer, primitive access by
 * index and object kind, counts filtered by a TObjectSet, membership changes, replication, and
 * creating and destroying group iterators. Enum and typed arguments become Int32, TransportSet or
 * object before they are forwarded, and object results are cast back with as.
 */
namespace PCB
{
    public static class IPCB_GroupHelper
    {
        public static bool GetState_LayerUsed(this IPCB_Group pcb_groupIntf, TV6_Layer argL)
        {
            System.Int32 tmpargL = (System.Int32)argL;
            System.Boolean retval = pcb_groupIntf.GetState_LayerUsed(tmpargL);
            return retval;
        }

        public static void SetState_LayerUsed(this IPCB_Group pcb_groupIntf, TV6_Layer argL, System.Boolean argValue)
        {
            System.Int32 tmpargL = (System.Int32)argL;
            pcb_groupIntf.SetState_LayerUsed(tmpargL, argValue);
        }

        public static IPCB_Primitive GetPrimitiveAt(this IPCB_Group pcb_groupIntf, System.Int32 argI, TObjectId argObjectId)
        {
            System.Int32 tmpargObjectId = (System.Int32)argObjectId;
            // argI is forwarded unchecked. Its valid range, and how it combines with argObjectId,
            // are decided by the interface.
            System.Object retval = pcb_groupIntf.Internal_GetPrimitiveAt(argI, tmpargObjectId);
            return retval as IPCB_Primitive;
        }

        public static System.Int32 GetPrimitiveCount(this IPCB_Group pcb_groupIntf, TObjectSet argObjectSet)
        {
            // Uses the same mask constant, 27, as the TObjectSet filter in
            // IPCB_AbstractIteratorHelper.
            DXP.ITransportSet tmpargObjectSet = new DXP.TransportSet(DXP.SetHelper<TObjectId>.GetSetMask(argObjectSet, 27));
            System.Int32 retval = pcb_groupIntf.GetPrimitiveCount(tmpargObjectSet);
            return retval;
        }

        /// <summary>
        /// Pairs with GroupIterator_Destroy below, which takes the iterator by ref.
        /// </summary>
        public static IPCB_GroupIterator GroupIterator_Create(this IPCB_Group pcb_groupIntf)
        {
            System.Object retval = pcb_groupIntf.Internal_GroupIterator_Create();
            return retval as IPCB_GroupIterator;
        }

        public static void AddPCBObject(this IPCB_Group pcb_groupIntf, IPCB_Primitive argPCBObject)
        {
            System.Object tmpargPCBObject = argPCBObject;
            pcb_groupIntf.AddPCBObject(tmpargPCBObject);
        }

        public static void RemovePCBObject(this IPCB_Group pcb_groupIntf, IPCB_Primitive argPCBObject)
        {
            System.Object tmpargPCBObject = argPCBObject;
            pcb_groupIntf.RemovePCBObject(tmpargPCBObject);
        }

        public static IPCB_Primitive ReplicateWithChildren(this IPCB_Group pcb_groupIntf)
        {
            System.Object retval = pcb_groupIntf.Internal_ReplicateWithChildren();
            return retval as IPCB_Primitive;
        }

        public static void GroupIterator_Destroy(this IPCB_Group pcb_groupIntf, ref IPCB_GroupIterator argIterator)
        {
            // The iterator is copied to an object local so it can be passed by ref, then cast
            // back. Whatever the interface leaves there, null included, replaces the caller's
            // variable, and a result that is not an iterator also becomes null.
            System.Object tmpargIterator = argIterator;
            pcb_groupIntf.GroupIterator_Destroy(ref tmpargIterator);
            argIterator = tmpargIterator as IPCB_GroupIterator;
        }
    }
}

/*
 * Counts primitives by a single object id, by a set of object ids, or by hole type. Each enum or
 * set argument is converted to the form the counter takes, and the count is returned as uint.
 */
namespace PCB {
    public static class IPCB_PrimitiveCounterHelper {
        public static uint GetObjectCount(this IPCB_PrimitiveCounter pcb_primitivecounterIntf, TObjectId argObjectId) {
            int vargObjectId = (int)(argObjectId);
            uint result = (uint)pcb_primitivecounterIntf.GetObjectCount(vargObjectId);
            return result;
        }
        public static uint GetCount(this IPCB_PrimitiveCounter pcb_primitivecounterIntf, TObjectSet argObjectSet) {
            // The TObjectSet is turned into a mask by SetHelper and wrapped in a new
            // DXP.TransportSet, which is the form the counter's GetCount accepts.
            DXP.ITransportSet vargObjectSet = new DXP.TransportSet(DXP.SetHelper<TObjectId>.GetSetMask(argObjectSet, 27));
            uint result = (uint)pcb_primitivecounterIntf.GetCount(vargObjectSet);
            return result;
        }
        public static uint GetHoleCount(this IPCB_PrimitiveCounter pcb_primitivecounterIntf, TExtendedHoleType argHoleType) {
            int vargHoleType = (int)(argHoleType);
            uint result = (uint)pcb_primitivecounterIntf.GetHoleCount(vargHoleType);
            return result;
        }
    } // IPCB_PrimitiveCounterHelper
} // namespace

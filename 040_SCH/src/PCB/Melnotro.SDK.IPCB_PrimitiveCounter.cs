using System;
using EDP;
using DXP;

namespace PCB
{
    /// <summary>
    /// The IPCB_PrimitiveCounter interface represents a pcb primitive
    /// counter.
    /// </summary>
    public static class IPCB_PrimitiveCounterHelper
    {
        /// <summary>
        /// The GetObjectCount method returns the count of the specified
        /// object kind.
        /// </summary>
        public static uint GetObjectCount(this IPCB_PrimitiveCounter pcb_primitivecounterIntf, TObjectId argObjectId)
        {
            // The object kind is passed as its Int32 value; the count comes back as an unsigned
            // 32-bit number.
            System.Int32 dummy_argObjectId;
            dummy_argObjectId = (System.Int32)argObjectId;
            return pcb_primitivecounterIntf.GetObjectCount(dummy_argObjectId);
        }

        /// <summary>
        /// The GetCount method returns the count of the specified object
        /// set.
        /// </summary>
        public static uint GetCount(this IPCB_PrimitiveCounter pcb_primitivecounterIntf, TObjectSet argObjectSet)
        {
            ITransportSet dummy_argObjectSet;
            // The set is packed into a mask over 27 TObjectId elements, so kinds past that width
            // cannot be counted this way; keep the 27 in step with the enum.
            dummy_argObjectSet = new TransportSet(SetHelper<TObjectId>.GetSetMask(argObjectSet, 27));
            return pcb_primitivecounterIntf.GetCount(dummy_argObjectSet);
        }

        /// <summary>
        /// Passing in a slot in argHoleType makes the method return a union
        /// count of round holes that are &lt; w x H in size and slot holes.
        /// </summary>
        public static uint GetHoleCount(this IPCB_PrimitiveCounter pcb_primitivecounterIntf, TExtendedHoleType argHoleType)
        {
            // The hole type goes in as its Int32 value; the union counting of slots is done on the
            // interface side.
            System.Int32 dummy_argHoleType;
            dummy_argHoleType = (System.Int32)argHoleType;
            return pcb_primitivecounterIntf.GetHoleCount(dummy_argHoleType);
        }
    }
}

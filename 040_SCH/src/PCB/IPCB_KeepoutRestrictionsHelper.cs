/*
 * Extension methods on IPCB_KeepoutRestrictions that convert between TKeepoutRestrictionsSet and
 * the interface's transport set form, and that pass a primitive to the interface as a plain
 * object.
 */
using System;

using DXP;

namespace PCB
{
    public static class IPCB_KeepoutRestrictionsHelper
    {
		/// <returns>
		/// 
		/// Look at enum TKeepoutObj for returned values.</returns>
		public static TKeepoutRestrictionsSet GetState_KeepoutRestrictions(this IPCB_KeepoutRestrictions pcb_keepoutrestrictionsIntf)
		{
            // This uses the same constant 5 as SetState_KeepoutRestrictions below, and the two
            // must stay equal for values to round-trip.
            return new TKeepoutRestrictionsSet(DXP.SetHelper<TKeepoutObj>.GetEnumSet(pcb_keepoutrestrictionsIntf.Internal_GetState_KeepoutRestrictions(), 5));
		}

		/// <param name="argValue">
		/// 
		/// Look at enum TKeepoutObj for accepted values.</param>
		public static void SetState_KeepoutRestrictions(this IPCB_KeepoutRestrictions pcb_keepoutrestrictionsIntf, TKeepoutRestrictionsSet argValue)
		{
            // The typed set is packed into a mask and wrapped in a TransportSet before it reaches
            // the interface.
            DXP.ITransportSet i = new DXP.TransportSet(DXP.SetHelper<TKeepoutObj>.GetSetMask(argValue, 5));
            pcb_keepoutrestrictionsIntf.SetState_KeepoutRestrictions(i);
		}

		/// <param name="argPrimitive">
		/// 
		/// Type <see cref="PCB.IPCB_Primitive"/>
		/// </param>
		public static bool IsPrimitiveInKeepoutRestriction(this IPCB_KeepoutRestrictions pcb_keepoutrestrictionsIntf, IPCB_Primitive argPrimitive)
		{
            object i = argPrimitive;
            return pcb_keepoutrestrictionsIntf.IsPrimitiveInKeepoutRestriction(i);
		}
    }
}

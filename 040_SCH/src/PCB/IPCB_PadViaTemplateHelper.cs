using System;

using DXP;

namespace PCB
{
    /// <summary>
    /// Typed wrappers over the raw template calls; each one casts to or from the plain object and
    /// int forms that the underlying interface exposes.
    /// </summary>
    public static class IPCB_PadViaTemplateHelper
    {
		/// <returns>
		/// 
		/// Look at enum TObjectId for returned values.</returns>
		public static TObjectId GetState_ObjectID(this IPCB_PadViaTemplate pcb_padviatemplateIntf)
		{
		    return (TObjectId)pcb_padviatemplateIntf.Internal_GetState_ObjectID();
		}

		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplateLink"/>
		/// </returns>
		public static PCB.IPCB_PadViaTemplateLink GetState_ExternalLink(this IPCB_PadViaTemplate pcb_padviatemplateIntf)
		{
			// The as-cast gives null when the raw result is not an IPCB_PadViaTemplateLink, so
			// callers should check for null and not expect an exception.
			return pcb_padviatemplateIntf.Internal_GetState_ExternalLink() as IPCB_PadViaTemplateLink;
		}

		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplateLink"/>
		/// </returns>
		public static PCB.IPCB_PadViaTemplateLink CreateTemplateLink(this IPCB_PadViaTemplate pcb_padviatemplateIntf)
		{
			return pcb_padviatemplateIntf.Internal_CreateTemplateLink() as IPCB_PadViaTemplateLink;
		}

		/// <param name="argPrimitive">
		/// 
		/// Type <see cref="PCB.IPCB_Primitive"/>
		/// </param>
		public static bool HasLocalChanges(this IPCB_PadViaTemplate pcb_padviatemplateIntf, IPCB_Primitive argPrimitive)
		{
            // Upcasting to object picks the raw HasLocalChanges(object) overload; without it the
            // call would bind back to this extension and recurse.
            object i = argPrimitive;
            return pcb_padviatemplateIntf.HasLocalChanges(i);
		}
    }
}

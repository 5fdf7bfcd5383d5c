using System;
using System.Collections.Generic;

using DXP;

namespace PCB
{
    /// <summary>
    /// Typed access to a pad/via library; enum values cross the boundary as ints and objects go
    /// through as-casts.
    /// </summary>
    public static class IPCB_PadViaLibraryHelper
    {
		/// <param name="argIndex">
		/// 
		/// Type <see cref="System.Int32"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </returns>
		public static PCB.IPCB_PadViaTemplate GetState_Template(this IPCB_PadViaLibrary pcb_padvialibraryIntf, System.Int32 argIndex)
		{
			// The as-cast yields null for an index with no template behind it or a result of
			// another type.
			return pcb_padvialibraryIntf.Internal_GetState_Template(argIndex) as IPCB_PadViaTemplate;
		}

		/// <returns>
		/// 
		/// Look at enum TUnit for returned values.</returns>
		public static TUnit GetState_DisplayUnits(this IPCB_PadViaLibrary pcb_padvialibraryIntf)
		{
		    return (TUnit)pcb_padvialibraryIntf.Internal_GetState_DisplayUnits();
		}

		/// <param name="argValue">
		/// 
		/// Look at enum TUnit for accepted values.</param>
		public static void SetState_DisplayUnits(this IPCB_PadViaLibrary pcb_padvialibraryIntf, TUnit argValue)
		{
		    // The enum goes over as its underlying int, so a value outside TUnit passes through
		    // unchecked.
		    int i = (int)argValue;
		    pcb_padvialibraryIntf.SetState_DisplayUnits(i);
		}

		/// <param name="argDest">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaLibrary"/>
		/// </param>
		public static void CopyTo(this IPCB_PadViaLibrary pcb_padvialibraryIntf, IPCB_PadViaLibrary argDest)
		{
            // The object-typed local sends this to the raw CopyTo overload instead of back into
            // this extension.
            object i = argDest;
            pcb_padvialibraryIntf.CopyTo(i);
		}

		/// <param name="argPrimitive">
		/// 
		/// Type <see cref="PCB.IPCB_Primitive"/>
		/// </param>
		[Obsolete]
		public static void AddTemplate(this IPCB_PadViaLibrary pcb_padvialibraryIntf, IPCB_Primitive argPrimitive)
		{
            // Upcast to object so the raw AddTemplate(object) is called; a typed argument would
            // recurse into this method.
            object i = argPrimitive;
            pcb_padvialibraryIntf.AddTemplate(i);
		}

		/// <param name="argTemplate">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </param>
		public static void AddTemplate_1(this IPCB_PadViaLibrary pcb_padvialibraryIntf, IPCB_PadViaTemplate argTemplate)
		{
            // Same object upcast as AddTemplate, here for the raw AddTemplate_1 overload.
            object i = argTemplate;
            pcb_padvialibraryIntf.AddTemplate_1(i);
		}

		/// <param name="argTemplate">
		/// 
		/// Type <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </returns>
		public static PCB.IPCB_PadViaTemplate FindTemplate(this IPCB_PadViaLibrary pcb_padvialibraryIntf, System.String argTemplate)
		{
			// Gives null when the lookup result is not an IPCB_PadViaTemplate, for example when no
			// template matches.
			return pcb_padvialibraryIntf.Internal_FindTemplate(argTemplate) as IPCB_PadViaTemplate;
		}

		/// <param name="argExternalLibraryID">
		/// 
		/// Type <see cref="System.String"/>
		/// </param>
		/// <param name="argExternalTemplateID">
		/// 
		/// Type <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </returns>
		public static PCB.IPCB_PadViaTemplate FindTemplate_1(this IPCB_PadViaLibrary pcb_padvialibraryIntf, System.String argExternalLibraryID, System.String argExternalTemplateID)
		{
			// Null comes back whenever the result cannot be cast to IPCB_PadViaTemplate.
			return pcb_padvialibraryIntf.Internal_FindTemplate_1(argExternalLibraryID, argExternalTemplateID) as IPCB_PadViaTemplate;
		}

		/// <param name="argTemplate">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </returns>
		public static PCB.IPCB_PadViaTemplate AddExternalTemplate(this IPCB_PadViaLibrary pcb_padvialibraryIntf, IPCB_PadViaTemplate argTemplate)
		{
            // The object upcast reaches the raw method, and the result is cast back, giving null
            // when it is not a template.
            object i = argTemplate;
			return pcb_padvialibraryIntf.Internal_AddExternalTemplate(i) as IPCB_PadViaTemplate;
		}

		/// <param name="argTemplate">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </param>
		public static bool RemoveTemplate(this IPCB_PadViaLibrary pcb_padvialibraryIntf, IPCB_PadViaTemplate argTemplate)
		{
            // The object upcast keeps overload resolution away from this extension, which would
            // recurse.
            object i = argTemplate;
            return pcb_padvialibraryIntf.RemoveTemplate(i);
		}

		/// <param name="argTemplate">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </param>
		public static bool CheckDublicate(this IPCB_PadViaLibrary pcb_padvialibraryIntf, IPCB_PadViaTemplate argTemplate)
		{
            // The object upcast routes the call to the raw CheckDublicate and not to this wrapper.
            object i = argTemplate;
            return pcb_padvialibraryIntf.CheckDublicate(i);
		}
    }
}

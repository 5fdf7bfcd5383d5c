using System;

using DXP;

namespace PCB
{
    /// <summary>
    /// Typed state of a pad/via library document.
    /// </summary>
    public static class IPCB_PadViaLibraryDocumentHelper
    {
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadViaLibrary"/>
		/// </returns>
		public static PCB.IPCB_PadViaLibrary GetState_PadViaLibrary(this IPCB_PadViaLibraryDocument pcb_padvialibrarydocumentIntf)
		{
			// Null comes back when the result is not IPCB_PadViaLibrary.
			return pcb_padvialibrarydocumentIntf.Internal_GetState_PadViaLibrary() as IPCB_PadViaLibrary;
		}

		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </returns>
		public static PCB.IPCB_PadViaTemplate GetState_CurrentTemplate(this IPCB_PadViaLibraryDocument pcb_padvialibrarydocumentIntf)
		{
			// Null comes back when there is no IPCB_PadViaTemplate to return.
			return pcb_padvialibrarydocumentIntf.Internal_GetState_CurrentTemplate() as IPCB_PadViaTemplate;
		}

		/// <returns>
		/// 
		/// Look at enum TUnit for returned values.</returns>
		public static TUnit GetState_DisplayUnits(this IPCB_PadViaLibraryDocument pcb_padvialibrarydocumentIntf)
		{
		    // An unknown raw int still casts to TUnit.
		    return (TUnit)pcb_padvialibrarydocumentIntf.Internal_GetState_DisplayUnits();
		}

		/// <param name="argValue">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplate"/>
		/// </param>
		public static void SetState_CurrentTemplate(this IPCB_PadViaLibraryDocument pcb_padvialibrarydocumentIntf, IPCB_PadViaTemplate argValue)
		{
            // The object upcast selects the raw setter.
            object i = argValue;
            pcb_padvialibrarydocumentIntf.SetState_CurrentTemplate(i);
		}

		/// <param name="argValue">
		/// 
		/// Look at enum TUnit for accepted values.</param>
		public static void SetState_DisplayUnits(this IPCB_PadViaLibraryDocument pcb_padvialibrarydocumentIntf, TUnit argValue)
		{
		    // TUnit is sent as its int value.
		    int i = (int)argValue;
		    pcb_padvialibrarydocumentIntf.SetState_DisplayUnits(i);
		}
    }
}

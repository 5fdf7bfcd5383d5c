using System;

using DXP;

namespace PCB
{
    /// <summary>
    /// Via template counterpart of the pad template helpers, with the same cast rules.
    /// </summary>
    public static class IPCB_ViaTemplateHelper
    {
		/// <returns>
		/// 
		/// Look at enum TPadMode for returned values.</returns>
		public static TPadMode GetState_Mode(this IPCB_ViaTemplate pcb_viatemplateIntf)
		{
		    return (TPadMode)pcb_viatemplateIntf.Internal_GetState_Mode();
		}

		/// <param name="argIndex">
		/// 
		/// Type <see cref="System.Int32"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_ViaTemplateStackData"/>
		/// </returns>
		public static PCB.IPCB_ViaTemplateStackData GetState_StackData(this IPCB_ViaTemplate pcb_viatemplateIntf, System.Int32 argIndex)
		{
			// The as-cast returns null for a result that is not IPCB_ViaTemplateStackData.
			return pcb_viatemplateIntf.Internal_GetState_StackData(argIndex) as IPCB_ViaTemplateStackData;
		}

		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_ViaStructure"/>
		/// </returns>
		public static PCB.IPCB_ViaStructure GetState_ViaStructure(this IPCB_ViaTemplate pcb_viatemplateIntf)
		{
			// Null comes back if the raw result is not an IPCB_ViaStructure.
			return pcb_viatemplateIntf.Internal_GetState_ViaStructure() as IPCB_ViaStructure;
		}

		/// <param name="argValue">
		/// 
		/// Look at enum TPadMode for accepted values.</param>
		public static void SetState_Mode(this IPCB_ViaTemplate pcb_viatemplateIntf, TPadMode argValue)
		{
		    // TPadMode is sent as its underlying int with no validation.
		    int i = (int)argValue;
		    pcb_viatemplateIntf.SetState_Mode(i);
		}

		/// <param name="argIndex">
		/// 
		/// Type <see cref="System.Int32"/>
		/// </param>
		/// <param name="argValue">
		/// 
		/// Type <see cref="PCB.IPCB_ViaTemplateStackData"/>
		/// </param>
		public static void SetState_StackData(this IPCB_ViaTemplate pcb_viatemplateIntf, System.Int32 argIndex, IPCB_ViaTemplateStackData argValue)
		{
            // Upcast to object so the raw SetState_StackData is chosen and not this extension.
            object i = argValue;
            pcb_viatemplateIntf.SetState_StackData(argIndex, i);
		}

		/// <param name="argValue">
		/// 
		/// Type <see cref="PCB.IPCB_ViaTemplateStackData"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 AddStackData(this IPCB_ViaTemplate pcb_viatemplateIntf, IPCB_ViaTemplateStackData argValue)
		{
            // Upcast to object so the raw AddStackData is chosen; its int result is returned
            // untouched.
            object i = argValue;
            return pcb_viatemplateIntf.AddStackData(i);
		}

		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_ViaTemplateStackData"/>
		/// </returns>
		public static PCB.IPCB_ViaTemplateStackData CreateDefaultStackData(this IPCB_ViaTemplate pcb_viatemplateIntf)
		{
			// The as-cast gives null when no IPCB_ViaTemplateStackData is produced.
			return pcb_viatemplateIntf.Internal_CreateDefaultStackData() as IPCB_ViaTemplateStackData;
		}
    }
}

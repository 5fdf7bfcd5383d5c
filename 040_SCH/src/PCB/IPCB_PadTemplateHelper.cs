using System;

using DXP;

namespace PCB
{
    /// <summary>
    /// Typed pad template accessors; enums are cast to and from int, and stack data goes through
    /// object.
    /// </summary>
    public static class IPCB_PadTemplateHelper
    {
		/// <returns>
		/// 
		/// Look at enum TExtendedHoleType for returned values.</returns>
		public static TExtendedHoleType GetState_HoleType(this IPCB_PadTemplate pcb_padtemplateIntf)
		{
		    // An int from the raw call that matches no TExtendedHoleType member still casts and
		    // comes back unnamed.
		    return (TExtendedHoleType)pcb_padtemplateIntf.Internal_GetState_HoleType();
		}

		/// <returns>
		/// 
		/// Look at enum TPadMode for returned values.</returns>
		public static TPadMode GetState_Mode(this IPCB_PadTemplate pcb_padtemplateIntf)
		{
		    return (TPadMode)pcb_padtemplateIntf.Internal_GetState_Mode();
		}

		/// <param name="argIndex">
		/// 
		/// Type <see cref="System.Int32"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadTemplateStackData"/>
		/// </returns>
		public static PCB.IPCB_PadTemplateStackData GetState_StackData(this IPCB_PadTemplate pcb_padtemplateIntf, System.Int32 argIndex)
		{
			// The as-cast returns null when the index gives no IPCB_PadTemplateStackData.
			return pcb_padtemplateIntf.Internal_GetState_StackData(argIndex) as IPCB_PadTemplateStackData;
		}

		/// <param name="argValue">
		/// 
		/// Look at enum TExtendedHoleType for accepted values.</param>
		public static void SetState_HoleType(this IPCB_PadTemplate pcb_padtemplateIntf, TExtendedHoleType argValue)
		{
		    // No range check is made; whatever int the enum holds is sent as it is.
		    int i = (int)argValue;
		    pcb_padtemplateIntf.SetState_HoleType(i);
		}

		/// <param name="argValue">
		/// 
		/// Look at enum TPadMode for accepted values.</param>
		public static void SetState_Mode(this IPCB_PadTemplate pcb_padtemplateIntf, TPadMode argValue)
		{
		    int i = (int)argValue;
		    pcb_padtemplateIntf.SetState_Mode(i);
		}

		/// <param name="argIndex">
		/// 
		/// Type <see cref="System.Int32"/>
		/// </param>
		/// <param name="argValue">
		/// 
		/// Type <see cref="PCB.IPCB_PadTemplateStackData"/>
		/// </param>
		public static void SetState_StackData(this IPCB_PadTemplate pcb_padtemplateIntf, System.Int32 argIndex, IPCB_PadTemplateStackData argValue)
		{
            // The object upcast picks the raw (int, object) overload so the call does not recurse.
            object i = argValue;
            pcb_padtemplateIntf.SetState_StackData(argIndex, i);
		}

		/// <param name="argValue">
		/// 
		/// Type <see cref="PCB.IPCB_PadTemplateStackData"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="System.Int32"/>
		/// </returns>
		public static System.Int32 AddStackData(this IPCB_PadTemplate pcb_padtemplateIntf, IPCB_PadTemplateStackData argValue)
		{
            // The returned int is passed straight from the raw AddStackData without change.
            object i = argValue;
            return pcb_padtemplateIntf.AddStackData(i);
		}

		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PadTemplateStackData"/>
		/// </returns>
		public static PCB.IPCB_PadTemplateStackData CreateDefaultStackData(this IPCB_PadTemplate pcb_padtemplateIntf)
		{
			// Null comes back when the created object is not IPCB_PadTemplateStackData.
			return pcb_padtemplateIntf.Internal_CreateDefaultStackData() as IPCB_PadTemplateStackData;
		}
    }
}

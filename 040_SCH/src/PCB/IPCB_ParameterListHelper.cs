using System;

using DXP;

namespace PCB
{
    /// <summary>
    /// Typed list operations over parameters; lookups return null when the result cast fails.
    /// </summary>
    public static class IPCB_ParameterListHelper
    {
		/// <param name="argParameter">
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </param>
		public static void Add(this IPCB_ParameterList pcb_parameterlistIntf, IPCB_Parameter argParameter)
		{
            // The object upcast makes this call the raw Add and not this extension.
            object i = argParameter;
            pcb_parameterlistIntf.Add(i);
		}

		/// <param name="argName">
		/// 
		/// Type <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </returns>
		public static PCB.IPCB_Parameter FindByName(this IPCB_ParameterList pcb_parameterlistIntf, System.String argName)
		{
			// Null comes back when the lookup result is not an IPCB_Parameter.
			return pcb_parameterlistIntf.Internal_FindByName(argName) as IPCB_Parameter;
		}

		/// <param name="argIndex">
		/// 
		/// Type <see cref="System.Int32"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </returns>
		public static PCB.IPCB_Parameter GetByIndex(this IPCB_ParameterList pcb_parameterlistIntf, System.Int32 argIndex)
		{
			// The as-cast returns null for a result that is not IPCB_Parameter.
			return pcb_parameterlistIntf.Internal_GetByIndex(argIndex) as IPCB_Parameter;
		}

		/// <param name="argName">
		/// 
		/// Type <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </returns>
		public static PCB.IPCB_Parameter GetByName(this IPCB_ParameterList pcb_parameterlistIntf, System.String argName)
		{
			// Same null-on-failed-cast rule as FindByName.
			return pcb_parameterlistIntf.Internal_GetByName(argName) as IPCB_Parameter;
		}

		/// <param name="argIndex">
		/// 
		/// Type <see cref="System.Int32"/>
		/// </param>
		/// <param name="argParameter">
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </param>
		public static void SetByIndex(this IPCB_ParameterList pcb_parameterlistIntf, System.Int32 argIndex, IPCB_Parameter argParameter)
		{
            // The object upcast selects the raw (int, object) SetByIndex.
            object i = argParameter;
            pcb_parameterlistIntf.SetByIndex(argIndex, i);
		}
    }
}

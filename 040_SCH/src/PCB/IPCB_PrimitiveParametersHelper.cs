using System;

using DXP;

namespace PCB
{
    /// <summary>
    /// Parameter wrappers for a primitive; objects go through object and enums through int.
    /// </summary>
    public static class IPCB_PrimitiveParametersHelper
    {
		/// <param name="argParameter">
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </param>
		public static void AddOrSetParameter(this IPCB_PrimitiveParameters pcb_primitiveparametersIntf, IPCB_Parameter argParameter)
		{
            // Upcast to object so the raw AddOrSetParameter runs and not this wrapper.
            object i = argParameter;
            pcb_primitiveparametersIntf.AddOrSetParameter(i);
		}

		/// <param name="argParameter">
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </param>
		public static void AddParameter(this IPCB_PrimitiveParameters pcb_primitiveparametersIntf, IPCB_Parameter argParameter)
		{
            // Upcast to object so the raw AddParameter runs and the call does not recurse.
            object i = argParameter;
            pcb_primitiveparametersIntf.AddParameter(i);
		}

		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_ParameterList"/>
		/// </returns>
		public static PCB.IPCB_ParameterList ExportToList(this IPCB_PrimitiveParameters pcb_primitiveparametersIntf)
		{
			// Null comes back when the export is not an IPCB_ParameterList.
			return pcb_primitiveparametersIntf.Internal_ExportToList() as IPCB_ParameterList;
		}

		/// <param name="argName">
		/// 
		/// Type <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </returns>
		public static PCB.IPCB_Parameter FindParameterByName(this IPCB_PrimitiveParameters pcb_primitiveparametersIntf, System.String argName)
		{
			// The as-cast yields null when the result is not IPCB_Parameter.
			return pcb_primitiveparametersIntf.Internal_FindParameterByName(argName) as IPCB_Parameter;
		}

		/// <param name="argIndex">
		/// 
		/// Type <see cref="System.Int32"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </returns>
		public static PCB.IPCB_Parameter GetParameterByIndex(this IPCB_PrimitiveParameters pcb_primitiveparametersIntf, System.Int32 argIndex)
		{
			// The as-cast yields null when the index gives no IPCB_Parameter.
			return pcb_primitiveparametersIntf.Internal_GetParameterByIndex(argIndex) as IPCB_Parameter;
		}

		/// <param name="argName">
		/// 
		/// Type <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </returns>
		public static PCB.IPCB_Parameter GetParameterByName(this IPCB_PrimitiveParameters pcb_primitiveparametersIntf, System.String argName)
		{
			// The as-cast yields null when the name gives no IPCB_Parameter.
			return pcb_primitiveparametersIntf.Internal_GetParameterByName(argName) as IPCB_Parameter;
		}

		/// <param name="argParameters">
		/// 
		/// Type <see cref="PCB.IPCB_ParameterList"/>
		/// </param>
		public static void ImportFromList(this IPCB_PrimitiveParameters pcb_primitiveparametersIntf, IPCB_ParameterList argParameters)
		{
            object i = argParameters;
            // The object upcast selects the raw ImportFromList.
            pcb_primitiveparametersIntf.ImportFromList(i);
		}

		/// <param name="argParameter">
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </param>
		public static void SetParameter(this IPCB_PrimitiveParameters pcb_primitiveparametersIntf, IPCB_Parameter argParameter)
		{
            // The object upcast selects the raw SetParameter.
            object i = argParameter;
            pcb_primitiveparametersIntf.SetParameter(i);
		}

		/// <returns>
		/// 
		/// Look at enum TParameterAppurtenance for returned values.</returns>
		public static TParameterAppurtenance GetAppurtenance(this IPCB_PrimitiveParameters pcb_primitiveparametersIntf)
		{
		    // A raw int outside TParameterAppurtenance still casts without error.
		    return (TParameterAppurtenance)pcb_primitiveparametersIntf.Internal_GetAppurtenance();
		}

		/// <param name="argValue">
		/// 
		/// Look at enum TParameterAppurtenance for accepted values.</param>
		public static void SwitchAppurtenance(this IPCB_PrimitiveParameters pcb_primitiveparametersIntf, TParameterAppurtenance argValue)
		{
		    // The enum is sent as its int value without checking.
		    int i = (int)argValue;
            pcb_primitiveparametersIntf.SwitchAppurtenance(i);
		}
    }
}

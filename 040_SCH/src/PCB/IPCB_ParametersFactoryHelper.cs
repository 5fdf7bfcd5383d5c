using System;

using DXP;

namespace PCB
{
    /// <summary>
    /// Typed factory for parameters, lists and per-primitive parameter sets.
    /// </summary>
    public static class IPCB_ParametersFactoryHelper
    {
		/// <param name="argName">
		/// 
		/// Type <see cref="System.String"/>
		/// </param>
		/// <param name="argValue">
		/// 
		/// Type <see cref="System.String"/>
		/// </param>
		/// <param name="argIsInherited">
		/// 
		/// Type <see cref="System.Boolean"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_Parameter"/>
		/// </returns>
		public static PCB.IPCB_Parameter CreateParameter(this IPCB_ParametersFactory pcb_parametersfactoryIntf, System.String argName, System.String argValue, System.Boolean argIsInherited)
		{
			// The as-cast returns null when the created object is not IPCB_Parameter.
			return pcb_parametersfactoryIntf.Internal_CreateParameter(argName, argValue, argIsInherited) as IPCB_Parameter;
		}

		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_ParameterList"/>
		/// </returns>
		public static PCB.IPCB_ParameterList CreateParameterList(this IPCB_ParametersFactory pcb_parametersfactoryIntf)
		{
			// The as-cast returns null when the created object is not IPCB_ParameterList.
			return pcb_parametersfactoryIntf.Internal_CreateParameterList() as IPCB_ParameterList;
		}

		/// <param name="argPrimitive">
		/// 
		/// Type <see cref="PCB.IPCB_Primitive"/>
		/// </param>
		/// <param name="argVariantName">
		/// 
		/// Type <see cref="System.String"/>
		/// </param>
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_PrimitiveParameters"/>
		/// </returns>
		public static PCB.IPCB_PrimitiveParameters CreatePrimitiveParameters(this IPCB_ParametersFactory pcb_parametersfactoryIntf, IPCB_Primitive argPrimitive, System.String argVariantName)
		{
            // The primitive goes as object; the result is null when it is not
            // IPCB_PrimitiveParameters.
            object i = argPrimitive;
			return pcb_parametersfactoryIntf.Internal_CreatePrimitiveParameters(i, argVariantName) as IPCB_PrimitiveParameters;
		}
    }
}

/*
 * Returns a parameter's attributes by casting the interface's untyped result with as, so an object
 * of the wrong type yields null.
 */
using System;

using DXP;

namespace PCB
{
    public static class IPCB_ParameterHelper
    {
		/// <returns>
		/// 
		/// Type <see cref="PCB.IPCB_ParameterAttributes"/>
		/// </returns>
		public static PCB.IPCB_ParameterAttributes GetAttributes(this IPCB_Parameter pcb_parameterIntf)
		{
			return pcb_parameterIntf.Internal_GetAttributes() as IPCB_ParameterAttributes;
		}
    }
}

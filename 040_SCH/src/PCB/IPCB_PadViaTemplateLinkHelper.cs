/*
 * Forwards CopyTo to the IPCB_PadViaTemplateLink interface, passing argDest upcast to a plain
 * object.
 */
using System;
using System.Collections.Generic;

using DXP;

namespace PCB
{
    public static class IPCB_PadViaTemplateLinkHelper
    {
		/// <param name="argDest">
		/// 
		/// Type <see cref="PCB.IPCB_PadViaTemplateLink"/>
		/// </param>
		public static void CopyTo(this IPCB_PadViaTemplateLink pcb_padviatemplatelinkIntf, PCB.IPCB_PadViaTemplateLink argDest)
		{
            object i = argDest;
            pcb_padviatemplatelinkIntf.CopyTo(i);
		}
    }
}

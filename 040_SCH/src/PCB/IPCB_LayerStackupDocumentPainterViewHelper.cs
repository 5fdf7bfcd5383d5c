/*
 * Hands an IServerDocument to the painter view's SetState_DocumentToPaint, upcasting it to object
 * first so the call binds to the interface method.
 */
using System;

using DXP;

namespace PCB
{
    public static class IPCB_LayerStackupDocumentPainterViewHelper
    {
		/// <param name="argDocument">
		/// 
		/// Type <see cref="DXP.IServerDocument"/>
		/// </param>
		public static void SetState_DocumentToPaint(this IPCB_LayerStackupDocumentPainterView pcb_layerstackupdocumentpainterviewIntf, DXP.IServerDocument argDocument)
		{
            object i = argDocument;
            pcb_layerstackupdocumentpainterviewIntf.SetState_DocumentToPaint(i);
		}
    }
}

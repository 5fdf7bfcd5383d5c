/*
 * Indexed access to an IPCB_FullComponentList that returns each item as an IPCB_FullComponent.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_FullComponentListHelper
   {
      /// <summary>
      /// GetItem
      /// </summary>
      /// <param name="pcb_fullcomponentlistIntf"></param>
      /// <param name="argIndex"></param>
      /// <returns></returns>
      public static IPCB_FullComponent GetItem(this IPCB_FullComponentList pcb_fullcomponentlistIntf, System.Int32 argIndex)
      {
         // argIndex is not checked here, and a result that is not an IPCB_FullComponent becomes
         // null through as.
         return pcb_fullcomponentlistIntf.Internal_GetItem(argIndex) as IPCB_FullComponent;
      }

   }
}

/*
 * Reads and writes the IsLibComponentGridnGuide flag of a placement guide through
 * IPCB_GridManagerPcbLib, passing the guide as object.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_GridManagerPcbLibHelper
   {
      /// <summary>
      /// GetIsLibComponentGridnGuide
      /// </summary>
      /// <param name="pcb_gridmanagerpcblibIntf"></param>
      /// <param name="argGrid"></param>
      /// <returns></returns>
      public static System.Boolean GetIsLibComponentGridnGuide(this IPCB_GridManagerPcbLib pcb_gridmanagerpcblibIntf, IPCB_PlacementGuide argGrid)
      {
         // The object-typed local does not convert back to IPCB_PlacementGuide, so the call
         // resolves to the interface's own GetIsLibComponentGridnGuide.
         System.Object i = argGrid;
         return pcb_gridmanagerpcblibIntf.GetIsLibComponentGridnGuide(i);
      }

      /// <summary>
      /// SetIsLibComponentGridnGuide
      /// </summary>
      /// <param name="pcb_gridmanagerpcblibIntf"></param>
      /// <param name="argGrid"></param>
      /// <param name="argValue"></param>
      public static void SetIsLibComponentGridnGuide(this IPCB_GridManagerPcbLib pcb_gridmanagerpcblibIntf, IPCB_PlacementGuide argGrid, System.Boolean argValue)
      {
         System.Object i = argGrid;
         // argValue is forwarded as it is. The guide goes as object for the same binding reason as
         // in the getter.
         pcb_gridmanagerpcblibIntf.SetIsLibComponentGridnGuide(i, argValue);
      }

   }
}

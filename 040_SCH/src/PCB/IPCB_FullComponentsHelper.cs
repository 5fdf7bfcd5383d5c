/*
 * Three ways to fetch an IPCB_FullComponentList from IPCB_FullComponents: for a given design
 * variant, for the current one, or for all variants. Each casts the Internal_ result with as.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_FullComponentsHelper
   {
      /// <summary>
      /// GetComponents
      /// </summary>
      /// <param name="pcb_fullcomponentsIntf"></param>
      /// <param name="argDesignVariant"></param>
      /// <returns></returns>
      public static IPCB_FullComponentList GetComponents(this IPCB_FullComponents pcb_fullcomponentsIntf, IPCB_DesignVariant argDesignVariant)
      {
         // The variant is handed over as object, and a null variant is forwarded unchanged. What
         // it selects is up to Internal_GetComponents.
         System.Object i = argDesignVariant;
         return pcb_fullcomponentsIntf.Internal_GetComponents(i) as IPCB_FullComponentList;
      }

      /// <summary>
      /// GetComponentsForCurrentVariant
      /// </summary>
      /// <param name="pcb_fullcomponentsIntf"></param>
      /// <returns></returns>
      public static IPCB_FullComponentList GetComponentsForCurrentVariant(this IPCB_FullComponents pcb_fullcomponentsIntf)
      {
         // No variant is chosen here; the interface applies whichever one it treats as current.
         return pcb_fullcomponentsIntf.Internal_GetComponentsForCurrentVariant() as IPCB_FullComponentList;
      }

      /// <summary>
      /// GetComponentsForAllVariants
      /// </summary>
      /// <param name="pcb_fullcomponentsIntf"></param>
      /// <returns></returns>
      public static IPCB_FullComponentList GetComponentsForAllVariants(this IPCB_FullComponents pcb_fullcomponentsIntf)
      {
         // Returns null, not an empty list, if the object is not an IPCB_FullComponentList.
         return pcb_fullcomponentsIntf.Internal_GetComponentsForAllVariants() as IPCB_FullComponentList;
      }

   }
}

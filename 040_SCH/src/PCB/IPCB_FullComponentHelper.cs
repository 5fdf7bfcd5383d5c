/*
 * Typed accessors for IPCB_FullComponent. Each calls an Internal_ getter and narrows the result
 * with as, except the kind, which uses an explicit cast to EDP.TComponentKind.
 */
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_FullComponentHelper
   {
      /// <summary>
      /// GetDesignVariant
      /// </summary>
      /// <param name="pcb_fullcomponentIntf"></param>
      /// <returns></returns>
      public static IPCB_DesignVariant GetDesignVariant(this IPCB_FullComponent pcb_fullcomponentIntf)
      {
         // Gives null when the returned object is not an IPCB_DesignVariant, and callers cannot
         // tell that case apart from a null result.
         return pcb_fullcomponentIntf.Internal_GetDesignVariant() as IPCB_DesignVariant;
      }

      /// <summary>
      /// GetKind
      /// </summary>
      /// <param name="pcb_fullcomponentIntf"></param>
      /// <returns></returns>
      public static TComponentKind GetKind(this IPCB_FullComponent pcb_fullcomponentIntf)
      {
         // The cast names the EDP namespace explicitly, so the value is read as
         // EDP.TComponentKind.
         return (EDP.TComponentKind)pcb_fullcomponentIntf.Internal_GetKind();
      }

      /// <summary>
      /// GetFootprint
      /// </summary>
      /// <param name="pcb_fullcomponentIntf"></param>
      /// <returns></returns>
      public static IPCB_Component GetFootprint(this IPCB_FullComponent pcb_fullcomponentIntf)
      {
         // The footprint comes back as IPCB_Component, or as null if the object does not implement
         // it.
         return pcb_fullcomponentIntf.Internal_GetFootprint() as IPCB_Component;
      }

      /// <summary>
      /// GetParameters
      /// </summary>
      /// <param name="pcb_fullcomponentIntf"></param>
      /// <returns></returns>
      public static IPCB_ParameterList GetParameters(this IPCB_FullComponent pcb_fullcomponentIntf)
      {
         // GetParameters and GetSystemParameters return separate Internal_ results, both typed as
         // IPCB_ParameterList. Which entries each list holds is decided by the interface.
         return pcb_fullcomponentIntf.Internal_GetParameters() as IPCB_ParameterList;
      }

      /// <summary>
      /// GetSystemParameters
      /// </summary>
      /// <param name="pcb_fullcomponentIntf"></param>
      /// <returns></returns>
      public static IPCB_ParameterList GetSystemParameters(this IPCB_FullComponent pcb_fullcomponentIntf)
      {
         return pcb_fullcomponentIntf.Internal_GetSystemParameters() as IPCB_ParameterList;
      }

   }
}

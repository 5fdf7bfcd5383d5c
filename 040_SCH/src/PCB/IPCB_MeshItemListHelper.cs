/*
 * Adds IPCB_MeshItem values to an IPCB_MeshItemList and reads them back by index.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_MeshItemListHelper
   {
      /// <summary>
      /// Add
      /// </summary>
      /// <param name="pcb_meshitemlistIntf"></param>
      /// <param name="argValue"></param>
      public static void Add(this IPCB_MeshItemList pcb_meshitemlistIntf, IPCB_MeshItem argValue)
      {
         // The item is widened to object so that Add binds to the list's own member and does not
         // call this extension again.
         System.Object i = argValue;
         pcb_meshitemlistIntf.Add(i);
      }

      /// <summary>
      /// Get
      /// </summary>
      /// <param name="pcb_meshitemlistIntf"></param>
      /// <param name="argIndex"></param>
      /// <returns></returns>
      public static IPCB_MeshItem Get(this IPCB_MeshItemList pcb_meshitemlistIntf, System.Int32 argIndex)
      {
         // Handling of out-of-range indexes is left to Internal_Get. A result that is not an
         // IPCB_MeshItem becomes null.
         return pcb_meshitemlistIntf.Internal_Get(argIndex) as IPCB_MeshItem;
      }

   }
}

/*
 * Lets an IPCB_MeshTriangleList take and return MeshTriangle values, converting to and from
 * IMeshTriangle at the boundary.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_MeshTriangleListHelper
   {
      /// <summary>
      /// Add
      /// </summary>
      /// <param name="pcb_meshtrianglelistIntf"></param>
      /// <param name="argValue"></param>
      public static void Add(this IPCB_MeshTriangleList pcb_meshtrianglelistIntf, MeshTriangle argValue)
      {
         // The conversion to IMeshTriangle gives the argument the type the list's own Add takes,
         // so the call goes there and not back into this extension.
         IMeshTriangle i = argValue;
         pcb_meshtrianglelistIntf.Add(i);
      }

      /// <summary>
      /// Get
      /// </summary>
      /// <param name="pcb_meshtrianglelistIntf"></param>
      /// <param name="argIndex"></param>
      /// <returns></returns>
      public static MeshTriangle Get(this IPCB_MeshTriangleList pcb_meshtrianglelistIntf, System.Int32 argIndex)
      {
         // A new MeshTriangle is built around the fetched item on every call. If the item is not
         // an IMeshTriangle, the constructor receives null.
         return new MeshTriangle(pcb_meshtrianglelistIntf.Internal_Get(argIndex) as IMeshTriangle);
      }

   }
}

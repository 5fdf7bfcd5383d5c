/*
 * Lets an IPCB_MeshVertexList take and return MeshVertex values, converting to and from
 * IMeshVertex at the boundary.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_MeshVertexListHelper
   {
      /// <summary>
      /// Add
      /// </summary>
      /// <param name="pcb_meshvertexlistIntf"></param>
      /// <param name="argValue"></param>
      public static void Add(this IPCB_MeshVertexList pcb_meshvertexlistIntf, MeshVertex argValue)
      {
         IMeshVertex i = argValue;
         // Because the argument is converted to IMeshVertex, the call goes to the list's own Add
         // and not back into this extension.
         pcb_meshvertexlistIntf.Add(i);
      }

      /// <summary>
      /// Get
      /// </summary>
      /// <param name="pcb_meshvertexlistIntf"></param>
      /// <param name="argIndex"></param>
      /// <returns></returns>
      public static MeshVertex Get(this IPCB_MeshVertexList pcb_meshvertexlistIntf, System.Int32 argIndex)
      {
         // Each call builds a new MeshVertex around the fetched item. If the item is not an
         // IMeshVertex, the constructor gets null.
         return new MeshVertex(pcb_meshvertexlistIntf.Internal_Get(argIndex) as IMeshVertex);
      }

   }
}

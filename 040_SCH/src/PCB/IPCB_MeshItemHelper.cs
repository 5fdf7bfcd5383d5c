/*
 * Typed accessors for the colour, vertex and triangle lists of an IPCB_MeshItem, each narrowing an
 * Internal_ result with as.
 */
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_MeshItemHelper
   {
      /// <summary>
      /// GetColorList
      /// </summary>
      /// <param name="pcb_meshitemIntf"></param>
      /// <returns></returns>
      public static IPCB_MeshColorList GetColorList(this IPCB_MeshItem pcb_meshitemIntf)
      {
         // Returns null if the object is not an IPCB_MeshColorList.
         return pcb_meshitemIntf.Internal_GetColorList() as IPCB_MeshColorList;
      }

      /// <summary>
      /// GetVertexList
      /// </summary>
      /// <param name="pcb_meshitemIntf"></param>
      /// <returns></returns>
      public static IPCB_MeshVertexList GetVertexList(this IPCB_MeshItem pcb_meshitemIntf)
      {
         // The returned list is the type IPCB_MeshVertexListHelper adds MeshVertex values to and
         // reads them from.
         return pcb_meshitemIntf.Internal_GetVertexList() as IPCB_MeshVertexList;
      }

      /// <summary>
      /// GetTriangleList
      /// </summary>
      /// <param name="pcb_meshitemIntf"></param>
      /// <returns></returns>
      public static IPCB_MeshTriangleList GetTriangleList(this IPCB_MeshItem pcb_meshitemIntf)
      {
         // The returned list is the type IPCB_MeshTriangleListHelper adds MeshTriangle values to
         // and reads them from.
         return pcb_meshitemIntf.Internal_GetTriangleList() as IPCB_MeshTriangleList;
      }

   }
}

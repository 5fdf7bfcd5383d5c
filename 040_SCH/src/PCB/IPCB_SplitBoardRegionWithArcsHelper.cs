/*
 * Reads the edges and the left and right board regions of an IPCB_SplitBoardRegionWithArcs,
 * narrowing each Internal_GetProperty_ result with as.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_SplitBoardRegionWithArcsHelper
   {
      /// <summary>
      /// GetProperty_Edge
      /// </summary>
      /// <param name="pcb_splitboardregionwitharcsIntf"></param>
      /// <param name="argIndex"></param>
      /// <returns></returns>
      public static IPCB_ShapeEdge GetProperty_Edge(this IPCB_SplitBoardRegionWithArcs pcb_splitboardregionwitharcsIntf, System.Int32 argIndex)
      {
         // The edge is fetched by argIndex with no bounds check here. The result is null if it is
         // not an IPCB_ShapeEdge.
         return pcb_splitboardregionwitharcsIntf.Internal_GetProperty_Edge(argIndex) as IPCB_ShapeEdge;
      }

      /// <summary>
      /// GetProperty_LeftBoardRegion
      /// </summary>
      /// <param name="pcb_splitboardregionwitharcsIntf"></param>
      /// <returns></returns>
      public static IPCB_BoardRegion GetProperty_LeftBoardRegion(this IPCB_SplitBoardRegionWithArcs pcb_splitboardregionwitharcsIntf)
      {
         // The left and right regions come back as IPCB_BoardRegion, the same type
         // IPCB_BoardRegionsManagerHelper returns.
         return pcb_splitboardregionwitharcsIntf.Internal_GetProperty_LeftBoardRegion() as IPCB_BoardRegion;
      }

      /// <summary>
      /// GetProperty_RightBoardRegion
      /// </summary>
      /// <param name="pcb_splitboardregionwitharcsIntf"></param>
      /// <returns></returns>
      public static IPCB_BoardRegion GetProperty_RightBoardRegion(this IPCB_SplitBoardRegionWithArcs pcb_splitboardregionwitharcsIntf)
      {
         // A result that does not implement IPCB_BoardRegion becomes null.
         return pcb_splitboardregionwitharcsIntf.Internal_GetProperty_RightBoardRegion() as IPCB_BoardRegion;
      }

   }
}

/*
 * Typed First and Next over an IPCB_PlacementGridIterator, each narrowing the Internal_ result to
 * IPCB_PlacementGrid.
 */
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_PlacementGridIteratorHelper
   {
      /// <summary>
      /// First
      /// </summary>
      /// <param name="pcb_placementgriditeratorIntf"></param>
      /// <returns></returns>
      public static IPCB_PlacementGrid First(this IPCB_PlacementGridIterator pcb_placementgriditeratorIntf)
      {
         return pcb_placementgriditeratorIntf.Internal_First() as IPCB_PlacementGrid;
      }

      /// <summary>
      /// Next
      /// </summary>
      /// <param name="pcb_placementgriditeratorIntf"></param>
      /// <returns></returns>
      public static IPCB_PlacementGrid Next(this IPCB_PlacementGridIterator pcb_placementgriditeratorIntf)
      {
         // A loop that calls Next until it gets null also stops at any item that is not an
         // IPCB_PlacementGrid, because as maps such an item to null.
         return pcb_placementgriditeratorIntf.Internal_Next() as IPCB_PlacementGrid;
      }

   }
}

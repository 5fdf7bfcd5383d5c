/*
 * Typed First and Next over an IPCB_RealPlacementGuideIterator, each narrowing the Internal_
 * result to IPCB_RealPlacementGuide.
 */
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_RealPlacementGuideIteratorHelper
   {
      /// <summary>
      /// First
      /// </summary>
      /// <param name="pcb_realplacementguideiteratorIntf"></param>
      /// <returns></returns>
      public static IPCB_RealPlacementGuide First(this IPCB_RealPlacementGuideIterator pcb_realplacementguideiteratorIntf)
      {
         return pcb_realplacementguideiteratorIntf.Internal_First() as IPCB_RealPlacementGuide;
      }

      /// <summary>
      /// Next
      /// </summary>
      /// <param name="pcb_realplacementguideiteratorIntf"></param>
      /// <returns></returns>
      public static IPCB_RealPlacementGuide Next(this IPCB_RealPlacementGuideIterator pcb_realplacementguideiteratorIntf)
      {
         // A loop that runs Next until null also ends at an item that is not an
         // IPCB_RealPlacementGuide, because as turns that item into null.
         return pcb_realplacementguideiteratorIntf.Internal_Next() as IPCB_RealPlacementGuide;
      }

   }
}

/*
 * Gives IPCB_BoardRegionsManager typed extension methods that call its Internal_ members and cast
 * each result to IPCB_BoardRegion.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_BoardRegionsManagerHelper
   {
      /// <summary>
      /// CreateBoardRegion
      /// </summary>
      /// <param name="pcb_boardregionsmanagerIntf"></param>
      /// <returns></returns>
      public static IPCB_BoardRegion CreateBoardRegion(this IPCB_BoardRegionsManager pcb_boardregionsmanagerIntf)
      {
         // The as cast gives null rather than throwing when the created object is not an
         // IPCB_BoardRegion.
         return pcb_boardregionsmanagerIntf.Internal_CreateBoardRegion() as IPCB_BoardRegion;
      }

      /// <summary>
      /// GetProperty_BoardRegion
      /// </summary>
      /// <param name="pcb_boardregionsmanagerIntf"></param>
      /// <param name="argIndex"></param>
      /// <returns></returns>
      public static IPCB_BoardRegion GetProperty_BoardRegion(this IPCB_BoardRegionsManager pcb_boardregionsmanagerIntf, System.Int32 argIndex)
      {
         // argIndex is forwarded unchanged, and nothing here checks its range against the
         // manager's regions.
         return pcb_boardregionsmanagerIntf.Internal_GetProperty_BoardRegion(argIndex) as IPCB_BoardRegion;
      }

   }
}

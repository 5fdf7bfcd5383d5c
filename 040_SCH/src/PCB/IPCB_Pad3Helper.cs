/*
 * Gets and sets the counter-hole parameter list of an IPCB_Pad3 and reads its counter-hole
 * diameters by depth. Typed lists are converted to and from the interface's Internal_ and
 * object-typed members.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_Pad3Helper
   {
      /// <summary>
      /// GetProperty_CounterHoles
      /// </summary>
      /// <param name="pcb_pad3Intf"></param>
      /// <returns></returns>
      public static IPCB_CounterHoleParamsList GetProperty_CounterHoles(this IPCB_Pad3 pcb_pad3Intf)
      {
         // Returns null if the object is not an IPCB_CounterHoleParamsList.
         return pcb_pad3Intf.Internal_GetProperty_CounterHoles() as IPCB_CounterHoleParamsList;
      }

      /// <summary>
      /// SetProperty_CounterHoles
      /// </summary>
      /// <param name="pcb_pad3Intf"></param>
      /// <param name="argValue"></param>
      public static void SetProperty_CounterHoles(this IPCB_Pad3 pcb_pad3Intf, IPCB_CounterHoleParamsList argValue)
      {
         System.Object i = argValue;
         // The list goes in as object, so the call reaches the pad's own SetProperty_CounterHoles.
         // GetProperty_CounterHoles reads it back typed.
         pcb_pad3Intf.SetProperty_CounterHoles(i);
      }

      /// <summary>
      /// GetCounterHoleDiameters
      /// </summary>
      /// <param name="pcb_pad3Intf"></param>
      /// <returns></returns>
      public static IPCB_CounterHoleDiameterOnDepthList GetCounterHoleDiameters(this IPCB_Pad3 pcb_pad3Intf)
      {
         // Returns the diameters as an IPCB_CounterHoleDiameterOnDepthList, or null if the object
         // does not implement that interface.
         return pcb_pad3Intf.Internal_GetCounterHoleDiameters() as IPCB_CounterHoleDiameterOnDepthList;
      }

   }
}

/*
 * Adds enum-typed and interface-typed extension methods to IPCB_CounterHoleParams. Getters cast
 * the result of each Internal_ member to its enum. Setters and GetDescription turn the enum back
 * into an Int32. The comparison and copy calls hand the other parameters object over as object, so
 * each call reaches the interface's own member.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_CounterHoleParamsHelper
   {
      /// <summary>
      /// GetDirection
      /// </summary>
      /// <param name="pcb_counterholeparamsIntf"></param>
      /// <returns></returns>
      public static TCounterHoleDirection GetDirection(this IPCB_CounterHoleParams pcb_counterholeparamsIntf)
      {
         // Nothing here checks the value against the named TCounterHoleDirection members, so
         // whatever the cast accepts is returned.
         return (TCounterHoleDirection)pcb_counterholeparamsIntf.Internal_GetDirection();
      }

      /// <summary>
      /// SetDirection
      /// </summary>
      /// <param name="pcb_counterholeparamsIntf"></param>
      /// <param name="argValue"></param>
      public static void SetDirection(this IPCB_CounterHoleParams pcb_counterholeparamsIntf, TCounterHoleDirection argValue)
      {
         // The Int32 carries the enum's numeric value. An Int32 does not convert implicitly back
         // to the enum, so the call binds to the interface's SetDirection and not to this
         // extension.
         System.Int32 i = (System.Int32)argValue;
         pcb_counterholeparamsIntf.SetDirection(i);
      }

      /// <summary>
      /// GetMaterial
      /// </summary>
      /// <param name="pcb_counterholeparamsIntf"></param>
      /// <returns></returns>
      public static TCounterHoleMaterial GetMaterial(this IPCB_CounterHoleParams pcb_counterholeparamsIntf)
      {
         return (TCounterHoleMaterial)pcb_counterholeparamsIntf.Internal_GetMaterial();
      }

      /// <summary>
      /// SetMaterial
      /// </summary>
      /// <param name="pcb_counterholeparamsIntf"></param>
      /// <param name="argValue"></param>
      public static void SetMaterial(this IPCB_CounterHoleParams pcb_counterholeparamsIntf, TCounterHoleMaterial argValue)
      {
         // Same conversion as SetDirection: the Int32 local keeps the call off this extension and
         // hands over the numeric material value.
         System.Int32 i = (System.Int32)argValue;
         pcb_counterholeparamsIntf.SetMaterial(i);
      }

      /// <summary>
      /// GetCounterHoleType
      /// </summary>
      /// <param name="pcb_counterholeparamsIntf"></param>
      /// <returns></returns>
      public static TCounterHoleType GetCounterHoleType(this IPCB_CounterHoleParams pcb_counterholeparamsIntf)
      {
         // Cast the same way as GetDirection, so an unexpected numeric value still comes back as a
         // TCounterHoleType without error.
         return (TCounterHoleType)pcb_counterholeparamsIntf.Internal_GetCounterHoleType();
      }

      /// <summary>
      /// IsEqualWithoutMaterial
      /// </summary>
      /// <param name="pcb_counterholeparamsIntf"></param>
      /// <param name="argOtherParams"></param>
      /// <returns></returns>
      public static System.Boolean IsEqualWithoutMaterial(this IPCB_CounterHoleParams pcb_counterholeparamsIntf, IPCB_CounterHoleParams argOtherParams)
      {
         // An object-typed local does not convert implicitly to IPCB_CounterHoleParams, so the
         // call goes to the interface's IsEqualWithoutMaterial instead of back into this
         // extension. A null argOtherParams is passed through as null.
         System.Object i = argOtherParams;
         return pcb_counterholeparamsIntf.IsEqualWithoutMaterial(i);
      }

      /// <summary>
      /// CopyFrom
      /// </summary>
      /// <param name="pcb_counterholeparamsIntf"></param>
      /// <param name="argOtherParams"></param>
      public static void CopyFrom(this IPCB_CounterHoleParams pcb_counterholeparamsIntf, IPCB_CounterHoleParams argOtherParams)
      {
         System.Object i = argOtherParams;
         // The object local keeps this call off the extension as well; what is copied and in which
         // direction is decided by the interface's CopyFrom.
         pcb_counterholeparamsIntf.CopyFrom(i);
      }

      /// <summary>
      /// GetDescription
      /// </summary>
      /// <param name="pcb_counterholeparamsIntf"></param>
      /// <param name="argDisplayUnit"></param>
      /// <returns></returns>
      public static System.String GetDescription(this IPCB_CounterHoleParams pcb_counterholeparamsIntf, TUnit argDisplayUnit)
      {
         // argDisplayUnit is sent as its Int32 value, and the interface's GetDescription builds
         // the returned string.
         System.Int32 i = (System.Int32)argDisplayUnit;
         return pcb_counterholeparamsIntf.GetDescription(i);
      }

   }
}

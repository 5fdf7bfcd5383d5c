/*
 * Typed members for an IPCB_ViaStructureFeature: copying onto another feature, making a replica,
 * reading or setting its feature type and side, and asking whether a side can be selected. Enum
 * values cross as Int32, and results come back cast to TViaStructureFeatureType or
 * TViaStructureFeatureSide. The feature argument of CopyTo goes as object.
 */
using System;
using System.Collections.Generic;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_ViaStructureFeatureHelper
   {
      /// <summary>
      /// CopyTo
      /// </summary>
      /// <param name="pcb_viastructurefeatureIntf"></param>
      /// <param name="argFeature"></param>
      public static void CopyTo(this IPCB_ViaStructureFeature pcb_viastructurefeatureIntf, IPCB_ViaStructureFeature argFeature)
      {
         // The target is passed as object, so CopyTo resolves to the interface's member. A null
         // target is forwarded unchanged.
         System.Object i = argFeature;
         pcb_viastructurefeatureIntf.CopyTo(i);
      }

      /// <summary>
      /// Replicate
      /// </summary>
      /// <param name="pcb_viastructurefeatureIntf"></param>
      /// <returns></returns>
      public static IPCB_ViaStructureFeature Replicate(this IPCB_ViaStructureFeature pcb_viastructurefeatureIntf)
      {
         // Returns whatever Internal_Replicate produces, or null if that is not an
         // IPCB_ViaStructureFeature.
         return pcb_viastructurefeatureIntf.Internal_Replicate() as IPCB_ViaStructureFeature;
      }

      /// <summary>
      /// GetState_FeatureType
      /// </summary>
      /// <param name="pcb_viastructurefeatureIntf"></param>
      /// <returns></returns>
      public static TViaStructureFeatureType GetState_FeatureType(this IPCB_ViaStructureFeature pcb_viastructurefeatureIntf)
      {
         // The cast does no check against the named TViaStructureFeatureType members.
         return (TViaStructureFeatureType)pcb_viastructurefeatureIntf.Internal_GetState_FeatureType();
      }

      /// <summary>
      /// SetState_FeatureType
      /// </summary>
      /// <param name="pcb_viastructurefeatureIntf"></param>
      /// <param name="argType"></param>
      public static void SetState_FeatureType(this IPCB_ViaStructureFeature pcb_viastructurefeatureIntf, TViaStructureFeatureType argType)
      {
         System.Int32 i = (System.Int32)argType;
         // The Int32 local carries argType's numeric value. It cannot convert back to the enum, so
         // the call binds to the interface's SetState_FeatureType.
         pcb_viastructurefeatureIntf.SetState_FeatureType(i);
      }

      /// <summary>
      /// GetState_Side
      /// </summary>
      /// <param name="pcb_viastructurefeatureIntf"></param>
      /// <returns></returns>
      public static TViaStructureFeatureSide GetState_Side(this IPCB_ViaStructureFeature pcb_viastructurefeatureIntf)
      {
         // Same cast pattern as GetState_FeatureType, applied to TViaStructureFeatureSide.
         return (TViaStructureFeatureSide)pcb_viastructurefeatureIntf.Internal_GetState_Side();
      }

      /// <summary>
      /// SetState_Side
      /// </summary>
      /// <param name="pcb_viastructurefeatureIntf"></param>
      /// <param name="argSide"></param>
      public static void SetState_Side(this IPCB_ViaStructureFeature pcb_viastructurefeatureIntf, TViaStructureFeatureSide argSide)
      {
         System.Int32 i = (System.Int32)argSide;
         // Sends argSide as an Int32 to the interface's SetState_Side.
         pcb_viastructurefeatureIntf.SetState_Side(i);
      }

      /// <summary>
      /// GetState_CanSelectSide
      /// </summary>
      /// <param name="pcb_viastructurefeatureIntf"></param>
      /// <param name="argSide"></param>
      /// <returns></returns>
      public static System.Boolean GetState_CanSelectSide(this IPCB_ViaStructureFeature pcb_viastructurefeatureIntf, TViaStructureFeatureSide argSide)
      {
         System.Int32 i = (System.Int32)argSide;
         // The answer is about the argSide passed in, which need not be the side GetState_Side
         // currently returns.
         return pcb_viastructurefeatureIntf.GetState_CanSelectSide(i);
      }

   }
}

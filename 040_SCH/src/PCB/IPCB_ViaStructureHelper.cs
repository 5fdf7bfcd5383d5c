/*
 * Typed extension methods for IPCB_ViaStructure. They cover copy, equality, replication, structure
 * type, feature lookup by index or type, per-feature edit permissions, and the features' side.
 * Enums go to the interface as Int32 and return by explicit cast, and other structures go as
 * object. Feature results are narrowed to IPCB_ViaStructureFeature, whose helpers then read and
 * set each feature.
 */
using System;
using System.Collections.Generic;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_ViaStructureHelper
   {
      /// <summary>
      /// CopyTo
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <param name="argViaStructure"></param>
      public static void CopyTo(this IPCB_ViaStructure pcb_viastructureIntf, IPCB_ViaStructure argViaStructure)
      {
         System.Object i = argViaStructure;
         // The object-typed argument keeps the call on the interface's CopyTo and off this
         // extension.
         pcb_viastructureIntf.CopyTo(i);
      }

      /// <summary>
      /// IsEqual
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <param name="argViaStructure"></param>
      /// <returns></returns>
      public static System.Boolean IsEqual(this IPCB_ViaStructure pcb_viastructureIntf, IPCB_ViaStructure argViaStructure)
      {
         System.Object i = argViaStructure;
         // Equality is decided by the interface's IsEqual; no reference comparison happens here.
         return pcb_viastructureIntf.IsEqual(i);
      }

      /// <summary>
      /// Replicate
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <returns></returns>
      public static IPCB_ViaStructure Replicate(this IPCB_ViaStructure pcb_viastructureIntf)
      {
         // As in IPCB_ViaStructureFeatureHelper.Replicate, a result that is not the expected
         // interface comes back as null.
         return pcb_viastructureIntf.Internal_Replicate() as IPCB_ViaStructure;
      }

      /// <summary>
      /// GetState_StructureType
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <returns></returns>
      public static TViaStructureType GetState_StructureType(this IPCB_ViaStructure pcb_viastructureIntf)
      {
         // The cast to TViaStructureType does no check against the enum's named members.
         return (TViaStructureType)pcb_viastructureIntf.Internal_GetState_StructureType();
      }

      /// <summary>
      /// SetState_StructureType
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <param name="argValue"></param>
      public static void SetState_StructureType(this IPCB_ViaStructure pcb_viastructureIntf, TViaStructureType argValue)
      {
         System.Int32 i = (System.Int32)argValue;
         // The numeric structure type goes to the interface's SetState_StructureType, and
         // GetState_StructureType reads it back with the matching cast.
         pcb_viastructureIntf.SetState_StructureType(i);
      }

      /// <summary>
      /// GetState_Feature
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <param name="argIndex"></param>
      /// <returns></returns>
      public static IPCB_ViaStructureFeature GetState_Feature(this IPCB_ViaStructure pcb_viastructureIntf, System.Int32 argIndex)
      {
         // Lookup by position with no bounds check here; GetState_FeatureByType finds a feature by
         // its type instead.
         return pcb_viastructureIntf.Internal_GetState_Feature(argIndex) as IPCB_ViaStructureFeature;
      }

      /// <summary>
      /// GetState_FeatureByType
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <param name="argType"></param>
      /// <returns></returns>
      public static IPCB_ViaStructureFeature GetState_FeatureByType(this IPCB_ViaStructure pcb_viastructureIntf, TViaStructureFeatureType argType)
      {
         System.Int32 i = (System.Int32)argType;
         // argType is sent as an Int32. Null comes back when the result is not an
         // IPCB_ViaStructureFeature.
         return pcb_viastructureIntf.Internal_GetState_FeatureByType(i) as IPCB_ViaStructureFeature;
      }

      /// <summary>
      /// GetState_CanEditFeature
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <param name="argType"></param>
      /// <returns></returns>
      public static System.Boolean GetState_CanEditFeature(this IPCB_ViaStructure pcb_viastructureIntf, TViaStructureFeatureType argType)
      {
         System.Int32 i = (System.Int32)argType;
         // GetState_CanEditFeature, GetState_CanEditSide and GetState_CanEditMaterial each take
         // the feature type as an Int32 and return the interface's answer unchanged.
         return pcb_viastructureIntf.GetState_CanEditFeature(i);
      }

      /// <summary>
      /// GetState_CanEditSide
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <param name="argType"></param>
      /// <returns></returns>
      public static System.Boolean GetState_CanEditSide(this IPCB_ViaStructure pcb_viastructureIntf, TViaStructureFeatureType argType)
      {
         System.Int32 i = (System.Int32)argType;
         return pcb_viastructureIntf.GetState_CanEditSide(i);
      }

      /// <summary>
      /// GetState_CanEditMaterial
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <param name="argType"></param>
      /// <returns></returns>
      public static System.Boolean GetState_CanEditMaterial(this IPCB_ViaStructure pcb_viastructureIntf, TViaStructureFeatureType argType)
      {
         System.Int32 i = (System.Int32)argType;
         return pcb_viastructureIntf.GetState_CanEditMaterial(i);
      }

      /// <summary>
      /// SetState_FeaturesSide
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <param name="argValue"></param>
      public static void SetState_FeaturesSide(this IPCB_ViaStructure pcb_viastructureIntf, TViaStructureFeatureSide argValue)
      {
         System.Int32 i = (System.Int32)argValue;
         // Sends a single TViaStructureFeatureSide as an Int32, and GetState_FeaturesSide reads it
         // back with the matching cast.
         pcb_viastructureIntf.SetState_FeaturesSide(i);
      }

      /// <summary>
      /// GetFeatureTypes
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <returns></returns>
      public static TViaStructureFeatureTypeSet GetFeatureTypes(this IPCB_ViaStructure pcb_viastructureIntf)
      {
         // SetHelper.GetEnumSet turns the raw Internal_GetFeatureTypes value into a set of
         // PCB.TViaStructureFeatureType, and TViaStructureFeatureTypeSet wraps that set. A new set
         // object is built on every call.
         return new TViaStructureFeatureTypeSet(DXP.SetHelper<PCB.TViaStructureFeatureType>.GetEnumSet(pcb_viastructureIntf.Internal_GetFeatureTypes(), 5));
      }

      /// <summary>
      /// GetState_FeaturesSide
      /// </summary>
      /// <param name="pcb_viastructureIntf"></param>
      /// <returns></returns>
      public static TViaStructureFeatureSide GetState_FeaturesSide(this IPCB_ViaStructure pcb_viastructureIntf)
      {
         // Cast to TViaStructureFeatureSide with no check against its named members.
         return (TViaStructureFeatureSide)pcb_viastructureIntf.Internal_GetState_FeaturesSide();
      }

   }
}

/*
 * Typed entry points on IPCB_ViaStructureManager for fetching structures by index, creating and
 * registering IPCB_ViaStructure objects, and counting or checking feature types. Structure and
 * feature types cross as Int32, structures cross as object, and structure results are narrowed
 * with as.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_ViaStructureManagerHelper
   {
      /// <summary>
      /// GetState_Item
      /// </summary>
      /// <param name="pcb_viastructuremanagerIntf"></param>
      /// <param name="argIndex"></param>
      /// <returns></returns>
      public static IPCB_ViaStructure GetState_Item(this IPCB_ViaStructureManager pcb_viastructuremanagerIntf, System.Int32 argIndex)
      {
         // No index check happens here. The result is null if it is not an IPCB_ViaStructure.
         return pcb_viastructuremanagerIntf.Internal_GetState_Item(argIndex) as IPCB_ViaStructure;
      }

      /// <summary>
      /// CreateViaStructure
      /// </summary>
      /// <param name="pcb_viastructuremanagerIntf"></param>
      /// <param name="argFullFeatureList"></param>
      /// <param name="argViaStructureType"></param>
      /// <returns></returns>
      public static IPCB_ViaStructure CreateViaStructure(this IPCB_ViaStructureManager pcb_viastructuremanagerIntf, System.Boolean argFullFeatureList, TViaStructureType argViaStructureType)
      {
         System.Int32 i = (System.Int32)argViaStructureType;
         // Creation and RegisterViaStructure are separate calls here. This one forwards
         // argFullFeatureList unchanged along with the numeric structure type.
         return pcb_viastructuremanagerIntf.Internal_CreateViaStructure(argFullFeatureList, i) as IPCB_ViaStructure;
      }

      /// <summary>
      /// RegisterViaStructure
      /// </summary>
      /// <param name="pcb_viastructuremanagerIntf"></param>
      /// <param name="argViaStructure"></param>
      /// <returns></returns>
      public static IPCB_ViaStructure RegisterViaStructure(this IPCB_ViaStructureManager pcb_viastructuremanagerIntf, IPCB_ViaStructure argViaStructure)
      {
         System.Object i = argViaStructure;
         // The returned structure comes from Internal_RegisterViaStructure and not from
         // argViaStructure directly, so callers should use the return value. A result that is not
         // an IPCB_ViaStructure becomes null.
         return pcb_viastructuremanagerIntf.Internal_RegisterViaStructure(i) as IPCB_ViaStructure;
      }

      /// <summary>
      /// ChangeFeatureTypeCounter
      /// </summary>
      /// <param name="pcb_viastructuremanagerIntf"></param>
      /// <param name="argFeatureType"></param>
      /// <param name="argIncrement"></param>
      public static void ChangeFeatureTypeCounter(this IPCB_ViaStructureManager pcb_viastructuremanagerIntf, TViaStructureFeatureType argFeatureType, System.Boolean argIncrement)
      {
         System.Int32 i = (System.Int32)argFeatureType;
         // argIncrement is forwarded with the numeric feature type; how the counter changes for
         // true or false is up to the interface.
         pcb_viastructuremanagerIntf.ChangeFeatureTypeCounter(i, argIncrement);
      }

      /// <summary>
      /// IsFeatureTypeExists
      /// </summary>
      /// <param name="pcb_viastructuremanagerIntf"></param>
      /// <param name="argFeatureType"></param>
      /// <returns></returns>
      public static System.Boolean IsFeatureTypeExists(this IPCB_ViaStructureManager pcb_viastructuremanagerIntf, TViaStructureFeatureType argFeatureType)
      {
         System.Int32 i = (System.Int32)argFeatureType;
         // The Int32 local keeps this call on the interface's IsFeatureTypeExists, which gives the
         // answer returned.
         return pcb_viastructuremanagerIntf.IsFeatureTypeExists(i);
      }

   }
}

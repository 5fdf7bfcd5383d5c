/*
 * Gets and sets the via structure type and the IPCB_ViaStructure of an IPCB_ViaStructureSupport,
 * and fetches a replica of that structure. The type crosses as Int32 and the structure as object,
 * and results are cast back.
 */
using System;
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_ViaStructureSupportHelper
   {
      /// <summary>
      /// GetState_ViaStructureType
      /// </summary>
      /// <param name="pcb_viastructuresupportIntf"></param>
      /// <returns></returns>
      public static TViaStructureType GetState_ViaStructureType(this IPCB_ViaStructureSupport pcb_viastructuresupportIntf)
      {
         // The cast does not check the value against TViaStructureType's named members.
         return (TViaStructureType)pcb_viastructuresupportIntf.Internal_GetState_ViaStructureType();
      }

      /// <summary>
      /// SetState_ViaStructureType
      /// </summary>
      /// <param name="pcb_viastructuresupportIntf"></param>
      /// <param name="argValue"></param>
      public static void SetState_ViaStructureType(this IPCB_ViaStructureSupport pcb_viastructuresupportIntf, TViaStructureType argValue)
      {
         System.Int32 i = (System.Int32)argValue;
         // The Int32 local cannot convert back to the enum, so the call binds to the interface's
         // SetState_ViaStructureType.
         pcb_viastructuresupportIntf.SetState_ViaStructureType(i);
      }

      /// <summary>
      /// GetState_ViaStructure
      /// </summary>
      /// <param name="pcb_viastructuresupportIntf"></param>
      /// <returns></returns>
      public static IPCB_ViaStructure GetState_ViaStructure(this IPCB_ViaStructureSupport pcb_viastructuresupportIntf)
      {
         // Returns null if the held object is not an IPCB_ViaStructure.
         return pcb_viastructuresupportIntf.Internal_GetState_ViaStructure() as IPCB_ViaStructure;
      }

      /// <summary>
      /// SetState_ViaStructure
      /// </summary>
      /// <param name="pcb_viastructuresupportIntf"></param>
      /// <param name="argValue"></param>
      public static void SetState_ViaStructure(this IPCB_ViaStructureSupport pcb_viastructuresupportIntf, IPCB_ViaStructure argValue)
      {
         System.Object i = argValue;
         // The structure goes in as object, so the interface's own SetState_ViaStructure receives
         // it. A null value is forwarded unchanged.
         pcb_viastructuresupportIntf.SetState_ViaStructure(i);
      }

      /// <summary>
      /// GetViaStructureReplica
      /// </summary>
      /// <param name="pcb_viastructuresupportIntf"></param>
      /// <returns></returns>
      public static IPCB_ViaStructure GetViaStructureReplica(this IPCB_ViaStructureSupport pcb_viastructuresupportIntf)
      {
         // The replica comes from Internal_GetViaStructureReplica, separate from
         // GetState_ViaStructure, and is null if it is not an IPCB_ViaStructure.
         return pcb_viastructuresupportIntf.Internal_GetViaStructureReplica() as IPCB_ViaStructure;
      }

   }
}

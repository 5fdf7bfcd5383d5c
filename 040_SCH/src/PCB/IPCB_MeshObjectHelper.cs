/*
 * Exposes the mesh items of an IPCB_MeshObject as an IPCB_MeshItemList, the list type
 * IPCB_MeshItemListHelper works on.
 */
using DXP;
using EDP;

namespace PCB
{
   public static class IPCB_MeshObjectHelper
   {
      /// <summary>
      /// GetMeshItems
      /// </summary>
      /// <param name="pcb_meshobjectIntf"></param>
      /// <returns></returns>
      public static IPCB_MeshItemList GetMeshItems(this IPCB_MeshObject pcb_meshobjectIntf)
      {
         return pcb_meshobjectIntf.Internal_GetMeshItems() as IPCB_MeshItemList;
      }

   }
}

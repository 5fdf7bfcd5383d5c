/*
 * Extension methods giving IPCB_ArcContourUtilities typed list handling for a batch union.
 */
namespace PCB;

public static class IPCB_ArcContourUtilitiesHelper
{
    public static void UnionBatchSet(this IPCB_ArcContourUtilities pcb_arccontourutilitiesIntf, ISafeInterfaceList argPolygons, out IPCB_PolygonalShapesWithHoles argResultPolygon)
    {
        object i = argPolygons;
        pcb_arccontourutilitiesIntf.UnionBatchSet(i, out argResultPolygon);
    }
    
    public static ISafeInterfaceList CreateInterfaceList(this IPCB_ArcContourUtilities pcb_arccontourutilitiesIntf)
    {
        // The internal call returns an untyped object; as yields null if it is not an
        // ISafeInterfaceList.
        return pcb_arccontourutilitiesIntf.Internal_CreateInterfaceList() as ISafeInterfaceList;
    }    
}

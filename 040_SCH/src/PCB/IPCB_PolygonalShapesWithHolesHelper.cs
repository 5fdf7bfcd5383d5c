/*
 * Casts the untyped shape at index argI to IPCB_PolygonalShape, giving null if it is some other
 * type.
 */
namespace PCB;

public static class IPCB_PolygonalShapesWithHolesHelper
{
    public static IPCB_PolygonalShape GetState_Shape(this IPCB_PolygonalShapesWithHoles pcb_polygonalshapeswithholesIntf, int argI)
    {
        return pcb_polygonalshapeswithholesIntf.Internal_GetState_Shape(argI) as IPCB_PolygonalShape;
    }    
}

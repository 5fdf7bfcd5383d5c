/*
 * Typed segment access and bounding-rectangle retrieval for IPCB_PolygonalShape, wrapping untyped
 * segment results in PolySegment.
 */
namespace PCB;

public static class IPCB_PolygonalShapeHelper
{
    public static PolySegment GetState_ShapeSegment(this IPCB_PolygonalShape pcb_polygonalshapeIntf, int argI)
    {
        return new PolySegment(pcb_polygonalshapeIntf.Internal_GetState_ShapeSegment(argI) as IPolySegment);
    }
    
    public static void SetState_ShapeSegment(this IPCB_PolygonalShape pcb_polygonalshapeIntf, int argI, PolySegment argValue)
    {
        IPolySegment i = argValue;
        pcb_polygonalshapeIntf.SetState_ShapeSegment(argI, i);
    }
    
    public static PolySegment InsertSegmentAt(this IPCB_PolygonalShape pcb_polygonalshapeIntf, int argIndex)
    {
        return new PolySegment(pcb_polygonalshapeIntf.Internal_InsertSegmentAt(argIndex) as IPolySegment);
    }
    
    public static bool BoundingRectangle(this IPCB_PolygonalShape pcb_polygonalshapeIntf, ref CoordRect argRect)
    {
        ICoordRect i = argRect;
        bool result = pcb_polygonalshapeIntf.BoundingRectangle(ref i);
        // The interface may replace the rectangle with any ICoordRect, or with null; anything that
        // is not already a CoordRect, null included, is copied into a new CoordRect, so argRect
        // comes back non-null and the cast below cannot fail.
        if (i is not CoordRect)
        {
            i = new CoordRect(i);
        }

        argRect = (CoordRect) i;
        return result;
    }
}

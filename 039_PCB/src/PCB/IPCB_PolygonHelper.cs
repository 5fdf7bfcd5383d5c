/*
 * Typed wrappers over IPCB_Polygon. Polygon type, pour-over and hatch style are read and written
 * as enums over Int32 values, and segments are read and written by index through the PolySegment
 * wrapper. Hit, inside and layer tests and a bounding rectangle are forwarded. Getters build new
 * PolySegment or CoordRect wrappers around the returned objects instead of casting to them.
 */
namespace PCB
{
    public static class IPCB_PolygonHelper
    {
        public static TPolygonType GetState_PolygonType(this IPCB_Polygon pcb_polygonIntf)
        {
            System.Int32 retval = pcb_polygonIntf.Internal_GetState_PolygonType();
            return (TPolygonType)retval;
        }

        public static TPolygonPourOver GetState_PourOver(this IPCB_Polygon pcb_polygonIntf)
        {
            System.Int32 retval = pcb_polygonIntf.Internal_GetState_PourOver();
            return (TPolygonPourOver)retval;
        }

        /// <summary>
        /// argI is passed through unchecked. The returned segment is wrapped in a new PolySegment,
        /// which is built even if the result is null or not an IPolySegment.
        /// </summary>
        public static PolySegment GetState_Segments(this IPCB_Polygon pcb_polygonIntf, System.Int32 argI)
        {
            System.Object retval = pcb_polygonIntf.Internal_GetState_Segments(argI);
            return new PolySegment(retval as IPolySegment);
        }

        public static TPolyHatchStyle GetState_PolyHatchStyle(this IPCB_Polygon pcb_polygonIntf)
        {
            System.Int32 retval = pcb_polygonIntf.Internal_GetState_PolyHatchStyle();
            return (TPolyHatchStyle)retval;
        }

        public static void SetState_PolygonType(this IPCB_Polygon pcb_polygonIntf, TPolygonType argValue)
        {
            System.Int32 tmpargValue = (System.Int32)argValue;
            pcb_polygonIntf.SetState_PolygonType(tmpargValue);
        }

        public static void SetState_PourOver(this IPCB_Polygon pcb_polygonIntf, TPolygonPourOver argValue)
        {
            System.Int32 tmpargValue = (System.Int32)argValue;
            pcb_polygonIntf.SetState_PourOver(tmpargValue);
        }

        public static void SetState_Segments(this IPCB_Polygon pcb_polygonIntf, System.Int32 argI, PolySegment argValue)
        {
            // Relies on PolySegment converting to IPolySegment, the reverse of the wrapping done
            // in GetState_Segments.
            IPolySegment tmpargValue = argValue;
            pcb_polygonIntf.SetState_Segments(argI, tmpargValue);
        }

        public static void SetState_PolyHatchStyle(this IPCB_Polygon pcb_polygonIntf, TPolyHatchStyle argValue)
        {
            System.Int32 tmpargValue = (System.Int32)argValue;
            pcb_polygonIntf.SetState_PolyHatchStyle(tmpargValue);
        }

        public static System.Boolean GetState_HitPrimitive(this IPCB_Polygon pcb_polygonIntf, IPCB_Primitive argPrimitive)
        {
            System.Object tmpargPrimitive = argPrimitive;
            // GetState_HitPrimitive and PrimitiveInsidePoly both take a primitive and return the
            // interface's Boolean unchanged. The interface decides how the two tests differ.
            System.Boolean retval = pcb_polygonIntf.GetState_HitPrimitive(tmpargPrimitive);
            return retval;
        }

        public static System.Boolean PrimitiveInsidePoly(this IPCB_Polygon pcb_polygonIntf, IPCB_Primitive argPrimitive)
        {
            System.Object tmpargPrimitive = argPrimitive;
            System.Boolean retval = pcb_polygonIntf.PrimitiveInsidePoly(tmpargPrimitive);
            return retval;
        }

        public static System.Boolean AcceptsLayer(this IPCB_Polygon pcb_polygonIntf, TV6_Layer argLayer)
        {
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            System.Boolean retval = pcb_polygonIntf.AcceptsLayer(tmpargLayer);
            return retval;
        }

        public static CoordRect XBoundingRectangle(this IPCB_Polygon pcb_polygonIntf)
        {
            // Calls Internal_xBoundingRectangle, with a lower-case x, although the wrapper is
            // named XBoundingRectangle. The CoordRect is constructed even when the cast gives
            // null.
            System.Object retval = pcb_polygonIntf.Internal_xBoundingRectangle();
            return new CoordRect(retval as ICoordRect);
        }
    }
}

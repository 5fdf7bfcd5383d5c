/*
 * Reads and edits a split plane's outline segments by index, tests primitives against it, and
 * exposes its bounding rectangle and negative region. Segment and rectangle results are wrapped in
 * new PolySegment and CoordRect values, while the region is narrowed with as and may come back
 * null.
 */
namespace PCB
{
    public static class IPCB_SplitPlaneHelper
    {
        public static PolySegment GetState_Segments(this IPCB_SplitPlane pcb_splitplaneIntf, int argI)
        {
            // The index is passed unchecked; a result that is not an IPolySegment reaches the
            // PolySegment constructor as null.
            return new PolySegment(pcb_splitplaneIntf.Internal_GetState_Segments(argI) as IPolySegment);
        }
        public static void SetState_Segments(this IPCB_SplitPlane pcb_splitplaneIntf, int argI, PolySegment argValue)
        {
            IPolySegment argValueAsIntf = (IPolySegment)argValue;
            pcb_splitplaneIntf.SetState_Segments(argI, argValueAsIntf);
        }

        public static bool GetState_HitPrimitive(this IPCB_SplitPlane pcb_splitplaneIntf, IPCB_Primitive argPrimitive)
        {
            object argPrimitiveAsIntf = (object)argPrimitive;
            return pcb_splitplaneIntf.GetState_HitPrimitive(argPrimitiveAsIntf);
        }

        public static bool PrimitiveInsidePoly(this IPCB_SplitPlane pcb_splitplaneIntf, IPCB_Primitive argPrimitive)
        {
            object argPrimitiveAsIntf = (object)argPrimitive;
            return pcb_splitplaneIntf.PrimitiveInsidePoly(argPrimitiveAsIntf);
        }

        public static bool AcceptsLayer(this IPCB_SplitPlane pcb_splitplaneIntf, TV6_Layer argLayer)
        {
            // The layer enum is sent as its int value.
            int argLayerAsInt = (int)argLayer;
            return pcb_splitplaneIntf.AcceptsLayer(argLayerAsInt);
        }

        public static CoordRect XBoundingRectangle(this IPCB_SplitPlane pcb_splitplaneIntf)
        {
            // Calls the lowercase-x internal member and wraps its result in a new CoordRect.
            return new CoordRect(pcb_splitplaneIntf.Internal_xBoundingRectangle() as ICoordRect);
        }

        public static IPCB_Region GetNegativeRegion(this IPCB_SplitPlane pcb_splitplaneIntf)
        {
            return pcb_splitplaneIntf.Internal_GetNegativeRegion() as IPCB_Region;
        }
    }
}

/*
 * Typed extension methods over IPCB_SplitPlane. They read and write its segments by index, test
 * primitives against it, check layers and get its bounding rectangle. Segment and rectangle values
 * cross as IPolySegment and ICoordRect and are wrapped in PolySegment and CoordRect for the
 * caller. Primitives go in as plain objects and layers as ints.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_SplitPlaneHelper
    {
        public static PolySegment GetState_Segments(this IPCB_SplitPlane pcb_splitplaneIntf,  int argI)
        {
            var impl = pcb_splitplaneIntf.Internal_GetState_Segments(argI);
            // argI is passed unchanged as the segment index, and the result is wrapped in a new
            // PolySegment.
            return new PolySegment(impl as IPolySegment);
        }

        public static void SetState_Segments(this IPCB_SplitPlane pcb_splitplaneIntf,  int argI,  PolySegment argValue)
        {
            // The PolySegment is cast to IPolySegment before being handed over with index argI.
            var argi1 = (IPolySegment) argValue;
            pcb_splitplaneIntf.SetState_Segments(argI, argi1);
        }

        public static bool GetState_HitPrimitive(this IPCB_SplitPlane pcb_splitplaneIntf, IPCB_Primitive argPrimitive)
        {
          var argi1 = (object) argPrimitive;
          // The primitive crosses as an object, and the split plane's bool is returned unchanged.
          bool retval_0 = pcb_splitplaneIntf.GetState_HitPrimitive(argi1);
          return retval_0;
        }

        /// <summary>
        ///Check if the given primitive is inside the cutoff poly
        /// </summary>
        /// <param name="pcb_splitplaneIntf"></param>
        /// <param name="argPrimitive"></param>
        /// <returns></returns>
        public static bool PrimitiveInsidePoly(this IPCB_SplitPlane pcb_splitplaneIntf, IPCB_Primitive argPrimitive)
        {
            var argi1 = (object) argPrimitive;
            bool retval_0 = pcb_splitplaneIntf.PrimitiveInsidePoly(argi1);
            return retval_0;
        }

        /// <summary>
        ///Accept specified layer
        /// </summary>
        /// <param name="pcb_splitplaneIntf"></param>
        /// <param name="argLayer"></param>
        /// <returns></returns>
        public static bool AcceptsLayer(this IPCB_SplitPlane pcb_splitplaneIntf, TV6_Layer argLayer)
        {
            var argi1 = (int) argLayer;
            // The layer crosses as its int value, as in the contour-maker methods.
            bool retval_0 = pcb_splitplaneIntf.AcceptsLayer(argi1);
            return retval_0;
        }

        /// <summary>
        ///Bounding Rectangle
        /// </summary>
        /// <param name="pcb_splitplaneIntf"></param>
        /// <returns></returns>
        public static CoordRect XBoundingRectangle(this IPCB_SplitPlane pcb_splitplaneIntf)
        {
          // Calls the lower-case Internal_xBoundingRectangle and wraps the result in a new
          // CoordRect.
          var impl = pcb_splitplaneIntf.Internal_xBoundingRectangle();
          return new CoordRect(impl as ICoordRect);
        }

    }
}

/*
 * Asks an IPCB_ContourMaker2 for the outline of a PCB primitive, grown by an expansion value, on a
 * given layer. Every method follows the same path. The primitive is passed on as a plain object,
 * the layer as an int, and the expansion unchanged, to the matching numbered Internal_MakeContour
 * method. The result comes back through an as cast to IPCB_GeometricPolygon, so an unexpected
 * return type yields null rather than an exception. MakeContour_10 accepts any IPCB_Primitive,
 * while _11 to _19 each take one concrete primitive type and reach their own internal method.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_ContourMaker2Helper
    {
        /// <summary>
        ///Construct contour around primitive
        ///Track
        ///Fill
        ///Pad
        ///Arc
        ///Via
        ///Region
        ///Text
        ///Polygon
        /// </summary>
        /// <param name="pcb_contourmaker2Intf"></param>
        /// <param name="argPrim"></param>
        /// <param name="argExpansion"></param>
        /// <param name="argLayer"></param>
        /// <returns></returns>
        public static IPCB_GeometricPolygon MakeContour_10(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Primitive argPrim,
                                                          int argExpansion,  TV6_Layer argLayer)
        {
            // Upcasting to object drops the static type. This method accepts any primitive, and
            // the contour maker alone decides how to outline it.
            var argi1 = (object) argPrim;
            // The layer travels as an int, so the contour maker sees only its numeric value.
            var argi3 = (int) argLayer;
            var impl = pcb_contourmaker2Intf.Internal_MakeContour_10(argi1, argExpansion, argi3);
            // Returns null instead of throwing if the contour maker's result is not an
            // IPCB_GeometricPolygon.
            return impl as IPCB_GeometricPolygon;
        }

        /// <summary>
        /// These methods have distinct names rather than being overloads, so the caller picks the
        /// entry point. Passing a track to MakeContour_10 instead reaches Internal_MakeContour_10,
        /// not _11.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_11(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Track argTrack,
                                                          int argExpansion, TV6_Layer argLayer)
        {
            var argi1 = (object) argTrack;
            var argi3 = (int) argLayer;
            var impl = pcb_contourmaker2Intf.Internal_MakeContour_11(argi1, argExpansion, argi3);
            return impl as IPCB_GeometricPolygon;
        }

        /// <summary>
        /// Pad variant, routed to Internal_MakeContour_12 with the same object, expansion and
        /// int-layer conversion.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_12(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Pad argPad,
                                                          int argExpansion, TV6_Layer argLayer)
        {
            var argi1 = (object) argPad;
            var argi3 = (int) argLayer;
            var impl = pcb_contourmaker2Intf.Internal_MakeContour_12(argi1, argExpansion, argi3);
            return impl as IPCB_GeometricPolygon;
        }

        /// <summary>
        /// Fill variant, routed to Internal_MakeContour_13.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_13(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Fill argFill,
                                                          int argExpansion, TV6_Layer argLayer)
        {
            var argi1 = (object) argFill;
            var argi3 = (int) argLayer;
            var impl = pcb_contourmaker2Intf.Internal_MakeContour_13(argi1, argExpansion, argi3);
            return impl as IPCB_GeometricPolygon;
        }

        /// <summary>
        /// Via variant, routed to Internal_MakeContour_14.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_14(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Via argVia,
                                                          int argExpansion, TV6_Layer argLayer)
        {
            var argi1 = (object) argVia;
            var argi3 = (int) argLayer;
            var impl = pcb_contourmaker2Intf.Internal_MakeContour_14(argi1, argExpansion, argi3);
            return impl as IPCB_GeometricPolygon;
        }

        /// <summary>
        /// Arc variant, routed to Internal_MakeContour_15.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_15(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Arc argArc,
                                                          int argExpansion, TV6_Layer argLayer)
        {
            var argi1 = (object) argArc;
            var argi3 = (int) argLayer;
            var impl = pcb_contourmaker2Intf.Internal_MakeContour_15(argi1, argExpansion, argi3);
            return impl as IPCB_GeometricPolygon;
        }

        /// <summary>
        /// Region variant, routed to Internal_MakeContour_16.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_16(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Region argRegion,
                                                          int argExpansion, TV6_Layer argLayer)
        {
            var argi1 = (object) argRegion;
            var argi3 = (int) argLayer;
            var impl = pcb_contourmaker2Intf.Internal_MakeContour_16(argi1, argExpansion, argi3);
            return impl as IPCB_GeometricPolygon;
        }

        /// <summary>
        /// Text variant, routed to Internal_MakeContour_17.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_17(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Text argText,
                                                          int argExpansion, TV6_Layer argLayer)
        {
            var argi1 = (object) argText;
            var argi3 = (int) argLayer;
            var impl = pcb_contourmaker2Intf.Internal_MakeContour_17(argi1, argExpansion, argi3);
            return impl as IPCB_GeometricPolygon;
        }

        /// <summary>
        /// Polygon variant, routed to Internal_MakeContour_18.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_18(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Polygon argPoly,
                                                          int argExpansion, TV6_Layer argLayer)
        {
            var argi1 = (object) argPoly;
            var argi3 = (int) argLayer;
            var impl = pcb_contourmaker2Intf.Internal_MakeContour_18(argi1, argExpansion, argi3);
            return impl as IPCB_GeometricPolygon;
        }

        /// <summary>
        /// Split-plane variant, routed to Internal_MakeContour_19. It takes the same expansion and
        /// layer arguments as the others.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_19(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_SplitPlane argSplitPlane,
                                                          int argExpansion, TV6_Layer argLayer)
        {
            var argi1 = (object) argSplitPlane;
            var argi3 = (int) argLayer;
            var impl = pcb_contourmaker2Intf.Internal_MakeContour_19(argi1, argExpansion, argi3);
            return impl as IPCB_GeometricPolygon;
        }
    }
}

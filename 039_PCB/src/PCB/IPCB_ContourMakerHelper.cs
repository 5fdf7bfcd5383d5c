/*
 * Typed front end for IPCB_ContourMaker. Each MakeContour variant passes one kind of primitive as
 * an object, turns the TV6_Layer into its Int32 value, calls the matching Internal_MakeContour
 * method and casts the result to IPCB_GeometricPolygon. The other methods add square, slot or arc
 * shapes to an existing IPCB_Contour and pass coordinates, sizes and expansion through unchanged.
 * No method checks its arguments or its result, so null and out-of-range values reach the
 * interface as given.
 */
namespace PCB
{
    public static class IPCB_ContourMakerHelper
    {
        /// <summary>
        /// This variant takes any IPCB_Primitive. The numbered variants below each take one
        /// specific primitive type and forward to the interface method with the same number.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Primitive argPrim, System.Int32 argExpansion, TV6_Layer argLayer)
        {
            System.Object tmpargPrim = argPrim;
            // The layer is sent as the Int32 value of the TV6_Layer. No variant checks it against
            // the layers the primitive actually uses.
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            // argExpansion is forwarded as given, with no check on sign or range. A null result,
            // or one that is not a polygon, comes back as null.
            System.Object retval = pcb_contourmakerIntf.Internal_MakeContour(tmpargPrim, argExpansion, tmpargLayer);
            return retval as IPCB_GeometricPolygon;
        }

        public static IPCB_GeometricPolygon MakeContour_1(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Track argTrack, System.Int32 argExpansion, TV6_Layer argLayer)
        {
            // Takes the same path as MakeContour, for an IPCB_Track. The argument order and the
            // result cast are the same in all ten variants.
            System.Object tmpargTrack = argTrack;
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            System.Object retval = pcb_contourmakerIntf.Internal_MakeContour_1(tmpargTrack, argExpansion, tmpargLayer);
            return retval as IPCB_GeometricPolygon;
        }

        public static IPCB_GeometricPolygon MakeContour_2(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Pad argPad, System.Int32 argExpansion, TV6_Layer argLayer)
        {
            System.Object tmpargPad = argPad;
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            System.Object retval = pcb_contourmakerIntf.Internal_MakeContour_2(tmpargPad, argExpansion, tmpargLayer);
            return retval as IPCB_GeometricPolygon;
        }

        public static IPCB_GeometricPolygon MakeContour_3(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Fill argFill, System.Int32 argExpansion, TV6_Layer argLayer)
        {
            System.Object tmpargFill = argFill;
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            System.Object retval = pcb_contourmakerIntf.Internal_MakeContour_3(tmpargFill, argExpansion, tmpargLayer);
            return retval as IPCB_GeometricPolygon;
        }

        public static IPCB_GeometricPolygon MakeContour_4(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Via argVia, System.Int32 argExpansion, TV6_Layer argLayer)
        {
            System.Object tmpargVia = argVia;
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            System.Object retval = pcb_contourmakerIntf.Internal_MakeContour_4(tmpargVia, argExpansion, tmpargLayer);
            return retval as IPCB_GeometricPolygon;
        }

        public static IPCB_GeometricPolygon MakeContour_5(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Arc argArc, System.Int32 argExpansion, TV6_Layer argLayer)
        {
            System.Object tmpargArc = argArc;
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            System.Object retval = pcb_contourmakerIntf.Internal_MakeContour_5(tmpargArc, argExpansion, tmpargLayer);
            return retval as IPCB_GeometricPolygon;
        }

        public static IPCB_GeometricPolygon MakeContour_6(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Region argRegion, System.Int32 argExpansion, TV6_Layer argLayer)
        {
            System.Object tmpargRegion = argRegion;
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            System.Object retval = pcb_contourmakerIntf.Internal_MakeContour_6(tmpargRegion, argExpansion, tmpargLayer);
            return retval as IPCB_GeometricPolygon;
        }

        public static IPCB_GeometricPolygon MakeContour_7(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Text argText, System.Int32 argExpansion, TV6_Layer argLayer)
        {
            System.Object tmpargText = argText;
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            System.Object retval = pcb_contourmakerIntf.Internal_MakeContour_7(tmpargText, argExpansion, tmpargLayer);
            return retval as IPCB_GeometricPolygon;
        }

        public static IPCB_GeometricPolygon MakeContour_8(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Polygon argPoly, System.Int32 argExpansion, TV6_Layer argLayer)
        {
            System.Object tmpargPoly = argPoly;
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            // This IPCB_Polygon is the input primitive and is a different type from the
            // IPCB_GeometricPolygon that every variant returns.
            System.Object retval = pcb_contourmakerIntf.Internal_MakeContour_8(tmpargPoly, argExpansion, tmpargLayer);
            return retval as IPCB_GeometricPolygon;
        }

        public static IPCB_GeometricPolygon MakeContour_9(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_SplitPlane argSplitPlane, System.Int32 argExpansion, TV6_Layer argLayer)
        {
            System.Object tmpargSplitPlane = argSplitPlane;
            System.Int32 tmpargLayer = (System.Int32)argLayer;
            System.Object retval = pcb_contourmakerIntf.Internal_MakeContour_9(tmpargSplitPlane, argExpansion, tmpargLayer);
            return retval as IPCB_GeometricPolygon;
        }

        /// <summary>
        /// Centre-named coordinates, the two sizes and the expansion are forwarded unchanged. The
        /// contour is passed as the same object reference, so any change the interface makes to it
        /// can be seen through the caller's argContour. Nothing is returned.
        /// </summary>
        public static void MakeContour_AddSquare(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Contour argContour, System.Int32 argXc, System.Int32 argYc, System.Int32 argxSize, System.Int32 argySize, System.Int32 argExpansion)
        {
            System.Object tmpargContour = argContour;
            pcb_contourmakerIntf.MakeContour_AddSquare(tmpargContour, argXc, argYc, argxSize, argySize, argExpansion);
        }

        /// <summary>
        /// Uses the same argument layout as MakeContour_AddSquare. The two differ only in the
        /// interface method they call.
        /// </summary>
        public static void MakeContour_AddSlot(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Contour argContour, System.Int32 argXc, System.Int32 argYc, System.Int32 argxSize, System.Int32 argySize, System.Int32 argExpansion)
        {
            System.Object tmpargContour = argContour;
            pcb_contourmakerIntf.MakeContour_AddSlot(tmpargContour, argXc, argYc, argxSize, argySize, argExpansion);
        }

        /// <summary>
        /// The angles are Double while the centre and radius are Int32. argClockwise is passed
        /// through, so the interface alone handles direction.
        /// </summary>
        public static void AddArcToContour(this IPCB_ContourMaker pcb_contourmakerIntf, IPCB_Contour argContour, System.Double argStartAngle, System.Double argEndAngle, System.Int32 argcx, System.Int32 argcy, System.Int32 argRadius, System.Boolean argClockwise)
        {
            System.Object tmpargContour = argContour;
            pcb_contourmakerIntf.AddArcToContour(tmpargContour, argStartAngle, argEndAngle, argcx, argcy, argRadius, argClockwise);
        }
    }
}

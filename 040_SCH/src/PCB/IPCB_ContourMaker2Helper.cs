/*
 * Turns a single board primitive into a geometric polygon on a given layer through ten numbered
 * entry points, one taking any primitive and the rest each taking one specific primitive kind.
 * Each widens the primitive to object, converts the TV6_Layer enum to its int value, passes the
 * expansion unchanged, and narrows the untyped result with as, so a result that is not an
 * IPCB_GeometricPolygon comes back as null. The helpers hold no state and can be called in any
 * order.
 */
using DXP;

namespace PCB {
    public static class IPCB_ContourMaker2Helper {
        /// <summary>
        /// Generic entry point: it accepts any primitive, while the later overloads fix the kind in
        /// their signature so the compiler checks what is passed.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_10(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Primitive argPrim, int argExpansion, TV6_Layer argLayer) {
            object argPrimAsIntf = (object)argPrim;
            // The layer crosses as the enum's underlying int, so a member whose value is 1 is sent
            // as 1; no range check is made here.
            int argLayerAsInt = (int)argLayer;
            // argExpansion goes through untouched, so its sign and units are whatever the
            // interface member expects.
            return pcb_contourmaker2Intf.Internal_MakeContour_10(argPrimAsIntf, argExpansion, argLayerAsInt) as IPCB_GeometricPolygon;

        }
        /// <summary>
        /// Track-specific variant; it reaches Internal_MakeContour_11 with the same layer and
        /// expansion handling as the generic one.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_11(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Track argTrack, int argExpansion, TV6_Layer argLayer) {
            object argTrackAsIntf = (object)argTrack;
            int argLayerAsInt = (int)argLayer;
            return pcb_contourmaker2Intf.Internal_MakeContour_11(argTrackAsIntf, argExpansion, argLayerAsInt) as IPCB_GeometricPolygon;
        }
        public static IPCB_GeometricPolygon MakeContour_12(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Pad argPad, int argExpansion, TV6_Layer argLayer) {
            object argPadAsIntf = (object)argPad;
            int argLayerAsInt = (int)argLayer;
            return pcb_contourmaker2Intf.Internal_MakeContour_12(argPadAsIntf, argExpansion, argLayerAsInt) as IPCB_GeometricPolygon;
        }
        public static IPCB_GeometricPolygon MakeContour_13(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Fill argFill, int argExpansion, TV6_Layer argLayer) {
            object argFillAsIntf = (object)argFill;
            int argLayerAsInt = (int)argLayer;
            return pcb_contourmaker2Intf.Internal_MakeContour_13(argFillAsIntf, argExpansion, argLayerAsInt) as IPCB_GeometricPolygon;
        }
        public static IPCB_GeometricPolygon MakeContour_14(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Via argVia, int argExpansion, TV6_Layer argLayer) {
            object argViaAsIntf = (object)argVia;
            int argLayerAsInt = (int)argLayer;
            return pcb_contourmaker2Intf.Internal_MakeContour_14(argViaAsIntf, argExpansion, argLayerAsInt) as IPCB_GeometricPolygon;
        }
        public static IPCB_GeometricPolygon MakeContour_15(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Arc argArc, int argExpansion, TV6_Layer argLayer) {
            object argArcAsIntf = (object)argArc;
            int argLayerAsInt = (int)argLayer;
            return pcb_contourmaker2Intf.Internal_MakeContour_15(argArcAsIntf, argExpansion, argLayerAsInt) as IPCB_GeometricPolygon;
        }
        public static IPCB_GeometricPolygon MakeContour_16(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Region argRegion, int argExpansion, TV6_Layer argLayer) {
            object argRegionAsIntf = (object)argRegion;
            int argLayerAsInt = (int)argLayer;
            return pcb_contourmaker2Intf.Internal_MakeContour_16(argRegionAsIntf, argExpansion, argLayerAsInt) as IPCB_GeometricPolygon;
        }
        public static IPCB_GeometricPolygon MakeContour_17(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Text argText, int argExpansion, TV6_Layer argLayer) {
            object argTextAsIntf = (object)argText;
            int argLayerAsInt = (int)argLayer;
            return pcb_contourmaker2Intf.Internal_MakeContour_17(argTextAsIntf, argExpansion, argLayerAsInt) as IPCB_GeometricPolygon;
        }
        public static IPCB_GeometricPolygon MakeContour_18(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_Polygon argPoly, int argExpansion, TV6_Layer argLayer) {
            object argPolyAsIntf = (object)argPoly;
            int argLayerAsInt = (int)argLayer;
            return pcb_contourmaker2Intf.Internal_MakeContour_18(argPolyAsIntf, argExpansion, argLayerAsInt) as IPCB_GeometricPolygon;
        }
        /// <summary>
        /// Split-plane variant, the last of the ten; like the others it returns null when the
        /// interface hands back something other than a geometric polygon.
        /// </summary>
        public static IPCB_GeometricPolygon MakeContour_19(this IPCB_ContourMaker2 pcb_contourmaker2Intf, IPCB_SplitPlane argSplitPlane, int argExpansion, TV6_Layer argLayer) {
            object argSplitPlaneAsIntf = (object)argSplitPlane;
            int argLayerAsInt = (int)argLayer;
            return pcb_contourmaker2Intf.Internal_MakeContour_19(argSplitPlaneAsIntf, argExpansion, argLayerAsInt) as IPCB_GeometricPolygon;
        }
    }
}

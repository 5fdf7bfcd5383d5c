/*
 * Wraps contour and polygon geometry queries and set operations so callers can pass typed
 * contours, polygons and lists while the interface receives untyped objects and a plain int for
 * the set operation. Query methods return the interface's bool or double directly. The clip, split
 * and union methods return nothing; their output lands in a polygon or list the caller supplies,
 * and CreateInterfaceList can provide the list for the list-based calls.
 */
using DXP;

namespace PCB
{
    public static class IPCB_ContourUtilitiesHelper
    {
        /// <summary>
        /// The area comes straight from the interface as a double; no sign or unit adjustment is
        /// made here.
        /// </summary>
        public static double ContourArea(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IPCB_Contour argContour)
        {
            object argContourAsIntf = (object)argContour;
            return pcb_contourutilitiesIntf.ContourArea(argContourAsIntf);
        }

        /// <summary>
        /// The point is passed as two separate ints, argx then argy, with no conversion.
        /// </summary>
        public static bool PointInContour(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IPCB_Contour argContour, int argx, int argy)
        {
            object argContourAsIntf = (object)argContour;
            return pcb_contourutilitiesIntf.PointInContour(argContourAsIntf, argx, argy);
        }

        public static bool ContourIsCW(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IPCB_Contour argContour)
        {
            object argContourAsIntf = (object)argContour;
            return pcb_contourutilitiesIntf.ContourIsCW(argContourAsIntf);
        }

        public static bool GeometricPolygonsTouch(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IPCB_GeometricPolygon argGeometricPolygon, IPCB_GeometricPolygon argBGeometricPolygon)
        {
            object argGeometricPolygonAsIntf = (object)argGeometricPolygon;
            object argBGeometricPolygonAsIntf = (object)argBGeometricPolygon;
            return pcb_contourutilitiesIntf.GeometricPolygonsTouch(argGeometricPolygonAsIntf, argBGeometricPolygonAsIntf);
        }

        /// <summary>
        /// The caller must create argResultPolygon before the call, because it is the only channel
        /// for the result; the two inputs keep their order, which matters for any operation whose
        /// result depends on operand order.
        /// </summary>
        public static void ClipSetSet(this IPCB_ContourUtilities pcb_contourutilitiesIntf, TSetOperation argSetOperation, IPCB_GeometricPolygon argGeometricPolygon, IPCB_GeometricPolygon argBGeometricPolygon, IPCB_GeometricPolygon argResultPolygon)
        {
            // The operation enum is sent as its underlying int; an int outside the enum's named
            // values would pass through unchecked.
            int argSetOperationAsInt = (int)argSetOperation;
            object argGeometricPolygonAsIntf = (object)argGeometricPolygon;
            object argBGeometricPolygonAsIntf = (object)argBGeometricPolygon;
            object argResultPolygonAsIntf = (object)argResultPolygon;
            pcb_contourutilitiesIntf.ClipSetSet(argSetOperationAsInt, argGeometricPolygonAsIntf, argBGeometricPolygonAsIntf, argResultPolygonAsIntf);
        }
        /// <summary>
        /// Same as ClipSetSet except that the second operand is a single contour rather than a
        /// polygon.
        /// </summary>
        public static void ClipSetContour(this IPCB_ContourUtilities pcb_contourutilitiesIntf, TSetOperation argSetOperation, IPCB_GeometricPolygon argGeometricPolygon, IPCB_Contour argContour, IPCB_GeometricPolygon argResultPolygon)
        {
            int argSetOperationAsInt = (int)argSetOperation;
            object argGeometricPolygonAsIntf = (object)argGeometricPolygon;
            object argContourAsIntf = (object)argContour;
            object argResultPolygonAsIntf = (object)argResultPolygon;
            pcb_contourutilitiesIntf.ClipSetContour(argSetOperationAsInt, argGeometricPolygonAsIntf, argContourAsIntf, argResultPolygonAsIntf);
        }
        /// <summary>
        /// Both operands are single contours, but the result is still written into a
        /// caller-supplied polygon.
        /// </summary>
        public static void ClipContourContour(this IPCB_ContourUtilities pcb_contourutilitiesIntf, TSetOperation argSetOperation, IPCB_Contour argContour, IPCB_Contour argBContour, IPCB_GeometricPolygon argResultPolygon)
        {
            int argSetOperationAsInt = (int)argSetOperation;
            object argContourAsIntf = (object)argContour;
            object argBContourAsIntf = (object)argBContour;
            object argResultPolygonAsIntf = (object)argResultPolygon;
            pcb_contourutilitiesIntf.ClipContourContour(argSetOperationAsInt, argContourAsIntf, argBContourAsIntf, argResultPolygonAsIntf);
        }

        /// <summary>
        /// argConnectedPolygons receives the pieces, so it must exist before the call, for example
        /// from CreateInterfaceList.
        /// </summary>
        public static void SplitIntoConnectedPolygons(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IPCB_GeometricPolygon argGeometricPolygon, IInterfaceList argConnectedPolygons)
        {
            object argGeometricPolygonAsIntf = (object)argGeometricPolygon;
            object argConnectedPolygonsAsIntf = (object)argConnectedPolygons;
            pcb_contourutilitiesIntf.SplitIntoConnectedPolygons(argGeometricPolygonAsIntf, argConnectedPolygonsAsIntf);
        }

        /// <summary>
        /// Unions every polygon in the list into argResultPolygon; UnionBatchContour below does the
        /// same for a list of contours.
        /// </summary>
        public static void UnionBatchSet(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IInterfaceList argPolygons, IPCB_GeometricPolygon argResultPolygon)
        {
            object argPolygonsAsIntf = (object)argPolygons;
            object argResultPolygonAsIntf = (object)argResultPolygon;
            pcb_contourutilitiesIntf.UnionBatchSet(argPolygonsAsIntf, argResultPolygonAsIntf);
        }
        public static void UnionBatchContour(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IInterfaceList argContours, IPCB_GeometricPolygon argResultPolygon)
        {
            object argContoursAsIntf = (object)argContours;
            object argResultPolygonAsIntf = (object)argResultPolygon;
            pcb_contourutilitiesIntf.UnionBatchContour(argContoursAsIntf, argResultPolygonAsIntf);
        }

        /// <summary>
        /// Returns the list produced by the interface; an untyped result that is not an
        /// IInterfaceList becomes null.
        /// </summary>
        public static IInterfaceList CreateInterfaceList(this IPCB_ContourUtilities pcb_contourutilitiesIntf)
        {
            return pcb_contourutilitiesIntf.Internal_CreateInterfaceList() as IInterfaceList;
        }
    }
}

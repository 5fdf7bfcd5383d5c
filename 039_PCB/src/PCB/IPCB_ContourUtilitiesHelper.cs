/*
 * Extension methods over IPCB_ContourUtilities for measuring and testing contours and for boolean
 * clipping of geometric polygons. Contour and polygon arguments are passed on as plain objects,
 * and a set operation as its int value. Query results come back from the utility unchanged. The
 * clip methods and SplitIntoConnectedPolygons return nothing: the result polygon or list is
 * supplied by the caller and handed to the utility along with the inputs.
 */
using System.Windows.Forms;

namespace PCB
{
    /// <summary>
    /// Helper functions for internal use
    /// </summary>
    public static class IPCB_ContourUtilitiesHelper
    {
        /// <summary>
        ///Returns signed area of contour.
        /// </summary>
        /// <param name="pcb_contourutilitiesIntf"></param>
        /// <param name="argContour"></param>
        /// <returns></returns>
        public static double ContourArea(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IPCB_Contour argContour)
        {
            // The double from the utility is returned as is, with no absolute value taken. Callers
            // who want an unsigned area must drop the sign themselves.
            var argi1 = (object) argContour;
            double retval_0 = pcb_contourutilitiesIntf.ContourArea(argi1);
            return retval_0;
        }

        /// <summary>
        /// argx and argy are forwarded unchanged, with no unit conversion. The bool comes straight
        /// from the utility.
        /// </summary>
        public static bool PointInContour(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IPCB_Contour argContour, int argx, int argy)
        {
            var argi1 = (object) argContour;
            bool retval_0 = pcb_contourutilitiesIntf.PointInContour(argi1, argx, argy);
            return retval_0;
        }

        /// <summary>
        /// Orientation test for a single contour. The utility's bool is returned unchanged.
        /// </summary>
        public static bool ContourIsCW(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IPCB_Contour argContour)
        {
            var argi1 = (object) argContour;
            bool retval_0 = pcb_contourutilitiesIntf.ContourIsCW(argi1);
            return retval_0;
        }

        /// <summary>
        /// Both polygons are passed as objects in the order given, and the utility alone decides
        /// what counts as touching.
        /// </summary>
        public static bool GeometricPolygonsTouch(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IPCB_GeometricPolygon argGeometricPolygon, IPCB_GeometricPolygon argBGeometricPolygon)
        {
            var argi1 = (object) argGeometricPolygon;
            var argi2 = (object) argBGeometricPolygon;
            bool retval_0 = pcb_contourutilitiesIntf.GeometricPolygonsTouch(argi1, argi2);
            return retval_0;
        }

        ///  <summary>
        /// Clipping functions using the Polygon Clipping Library.
        ///  </summary>
        ///  <param name="pcb_contourutilitiesIntf"></param>
        ///  <param name="argSetOperation"></param>
        ///  <param name="argGeometricPolygon"></param>
        ///  <param name="argBGeometricPolygon"></param>
        ///  <param name="argResultPolygon"></param>
        public static void ClipSetSet(this IPCB_ContourUtilities pcb_contourutilitiesIntf, TSetOperation argSetOperation,
                                      IPCB_GeometricPolygon argGeometricPolygon, IPCB_GeometricPolygon argBGeometricPolygon, IPCB_GeometricPolygon argResultPolygon)
        {
            // The operation crosses as the int value of TSetOperation. The two input polygons and
            // the caller's result polygon follow as plain objects.
            var argi1 = (int) argSetOperation;
            var argi2 = (object) argGeometricPolygon;
            var argi3 = (object) argBGeometricPolygon;
            var argi4 = (object) argResultPolygon;
            pcb_contourutilitiesIntf.ClipSetSet(argi1, argi2, argi3, argi4);
        }

        /// <summary>
        /// Same as ClipSetSet, except the second operand is a single contour rather than a
        /// geometric polygon.
        /// </summary>
        public static void ClipSetContour(this IPCB_ContourUtilities pcb_contourutilitiesIntf, TSetOperation argSetOperation,
                                          IPCB_GeometricPolygon argGeometricPolygon, IPCB_Contour argContour, IPCB_GeometricPolygon argResultPolygon)
        {
            var argi1 = (int) argSetOperation;
            var argi2 = (object) argGeometricPolygon;
            var argi3 = (object) argContour;
            var argi4 = (object) argResultPolygon;
            pcb_contourutilitiesIntf.ClipSetContour(argi1, argi2, argi3, argi4);
        }

        /// <summary>
        /// Both operands are single contours, while the result still goes into the caller's
        /// geometric polygon.
        /// </summary>
        public static void ClipContourContour(this IPCB_ContourUtilities pcb_contourutilitiesIntf, TSetOperation argSetOperation,
                                              IPCB_Contour argContour, IPCB_Contour argBContour, IPCB_GeometricPolygon argResultPolygon)
        {
            var argi1 = (int) argSetOperation;
            var argi2 = (object) argContour;
            var argi3 = (object) argBContour;
            var argi4 = (object) argResultPolygon;
            pcb_contourutilitiesIntf.ClipContourContour(argi1, argi2, argi3, argi4);
        }

        /// <summary>
        /// Nothing is returned here. The polygon and the caller-supplied argConnectedPolygons list
        /// are both passed to the utility as objects.
        /// </summary>
        public static void SplitIntoConnectedPolygons(this IPCB_ContourUtilities pcb_contourutilitiesIntf, IPCB_GeometricPolygon argGeometricPolygon, DXP.IInterfaceList argConnectedPolygons)
        {
            var argi1 = (object) argGeometricPolygon;
            var argi2 = (object) argConnectedPolygons;
            pcb_contourutilitiesIntf.SplitIntoConnectedPolygons(argi1, argi2);
        }
    }
}

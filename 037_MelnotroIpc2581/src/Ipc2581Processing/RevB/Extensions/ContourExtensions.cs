/*
 * Converts board shapes into IPC-2581 contour data. A region becomes an outline polygon plus a
 * list of cutout polygons, and a plain polygon becomes an outline only.
 */
using Melnotro.Ipc2581.Ipc2581Processing.RevB.Data;
using Melnotro.Ipc2581.PcbProcessing.Objects.Shapes;
using System.Collections.Generic;

namespace Melnotro.Ipc2581.Ipc2581Processing.RevB.Extensions
{
    /// <summary>
    /// Pcb: The best way to define the board outline.
    /// Check IPC2581RevB specification - 7.2.5.3 CONTOUR CAD. section.
    /// </summary>
    public static class ContourExtensions
    {
        /// <summary>
        /// Creates the list when it is null and stores it on the contour, so items added through
        /// the returned list stay on the contour.
        /// </summary>
        public static List<PolygonType> SafeGetCutouts(this ContourType contour)
        {
            List<PolygonType> cutouts = contour.Cutouts;
            if (cutouts == null)
            {
                cutouts = new List<PolygonType>();
                contour.Cutouts = cutouts;
            }
            return cutouts;
        }

        public static ContourType Parse(Region region)
        {
            ContourType contour = new ContourType
            {
                Polygon = region.Parse()
            };

            // When the region has no cutouts, SafeGetCutouts is never called and Cutouts stays
            // null rather than becoming an empty list.
            foreach (var cutout in region.Cutouts)
            {
                contour.SafeGetCutouts().Add(cutout.Parse());
            }

            return contour;
        }

        /// <summary>
        /// Without cutouts.
        /// </summary>
        public static ContourType Parse(Polygon polygon)
        {
            return new ContourType
            {
                Polygon = polygon.Parse()
            };
        }
    }
}

/*
 * Wraps a filled region and copies its outline and each of its holes into point arrays on first
 * access. Both reads run through Context.Invoke and are cached by Lazy, so changes made to the
 * region later are not seen.
 */
using System;
using System.Drawing;
using PCB;

namespace Melnotro.ActiveManufacturing.Plugin.PcbIntegration.Pcb.Primitives
{
    public class PcbRegion : PcbConductorPrimitive
    {
        private readonly Lazy<Point[]> contourPoints;
        private readonly Lazy<Point[][]> holes;

        public PcbRegion(PcbContext pcbContext, IPCB_Region region)
            : base(pcbContext, region)
        {
            contourPoints = new Lazy<Point[]>(CollectContourPoints);
            holes = new Lazy<Point[][]>(CollectHoles);
        }


        public new IPCB_Region InnerObject => (IPCB_Region)base.InnerObject;

        public Point[] ContourPoints => contourPoints.Value;

        public Point[][] Holes => holes.Value;

        private Point[] CollectContourPoints()
        {
            // The outline array is sized from the contour's reported point count and filled index
            // by index; an empty contour gives an empty array.
            return Context.Invoke(() =>
            {
                var mainContour = InnerObject.GetMainContour();
                var points = new Point[mainContour.GetState_Count()];
                for (int i = 0; i < points.Length; i++)
                {
                    points[i] = new Point(mainContour.GetState_PointX(i), mainContour.GetState_PointY(i));
                }
                return points;
            });
            
        }

        private Point[][] CollectHoles()
        {
            return Context.Invoke(() =>
            {
                // Builds one array per hole, in the region's hole order; a region with no holes
                // returns a zero-length outer array, not null.
                var results = new Point[InnerObject.GetHoleCount()][];
                for (int i = 0; i < results.Length; i++)
                {
                    var hole = InnerObject.GetHole(i);
                    var points = new Point[hole.GetState_Count()];
                    for (int j = 0; j < points.Length; j++)
                    {
                        points[j] = new Point(hole.GetState_PointX(j), hole.GetState_PointY(j));
                    }
                    results[i] = points;
                }
                return results;
            });
        }


    }
}

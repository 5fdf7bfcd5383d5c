using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Clipper2Lib;

namespace Melnotro.Designer.PcbDrawing.Importers
{
    /// <summary>
    /// A region the vector exports clip drawing to: polygons in canvas points (y down), holes
    /// included, already cut by the clips it was pushed within (the board outline around a layer,
    /// a detail view's area around the board it shows).
    /// </summary>
    public class VectorClip
    {
        /// <summary>Decimals of a canvas point kept by the polygon operations.</summary>
        private const int Precision = 4;

        private readonly PathsD paths;

        private VectorClip(PathsD paths)
        {
            this.paths = paths;
        }

        public IEnumerable<List<Point>> Polygons => paths.Select(ToPoints);

        /// <summary>
        /// The region the figures fill (even-odd, as the drawing's geometries fill: a figure inside
        /// another is a hole), within the outer region when there is one.
        /// </summary>
        public static VectorClip Within(VectorClip outer, IEnumerable<IEnumerable<Point>> figures)
        {
            var own = new PathsD(figures.Select(f => new PathD(f.Select(p => new PointD(p.X, p.Y)))));
            return new VectorClip(Clipper.BooleanOp(outer == null ? ClipType.Union : ClipType.Intersection,
                own, outer?.paths ?? new PathsD(), FillRule.EvenOdd, Precision));
        }

        /// <summary>Whether the point lies in the region or on its border.</summary>
        public bool Contains(Point point)
        {
            var p = new PointD(point.X, point.Y);
            int inside = 0;
            foreach (PathD path in paths)
            {
                PointInPolygonResult result = Clipper.PointInPolygon(p, path, Precision);
                if (result == PointInPolygonResult.IsOn)
                {
                    return true;
                }

                if (result == PointInPolygonResult.IsInside)
                {
                    inside++;
                }
            }

            return inside % 2 == 1;
        }

        /// <summary>
        /// The parts of a run of points (a closed one taken as its outline) that lie in the region,
        /// each an open run.
        /// </summary>
        public List<List<Point>> Cut(IList<Point> points, bool closed)
        {
            var run = new PathD(points.Select(p => new PointD(p.X, p.Y)));
            if (closed && run.Count > 0)
            {
                run.Add(run[0]);
            }

            var clipper = new ClipperD(Precision);
            clipper.AddOpenSubject(run);
            clipper.AddClip(paths);
            PathsD closedParts = new PathsD(), openParts = new PathsD();
            clipper.Execute(ClipType.Intersection, FillRule.EvenOdd, closedParts, openParts);
            return openParts.Select(ToPoints).ToList();
        }

        private static List<Point> ToPoints(PathD path) => path.Select(p => new Point(p.x, p.y)).ToList();
    }
}

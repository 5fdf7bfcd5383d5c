namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin.Design.Topology
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using ClipperLib;
    using Melnotro.Designer.Mechatronic.Contracts;

    /// <summary>
    /// One closed flat polygon of integer board coordinates (no part held the class; written from Contours and
    /// TopologyMathHelper, which use it): the last point joins the first.
    /// </summary>
    public class Contour
    {
        /// <summary>Points nearer than this (board units) count as touching.</summary>
        private const double ContactTolerance = 2.0;

        public Contour()
        {
        }

        /// <summary>
        /// The bend strip of a bending line: the band along the line, as wide as the bend's developed length
        /// (radius × angle), cut to the board outline. Points stays null when the band does not cross the outline.
        /// </summary>
        public Contour(BendingLine bendingLine, Contours outline)
        {
            var start = new IntPoint(bendingLine.StartPoint.X, bendingLine.StartPoint.Y);
            var end = new IntPoint(bendingLine.EndPoint.X, bendingLine.EndPoint.Y);
            var direction = end - start;
            var length = direction.Length();
            if (length == 0)
                return;

            var halfWidth = Math.Max(1.0, Math.Abs(bendingLine.Radius * bendingLine.Angle * Math.PI / 180.0) / 2);
            var normal = new IntPoint(-direction.Y, direction.X) * (halfWidth / length);

            // The band runs past both ends of the line so that it crosses the whole outline.
            var bounds = outline.GetBBoxes();
            var extent = bounds.Count == 0 ? length : bounds.Max(b => Math.Max(b.Width, b.Height)) * 2;
            var extend = direction * (extent / length);
            var band = new Contour
            {
                Points = new List<IntPoint> { start - extend + normal, end + extend + normal, end + extend - normal, start - extend - normal }
            };

            var strip = Contours.Clip(outline, band, ClipType.ctIntersection);
            var piece = strip.SubContours.Where(c => c.Points != null && c.Points.Count > 2)
                .OrderByDescending(c => c.GetPerimeter()).FirstOrDefault();
            Points = piece?.Points;
        }

        public List<IntPoint> Points { get; set; }

        /// <summary>What the contour stands for (e.g. the bend it is the strip of).</summary>
        public object AdditionalData { get; set; }

        public bool IsEmpty()
        {
            return Points == null || Points.Count == 0;
        }

        /// <summary>Adds the point unless it repeats the last one.</summary>
        public void TryToAddPoint(IntPoint point)
        {
            if (Points == null)
                Points = new List<IntPoint>();
            if (Points.Count == 0 || Points[Points.Count - 1] != point)
                Points.Add(point);
        }

        public ContourBBox GetBBox()
        {
            if (IsEmpty())
                return null;
            return new ContourBBox(Points.Min(p => p.X), Points.Min(p => p.Y), Points.Max(p => p.X), Points.Max(p => p.Y));
        }

        private IEnumerable<Tuple<IntPoint, IntPoint>> Edges()
        {
            if (IsEmpty())
                yield break;
            for (int i = 0; i < Points.Count; i++)
                yield return Tuple.Create(Points[i], Points[(i + 1) % Points.Count]);
        }

        private static double DistanceToSegment(IntPoint p, IntPoint a, IntPoint b)
        {
            double dx = b.X - a.X, dy = b.Y - a.Y;
            double len2 = dx * dx + dy * dy;
            double t = len2 == 0 ? 0 : Math.Max(0, Math.Min(1, ((p.X - a.X) * dx + (p.Y - a.Y) * dy) / len2));
            double cx = a.X + t * dx - p.X, cy = a.Y + t * dy - p.Y;
            return Math.Sqrt(cx * cx + cy * cy);
        }

        /// <summary>Whether the point lies on the contour's boundary.</summary>
        public bool IsContacts(IntPoint point)
        {
            return Edges().Any(e => DistanceToSegment(point, e.Item1, e.Item2) <= ContactTolerance);
        }

        /// <summary>Whether the segment lies on the contour's boundary (both ends and its middle touch it).</summary>
        public bool IsContacts(IntPoint point1, IntPoint point2)
        {
            var middle = new IntPoint((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2);
            return IsContacts(point1) && IsContacts(point2) && IsContacts(middle);
        }

        /// <summary>
        /// Whether the two contours share a piece of boundary; point is the middle of the first shared edge piece.
        /// </summary>
        public bool IsContacts(Contour other, out BoardPoint point)
        {
            foreach (var edge in other.Edges())
            {
                var middle = new IntPoint((edge.Item1.X + edge.Item2.X) / 2, (edge.Item1.Y + edge.Item2.Y) / 2);
                if (IsContacts(middle))
                {
                    point = new BoardPoint((int)middle.X, (int)middle.Y, 0);
                    return true;
                }
            }
            foreach (var edge in Edges())
            {
                var middle = new IntPoint((edge.Item1.X + edge.Item2.X) / 2, (edge.Item1.Y + edge.Item2.Y) / 2);
                if (other.IsContacts(middle))
                {
                    point = new BoardPoint((int)middle.X, (int)middle.Y, 0);
                    return true;
                }
            }
            point = BoardPoint.NoPoint;
            return false;
        }

        /// <summary>Even-odd test; a point on the boundary counts as inside.</summary>
        public bool IsPointInside(IntPoint point)
        {
            if (IsEmpty())
                return false;
            if (IsContacts(point))
                return true;
            bool inside = false;
            foreach (var e in Edges())
            {
                IntPoint a = e.Item1, b = e.Item2;
                if ((a.Y > point.Y) != (b.Y > point.Y))
                {
                    double x = a.X + (double)(point.Y - a.Y) * (b.X - a.X) / (b.Y - a.Y);
                    if (point.X < x)
                        inside = !inside;
                }
            }
            return inside;
        }

        /// <summary>The indexes of the edges (edge i runs from point i to the next), longest first.</summary>
        public List<int> GetEdgesSortedByLength()
        {
            return Enumerable.Range(0, Points.Count)
                .OrderByDescending(i => (Points[(i + 1) % Points.Count] - Points[i]).Length())
                .ToList();
        }

        /// <summary>Drops points that repeat the one before them (zero-length edges).</summary>
        public void RemoveZeroLines()
        {
            if (IsEmpty())
                return;
            var cleaned = new List<IntPoint>(Points.Count);
            foreach (var p in Points)
            {
                if (cleaned.Count == 0 || cleaned[cleaned.Count - 1] != p)
                    cleaned.Add(p);
            }
            while (cleaned.Count > 1 && cleaned[0] == cleaned[cleaned.Count - 1])
                cleaned.RemoveAt(cleaned.Count - 1);
            Points = cleaned;
        }

        public double GetPerimeter()
        {
            return Edges().Sum(e => (e.Item2 - e.Item1).Length());
        }

        /// <summary>Four corners with right angles.</summary>
        public bool IsRect()
        {
            if (Points == null || Points.Count != 4)
                return false;
            for (int i = 0; i < 4; i++)
            {
                var v1 = Points[(i + 1) % 4] - Points[i];
                var v2 = Points[(i + 2) % 4] - Points[(i + 1) % 4];
                if ((double)v1.X * v2.X + (double)v1.Y * v2.Y != 0)
                    return false;
            }
            return true;
        }

        /// <summary>The index of the first contour in the list with the same points (in any rotation), or -1.</summary>
        public int FindEqualsContour(List<Contour> contours)
        {
            for (int i = 0; i < contours.Count; i++)
            {
                if (IsEqual(contours[i]))
                    return i;
            }
            return -1;
        }

        private bool IsEqual(Contour other)
        {
            if (IsEmpty() || other.IsEmpty())
                return IsEmpty() && other.IsEmpty();
            if (Points.Count != other.Points.Count)
                return false;
            int shift = other.Points.IndexOf(Points[0]);
            if (shift < 0)
                return false;
            for (int i = 0; i < Points.Count; i++)
            {
                if (Points[i] != other.Points[(i + shift) % Points.Count])
                    return false;
            }
            return true;
        }

        public Contour GetInflatedCopy(double extendSize) => Inflate(extendSize, JoinType.jtRound);

        public Contour GetSquareInflatedCopy(double extendSize) => Inflate(extendSize, JoinType.jtSquare);

        private Contour Inflate(double extendSize, JoinType joinType)
        {
            if (IsEmpty())
                return new Contour { AdditionalData = AdditionalData };
            var offset = new ClipperOffset();
            offset.AddPaths(new List<List<IntPoint>> { Points }, joinType, EndType.etClosedPolygon);
            var solution = new List<List<IntPoint>>();
            offset.Execute(ref solution, extendSize);
            return new Contour { Points = solution.OrderByDescending(p => p.Count).FirstOrDefault(), AdditionalData = AdditionalData };
        }

        /// <summary>The contour as a closed polyline shape.</summary>
        public GeometricShape ToShape()
        {
            var points = (Points ?? new List<IntPoint>()).Select(p => new BoardPoint((int)p.X, (int)p.Y, 0)).ToList();
            if (points.Count > 0)
                points.Add(points[0]);
            return new PolylineShape { Points = points.ToArray() };
        }
    }

    /// <summary>The bounding box of a contour.</summary>
    public class ContourBBox
    {
        public ContourBBox(long minX, long minY, long maxX, long maxY)
        {
            MinX = minX;
            MinY = minY;
            MaxX = maxX;
            MaxY = maxY;
        }

        public long MinX { get; }
        public long MinY { get; }
        public long MaxX { get; }
        public long MaxY { get; }

        public long Width => MaxX - MinX;
        public long Height => MaxY - MinY;
    }
}

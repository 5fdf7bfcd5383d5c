using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// Splits the board outline along the board's split lines into the regions' shapes (RF 1.0 boards, whose regions
    /// come without shapes). Each split line cuts the piece its middle lies in, from end to end; arcs of the outline
    /// are taken as 32 steps per turn, so the pieces are polygons.
    /// </summary>
    internal static class ShapeSplitter
    {
        /// <summary>How far, in board units, a split line's end may lie from the outline it cuts.</summary>
        private const int Tolerance = 100;

        public static List<ComplexShape> SplitContourToShapes(IDesignData board)
        {
            var pieces = new List<List<BoardPoint>> { OutlinePoints(board.BoardOutline) };
            foreach (var line in board.BoardSplitLines ?? new List<SplitLine>())
            {
                var middle = new BoardPoint((line.StartPoint.X + line.EndPoint.X) / 2, (line.StartPoint.Y + line.EndPoint.Y) / 2, 0);
                var piece = pieces.FirstOrDefault(p => TopologyHelper.IsPointInComplexShape(ToShape(p), middle, false));
                if (piece == null)
                    throw new InformationMessageException($"Split line between '{line.LeftRegionName}' and '{line.RightRegionName}' lies outside the board outline");
                pieces.Remove(piece);
                pieces.AddRange(Cut(piece, line.StartPoint, line.EndPoint));
            }
            return pieces.Select(ToShape).ToList();
        }

        /// <summary>Each region with the piece its internal point lies in; a region without one throws.</summary>
        public static Dictionary<BoardRegion, ComplexShape> SplitContour(IDesignData board)
        {
            var shapes = SplitContourToShapes(board);
            return board.BoardRegions.Values.ToDictionary(region => region, region =>
                shapes.FirstOrDefault(shape => TopologyHelper.IsPointInComplexShape(shape, region.InternalPoint, false))
                ?? throw new InformationMessageException($"Region '{region.Name}' lies in no piece of the board outline"));
        }

        private static List<List<BoardPoint>> Cut(List<BoardPoint> polygon, BoardPoint a, BoardPoint b)
        {
            var points = new List<BoardPoint>(polygon);
            int ia = Insert(points, a);
            int ib = Insert(points, b);
            ia = points.IndexOf(a);
            if (ia < 0 || ib < 0 || ia == ib)
                throw new InformationMessageException("A split line does not cut the board outline from edge to edge");
            return new List<List<BoardPoint>> { Walk(points, ia, ib), Walk(points, ib, ia) };
        }

        /// <summary>The points from one index to the other, going forward round the polygon, both ends included.</summary>
        private static List<BoardPoint> Walk(List<BoardPoint> points, int from, int to)
        {
            var result = new List<BoardPoint>();
            for (int i = from; ; i = (i + 1) % points.Count)
            {
                result.Add(points[i]);
                if (i == to)
                    return result;
            }
        }

        /// <summary>Puts the point on the polygon edge nearest to it (a vertex within tolerance is taken as it is); returns its index.</summary>
        private static int Insert(List<BoardPoint> points, BoardPoint point)
        {
            int vertex = points.FindIndex(p => p.IsCloseTo(point, Tolerance));
            if (vertex >= 0)
            {
                points[vertex] = point;
                return vertex;
            }
            for (int i = 0; i < points.Count; i++)
            {
                var edge = new BoardLine(points[i], points[(i + 1) % points.Count]);
                if (TopologyHelper.IsPointOnLineSegment2d(point, edge, Tolerance))
                {
                    points.Insert(i + 1, point);
                    return i + 1;
                }
            }
            return -1;
        }

        private static ComplexShape ToShape(List<BoardPoint> points)
        {
            return new ComplexShape { Shapes = new GeometricShape[] { new PolylineShape { Points = points.Concat(new[] { points[0] }).ToArray() } } };
        }

        private static List<BoardPoint> OutlinePoints(GeometricShape shape)
        {
            var points = new List<BoardPoint>();
            foreach (var part in shape is ComplexShape complex ? complex.Shapes ?? new GeometricShape[0] : new[] { shape })
            {
                IEnumerable<BoardPoint> partPoints;
                switch (part)
                {
                    case PolylineShape polyline:
                        partPoints = polyline.Points ?? new BoardPoint[0];
                        break;
                    case ArcShape arc:
                        int steps = Math.Max(2, (int)Math.Ceiling(Math.Abs(arc.WalkAngle) / 360.0 * 32));
                        partPoints = Enumerable.Range(0, steps + 1).Select(i => arc.Evaluate(arc.StartAngle + arc.WalkAngle * i / steps));
                        break;
                    case CircleShape circle:
                        var round = new ArcShape { Center = circle.Center, Radius = circle.Diameter / 2 };
                        partPoints = Enumerable.Range(0, 32).Select(i => round.Evaluate(360.0 * i / 32));
                        break;
                    default:
                        partPoints = new[] { part.GetStartPoint(), part.GetEndPoint() };
                        break;
                }
                foreach (var point in partPoints)
                {
                    if (points.Count == 0 || points[points.Count - 1] != point)
                        points.Add(point);
                }
            }
            if (points.Count > 1 && points[0] == points[points.Count - 1])
                points.RemoveAt(points.Count - 1);
            return points;
        }
    }

    /// <summary>Turning direction of three points.</summary>
    public enum Direction
    {
        CW,
        CCW,
        Collinear
    }

    internal static class GeometryUtilitiesWin
    {
        /// <summary>Whether going from the first point over the second to the third turns clockwise (y up), counter-clockwise or not at all.</summary>
        public static Direction GetDirectionByThreePoints(Point first, Point second, Point third)
        {
            double cross = (second.X - first.X) * (third.Y - first.Y) - (second.Y - first.Y) * (third.X - first.X);
            return cross < 0 ? Direction.CW : cross > 0 ? Direction.CCW : Direction.Collinear;
        }
    }

    internal static class GeometricShapeUtils
    {
        /// <summary>
        /// The centre of the arc that touches the line corner-first at first and the line corner-second at second
        /// (a fillet of the corner): where the normals to the two lines at those points meet; the corner itself when
        /// the lines are parallel.
        /// </summary>
        public static Point GetTangentArcCenter(Point first, Point second, Point corner)
        {
            // Normals: (x - first)·(first - corner) = 0 and (x - second)·(second - corner) = 0.
            double a1 = first.X - corner.X, b1 = first.Y - corner.Y, c1 = a1 * first.X + b1 * first.Y;
            double a2 = second.X - corner.X, b2 = second.Y - corner.Y, c2 = a2 * second.X + b2 * second.Y;
            double determinant = a1 * b2 - a2 * b1;
            if (Math.Abs(determinant) < 1e-12)
                return corner;
            return new Point((c1 * b2 - c2 * b1) / determinant, (a1 * c2 - a2 * c1) / determinant);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Side projection of a board with one component (the lines of board and component together);
    /// Bound spans the component's width and the height of component and board.
    /// </summary>
    public class ComponentProjection : ProjectionDrawingData
    {
        public string Designator { get; set; }

        public BoardAssemblyProjectionSide ViewSide { get; set; }

        public new ComponentProjection Clone()
        {
            var drawing = BoardProjectionInformation.CloneDrawing(this);
            return new ComponentProjection
            {
                Designator = Designator,
                ViewSide = ViewSide,
                Bound = drawing.Bound,
                DrawingLines = drawing.DrawingLines,
            };
        }
    }

    /// <summary>
    /// A component projection as a component view shows it: the board cut off at a distance beyond
    /// the component on either side, with the cut edges of the board to be drawn as break lines.
    /// </summary>
    public class CalculatedComponentProjection : ProjectionDrawingData
    {
        public IEnumerable<DrawingLine> BoardEdges { get; set; } = Enumerable.Empty<DrawingLine>();
    }

    /// <summary>
    /// The component projections of a board, one per designator and side.
    /// </summary>
    public class ComponentProjectionCollection
    {
        private readonly List<ComponentProjection> data = new();

        public IEnumerable<ComponentProjection> Data => data;

        /// <summary>
        /// Replaces a projection of the same designator and side.
        /// </summary>
        public void AddComponentProjection(ComponentProjection projection)
        {
            data.RemoveAll(x => x.Designator == projection.Designator && x.ViewSide == projection.ViewSide);
            data.Add(projection);
        }

        public bool HasComponentProjection(string designator, BoardAssemblyProjectionSide side)
        {
            return Find(designator, side) != null;
        }

        /// <summary>
        /// The projection of the designator from the side, its lines cut distanceToBoard beyond the
        /// component's left and right; null while the projection is missing or not yet computed.
        /// </summary>
        public CalculatedComponentProjection GetComponentProjection(string designator, BoardAssemblyProjectionSide side, double distanceToBoard)
        {
            var projection = Find(designator, side);
            if (projection?.DrawingLines == null)
                return null;

            double left = projection.Bound.Left - distanceToBoard;
            double right = projection.Bound.Right + distanceToBoard;
            const double eps = 1e-9;

            var lines = new List<DrawingLine>();
            var leftCuts = new List<double>();
            var rightCuts = new List<double>();
            foreach (var line in projection.DrawingLines)
            {
                Point a = line.Start, b = line.End;
                if (a.X > b.X)
                {
                    var t = a; a = b; b = t;
                }
                if (b.X < left - eps || a.X > right + eps)
                    continue;
                if (a.X < left - eps)
                {
                    a = PointAtX(a, b, left);
                    leftCuts.Add(a.Y);
                }
                if (b.X > right + eps)
                {
                    b = PointAtX(a, b, right);
                    rightCuts.Add(b.Y);
                }
                lines.Add(new DrawingLine { Start = a, End = b, StartParameter = line.StartParameter, EndParameter = line.EndParameter });
            }

            var edges = new List<DrawingLine>();
            if (leftCuts.Count > 0)
                edges.Add(new DrawingLine { Start = new Point(left, leftCuts.Min()), End = new Point(left, leftCuts.Max()) });
            if (rightCuts.Count > 0)
                edges.Add(new DrawingLine { Start = new Point(right, rightCuts.Min()), End = new Point(right, rightCuts.Max()) });

            Rect bound = Rect.Empty;
            foreach (var line in lines)
            {
                bound.Union(line.Start);
                bound.Union(line.End);
            }

            return new CalculatedComponentProjection
            {
                Bound = bound.IsEmpty ? projection.Bound : bound,
                DrawingLines = lines,
                BoardEdges = edges,
            };
        }

        private static Point PointAtX(Point a, Point b, double x)
        {
            double t = (x - a.X) / (b.X - a.X);
            return new Point(x, a.Y + (b.Y - a.Y) * t);
        }

        private ComponentProjection Find(string designator, BoardAssemblyProjectionSide side)
        {
            return data.FirstOrDefault(x => x.Designator == designator && x.ViewSide == side);
        }
    }
}

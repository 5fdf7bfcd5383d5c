using System;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// B-spline outline piece given by its control points, knot vector and order (degree + 1),
    /// as the ECAD and MCAD shape factories fill it; start and end are the curve's end points.
    /// </summary>
    public class BSplineShape : GeometricShape
    {
        public override GeometricShapeType ShapeType => GeometricShapeType.BSpline;

        public BoardPoint[] ControlPoints { get; set; }
        public double[] Knots { get; set; }
        public int Order { get; set; }
        public bool Closed { get; set; }
        /// <summary>The knot vector is periodic (the SolidWorks add-ins pass it to the host's B-spline curves).</summary>
        public bool Periodic { get; set; }
        public BoardPoint StartPoint { get; set; }
        public BoardPoint EndPoint { get; set; }

        /// <summary>
        /// Editing handles of the MCAD sketch spline (through points with tangents), when it has them.
        /// </summary>
        public BSplineShapeHandle[] Handles { get; set; }

        public override GeometricShape Clone()
        {
            return new BSplineShape
            {
                ControlPoints = ControlPoints?.ToArray(),
                Knots = Knots?.ToArray(),
                Order = Order,
                Closed = Closed,
                Periodic = Periodic,
                Handles = Handles?.ToArray(),
                StartPoint = StartPoint,
                EndPoint = EndPoint
            };
        }

        public override void Translate(int tx, int ty)
        {
            var offset = new BoardPoint(tx, ty, 0);
            if (ControlPoints != null)
            {
                for (int i = 0; i < ControlPoints.Length; i++)
                {
                    ControlPoints[i] = ControlPoints[i] + offset;
                }
            }
            StartPoint = StartPoint + offset;
            EndPoint = EndPoint + offset;
        }

        public override void Rotate(BoardPoint origin, double angle)
        {
            if (ControlPoints != null)
            {
                MathUtilities.RotatePoints(ControlPoints, origin, angle);
            }
            var ends = new[] { StartPoint, EndPoint };
            MathUtilities.RotatePoints(ends, origin, angle);
            StartPoint = ends[0];
            EndPoint = ends[1];
        }

        public override void Reverse()
        {
            // The curve runs the other way: control points in reverse order and the knot vector
            // mirrored within its range.
            if (ControlPoints != null)
            {
                Array.Reverse(ControlPoints);
            }
            if (Knots != null && Knots.Length > 0)
            {
                double first = Knots[0], last = Knots[Knots.Length - 1];
                Knots = Knots.Reverse().Select(k => first + last - k).ToArray();
            }
            var start = StartPoint;
            StartPoint = EndPoint;
            EndPoint = start;
        }

        public override BoardPoint GetStartPoint()
        {
            return StartPoint;
        }

        public override BoardPoint GetEndPoint()
        {
            return EndPoint;
        }
    }

    /// <summary>
    /// A spline handle: the point it passes through and its tangent direction (degrees) and
    /// magnitudes on either side.
    /// </summary>
    public class BSplineShapeHandle
    {
        public BoardPoint Position { get; set; }
        public double TangentAngle { get; set; }
        public double TangentMagnitude1 { get; set; }
        public double TangentMagnitude2 { get; set; }
    }
}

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

        /// <summary>
        /// The curve point at parameter u of the knot vector (clamped to the curve's range), by de Boor's algorithm.
        /// </summary>
        public Tuple<double, double> Evaluate(double u)
        {
            return DeBoor(ControlPoints.Select(p => new[] { (double)p.X, (double)p.Y }).ToArray(), Knots, Order - 1, u);
        }

        /// <summary>The first derivative (tangent vector) of the curve at parameter u.</summary>
        public Tuple<double, double> EvaluateDerivative(double u)
        {
            int degree = Order - 1;
            if (degree < 1)
                return Tuple.Create(0.0, 0.0);
            // The derivative is the spline of degree - 1 over the inner knots with control points
            // degree * (P[i+1] - P[i]) / (U[i+degree+1] - U[i+1]).
            var points = new double[ControlPoints.Length - 1][];
            for (int i = 0; i < points.Length; i++)
            {
                double span = Knots[i + degree + 1] - Knots[i + 1];
                double scale = span == 0 ? 0 : degree / span;
                points[i] = new[] { (ControlPoints[i + 1].X - ControlPoints[i].X) * scale, (ControlPoints[i + 1].Y - ControlPoints[i].Y) * scale };
            }
            return DeBoor(points, Knots.Skip(1).Take(Knots.Length - 2).ToArray(), degree - 1, u);
        }

        private static Tuple<double, double> DeBoor(double[][] points, double[] knots, int degree, double u)
        {
            int n = points.Length - 1;
            u = Math.Max(knots[degree], Math.Min(knots[n + 1], u));
            int k = degree;
            while (k < n && u >= knots[k + 1])
                k++;
            var d = Enumerable.Range(0, degree + 1).Select(j => (double[])points[j + k - degree].Clone()).ToArray();
            for (int r = 1; r <= degree; r++)
            {
                for (int j = degree; j >= r; j--)
                {
                    double denominator = knots[j + 1 + k - r] - knots[j + k - degree];
                    double alpha = denominator == 0 ? 0 : (u - knots[j + k - degree]) / denominator;
                    d[j][0] = (1 - alpha) * d[j - 1][0] + alpha * d[j][0];
                    d[j][1] = (1 - alpha) * d[j - 1][1] + alpha * d[j][1];
                }
            }
            return Tuple.Create(d[degree][0], d[degree][1]);
        }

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

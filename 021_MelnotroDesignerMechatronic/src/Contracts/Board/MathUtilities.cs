using System;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Plane geometry on board coordinates; angles are in degrees, counter-clockwise.
    /// </summary>
    public static class MathUtilities
    {
        /// <summary>
        /// Tolerance for comparing computed coordinates and heights.
        /// </summary>
        public const double Epsilon = 1e-6;

        public static double DegreesToRadians(double degrees)
        {
            return degrees * Math.PI / 180.0;
        }

        /// <summary>
        /// Brings an angle into [0, period), e.g. -90 with period 360 gives 270.
        /// </summary>
        public static double NormalizeAngle(double angle, double period)
        {
            var result = angle % period;
            return result < 0 ? result + period : result;
        }

        /// <summary>
        /// Unsigned angle between two vectors, 0 to 180 degrees (or 0 to PI radians); 0 when either
        /// vector has no length.
        /// </summary>
        public static double AngleBetween(double x1, double y1, double x2, double y2, bool inDegrees)
        {
            var lengths = Math.Sqrt(x1 * x1 + y1 * y1) * Math.Sqrt(x2 * x2 + y2 * y2);
            if (lengths == 0)
            {
                return 0.0;
            }

            var cos = Math.Max(-1.0, Math.Min(1.0, (x1 * x2 + y1 * y2) / lengths));
            var angle = Math.Acos(cos);
            return inDegrees ? angle * 180.0 / Math.PI : angle;
        }

        /// <summary>
        /// Rotates (x, y) about (originX, originY) by angle degrees counter-clockwise.
        /// </summary>
        public static void RotatePoint(double x, double y, double originX, double originY, double angle, out double newX, out double newY)
        {
            var radians = DegreesToRadians(angle);
            var cos = Math.Cos(radians);
            var sin = Math.Sin(radians);
            var dx = x - originX;
            var dy = y - originY;
            newX = originX + dx * cos - dy * sin;
            newY = originY + dx * sin + dy * cos;
        }

        /// <summary>
        /// Rotates every point of the array in place, rounded to whole units; Z is kept.
        /// </summary>
        public static void RotatePoints(BoardPoint[] points, BoardPoint origin, double angle)
        {
            for (int i = 0; i < points.Length; i++)
            {
                double x, y;
                RotatePoint(points[i].X, points[i].Y, origin.X, origin.Y, angle, out x, out y);
                points[i] = new BoardPoint((int)Math.Round(x), (int)Math.Round(y), points[i].Z);
            }
        }

        public static double GetDistanceBetweenPoints(double x1, double y1, double x2, double y2)
        {
            var dx = x2 - x1;
            var dy = y2 - y1;
            return Math.Sqrt(dx * dx + dy * dy);
        }

        /// <summary>
        /// Distance in the XY plane rounded to whole board units.
        /// </summary>
        public static int GetDistanceBetweenPoints(BoardPoint p1, BoardPoint p2)
        {
            return (int)Math.Round(GetDistanceBetweenPoints(p1.X, p1.Y, p2.X, p2.Y));
        }

        /// <summary>
        /// True when the two values differ by no more than epsilon.
        /// </summary>
        public static bool AreClose(double value1, double value2, double epsilon)
        {
            return Math.Abs(value1 - value2) <= epsilon;
        }

        /// <summary>
        /// True when the two angles (degrees) are within epsilon of each other modulo period, so
        /// 359 and 1 are close for period 360 and 0 and 180 are the same for period 180.
        /// </summary>
        public static bool AreCloseAngle(double angle1, double angle2, double epsilon, double period)
        {
            var difference = NormalizeAngle(angle1 - angle2, period);
            return difference <= epsilon || period - difference <= epsilon;
        }

        /// <summary>
        /// True when the two points are within epsilon of each other in X and in Y.
        /// </summary>
        public static bool AreClose(BoardPoint point1, BoardPoint point2, int epsilon)
        {
            return point1.IsCloseTo(point2, epsilon);
        }

        /// <summary>
        /// Start and end points of an arc given by center, radius and start/end angles (degrees,
        /// counter-clockwise), and its included angle: the sweep from start to end, counter-clockwise
        /// or, with clockwise, the other way round.
        /// </summary>
        public static void ArcFromCenterRadiusTwoAnglesToStartEndIncludedAngle(double centerX, double centerY, double radius,
            double startAngle, double endAngle, bool clockwise, out double startX, out double startY,
            out double endX, out double endY, out double includedAngle)
        {
            startX = centerX + radius * Math.Cos(DegreesToRadians(startAngle));
            startY = centerY + radius * Math.Sin(DegreesToRadians(startAngle));
            endX = centerX + radius * Math.Cos(DegreesToRadians(endAngle));
            endY = centerY + radius * Math.Sin(DegreesToRadians(endAngle));
            var sweep = NormalizeAngle(endAngle - startAngle, 360.0);
            includedAngle = clockwise ? 360.0 - sweep : sweep;
        }

        public static void Swap<T>(ref T first, ref T second)
        {
            T temp = first;
            first = second;
            second = temp;
        }

        /// <summary>
        /// 4x4 identity transform (no rotation, no translation).
        /// </summary>
        public static LinearAlgebra.Matricies.DoubleMatrix MatrixIdentity()
        {
            return LinearAlgebra.Matricies.DoubleMatrix.Identity(4);
        }
    }
}

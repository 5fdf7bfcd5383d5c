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
        /// The 4x4 transform of a placement: rotations in degrees (X, then the turned Y, then the turned Z),
        /// translation and scale, as BodyTransformation composes it.
        /// </summary>
        public static LinearAlgebra.Matricies.DoubleMatrix GetTransformationMatrix(double rotationX, double rotationY, double rotationZ,
            double translateX, double translateY, double translateZ, double scaleX, double scaleY, double scaleZ)
        {
            return new Design.Board.BodyTransformation(translateX, translateY, translateZ,
                rotationX, rotationY, rotationZ, scaleX, scaleY, scaleZ).TransformationMatrix;
        }

        /// <summary>
        /// The placement GetTransformationMatrix composes, read back from its 4x4 matrix: translation, rotations in
        /// degrees (X, then the turned Y, then the turned Z) and scale.
        /// </summary>
        public static void GetValuesFromTransformationMatrix(LinearAlgebra.Matricies.DoubleMatrix matrix,
            out double translateX, out double translateY, out double translateZ,
            out double rotationX, out double rotationY, out double rotationZ,
            out double scaleX, out double scaleY, out double scaleZ)
        {
            // Row i of the matrix holds the rotation's column i times the scale of axis i; row 3 the translation.
            double Norm(int row) => Math.Sqrt(matrix[row, 0] * matrix[row, 0] + matrix[row, 1] * matrix[row, 1] + matrix[row, 2] * matrix[row, 2]);
            scaleX = Norm(0);
            scaleY = Norm(1);
            scaleZ = Norm(2);
            translateX = matrix[3, 0];
            translateY = matrix[3, 1];
            translateZ = matrix[3, 2];
            double r02 = matrix[2, 0] / scaleZ, r12 = matrix[2, 1] / scaleZ, r22 = matrix[2, 2] / scaleZ;
            double r00 = matrix[0, 0] / scaleX, r01 = matrix[1, 0] / scaleY, r10 = matrix[0, 1] / scaleX, r11 = matrix[1, 1] / scaleY;
            double b = Math.Asin(Math.Max(-1, Math.Min(1, r02)));
            double a, c;
            if (Math.Abs(Math.Cos(b)) > 1e-9)
            {
                a = Math.Atan2(-r12, r22);
                c = Math.Atan2(-r01, r00);
            }
            else
            {
                // Gimbal lock: the X turn is taken as none and the whole turn about the common axis given to Z.
                a = 0;
                c = Math.Atan2(r10, r11);
            }
            rotationX = RadiansToDegrees(a);
            rotationY = RadiansToDegrees(b);
            rotationZ = RadiansToDegrees(c);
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

        /// <summary>
        /// Inverse of ArcFromCenterRadiusTwoAnglesToStartEndIncludedAngle: the arc that turns
        /// counter-clockwise from start to end by the included angle (degrees; a negative angle
        /// turns clockwise, given here as the counter-clockwise arc from end to start).
        /// </summary>
        public static void ArcFrom_StartEndIncludedAngle_To_CenterRadiusTwoAngles(double startX, double startY,
            double endX, double endY, double includedAngle, out double centerX, out double centerY,
            out double radius, out double startAngle, out double endAngle)
        {
            if (includedAngle < 0)
            {
                Swap(ref startX, ref endX);
                Swap(ref startY, ref endY);
                includedAngle = -includedAngle;
            }

            var dx = endX - startX;
            var dy = endY - startY;
            var chord = Math.Sqrt(dx * dx + dy * dy);
            var half = DegreesToRadians(includedAngle) / 2.0;
            radius = chord / (2.0 * Math.Sin(half));
            // The center lies left of the start-to-end direction for sweeps under 180 degrees.
            var offset = chord == 0 ? 0 : radius * Math.Cos(half) / chord;
            centerX = (startX + endX) / 2.0 - dy * offset;
            centerY = (startY + endY) / 2.0 + dx * offset;
            startAngle = ToPositiveAngle(RadiansToDegrees(Math.Atan2(startY - centerY, startX - centerX)));
            endAngle = ToPositiveAngle(RadiansToDegrees(Math.Atan2(endY - centerY, endX - centerX)));
        }

        /// <summary>
        /// Angle in degrees, from 0 up to 360, of the vector (x, y) counted counter-clockwise from
        /// the positive X axis.
        /// </summary>
        public static double CartesianAngle(double x, double y)
        {
            var angle = RadiansToDegrees(Math.Atan2(y, x));
            return angle < 0 ? angle + 360 : angle;
        }

        public static double RadiansToDegrees(double radians)
        {
            return radians * 180.0 / Math.PI;
        }

        /// <summary>
        /// The angle in [0, 360), e.g. -90 gives 270.
        /// </summary>
        public static double ToPositiveAngle(double angle)
        {
            return NormalizeAngle(angle, 360.0);
        }

        public static double Lerp(double from, double to, double factor)
        {
            return from + (to - from) * factor;
        }

        /// <summary>
        /// Share of the way covered at a time: uniform acceleration over the start duration covering
        /// the start distance, then uniform deceleration to rest over the end duration covering the
        /// end distance; 0 at time 0 and 1 from the end of both phases on.
        /// </summary>
        public static double SmoothTimeCurveInterpolation(double travelDurationOfStart, double travelDurationOfEnd,
            double distanceTravelledFromStart, double distanceTravelledFromEnd, double time)
        {
            var total = distanceTravelledFromStart + distanceTravelledFromEnd;
            double covered;
            if (time <= 0)
            {
                covered = 0;
            }
            else if (time < travelDurationOfStart)
            {
                var share = time / travelDurationOfStart;
                covered = distanceTravelledFromStart * share * share;
            }
            else if (time < travelDurationOfStart + travelDurationOfEnd)
            {
                var remaining = (travelDurationOfStart + travelDurationOfEnd - time) / travelDurationOfEnd;
                covered = distanceTravelledFromStart + distanceTravelledFromEnd * (1 - remaining * remaining);
            }
            else
            {
                covered = total;
            }
            return covered / total;
        }

        /// <summary>
        /// True when the four points, taken in order (either direction, any start corner), are the
        /// corners of a rectangle: the diagonals share their midpoint and have the same length.
        /// </summary>
        public static bool IsRectangleInAnyOrder(int x0, int y0, int x1, int y1, int x2, int y2, int x3, int y3)
        {
            if (x0 + x2 != x1 + x3 || y0 + y2 != y1 + y3)
                return false;
            long d02 = (long)(x2 - x0) * (x2 - x0) + (long)(y2 - y0) * (y2 - y0);
            long d13 = (long)(x3 - x1) * (x3 - x1) + (long)(y3 - y1) * (y3 - y1);
            return d02 == d13 && d02 > 0;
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

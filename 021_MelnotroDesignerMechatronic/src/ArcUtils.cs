/*
 * Circular-arc geometry in double board coordinates, with angles in degrees measured from the +X
 * direction around a center. ComputeArcCenter finds a center from two endpoints, a radius and the
 * large-arc and direction flags, and checks its own choice with GetIsLargeArc.
 * ComputeAngleByCenterAndPoint and ComputePointByAngle convert between points and angles, and
 * GetArcAngle and GetArcMidPoint measure sweeps. The BoardPoint overloads forward to the double
 * overloads and round any point they return back to integers.
 */
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic
{
    public static class ArcUtils
    {
        /// <summary>
        /// Length of a full turn in degrees, used both to wrap angles and as the NormalizeAngle
        /// period.
        /// </summary>
        private const double Period360 = 360.0;

        public static BoardPoint ComputeArcCenter(BoardPoint startPoint, BoardPoint endPoint, int radius,
            bool isLargeArc, bool isClockwise)
        {
            ComputeArcCenter(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y, radius, isLargeArc, isClockwise, out var centerX, out var centerY);

            // Rounds midpoints away from zero, so 2.5 becomes 3; the BoardPoint overload of
            // ComputePointByAngle uses plain Convert.ToInt32 instead, which rounds halves to even.
            var ptCenterX = System.Convert.ToInt32(System.Math.Round(centerX, 0, System.MidpointRounding.AwayFromZero));
            var ptCenterY = System.Convert.ToInt32(System.Math.Round(centerY, 0, System.MidpointRounding.AwayFromZero));

            return new BoardPoint(ptCenterX, ptCenterY);
        }

        /// <summary>
        /// Puts the center on the chord's perpendicular bisector at distance h0 = sqrt(r² − (c/2)²)
        /// from the chord midpoint. It tries the side given by (−dy, dx) first and moves to the
        /// mirror side if the arc does not match isLargeArc. Example: start (0,0), end (6,0),
        /// radius 5 gives chord 6, sin0 0.6, h0 4, first candidate (3,4) and alternative (3,−4).
        /// </summary>
        public static void ComputeArcCenter(double startX, double startY, double endX, double endY, double radius,
            bool isLargeArc, bool isClockwise, out double centerX, out double centerY)
        {
            var ptsDiffX = endX - startX;
            var ptsDiffY = endY - startY;

            // Coincident endpoints leave no chord to bisect and would divide by zero below, so the
            // start point is returned as the center.
            if (ptsDiffX == 0 && ptsDiffY == 0)
            {
                centerX = startX;
                centerY = startY;

                return;
            }

            //
            // STEP 1: Draw a triangle from the start point to the end point to the sixth point, where the 6th point is equidistant from both start and end points.
            //

            // Distance of chord connecting start and end point of arc.
            var secantLength = System.Math.Sqrt(ptsDiffX * ptsDiffX + ptsDiffY * ptsDiffY);
            var r = radius;

            // sin equation is opposite side / hypotenuse
            var sin0 = secantLength * 0.5 / r;

            // A radius below half the chord cannot reach both points, and a zero radius makes sin0
            // infinite. In both cases sin0 is clamped to ±1 and r becomes half the chord, so h0 is
            // effectively zero and the center lands on the chord midpoint. Example: radius 2 with
            // chord 6 gives (3,0).
            if (System.Math.Abs(sin0) > 1)
            {
                sin0 = System.Math.Sign(sin0);
                r = secantLength * 0.5;
            }

            var angle0 = System.Math.Asin(sin0);

            // use cosine to get length.
            var h0 = r * System.Math.Cos(angle0);

            centerX = startX + ptsDiffX * 0.5 - h0 * (ptsDiffY / secantLength);
            centerY = startY + ptsDiffY * 0.5 + h0 * (ptsDiffX / secantLength);

            // GetIsLargeArc measures the sweep around this candidate in the requested direction; a
            // mismatch means the wanted arc belongs to the mirror-image center across the chord.
            if (isLargeArc != GetIsLargeArc(startX, startY, endX, endY, centerX, centerY, isClockwise))
            {
                centerX = startX + ptsDiffX * 0.5 + h0 * (ptsDiffY / secantLength);
                centerY = startY + ptsDiffY * 0.5 - h0 * (ptsDiffX / secantLength);
            }
        }

        public static double ComputeAngleByCenterAndPoint(BoardPoint center, BoardPoint point)
        {
            return ComputeAngleByCenterAndPoint(center.X, center.Y, point.X, point.Y);
        }

        /// <summary>
        /// Returns 0 for a point on the center. Otherwise the AngleBetween result against (1,0) is
        /// replaced by 360 minus itself when diffY is negative, so a point and its mirror across
        /// the horizontal get different angles.
        /// </summary>
        public static double ComputeAngleByCenterAndPoint(double centerX, double centerY, double pointX, double pointY)
        {
            var diffX = pointX - centerX;
            var diffY = pointY - centerY;

            if (0 == diffX && 0 == diffY)
            {
                return 0.0;
            }

            var angle = MathUtilities.AngleBetween(diffX, diffY, 1, 0, true);

            if (diffY < 0)
            {
                angle = Period360 - angle;
            }

            return angle;
        }

        public static void ComputePointByAngle(double centerX, double centerY, double radius, double angle, out double pointX, out double pointY)
        {
            pointX = centerX + radius * System.Math.Cos(MathUtilities.DegreesToRadians(angle));

            pointY = centerY + radius * System.Math.Sin(MathUtilities.DegreesToRadians(angle));
        }

        public static BoardPoint ComputePointByAngle(BoardPoint centerPoint, double radius, double angle)
        {
            ComputePointByAngle(centerPoint.X, centerPoint.Y, radius, angle, out var pointX, out var pointY);

            // Convert.ToInt32 rounds halves to even, so 2.5 becomes 2 and 3.5 becomes 4.
            return new BoardPoint(System.Convert.ToInt32(pointX), System.Convert.ToInt32(pointY));
        }

        /// <summary>
        /// Sweep from startAngle to endAngle in the given direction, assuming both lie within one
        /// turn. Example: start 350, end 10, counterclockwise gives 360 − 340 = 20; equal angles
        /// give 0, not 360.
        /// </summary>
        public static double GetArcAngle(double startAngle, double endAngle, bool isClockwise)
        {
            var excellAngle = System.Math.Abs(startAngle - endAngle);

            if (isClockwise && startAngle < endAngle || !isClockwise && startAngle > endAngle)
            {
                return Period360 - excellAngle;
            }

            return excellAngle;
        }

        public static void GetArcMidPoint(ArcShape arc, out double midX, out double midY)
        {
            GetArcMidPoint(
                startPt: DoubleArc.ImmutablePoint.Create(arc.StartPoint.X, arc.StartPoint.Y),
                centerPt: DoubleArc.ImmutablePoint.Create(arc.Center.X, arc.Center.Y),
                arc.StartAngle,
                arc.EndAngle,
                arc.Clockwise,
                out midX,
                out midY
            );
        }

        public static void GetArcMidPoint(DoubleArc arc, out double midX, out double midY) =>
            GetArcMidPoint(arc.StartPoint, arc.Center, arc.StartAngle, arc.EndAngle, arc.Clockwise, out midX, out midY);

        /// <summary>
        /// Rotates the start point about the center by half the sweep. For clockwise arcs the
        /// angles are swapped and the rotation is negated, and convEnd is lifted by 360 when it
        /// lies below convStart. Example: start 10, end 350, clockwise swaps to 350 and 10, lifts
        /// 10 to 370, giving sweep 20 and rotation −10.
        /// </summary>
        private static void GetArcMidPoint(
            DoubleArc.ImmutablePoint startPt,
            DoubleArc.ImmutablePoint centerPt,
            double startAngle,
            double endAngle,
            bool isClockwise,
            out double midX,
            out double midY)
        {
            var convStart = MathUtilities.NormalizeAngle(startAngle, Period360);
            var convEnd = MathUtilities.NormalizeAngle(endAngle, Period360);

            var direction = 1;

            if (isClockwise)
            {
                // Swap convStart and convEnd
                var tempAngle = convStart;
                convStart = convEnd;
                convEnd = tempAngle;

                direction = -1;
            }

            if (convEnd < convStart)
            {
                convEnd += Period360;
            }

            var angle = direction * (convEnd - convStart) / 2;

            MathUtilities.RotatePoint(startPt.X, startPt.Y, centerPt.X, centerPt.Y, angle, out midX, out midY);
        }

        public static bool GetIsLargeArc(BoardPoint startPoint, BoardPoint endPoint, BoardPoint centerPoint, bool clockwise)
        {
            return GetIsLargeArc(startPoint.X, startPoint.Y, endPoint.X, endPoint.Y, centerPoint.X, centerPoint.Y, clockwise);
        }

        /// <summary>
        /// Derives both endpoint angles with the same reflection rule as
        /// ComputeAngleByCenterAndPoint, then shifts one by a turn so the sweep in the requested
        /// direction is non-negative. A normalized sweep of 180 or more counts as large. Example:
        /// angles 90 to 0 give a clockwise sweep of 90 (false); counterclockwise shifts the start
        /// to −270, giving a sweep of 270 (true).
        /// </summary>
        public static bool GetIsLargeArc(double startX, double startY, double endX, double endY, double centerX,
            double centerY, bool clockwise)
        {
            var tempPointX0 = startX - centerX;
            var tempPointY0 = startY - centerY;
            var tempPointX1 = endX - centerX;
            var tempPointY1 = endY - centerY;

            var startAngle = MathUtilities.AngleBetween(tempPointX0, tempPointY0, 1, 0, true);

            if (tempPointY0 < 0)
            {
                startAngle = Period360 - startAngle;
            }

            var endAngle = MathUtilities.AngleBetween(tempPointX1, tempPointY1, 1, 0, true);

            if (tempPointY1 < 0)
            {
                endAngle = Period360 - endAngle;
            }

            double arcAngle;

            if (clockwise)
            {
                if (endAngle > startAngle)
                {
                    endAngle -= Period360;
                }

                arcAngle = startAngle - endAngle;
            }
            else
            {
                if (startAngle > endAngle)
                {
                    startAngle -= Period360;
                }

                arcAngle = endAngle - startAngle;
            }

            if (MathUtilities.NormalizeAngle(arcAngle, Period360) < 180.0)
            {
                return false;
            }

            return true;
        }
    }
}

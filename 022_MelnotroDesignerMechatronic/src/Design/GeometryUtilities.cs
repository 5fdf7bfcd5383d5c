using Melnotro.Designer.Mechatronic.Contracts;
using NLog;
using System;
namespace Melnotro.Designer.Mechatronic.Design
{
    public static class GeometryUtilities
    {
        /// <summary>
        /// Returns degrees in [0, 360) measured counter-clockwise from +X, e.g. (-1, 1) gives
        /// atan(1)+90 = 135; the origin and the +X axis both give 0.
        /// </summary>
        public static double CartesianAngle(double x, double y)
        {
            // Adding in check to ensure that the final angle is between 0 and 360
            if (x > 0 && y > 0)
                return Math.Atan(y / x) * (180 / Math.PI);
            if (x < 0 && y > 0)
                return Math.Atan(-x / y) * (180 / Math.PI) + 90;
            if (x < 0 && y < 0)
                return Math.Atan(y / x) * (180 / Math.PI) + 180;
            if (x > 0 && y < 0)
                return Math.Atan(-x / y) * (180 / Math.PI) + 270;
            if (x == 0 && y > 0)
                return 90;
            if (x < 0 && y == 0)
                return 180;
            if (x == 0 && y < 0)
                return 270;
            return 0;
        }

        /// <summary>
        /// Each line is written as A*x + B*y = C and solved by Cramer's rule; the lines are treated
        /// as infinite, so the point may lie off both segments.
        /// </summary>
        public static BoardPoint IntersectionPoint(BoardLine firstLine, BoardLine secondLine)
        {// copied from a c++ https://www.geeksforgeeks.org/program-for-point-of-intersection-of-two-lines/
            double firstPointA = firstLine.EndPoint.Y - firstLine.StartPoint.Y;
            double firstPointB = firstLine.StartPoint.X - firstLine.EndPoint.X;
            double firstPointC = firstPointA * (firstLine.StartPoint.X) + firstPointB * (firstLine.StartPoint.Y);

            double secondPointA = secondLine.EndPoint.Y - secondLine.StartPoint.Y;
            double secondPointB = secondLine.StartPoint.X - secondLine.EndPoint.X;
            double secondPointC = secondPointA * (secondLine.StartPoint.X) + secondPointB * (secondLine.StartPoint.Y);

            var determinant = firstPointA * secondPointB - secondPointA * firstPointB;
            // A zero determinant means parallel or coincident lines; exact comparison is used, so
            // nearly parallel lines give huge coordinates instead.
            if (determinant == 0)
            {
                //"The lines are parallel";
                return BoardPoint.NoPoint;
            }

            // Coordinates are truncated toward zero by the int casts, so the result can be up to
            // one unit off the exact intersection.
            var point = new BoardPoint((int)((secondPointB * firstPointC - firstPointB * secondPointC) / determinant),
                                        (int)((firstPointA * secondPointC - secondPointA * firstPointC) / determinant),
                                        0);

            // Results landing on int.MinValue or int.MaxValue are treated as out of range and
            // reported as no point.
            if (point.X == int.MinValue || point.X == int.MaxValue || point.Y == int.MinValue || point.Y == int.MaxValue)
                return BoardPoint.NoPoint;

            return point;
        }

        /// <summary>
        /// Calculate the distance between a point and a line in 2D
        /// </summary>
        /// <param name="point">BoardPoint</param>
        /// <param name="line">Line</param>
        public static double GetDistanceBetweenPointAndLine(BoardPoint point, BoardLine line)
        {
            var linePoint1 = new double[] { line.StartPoint.X, line.StartPoint.Y };
            var linePoint2 = new double[] { line.EndPoint.X, line.EndPoint.Y };
            var point2 = new double[] { point.X, point.Y };

            return GetDistanceBetweenPointAndLine2d(point2, linePoint1, linePoint2);
        }

        /// <summary>
        /// Calculate the distance between a two-dimensional point and a two-dimensional line
        /// </summary>
        /// <param name="point">Double-dimensional point array</param>
        /// <param name="linePoint1">Double-dimensional line start array</param>
        /// <param name="linePoint2">Double-dimensional line end array</param>
        /// <returns>Returns a double value of the shortest distance</returns>
        public static double GetDistanceBetweenPointAndLine2d(double[] point,
                                                              double[] linePoint1,
                                                              double[] linePoint2)
        {
            var x = point[0];
            var y = point[1];
            var x1 = linePoint1[0];
            var y1 = linePoint1[1];
            var x2 = linePoint2[0];
            var y2 = linePoint2[1];

            // A zero-length line gives a zero divisor, so the result is NaN or infinity rather
            // than a distance.
            var deltaLineLength = Math.Sqrt(Math.Pow(x1 - x2, 2) +
                                            Math.Pow(y1 - y2, 2));

            // Cross product magnitude over line length, e.g. point (0,5) to line (0,0)-(10,0)
            // gives 50/10 = 5; the line is infinite, not clipped at its ends.
            return Math.Abs((x2 - x1) * (y1 - y) - (x1 - x) * (y2 - y1)) / deltaLineLength;
        }

        /// <summary>
        /// Returns true if the given point is between start and end points, using a tunable proximity
        /// value (epsilon) for tolerance in near hits.
        /// Assume all the points are colinear. 
        /// https://stackoverflow.com/questions/328107/how-can-you-determine-a-point-is-between-two-other-points-on-a-line-segment
        /// Original https://stackoverflow.com/questions/11907947/how-to-check-if-a-point-lies-on-a-line-between-2-other-points
        /// </summary>
        /// <param name="pt">The BoardPoint to test for collinearness.</param>
        /// <param name="line">Line To test BoardPoint against</param>
        /// <param name="epsilon">Proximity value (tolerance) in PCB units for near hits</param>
        /// <returns>Returns true if pt is on line segment else return false</returns>
        public static bool IsPointOnLineSegment2d(BoardPoint pt, BoardLine line, int epsilon = 20)
        {
            // immedialtely test start and end points, to return quickly on these cases.
            if (Math.Abs(pt.X - line.StartPoint.X) <= epsilon && Math.Abs(pt.Y - line.StartPoint.Y) <= epsilon ||
                Math.Abs(pt.X - line.EndPoint.X) <= epsilon && Math.Abs(pt.Y - line.EndPoint.Y) <= epsilon)
            {
                // A point within epsilon of either end on both axes counts as on the segment
                // without the line test.
                return true;
            }

            var minPtX = line.StartPoint.X;
            var minPtY = line.StartPoint.Y;
            var maxPtX = line.EndPoint.X;
            var maxPtY = line.EndPoint.Y;

            // Min/Max need to be set in case render line starts right to left.
            if (minPtX > maxPtX)
            {
                MathUtilities.Swap(ref minPtX, ref maxPtX);
            }
            if (minPtY > maxPtY)
            {
                MathUtilities.Swap(ref minPtY, ref maxPtY);
            }
            // Growing the box by epsilon on every side keeps near hits at the ends and on
            // axis-aligned segments inside it.
            minPtX -= epsilon;
            minPtY -= epsilon;
            maxPtX += epsilon;
            maxPtY += epsilon;

            // first check if point is with the bounding rect for the
            // line segment, since that is very fast.
            // If the line is astride a minimum or maximum along the X axis or Y axis, then we MUST continue to
            // IsPointOnLine check, as some part of the line might pass through the rectangle's border even if
            // its start and end points are outside it (this would happen e.g. in a square shaped rect if the
            // point is directly to the left AND below the line's mid-point; the line would pass through the
            // left-bottom corner, and although both the start and end points of the line are outside the rect,
            // the line segment would NOT be outside the rect as a whole and must be tested using IsPointOnLine.)
            return pt.X >= minPtX && pt.X <= maxPtX && pt.Y >= minPtY && pt.Y <= maxPtY && IsPointOnLine2d(pt, line, epsilon);
        }

        /// <summary>
        /// Return true of the given pt is on the line between start and endLinePoint points. Assumes all points on the same 2d plane.
        /// </summary>
        /// <param name="pt">Point to test against</param>
        /// <param name="line">Line to test</param>
        /// <param name="epsilon">Tolerance</param>
        /// <returns>Returns true if pt parameter is on line parameter</returns>
        public static bool IsPointOnLine2d(BoardPoint pt, BoardLine line, int epsilon)
        {
            // Takes epsilon as a horizontal offset from the line at the point's Y, not a
            // perpendicular distance, so steep and shallow lines are judged differently.
            var pStart = line.StartPoint;
            var pEnd = line.EndPoint;

            // Horizontal lines have no finite X per Y slope, so only the Y offset is checked.
            if (pEnd.Y == pStart.Y)
                return (Math.Abs(pt.Y - pEnd.Y) <= epsilon);

            // Slope is dX/dY so vertical lines give m = 0 and stay finite; e.g. line (0,0)-(10,20)
            // at y = 10 expects x = 5.
            var m = (double)(pEnd.X - pStart.X) / (double)(pEnd.Y - pStart.Y);
            var x = pStart.X + (pt.Y - pStart.Y) * m;
            return (Math.Abs(pt.X - x) <= epsilon);
        }

        /// <summary>
        /// Returns true if the given point is between startPoint and endLinePoint  points. Assumes all points on the same 2d plane.
        /// https://stackoverflow.com/questions/328107/how-can-you-determine-a-point-is-between-two-other-points-on-a-line-segment
        /// </summary>
        /// <param name="pt">Testes point</param>
        /// <param name="startLinePoint">Line to test</param>
        /// <param name="endLinePoint">Other point</param>
        /// <param name="epsilon">Tolerance</param>
        public static bool IsPointOnLineSegment2d(double[] pt, double[] startLinePoint, double[] endLinePoint, double epsilon)
        {
            // immedialtely test start and end points, to return quickly on these cases.
            if (Math.Abs(pt[0] - startLinePoint[0]) <= epsilon && Math.Abs(pt[1] - startLinePoint[1]) <= epsilon ||
                Math.Abs(pt[0] - endLinePoint[0]) <= epsilon && Math.Abs(pt[1] - endLinePoint[1]) <= epsilon)
            {
                return true;
            }

            var minPtX = startLinePoint[0];
            var minPtY = startLinePoint[1];
            var maxPtX = endLinePoint[0];
            var maxPtY = endLinePoint[1];

            // Min/Max need to be set in case render line starts right to left.
            if (minPtX > maxPtX)
            {
                MathUtilities.Swap(ref minPtX, ref maxPtX);
            }
            if (minPtY > maxPtY)
            {
                MathUtilities.Swap(ref minPtY, ref maxPtY);
            }
            minPtX -= epsilon;
            minPtY -= epsilon;
            maxPtX += epsilon;
            maxPtY += epsilon;

            // first check if point is with the bounding rect for the
            // line segment, since that is very fast.
            // If the line is astride a minimum or maximum along the X axis or Y axis, then we MUST continue to
            // IsPointOnLine check, as some part of the line might pass through the rectangle's border even if
            // its start and end points are outside it (this would happen e.g. in a square shaped rect if the
            // point is directly to the left AND below the line's mid-point; the line would pass through the
            // left-bottom corner, and although both the start and end points of the line are outside the rect,
            // the line segment would NOT be outside the rect as a whole and must be tested using IsPointOnLine.)
            return pt[0] >= minPtX && pt[0] <= maxPtX && pt[1] >= minPtY && pt[1] <= maxPtY &&
                   IsPointOnLine2d(pt, startLinePoint, endLinePoint, epsilon);
        }

        /// <summary>
        /// Return true of the given pt is on the line between start and endLinePoint points. Assumes all points on the same 2d plane.
        /// </summary>
        /// <param name="pt">Testes point</param>
        /// <param name="startLinePoint">Line to test</param>
        /// <param name="endLinePoint">Other point</param>
        public static bool IsPointOnLine2d(double[] pt, double[] startLinePoint, double[] endLinePoint, double epsilon)
        {
            // Same horizontal case as the BoardPoint overload, here with an exact double
            // comparison against zero.
            if (endLinePoint[1] - startLinePoint[1] == 0)
                return (Math.Abs(pt[1] - endLinePoint[1]) <= epsilon);

            // Kept in doubles throughout, so unlike the BoardPoint overload no rounding of
            // coordinates or epsilon occurs.
            var m = (endLinePoint[0] - startLinePoint[0]) / (endLinePoint[1] - startLinePoint[1]);
            var x = startLinePoint[0] + (pt[1] - startLinePoint[1]) * m;
            return (Math.Abs(pt[0] - x) <= epsilon);
        }
    }
}

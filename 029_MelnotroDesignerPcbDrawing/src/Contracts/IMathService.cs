/*
 * Shared 2D geometry helpers on WPF points and rectangles. They cover tolerance comparisons,
 * distances to segments, arcs and rectangles, degree and radian conversion, line, ray and segment
 * intersections, rotation, range mapping, and the centroid and bounds of point sets.
 */
using System;
using System.Collections.Generic;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public interface IMathService
    {
        /// <summary>
        /// The default tolerance is 0.00001, and the Point overload uses the same default.
        /// </summary>
        bool AreCloseToEqual(double a, double b, double epsilon = 0.00001d);

        bool AreCloseToEqual(Point a, Point b, double epsilon = 0.00001d);

        double Distance(Point a, Point b);

        Point GetRectangleCenter(Rect rect);

        Point GetLineMiddlePoint(Point a, Point b);

        double DistanceToLineSegment(Point point, Point start, Point end);

        double DistanceToCounterClockwiseArc(Point point, Point center, double radius, Point arcStart, Point arcEnd);

        /// <summary>
        /// EvaluateCircle and RotatePoint take angles in degrees, so radian values from other code
        /// go through these conversions.
        /// </summary>
        double ToRadians(double degrees);

        double ToDegrees(double radians);

        bool IsPointOnLeftSideOfLine(Point linePoint1, Point linePoint2, Point point);

        /// <summary>
        /// Testing if given line intersects with rectangle.
        /// </summary>
        bool TestIfLineIntersectsRectangle(Rect rectangle, Point lineStartPoint, Point lineEndPoint);
        double? GetRayToLineSegmentIntersection(Ray ray, Point point1, Point point2);
        /// <summary>
        /// Each line is a pair of points, and the nullable result lets the method return no point
        /// at all.
        /// </summary>
        Point? GetLinesIntersectionPoint(Tuple<Point, Point> line1, Tuple<Point, Point> line2);
        /// <summary>
        /// Writes into the caller-supplied resultPoints array and returns an int; sqrEps defaults
        /// to 1E-06, unlike the 0.00001 default above.
        /// </summary>
        int GetLineSegmentIntersectionPoint(Tuple<Point, Point> seg1, Tuple<Point, Point> seg2, Point[] resultPoints, double sqrEps = 1E-06);

        void GetRectangleMinAndMax(Rect rectangle, out Point min, out Point max);

        /// <summary>
        /// The angle is in degrees, as for RotatePoint.
        /// </summary>
        Point EvaluateCircle(Point center, double radius, double angleInDegrees);

        double MapRanges(double value, double sourceMin, double sourceMax, double targetMin, double targetMax);

        Point RotatePoint(Point point, Point origin, double angleInDegrees);

        double AngularDistanceFromChordLength(double radius, double chordLength);

        double NormalizeAngle(double angle);

        double GetDistanceFromPointToRectangle(Point point, Rect rect);

        Point GetCentroid(IList<Point> poly);

        Rect GetBoundingBox(IEnumerable<Point> points);
    }
}

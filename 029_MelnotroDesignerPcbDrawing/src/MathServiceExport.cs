/*
 * Exposes the static MathService calculations as an IMathService instance through a MEF Export, so
 * parts can import it instead of calling the static class. Each member forwards to the MathService
 * method of the same name and returns its result. Arguments pass through unchanged, except in
 * GetLinesIntersectionPoint, which unpacks its two tuples into four points. The class has no
 * fields, so one instance can serve any number of importers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// IMathService for the parts that import it: MathService's calculations.
    /// </summary>
    [Export(typeof(IMathService))]
    internal class MathServiceExport : IMathService
    {
        /// <summary>
        /// C# takes default parameter values from the type a call is made through. A caller holding
        /// IMathService gets the interface's default epsilon; the 0.00001 written here applies only
        /// to calls made on MathServiceExport directly. The same rule holds for the next overload.
        /// </summary>
        public bool AreCloseToEqual(double a, double b, double epsilon = 0.00001d) => MathService.AreCloseToEqual(a, b, epsilon);
        public bool AreCloseToEqual(Point a, Point b, double epsilon = 0.00001d) => MathService.AreCloseToEqual(a, b, epsilon);
        public double Distance(Point a, Point b) => MathService.Distance(a, b);
        public Point GetRectangleCenter(Rect rect) => MathService.GetRectangleCenter(rect);
        public Point GetLineMiddlePoint(Point a, Point b) => MathService.GetLineMiddlePoint(a, b);
        public double DistanceToLineSegment(Point point, Point start, Point end) => MathService.DistanceToLineSegment(point, start, end);
        public double DistanceToCounterClockwiseArc(Point point, Point center, double radius, Point arcStart, Point arcEnd) => MathService.DistanceToCounterClockwiseArc(point, center, radius, arcStart, arcEnd);
        public double ToRadians(double degrees) => MathService.ToRadians(degrees);
        public double ToDegrees(double radians) => MathService.ToDegrees(radians);
        public bool IsPointOnLeftSideOfLine(Point linePoint1, Point linePoint2, Point point) => MathService.IsPointOnLeftSideOfLine(linePoint1, linePoint2, point);
        public bool TestIfLineIntersectsRectangle(Rect rectangle, Point lineStartPoint, Point lineEndPoint) => MathService.TestIfLineIntersectsRectangle(rectangle, lineStartPoint, lineEndPoint);
        public double? GetRayToLineSegmentIntersection(Ray ray, Point point1, Point point2) => MathService.GetRayToLineSegmentIntersection(ray, point1, point2);
        /// <summary>
        /// Each tuple is unpacked into its two points. A null tuple throws NullReferenceException
        /// here, before MathService is reached.
        /// </summary>
        public Point? GetLinesIntersectionPoint(Tuple<Point, Point> line1, Tuple<Point, Point> line2) => MathService.GetLinesIntersectionPoint(line1.Item1, line1.Item2, line2.Item1, line2.Item2);
        /// <summary>
        /// resultPoints is handed to MathService as given, and the int it returns is passed back
        /// unchanged. As with epsilon above, the sqrEps default written here applies only to direct
        /// calls on this class.
        /// </summary>
        public int GetLineSegmentIntersectionPoint(Tuple<Point, Point> seg1, Tuple<Point, Point> seg2, Point[] resultPoints, double sqrEps = 1E-06) => MathService.GetLineSegmentIntersectionPoint(seg1, seg2, resultPoints, sqrEps);
        /// <summary>
        /// The out parameters are passed straight through, so min and max hold whatever MathService
        /// assigns to them.
        /// </summary>
        public void GetRectangleMinAndMax(Rect rectangle, out Point min, out Point max) => MathService.GetRectangleMinAndMax(rectangle, out min, out max);
        public Point EvaluateCircle(Point center, double radius, double angleInDegrees) => MathService.EvaluateCircle(center, radius, angleInDegrees);
        public double MapRanges(double value, double sourceMin, double sourceMax, double targetMin, double targetMax) => MathService.MapRanges(value, sourceMin, sourceMax, targetMin, targetMax);
        public Point RotatePoint(Point point, Point origin, double angleInDegrees) => MathService.RotatePoint(point, origin, angleInDegrees);
        public double AngularDistanceFromChordLength(double radius, double chordLength) => MathService.AngularDistanceFromChordLength(radius, chordLength);
        public double NormalizeAngle(double angle) => MathService.NormalizeAngle(angle);
        public double GetDistanceFromPointToRectangle(Point point, Rect rect) => MathService.GetDistanceFromPointToRectangle(point, rect);
        public Point GetCentroid(IList<Point> poly) => MathService.GetCentroid(poly);
        public Rect GetBoundingBox(IEnumerable<Point> points) => MathService.GetBoundingBox(points);
    }
}

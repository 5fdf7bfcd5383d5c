using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Compares board shapes and lines within a tolerance in board units, as change detection
    /// decides whether an outline, cutout, region or line has moved.
    /// </summary>
    public static class ShapeComparisonUtility
    {
        /// <summary>
        /// Same start and end points within tolerance (by default the same points).
        /// </summary>
        public static bool Equal(BoardLine line1, BoardLine line2, int tolerance = 0)
        {
            if (line1 == null || line2 == null)
            {
                return line1 == null && line2 == null;
            }
            return line1.StartPoint.IsCloseTo(line2.StartPoint, tolerance) && line1.EndPoint.IsCloseTo(line2.EndPoint, tolerance);
        }

        /// <summary>
        /// Same kind of shape with the same defining points within tolerance; with a shape service
        /// both shapes are first preprocessed by it. Without a tolerance the points must be the same.
        /// </summary>
        public static bool Equal(GeometricShape shape1, GeometricShape shape2, IDesignShapeService designShapeService = null, double tolerance = 0)
        {
            if (shape1 == null || shape2 == null)
            {
                return shape1 == null && shape2 == null;
            }
            if (designShapeService != null)
            {
                shape1 = designShapeService.PreprocessShape(shape1) ?? shape1;
                shape2 = designShapeService.PreprocessShape(shape2) ?? shape2;
            }
            if (shape1.ShapeType != shape2.ShapeType)
            {
                return false;
            }
            int tol = (int)Math.Round(tolerance);
            switch (shape1)
            {
                case ComplexShape complex1:
                    var complex2 = (ComplexShape)shape2;
                    var shapes1 = complex1.Shapes ?? new GeometricShape[0];
                    var shapes2 = complex2.Shapes ?? new GeometricShape[0];
                    return complex1.IsHole == complex2.IsHole && shapes1.Length == shapes2.Length
                        && shapes1.Zip(shapes2, (s1, s2) => Equal(s1, s2, designShapeService, tolerance)).All(x => x);
                case PolylineShape polyline1:
                    return PointsEqual(polyline1.Points, ((PolylineShape)shape2).Points, tol);
                case ArcShape arc1:
                    var arc2 = (ArcShape)shape2;
                    return arc1.Center.IsCloseTo(arc2.Center, tol) && Math.Abs(arc1.Radius - arc2.Radius) <= tol
                        && arc1.StartPoint.IsCloseTo(arc2.StartPoint, tol) && arc1.EndPoint.IsCloseTo(arc2.EndPoint, tol)
                        && arc1.Clockwise == arc2.Clockwise;
                case CircleShape circle1:
                    var circle2 = (CircleShape)shape2;
                    return circle1.Center.IsCloseTo(circle2.Center, tol) && Math.Abs(circle1.Diameter - circle2.Diameter) <= tol;
                case BSplineShape spline1:
                    var spline2 = (BSplineShape)shape2;
                    return spline1.Order == spline2.Order && PointsEqual(spline1.ControlPoints, spline2.ControlPoints, tol);
                case EllipticalArcShape ellipse1:
                    var ellipse2 = (EllipticalArcShape)shape2;
                    return ellipse1.Center.IsCloseTo(ellipse2.Center, tol) && ellipse1.MajorAxisPoint.IsCloseTo(ellipse2.MajorAxisPoint, tol)
                        && ellipse1.MinorAxisPoint.IsCloseTo(ellipse2.MinorAxisPoint, tol)
                        && ellipse1.StartPoint.IsCloseTo(ellipse2.StartPoint, tol) && ellipse1.EndPoint.IsCloseTo(ellipse2.EndPoint, tol);
                default:
                    return shape1.GetStartPoint().IsCloseTo(shape2.GetStartPoint(), tol) && shape1.GetEndPoint().IsCloseTo(shape2.GetEndPoint(), tol);
            }
        }

        /// <summary>
        /// The shapes as single pieces: complex shapes are opened (at any depth) and polylines cut into their
        /// two-point segments; other shapes are given as they are.
        /// </summary>
        public static IEnumerable<GeometricShape> SplitShapeToPrimitives(GeometricShape[] shapes)
        {
            foreach (var shape in shapes ?? new GeometricShape[0])
            {
                if (shape is ComplexShape complex)
                {
                    foreach (var inner in SplitShapeToPrimitives(complex.Shapes))
                        yield return inner;
                }
                else if (shape is PolylineShape polyline && polyline.Points != null && polyline.Points.Length > 2)
                {
                    for (int i = 0; i < polyline.Points.Length - 1; i++)
                        yield return new PolylineShape { Points = new[] { polyline.Points[i], polyline.Points[i + 1] } };
                }
                else
                {
                    yield return shape;
                }
            }
        }

        /// <summary>
        /// The two pieces have the same chord (distance from start to end point) within epsilon.
        /// </summary>
        public static bool SameStartToEndLength(GeometricShape shape1, GeometricShape shape2, double epsilon)
        {
            if (shape1 == null || shape2 == null)
            {
                return false;
            }
            BoardPoint start1 = shape1.GetStartPoint(), end1 = shape1.GetEndPoint();
            BoardPoint start2 = shape2.GetStartPoint(), end2 = shape2.GetEndPoint();
            var chord1 = MathUtilities.GetDistanceBetweenPoints(start1.X, start1.Y, end1.X, end1.Y);
            var chord2 = MathUtilities.GetDistanceBetweenPoints(start2.X, start2.Y, end2.X, end2.Y);
            return MathUtilities.AreClose(chord1, chord2, epsilon);
        }

        private static bool PointsEqual(IList<BoardPoint> points1, IList<BoardPoint> points2, int tolerance)
        {
            if (points1 == null || points2 == null)
            {
                return points1 == null && points2 == null;
            }
            if (points1.Count != points2.Count)
            {
                return false;
            }
            for (int i = 0; i < points1.Count; i++)
            {
                if (!points1[i].IsCloseTo(points2[i], tolerance))
                {
                    return false;
                }
            }
            return true;
        }
    }

    public static class StringComparisonEx
    {
        /// <summary>
        /// Ordinal comparison in which null and the empty string are the same.
        /// </summary>
        public static bool AreEqual(string first, string second)
        {
            return string.Equals(first ?? string.Empty, second ?? string.Empty, StringComparison.Ordinal);
        }
    }
}

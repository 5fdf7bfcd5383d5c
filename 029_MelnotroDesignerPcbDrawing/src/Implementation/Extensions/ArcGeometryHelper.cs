/*
 * Geometry for circular arcs stored in IArcFigure, with arc angles in degrees measured from the
 * unit X vector and folded into [0, 360). The edit methods EditArcSegmentByCenterPoint,
 * EditAsCornerArc and ShiftArcByExtremePoints first set the center, radius, extreme points and
 * middle point. They then call DetermineAnglesByArcPoints, which turns those points back into
 * StartAngle, EndAngle and IsClockwiseAngle; only the zero-radius corner case skips that step.
 * Intersection methods return null for no contact, one point for tangency and two points
 * otherwise. The bounds methods widen the box spanned by the endpoints with any axis extreme point
 * the arc passes.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Primitives;
using Melnotro.Designer.PcbDrawing.Implementation.Primitives;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

public static class ArcGeometryHelper
{
    /// <summary>
    /// Reference direction for angle zero; GetArcAngle and GetPointByAngle both measure from it.
    /// </summary>
    public static readonly Vector Normal = new(1.0, 0.0);
    /// <summary>
    /// Tolerance for the tangency test and for IsBetween.
    /// </summary>
    public const double Epsilon = 1e-8;
    public const double FullCircle2PI = 2 * Math.PI;

    /// <summary>
    /// Folds an angle into [0, factor) by adding one period first: -90 gives 270 and 450 gives 90.
    /// Only inputs above -factor end non-negative, so -400 gives -40.
    /// </summary>
    public static double NormalizeAngle(this double degrees, double factor = 360)
    {
        return (factor + degrees) % factor;
    }

    public static double GetArcAngle(this Vector direction)
    {
        return GetArcAngle(direction, Normal);
    }

    /// <summary>
    /// Vector.AngleBetween gives a signed angle in (-180, 180], and normalizing maps it into [0,
    /// 360), so a direction 90 degrees to one side of normal gives 90 and the other side gives 270.
    /// </summary>
    public static double GetArcAngle(this Vector direction, Vector normal)
    {
        double angle = Vector.AngleBetween(normal, direction);

        return NormalizeAngle(angle);
    }

    /// <summary>
    /// Sweep from StartAngle to EndAngle in the increasing direction, replaced by its complement
    /// for clockwise arcs: start 30 and end 90 give 60, or 300 if clockwise. Equal start and end
    /// give 0 either way, which GetArcBounds treats as a full circle.
    /// </summary>
    public static double GetFullArcAngle(this IArcFigure arc)
    {
        double angle = NormalizeAngle(arc.EndAngle - arc.StartAngle);

        return !arc.IsClockwiseAngle ? angle : (360 - angle) % 360;
    }

    /// <summary>
    /// The unit X vector is rotated by the angle, scaled by Radius and added to CenterPoint.
    /// </summary>
    public static Point GetPointByAngle(this IArcFigure arc, double angleDegree)
    {
        Vector handleVector = Normal.RotateCounterClockwise(angleDegree.ToRadians());

        return arc.CenterPoint + (handleVector * arc.Radius);
    }

    /// <summary>
    /// Both parameters are struct copies, so normalizing them leaves the caller's vectors
    /// unchanged. The result is the unit bisector of the two directions; opposite directions sum to
    /// a zero vector, which has no direction.
    /// </summary>
    public static Vector GetMiddleNormal(Vector firstVector, Vector secondVector)
    {
        firstVector.Normalize();
        secondVector.Normalize();

        Vector resultVector = firstVector + secondVector;
        resultVector.Normalize();

        return resultVector;
    }

    /// <summary>
    /// Target lies between start and end, in either order, when its two distances add up to the
    /// whole span. With bounds 1 and 3, target 2 gives 1 + 1 = 2 (true), while target 4 gives 1 + 3
    /// = 4 against 2 (false).
    /// </summary>
    public static bool IsBetween(this double target, double start, double end, double tolerance = Epsilon)
    {
        return Math.Abs(Math.Abs(end - start) - (Math.Abs(end - target) + Math.Abs(target - start))) < tolerance;
    }

    /// <summary>
    /// Tests the cosine and the sine of the angle separately with IsBetween, each against the
    /// matching components of the two bounding angles.
    /// </summary>
    public static bool IsAngleBetweenWrong(this double angleRadians, double firstAngleRadians, double secondAngleRadians)
    {
        double cx = Math.Cos(angleRadians);
        double cy = Math.Sin(angleRadians);

        double ax = Math.Cos(firstAngleRadians);
        double ay = Math.Sin(firstAngleRadians);

        double bx = Math.Cos(secondAngleRadians);
        double by = Math.Sin(secondAngleRadians);

        return  IsBetween(cx, ax, bx) &&
            IsBetween(cy, ay, by);
    }

    /// <summary>
    /// Reads the stored StartAngle, so StartAngle must already match the start point.
    /// </summary>
    public static bool IsClockwise(this IArcFigure arc)
    {
        // extreme points detection work  wrong on arc ware arc angle more than 180 degree
        double midAngle = GetArcAngle(arc.MiddlePoint - arc.CenterPoint);

        return DetermineIsArcClockwise(arc.StartAngle, midAngle);
    }

    /// <summary>
    /// All three angles are first folded into [0, 2π), and the endpoints count as outside. When
    /// first is below second the range is the plain interval; otherwise it wraps through zero, so
    /// first 3π/2 and second π/2 accept 0 and 7π/4 but reject π.
    /// </summary>
    public static bool IsAngleBetween(this double angleRadians, double firstAngleRadians, double secondAngleRadians)
    {
        double firstNormalizedAngle = NormalizeAngle(firstAngleRadians, FullCircle2PI);
        double secondNormalizedAngle = NormalizeAngle(secondAngleRadians, FullCircle2PI);
        double normalizedAngle = NormalizeAngle(angleRadians, FullCircle2PI);

        if (firstNormalizedAngle < secondNormalizedAngle)
        {
            return firstNormalizedAngle < normalizedAngle && normalizedAngle < secondNormalizedAngle;
        }

        return firstNormalizedAngle < normalizedAngle   // second angle must be after
               || normalizedAngle < secondNormalizedAngle;
    }

    public static bool DetermineIsArcClockwise(double startAngle, double midAngle)
    {
        /*
            https://wiki.freecad.org/Arc#ArcCW.26ArcCC
            https://answers.sap.com/questions/5661894/which-is-clockwise-and-which-direction-is-counter-.html
            PointAngle is missing, but since you're dealing with angles you always have an implied SWEEPANGLE. If it's negative, it's drawn clockwise, otherwise counterclockwise.
        */
        double sweepAngle = midAngle - startAngle;

        // Both inputs lie in [0, 360), so the sweep lies in (-360, 360). Clockwise means a
        // non-positive sweep of at most 180, or a positive sweep above 180. Start 10 and mid 60
        // give 50 (counterclockwise); start 10 and mid 350 give 340 (clockwise); start 350 and mid
        // 10 give -340 (counterclockwise). A zero sweep counts as clockwise.
        return (sweepAngle <= 0) ^ (Math.Abs(sweepAngle) > 180);
    }

    /// <summary>
    /// Recomputes the stored angles from ExtremePoint1, ExtremePoint2 and MiddlePoint relative to
    /// CenterPoint; Radius is left as it is.
    /// </summary>
    public static void DetermineAnglesByArcPoints(this IArcFigure arc)
    {
        var startAngleVector = arc.ExtremePoint1 - arc.CenterPoint;
        var endAngleVector = arc.ExtremePoint2 - arc.CenterPoint;
        double midAngle = GetArcAngle(arc.MiddlePoint - arc.CenterPoint);
        
        // StartAngle must be assigned before the direction test below, because that test reads it
        // back from the arc.
        arc.StartAngle = GetArcAngle(startAngleVector);
        arc.EndAngle = GetArcAngle(endAngleVector);

        arc.IsClockwiseAngle = DetermineIsArcClockwise(arc.StartAngle, midAngle);
    }

    /// <summary>
    /// Swapping start with end, and one extreme point with the other, describes the same arc
    /// traversed the other way. MiddlePoint stays valid because it lies on the arc in both
    /// directions. Arcs that are already counterclockwise are returned unchanged.
    /// </summary>
    public static void MakeArcCounterClockwise(this IArcFigure arc)
    {
        if (!arc.IsClockwiseAngle)
        {
            return;
        }

        arc.IsClockwiseAngle = false;

        (arc.StartAngle, arc.EndAngle) = (arc.EndAngle, arc.StartAngle);

        (arc.ExtremePoint1, arc.ExtremePoint2) = (arc.ExtremePoint2, arc.ExtremePoint1);
    }

    /// <summary>
    /// Works from the point of the line nearest the center. A non-positive radius or a line passing
    /// outside the circle gives null.
    /// </summary>
    public static Point[] GetCircleAndLineIntersectionPoints(Point center, double radius, Point pointOnLine, Vector direction)
    {
        if (radius <= 0)
        {
            return null;
        }

        Vector closestPointVector = GeometryHelper.NearestPointOnLine(center, pointOnLine, pointOnLine + direction) - center;
        double distance = closestPointVector.Length;

        // When the nearest point is within Epsilon of the radius, the line is tangent and that
        // single point is returned.
        if (Math.Abs(distance - radius) < Epsilon)
        {
            return new[] { center + closestPointVector };
        }

        if (distance > radius)
        {
            return null;
        }

        closestPointVector.Normalize();
        // alpha is the angle at the center between the nearest point and each intersection. Radius
        // 5 at distance 3 gives acos(0.6) ≈ 53.13 degrees, which puts the two points 4 units to
        // either side of the nearest point along the line.
        double alpha = Math.Acos(distance / radius);

        return new[] { center + closestPointVector.RotateCounterClockwise(alpha, radius), center + closestPointVector.RotateCounterClockwise(-alpha, radius) };
    }

    /// <summary>
    /// Reduces to a circle-line intersection: the common chord is perpendicular to the center line,
    /// at distance r from center1.
    /// </summary>
    public static Point[] GetCirclesIntersectionPoints(Point center1, double radius1, Point center2, double radius2)
    {
        Vector direction = center2 - center1;
        double dist = direction.Length;
        direction.Normalize();

        if (dist > radius1 + radius2)
        {
            return null;
        }

        // Only exact equality returns a single point here; nearly touching circles go on to the
        // line method, whose Epsilon check can still yield one point.
        if (dist == radius1 + radius2)
        {
            return new[] { center1 + (direction * radius1) };
        }
        
        // Centers (0,0) and (6,0) with both radii 5 give r = 36 / 12 = 3, and the line method then
        // yields (3, 4) and (3, -4). When one circle lies inside the other, r exceeds radius1:
        // radius1 5, radius2 1 and dist 1 give 12.5, so the line method returns null.
        double r = (radius1 * radius1 - radius2 * radius2 + dist * dist) / (2.0 * dist);
        Point pointOnLine = center1 + (direction * r);

        return GetCircleAndLineIntersectionPoints(center1, radius1, pointOnLine, direction.OrthogonalLeft());
    }

    /// <summary>
    /// Radius is taken from ExtremePoint1 alone. The sum of the two extreme directions lies between
    /// them on the side under 180 degrees, so the rebuilt arc is the shorter one.
    /// </summary>
    public static void EditArcSegmentByCenterPoint(this IArcFigure arc, Point centerPoint, double epsilon = Epsilon)
    {
        arc.CenterPoint = centerPoint;

        Vector firstVector = arc.ExtremePoint1 - arc.CenterPoint;
        Vector secondVector = arc.ExtremePoint2 - arc.CenterPoint;

        arc.Radius = firstVector.Length;
        
        Vector middleNormal = firstVector + secondVector;
        middleNormal.Normalize();

        arc.MiddlePoint = centerPoint + middleNormal * arc.Radius;

        DetermineAnglesByArcPoints(arc);
    }

    /// <summary>
    /// Fits a fillet into the corner between the legs toward firstPoint and lastPoint. The radius
    /// is capped at the shorter leg and written back through ref, so the caller sees the value
    /// actually used.
    /// </summary>
    public static void EditAsCornerArc(this IArcFigure arc, Point firstPoint, Point cornerPoint, Point lastPoint, ref double radius, double epsilon = Epsilon)
    {
        Vector firstVector = firstPoint - cornerPoint;
        Vector secondVector = lastPoint - cornerPoint;

        radius = Helper.Min(radius, firstVector.Length, secondVector.Length);

        // A near-zero radius collapses the center and both extreme points onto the corner and
        // returns without updating MiddlePoint or the angles.
        if (Math.Abs(radius) < epsilon)
        {
            arc.ExtremePoint1 = cornerPoint;
            arc.ExtremePoint2 = cornerPoint;
            arc.CenterPoint = cornerPoint;

            return;
        }

        firstVector.Normalize();
        secondVector.Normalize();

        var middleVector = firstVector + secondVector;
        middleVector.Normalize();
        
        // With half-angle θ between the legs, the center lies r / sin θ from the corner along the
        // bisector, and each tangent point lies r / tan θ from the corner along its leg. A right
        // angle with radius 1 gives θ = 45, a center distance ≈ 1.414 and a tangent distance of 1.
        double angle = Math.Abs(Vector.AngleBetween(firstVector, secondVector) / 2.0);
        double centerDistance = radius / Math.Sin(angle.ToRadians());
        double extremeDistance = radius / Math.Tan(angle.ToRadians());
        
        arc.CenterPoint = cornerPoint + middleVector * centerDistance;
        // The middle point is the arc point nearest the corner, one radius back from the center
        // toward it.
        arc.MiddlePoint = arc.CenterPoint - middleVector * radius;

        arc.ExtremePoint1 = cornerPoint + firstVector * extremeDistance;
        arc.ExtremePoint2 = cornerPoint + secondVector * extremeDistance;

        DetermineAnglesByArcPoints(arc);
    }

    /// <summary>
    /// Rebuilds the arc from two endpoints and a sweep in radians. The existing IsClockwiseAngle is
    /// kept and decides which side of the chord the center goes to, so it must be set before the
    /// call.
    /// </summary>
    public static void ShiftArcByExtremePoints(this IArcFigure arc, Point startArcPoint, Point endArcPoint, double arcAngleRadians)
    {
        Vector centerToStartVector = endArcPoint - startArcPoint;
        double halfAngle = arcAngleRadians / 2.0;

        arc.ExtremePoint1 = startArcPoint;
        arc.ExtremePoint2 = endArcPoint;
        // Half the chord divided by the sine of the half sweep. A chord of 2 with sweep π gives
        // radius 1 and puts the center at the chord midpoint; sweep π/2 gives radius ≈ 1.414 and a
        // center distance of 1.
        arc.Radius = (centerToStartVector.Length / 2.0) / Math.Sin(halfAngle);

        Vector orthogonal = !arc.IsClockwiseAngle ? centerToStartVector.OrthogonalRight() : centerToStartVector.OrthogonalLeft();
        orthogonal.Normalize();

        double centerDistance = arc.Radius * Math.Cos(halfAngle);
        Point orthoPoint = arc.ExtremePoint1 + centerToStartVector / 2.0;

        arc.CenterPoint = orthoPoint - orthogonal * centerDistance;
        // The middle point lies on the chord's perpendicular bisector, one radius from the center
        // on the side opposite the center's offset, so it is the midpoint of the arc.
        arc.MiddlePoint = arc.CenterPoint + orthogonal * arc.Radius;

        DetermineAnglesByArcPoints(arc);
    }

    public static double Sqr(double x) => x * x;

    /// <summary>
    /// Point on an axis-aligned ellipse in the direction of angle (radians) from center, using the
    /// polar radius 1 / sqrt(cos²/a² + sin²/b²). Radii 2 and 1 at angle 0 give center + (2, 0); a
    /// zero radius returns the center.
    /// </summary>
    public static Point GetPointFromAngleForEllipse(Point center, double radius, double secondaryRadius, double angle)
    {
        if (radius == 0 || secondaryRadius == 0)
        {
            return center;
        }

        double c = Math.Cos(angle);
        double s = Math.Sin(angle);

        double a = Math.Sqrt(1.0 / (Sqr(c / radius) + Sqr(s / secondaryRadius)));

        return new Point(center.X + a * c, center.Y + a * s);
    }

    /// <summary>
    /// Angles are in radians, and the arc runs from startAngle to endAngle in the increasing
    /// direction. Besides the two endpoints, each axis extreme at 0, π/2, π or 3π/2 strictly inside
    /// that range widens the box; an extreme that falls exactly on an endpoint is already covered
    /// by it.
    /// </summary>
    public static Rect GetArcBounds(Point center, double radius1, double radius2, double startAngle, double endAngle)
    {
        var points = new List<Point> {
            GetPointFromAngleForEllipse(center, radius1, radius2, startAngle),
            GetPointFromAngleForEllipse(center, radius1, radius2, endAngle),
        };

        foreach (double angle in new[] { 0.0, Math.PI / 2, Math.PI, Math.PI * 3 / 2 })
        {
            if (!IsAngleBetween(angle, startAngle, endAngle))
            {
                continue;
            }

            points.Add(GetPointFromAngleForEllipse(center, radius1, radius2, angle));
        }

        return GeometryHelper.GetPointsBounds(points.ToArray());
    }

    public static Rect GetArcBounds(Rect rect, double startAngle, double endAngle)
    {
        return GetArcBounds(new Point((rect.Left + rect.Right) / 2, (rect.Top + rect.Bottom) / 2), rect.Width / 2, rect.Height / 2, startAngle, endAngle);
    }

    public static Rect GetArcBounds(this IArcFigure arc)
    {
        // A zero sweep means start equals end, and the arc is boxed as the full circle.
        if (GetFullArcAngle(arc) == 0)
        {
            return new Rect(arc.CenterPoint + new Vector(arc.Radius, arc.Radius), arc.CenterPoint + new Vector(-arc.Radius, -arc.Radius));
        }

        var rect = new Rect(arc.ExtremePoint1, arc.ExtremePoint2);

        var vect1 = arc.ExtremePoint1 - arc.CenterPoint;
        var vect2 = arc.ExtremePoint2 - arc.CenterPoint;
        var middle = arc.MiddlePoint - arc.CenterPoint;

        var arr = new[]
        {
            new Vector(0, arc.Radius), new Vector(-arc.Radius, 0), new Vector(0, -arc.Radius), new Vector(arc.Radius, 0)
        };

        // An axis direction is added when it lies between the middle direction and one of the
        // extreme directions. Opposite signs of the two signed angles place it between them, and a
        // summed magnitude under 180 keeps it on the shorter side.
        for (int i = 0; i < arr.Length; i++)
        {
            double angle1 = Vector.AngleBetween(arr[i], vect1);
            double angle2 = Vector.AngleBetween(arr[i], vect2);
            double angleMiddle = Vector.AngleBetween(arr[i], middle);

            bool f1 = !double.IsNaN(angle1) && !double.IsNaN(angleMiddle) && Math.Sign(angle1) != Math.Sign(angleMiddle) && Math.Abs(angle1) + Math.Abs(angleMiddle) < 180;
            bool f2 = !double.IsNaN(angle1) && !double.IsNaN(angleMiddle) && Math.Sign(angle2) != Math.Sign(angleMiddle) && Math.Abs(angle2) + Math.Abs(angleMiddle) < 180;

            if (f1 || f2)
            {
                rect.Union(arc.CenterPoint + arr[i]);
            }
        }

        return rect;
    }

    /// <summary>
    /// A rotation adds its angle. A negative X scale mirrors the angle to 180 - a and a negative Y
    /// scale negates it, each toggling arcInverse, so two flips cancel the flag: 30 under ScaleX -1
    /// gives 150 inverted, and under both flips gives 210 not inverted. Any other transform type
    /// returns the angle unchanged.
    /// </summary>
    public static double TransformAngle(this double degrees, System.Windows.Media.Transform transform, out bool arcInverse)
    {
        arcInverse = false;

        if (transform is System.Windows.Media.RotateTransform rotateTransform)
        {
            return (degrees + rotateTransform.Angle).NormalizeAngle();
        }

        if (transform is System.Windows.Media.ScaleTransform scaleTransform)
        {
            double result = degrees;

            if (scaleTransform.ScaleX < 0)
            {
                arcInverse = !arcInverse;
                result = (180 - result).NormalizeAngle();
            }

            if (scaleTransform.ScaleY < 0)
            {
                arcInverse = !arcInverse;
                result = (-result).NormalizeAngle();
            }

            return result;
        }

        return degrees;
    }
}

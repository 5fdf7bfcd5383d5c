/*
 * Point, Vector and Rect helpers for 2D drawing geometry: shifting, rotating, finding
 * perpendiculars, growing bounding boxes, hit testing and distance checks. Several helpers build
 * on each other. Rotate uses RotateCounterClockwise, and IsPointOnEdge uses ProjectionOnAxis.
 * Tolerances default to Epsilon, but HasDistance compares it against a squared length.
 */
using System;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public static class VectorGraphicsExtensions
    {
        public const double RadiansOf30Degrees = Math.PI / 6;
        /// <summary>
        /// Absolute tolerance. SameDirection snaps smaller components to zero with it, and it is
        /// the default threshold for HasDistance and IsPointOnEdge.
        /// </summary>
        public const double Epsilon = 0.00000001;

        public static readonly double Sin30 = Math.Sin(RadiansOf30Degrees);
        public static readonly double Cos30 = Math.Cos(RadiansOf30Degrees);
        public static readonly double Tan30 = Math.Tan(RadiansOf30Degrees);

        public static readonly Vector EmptyVector = new Vector(0, 0);
        /// <summary>
        /// NaN in both components; any arithmetic with it yields NaN.
        /// </summary>
        public static readonly Vector UndefinedVector = new Vector(double.NaN, double.NaN);

        public static Point ShiftX(this Point point, double shift)
        {
            return new Point(point.X + shift, point.Y);
        }

        public static Point ShiftY(this Point point, double shift)
        {
            return new Point(point.X, point.Y + shift);
        }

        /// <summary>
        /// Standard 2D rotation matrix, then scaling. Rotating (1,0) by π/2 gives about (0,1), and
        /// with lengthMultiplier 2 it gives (0,2).
        /// </summary>
        public static Vector RotateCounterClockwise(this Vector target, double angleInRadians, double lengthMultiplier = 1)
        {
            var cos = Math.Cos(angleInRadians);
            var sin = Math.Sin(angleInRadians);

            var result = new Vector
            {
                X = (target.X * cos - target.Y * sin) * lengthMultiplier,
                Y = (target.X * sin + target.Y * cos) * lengthMultiplier
            };

            return result;
        }

        /// <summary>
        /// Turns the vector 90° counterclockwise with its length kept, e.g. (1,0) becomes (0,1);
        /// OrthogonalRight gives the opposite, (0,-1).
        /// </summary>
        public static Vector OrthogonalLeft(this Vector dir)
        {
            return new Vector(-dir.Y, dir.X);
        }

        public static Vector OrthogonalRight(this Vector dir)
        {
            return new Vector(dir.Y, -dir.X);
        }

        /// <summary>
        /// A Size.Empty or 0×0 size adds nothing and the input is returned as is, even when it is
        /// null. Otherwise the result is the new rect, unioned with the target when one exists. For
        /// example, null plus (0,0) sized 2×2 gives {0,0,2,2}.
        /// </summary>
        public static Rect? ExtendRect(this Rect? target, Point point, Size size)
        {
            if (size.Equals(Size.Empty) || size.Equals(new Size(0, 0)))
            {
                return target;
            }

            var rect = new Rect(point, size);

            if (target != null)
            {
                rect.Union(target.Value);
            }

            return rect;
        }

        /// <summary>
        /// A null rect leaves the target unchanged; otherwise it is merged by its location and size
        /// through the overload above.
        /// </summary>
        public static Rect? ExtendRect(this Rect? target, Rect? rect)
        {
            if (rect == null)
            {
                return target;
            }

            return target.ExtendRect(rect.Value.Location, rect.Value.Size);
        }

        /// <summary>
        /// Rotates around `shift` by moving the point so `shift` is the origin, rotating, and
        /// moving back. The default `shift` is (0,0).
        /// </summary>
        public static Point Rotate(this Point point, double radians, Point shift = default)
        {
            var pointVector = point - shift;
            var rotatedVector = pointVector.RotateCounterClockwise(radians);
            var rotatedPoint = shift + rotatedVector;

            return rotatedPoint;
        }

        /// <summary>
        /// Area test: the point is inside when the three sub-triangle areas (as doubled cross
        /// products) add up to no more than the whole triangle's, within rounding. Points on the
        /// border pass.
        /// </summary>
        public static bool HitTestTriangle(this Point targetPoint, Point triangleA, Point triangleB, Point triangleC)
        {
            var hittestRegion = triangleB - triangleA;
            var hittestToile = triangleC - triangleA;

            var v0 = triangleA - targetPoint;
            var v1 = triangleB - targetPoint;
            var v2 = triangleC - targetPoint;

            var angle1 = Math.Abs(Vector.CrossProduct(v0, v1));
            var angle2 = Math.Abs(Vector.CrossProduct(v1, v2));
            var angle3 = Math.Abs(Vector.CrossProduct(v2, v0));

            var hittestAngle = Math.Abs(Vector.CrossProduct(hittestRegion, hittestToile));

            // The slack is relative to the larger area sum, so the test scales with coordinate
            // size. For a point outside, the three sub-areas sum to more than the whole.
            return angle1 + angle2 + angle3 - hittestAngle <= 1e-9 * Math.Max(angle1 + angle2 + angle3, hittestAngle);
        }

        public static Point GetMiddlePoint(Point point1, Point point2)
        {
            return new Point((point1.X + point2.X) / 2, (point1.Y + point2.Y) / 2);
        }

        /// <summary>
        /// The parameters are copies, so snapping and normalizing leave the caller's vectors
        /// untouched. Snapping near-zero noise keeps a component like 1e-12 from counting as
        /// positive.
        /// </summary>
        public static bool SameDirection(this Vector target, Vector second)
        {
            if (Math.Abs(target.X) < Epsilon)
            {
                target.X = 0;
            }
            if (Math.Abs(target.Y) < Epsilon)
            {
                target.Y = 0;
            }
            if (Math.Abs(second.X) < Epsilon)
            {
                second.X = 0;
            }
            if (Math.Abs(second.Y) < Epsilon)
            {
                second.Y = 0;
            }

            target.Normalize();
            second.Normalize();
            // Only the sign of each component is compared. (1,2) and (3,0.5) both give (+,+) and
            // match, while (1,0) and (1,1e-9) match because the tiny Y is snapped to 0.
            return Math.Sign(target.X) == Math.Sign(second.X) && Math.Sign(target.Y) == Math.Sign(second.Y);
        }

        /// <summary>
        /// The threshold is compared with the squared distance, so the default 1e-8 means the
        /// points must be more than 1e-4 apart.
        /// </summary>
        public static bool HasDistance(this Point point, Point target, double squareEpsilon = Epsilon)
        {
            return ((point - target).LengthSquared > squareEpsilon);
        }

        /// <summary>
        /// Dot product of the offset from zeroPoint with the axis. This is a signed distance along
        /// the axis only when axisNormal has unit length.
        /// </summary>
        public static double ProjectionOnAxis(Point point, Vector axisNormal, Point zeroPoint) => (point - zeroPoint) * axisNormal;

        public static bool IsPointOnEdge(this Point point, Point startEdge, Point endEdge, double maxDistanceToEdge = Epsilon)
        {
            // A zero-length edge normalizes to NaN, so every comparison below is false and the
            // method returns false.
            var edge = endEdge - startEdge;
            var edgeLength = edge.Length;
            edge.Normalize();
            var projection = ProjectionOnAxis(point, edge, startEdge);
            var onEdge = startEdge + projection * edge;

            var distanceFromEdge = (point - onEdge).Length;
            // The bounds are strict, so endpoints fail. For edge (0,0)–(10,0), the point (5,0)
            // projects to 5 and is on the edge, but (0,0) projects to 0 and is not.
            return distanceFromEdge < maxDistanceToEdge && projection > 0 && projection < edgeLength;
        }

        public static Point ClosestVertex(this Rect rect, Point point)
        {
            // The corners are checked in this order, and only a strictly smaller distance replaces
            // the current best. A point at the centre is equally far from all four and gets
            // TopLeft.
            var vertexList = new Point[] { rect.TopLeft, rect.BottomRight, rect.TopRight, rect.BottomLeft, };

            var minDistSq = (point - vertexList[0]).LengthSquared;
            var minIndex = 0;

            for (int i = 1; i < 4; ++i)
            {
                var distSq = (point - vertexList[i]).LengthSquared;
                if (distSq < minDistSq)
                {
                    minDistSq = distSq;
                    minIndex = i;
                }
            }

            return vertexList[minIndex];
        }
    }
}

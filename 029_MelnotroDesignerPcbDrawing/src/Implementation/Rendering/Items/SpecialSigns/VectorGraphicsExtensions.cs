/*
 * Point, vector and rectangle helpers for drawing with WPF geometry types: axis shifts, rotation
 * about the origin or a pivot, perpendicular vectors, and growing an optional bounding box one
 * piece at a time. Rect? stands for "no bounds yet", so a caller can start from null and pass the
 * result of each ExtendRect call to the next. The 30-degree constants are computed once when the
 * class initializes.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Markup;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns
{
    public static class VectorGraphicsExtensions
    {
        public static readonly double Sin30 = Math.Sin(RadiansOf30Degrees);
        public static readonly double Cos30 = Math.Cos(RadiansOf30Degrees);
        public static readonly double Tan30 = Math.Tan(RadiansOf30Degrees);

        public static readonly Vector EmptyVector = new Vector(0, 0);

        /// <summary>
        /// Being a const, it already has its value when the static fields above are initialized,
        /// even though it is declared after them.
        /// </summary>
        public const double RadiansOf30Degrees = Math.PI / 6.0;

        public static Point ShiftX(this Point point, double shift)
        {
            return new Point(point.X + shift, point.Y);
        }

        public static Point ShiftY(this Point point, double shift)
        {
            return new Point(point.X, point.Y + shift);
        }

        /// <summary>
        /// Applies the standard 2D rotation matrix, then scales the result. For example, (1, 0)
        /// rotated by π/2 gives about (0, 1), where X is a tiny rounding residue rather than
        /// exactly zero.
        /// </summary>
        public static Vector RotateCounterClockwise(this Vector target, double angleInRadians, double lengthMultiplier = 1)
        {
            var cos = Math.Cos(angleInRadians);
            var sin = Math.Sin(angleInRadians);
            return new Vector { X = (target.X * cos - target.Y * sin) * lengthMultiplier, Y = (target.X * sin + target.Y * cos) * lengthMultiplier };
        }

        /// <summary>
        /// Equivalent to a quarter-turn counterclockwise rotation with the length unchanged: (1, 0)
        /// becomes (0, 1).
        /// </summary>
        public static Vector OrthogonalLeft(this Vector dir)
        {
            return new Vector(-dir.Y, dir.X);
        }

        /// <summary>
        /// The opposite quarter turn: (1, 0) becomes (0, -1).
        /// </summary>
        public static Vector OrthogonalRight(this Vector dir)
        {
            return new Vector(dir.Y, -dir.X);
        }

        public static Rect? ExtendRect(this Rect? target, Point point, Size size)
        {
            // Size.Empty and a 0×0 size add nothing to the bounds. A size with only one zero side,
            // such as (0, 5), still extends the rectangle.
            if (size.Equals(Size.Empty) || size.Equals(new Size(0, 0)))
                return target;

            var newRect = new Rect(point, size);

            // With a null target, the result is just the new rectangle. For example, null with
            // point (1,2) and size (3,4) gives Rect(1,2,3,4).
            if (target != null)
                newRect.Union(target.Value);

            return newRect;
        }

        public static Rect? ExtendRect(this Rect? target, Rect? rect)
        {
            if (rect == null)
                return target;

            // Delegating by location and size means a rectangle with an empty or 0×0 size is
            // skipped here as well.
            return target.ExtendRect(rect.Value.Location, rect.Value.Size);
        }

        /// <summary>
        /// Rotates about the pivot shift. It moves the point to the origin, rotates, then moves it
        /// back. For example, (2,1) rotated by π/2 about (1,1) gives about (1,2).
        /// </summary>
        public static Point Rotate(this Point point, double radians, Point shift = new Point())
        {
            Vector vector = RotateCounterClockwise(point-shift, radians);
            return shift + vector;
        }

        /// <summary>
        /// Runs the area test of Implementation.Extensions.VectorGraphicsExtensions.HitTestTriangle;
        /// a point on an edge or vertex counts as a hit.
        /// </summary>
        public static bool HitTestTriangle(this Point targetPoint, Point triangleA, Point triangleB, Point triangleC)
        {
            return Implementation.Extensions.VectorGraphicsExtensions.HitTestTriangle(targetPoint, triangleA, triangleB, triangleC);
        }
    }
}

using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions;

/// <summary>
/// Conversions between points, vectors and sizes, and the small vector, matrix and bounds
/// operations the drawing code uses.
/// </summary>
public static class GeometryExtensions
{
    public static Vector ToVector(this Point point) => new Vector(point.X, point.Y);

    public static Vector ToVector(this Size size) => new Vector(size.Width, size.Height);

    public static Vector ToVector(this Vector vector) => vector;

    public static Point ToWindowsPoint(this Vector vector) => new Point(vector.X, vector.Y);

    /// <summary>
    /// A negative component gives an empty size of zero in that direction.
    /// </summary>
    public static Size ToWindowsSize(this Vector vector) => new Size(Math.Max(0, vector.X), Math.Max(0, vector.Y));

    public static double ToRadians(this double degrees) => degrees * Math.PI / 180.0;

    public static double ToDegrees(this double radians) => radians * 180.0 / Math.PI;

    public static double Distance(this Point point, Point other) => (point - other).Length;

    public static Point GetMiddlePoint(this Point first, Point second) => new Point((first.X + second.X) / 2, (first.Y + second.Y) / 2);

    public static Vector ToAbs(this Vector vector) => new Vector(Math.Abs(vector.X), Math.Abs(vector.Y));

    /// <summary>
    /// The vector turned a quarter turn counter-clockwise: (x, y) gives (-y, x).
    /// </summary>
    public static Vector Perpendicular(this Vector vector) => new Vector(-vector.Y, vector.X);

    /// <summary>
    /// The unit vector of the same direction; a zero vector stays zero.
    /// </summary>
    public static Vector Normalized(this Vector vector)
    {
        var length = vector.Length;
        return length == 0 ? vector : vector / length;
    }

    /// <summary>
    /// The vector turned to the nearest multiple of <paramref name="stepAngle"/> (radians), keeping its length.
    /// </summary>
    public static Vector GetCorrectedDirection(this Vector direction, double stepAngle)
    {
        var angle = Math.Round(Math.Atan2(direction.Y, direction.X) / stepAngle) * stepAngle;
        return new Vector(Math.Cos(angle), Math.Sin(angle)) * direction.Length;
    }

    /// <summary>
    /// Half of a size given as a vector: the centre of a rectangle at the origin.
    /// </summary>
    public static Vector ToCenter(this Vector size) => size / 2;

    public static Vector ToRound(this Vector vector) => new Vector(Math.Round(vector.X), Math.Round(vector.Y));

    /// <summary>
    /// The signed length of (point - origin) along the axis.
    /// </summary>
    public static double ProjectionOnAxis(this Point point, Vector axis, Point origin)
    {
        var length = axis.Length;
        return length == 0 ? 0 : ((point - origin) * axis) / length;
    }

    public static bool EqualsWithTolerance(this Point point, Point other, double tolerance)
        => Math.Abs(point.X - other.X) <= tolerance && Math.Abs(point.Y - other.Y) <= tolerance;

    /// <summary>
    /// A position vector mapped by the matrix, translation included.
    /// </summary>
    public static Vector Transformed(this Vector position, Matrix matrix) => matrix.Transform(position.ToWindowsPoint()).ToVector();

    public static Matrix Inverted(this Matrix matrix)
    {
        if (!matrix.HasInverse)
            return Matrix.Identity;
        matrix.Invert();
        return matrix;
    }

    public static Matrix Scaled(this Matrix matrix, double scaleX, double scaleY)
    {
        matrix.Scale(scaleX, scaleY);
        return matrix;
    }

    /// <summary>
    /// The matrix followed by a scale, a rotation (degrees) and then an offset.
    /// </summary>
    public static Matrix Composed(this Matrix matrix, Vector scale, double rotation, Vector offset)
    {
        matrix.Scale(scale.X, scale.Y);
        matrix.Rotate(rotation);
        matrix.Translate(offset.X, offset.Y);
        return matrix;
    }

    /// <summary>
    /// Keeps a leader from collapsing: a leader shorter than the threshold keeps the direction of
    /// the previous one at the threshold length (or stays as given when there is no previous
    /// direction).
    /// </summary>
    public static Vector CheckCollapsion(this Vector leader, Vector previousLeader, double threshold)
    {
        if (leader.Length >= threshold)
            return leader;
        var direction = leader.Length > 0 ? leader : previousLeader;
        return direction.Length > 0 ? direction.Normalized() * threshold : leader;
    }

    public static Rect GetPointsBounds(this IEnumerable<Point> points)
    {
        var bounds = Rect.Empty;
        foreach (var point in points)
            bounds.Union(point);
        return bounds;
    }

    public static Rect GetBoundingBox(this IEnumerable<Point> points) => points.GetPointsBounds();

    public static Point GetRectangleCenter(this Rect rect) => new Point(rect.X + rect.Width / 2, rect.Y + rect.Height / 2);

    public static Vector GetCenter(this Rect rect) => rect.GetRectangleCenter().ToVector();

    /// <summary>
    /// The bitmap decoded from the bytes, or null for no bytes. GDI+ reads the image from its
    /// stream for as long as the bitmap lives, so the stream is handed to the caller to keep and
    /// dispose with it.
    /// </summary>
    public static System.Drawing.Bitmap ArrayToBitmap(this byte[] data, out MemoryStream stream)
    {
        stream = null;
        if (data == null || data.Length == 0)
            return null;
        stream = new MemoryStream(data);
        return new System.Drawing.Bitmap(stream);
    }

    /// <summary>
    /// The bitmap encoded in the format, or null for no bitmap.
    /// </summary>
    public static byte[] BitmapToArray(this System.Drawing.Image bitmap, ImageFormat format)
    {
        if (bitmap == null)
            return null;
        using (var stream = new MemoryStream())
        {
            bitmap.Save(stream, format ?? ImageFormat.Png);
            return stream.ToArray();
        }
    }
}

/// <summary>
/// Point-to-figure distances and nearest points.
/// </summary>
public static class GeometryHelper
{
    /// <summary>
    /// The foot of the perpendicular from the point to the infinite line through a and b; a when
    /// a and b coincide.
    /// </summary>
    public static Point NearestPointOnLine(this Point point, Point a, Point b)
    {
        var direction = b - a;
        var lengthSquared = direction.LengthSquared;
        if (lengthSquared == 0)
            return a;
        var t = ((point - a) * direction) / lengthSquared;
        return a + direction * t;
    }

    public static Point NearestPointOnLineSegment(this Point point, Point a, Point b)
    {
        var direction = b - a;
        var lengthSquared = direction.LengthSquared;
        if (lengthSquared == 0)
            return a;
        var t = Math.Max(0, Math.Min(1, ((point - a) * direction) / lengthSquared));
        return a + direction * t;
    }

    /// <summary>
    /// The nearest point on the rectangle's outline.
    /// </summary>
    public static Point GetNearestPointOnRectangle(this Point point, Rect rect)
    {
        var corners = new[] { rect.TopLeft, rect.TopRight, rect.BottomRight, rect.BottomLeft };
        return Enumerable.Range(0, 4)
            .Select(i => point.NearestPointOnLineSegment(corners[i], corners[(i + 1) % 4]))
            .OrderBy(p => (p - point).LengthSquared)
            .First();
    }

    /// <summary>
    /// The nearest point on the counter-clockwise arc from start to end around the center: the
    /// radial projection when it falls on the arc, else the nearer end.
    /// </summary>
    public static Point NearestPointOnCircleSegment(this Point point, Point start, Point end, Point center)
    {
        var radius = (start - center).Length;
        var toPoint = point - center;
        if (radius == 0 || toPoint.Length == 0)
            return start;

        double Angle(Vector v) => (Math.Atan2(v.Y, v.X) + 2 * Math.PI) % (2 * Math.PI);
        var startAngle = Angle(start - center);
        var sweep = (Angle(end - center) - startAngle + 2 * Math.PI) % (2 * Math.PI);
        var offset = (Angle(toPoint) - startAngle + 2 * Math.PI) % (2 * Math.PI);
        if (sweep == 0 || offset <= sweep)
            return center + toPoint / toPoint.Length * radius;

        return (point - start).LengthSquared <= (point - end).LengthSquared ? start : end;
    }

    public static Rect GetPointsBounds(params Point[] points) => GeometryExtensions.GetPointsBounds(points);
}

/// <summary>
/// Conversions of WPF colours to GDI+ colours.
/// </summary>
public static class WpfColorExtension
{
    public static System.Drawing.Color ToDrawingColor(this Color color) => System.Drawing.Color.FromArgb(color.A, color.R, color.G, color.B);
}

using System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Window (WinForms) sizes and positions as WPF vectors, and per-axis scaling of vectors (DPI scale).
    /// </summary>
    internal static class WindowGeometryExtensions
    {
        public static Vector ToVector(this System.Drawing.Size size) => new Vector(size.Width, size.Height);

        public static Vector ToVector(this System.Drawing.Point point) => new Vector(point.X, point.Y);

        public static Vector ToVector(this System.Drawing.PointF point) => new Vector(point.X, point.Y);

        public static Vector Multiply(this Vector vector, Vector scale) => new Vector(vector.X * scale.X, vector.Y * scale.Y);

        public static Vector Divide(this Vector vector, Vector scale) => new Vector(vector.X / scale.X, vector.Y / scale.Y);
    }
}

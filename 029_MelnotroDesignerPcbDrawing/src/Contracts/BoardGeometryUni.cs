/*
 * Describes one oriented board shape and works out its axis-aligned bounding box. Location is the
 * centre, Size gives the footprint, and Direction gives the rotation angle. Bounds builds a
 * rectangle centred on the origin, rotates it by the angle of Direction through TransformRect, and
 * then moves it to Location. Cache carries prepared DirectX geometry for the shape.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    public class BoardGeometryUni
    {
        public Point Location { get; set; }
        public Vector Direction { get; set; }
        public Size Size { get; set; }
        public double Radius { get; set; }
        /// <summary>
        /// A rotated rectangle is no longer axis-aligned, so all four corners are transformed and
        /// their min/max are taken; an empty rect is returned unchanged.
        /// </summary>
        private Rect TransformRect(Matrix matrix, Rect rect)
        {
            if (rect.IsEmpty) return rect;
            Point topLeft = matrix.Transform(rect.TopLeft);
            Point topRight = matrix.Transform(rect.TopRight);
            Point bottomRight = matrix.Transform(rect.BottomRight);
            Point bottomLeft = matrix.Transform(rect.BottomLeft);

            double minX = Math.Min(Math.Min(topLeft.X, topRight.X), Math.Min(bottomRight.X, bottomLeft.X));
            double minY = Math.Min(Math.Min(topLeft.Y, topRight.Y), Math.Min(bottomRight.Y, bottomLeft.Y));
            double maxX = Math.Max(Math.Max(topLeft.X, topRight.X), Math.Max(bottomRight.X, bottomLeft.X));
            double maxY = Math.Max(Math.Max(topLeft.Y, topRight.Y), Math.Max(bottomRight.Y, bottomLeft.Y));

            return new Rect(new Point(minX, minY), new Point(maxX, maxY));
        }
        public Rect Bounds
        {
            get
            {
                Rect local = new Rect(Size.Width * -0.5, Size.Height * -0.5, Size.Width, Size.Height);
                // A zero Direction gives Atan2(0,0) = 0, so no rotation is applied.
                var angle = MathService.ToDegrees(Math.Atan2(Direction.Y, Direction.X));
                if (angle != 0)
                {
                    Matrix m = new Matrix();
                    m.Rotate(angle);
                    // Example: Size 4x2 with Direction (0,1) gives 90°, turning (-2,-1,4,2) into
                    // roughly (-1,-2,2,4); at Location (10,10) Bounds is (9,8,2,4).
                    local = TransformRect(m, local);
                }
                return new Rect(Location.X + local.Left, Location.Y + local.Top, local.Width, local.Height);
            }
        }
        public DirectXGeometryData Cache { get; set; }
    }
}

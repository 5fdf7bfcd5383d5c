/*
 * Grows an axis-aligned bounding box one point at a time from points, rectangles, vertices or
 * other boxes. The first point sets all four edges, and later points only widen them. Until a
 * point arrives, every size and corner reads as zero, and IsVisible compares the box against a
 * screen rectangle whose Y axis runs opposite to the stored one.
 */
using System;
using System.Windows;
using SharpDX.Mathematics.Interop;

namespace DirectXHelper.Meshes
{
    public class BoundRect
    {
        public double LeftX { get; private set; }
        public double RightX { get; private set; }
        public double TopY { get; private set; }
        public double BottomY { get; private set; }

        /// <summary>
        /// False until the first point is added; Clear sets it back to false. While false, LeftX,
        /// RightX, TopY and BottomY may hold stale values.
        /// </summary>
        bool inited = false;

        public BoundRect()
        { }

        public BoundRect(Point[] points)
        {
            AddPoints(points);
        }

        public BoundRect(Rect bounds)
        {
            AddPoint(bounds.TopLeft);
            AddPoint(bounds.BottomRight);
        }

        public void AddPoints(Point[] points)
        {
            for (int i = 0; i < points.Length; ++i)
                AddPoint(points[i]);
        }

        /// <summary>
        /// Reports 0 for an empty box rather than using whatever edge values remain from before a
        /// Clear.
        /// </summary>
        public double Width
        {
            get
            {
                if (!inited)
                    return 0;
                return RightX - LeftX;
            }
        }

        public double Height
        {
            get
            {
                if (!inited)
                    return 0;
                return BottomY - TopY;
            }
        }

        public Point TopLeft
        {
            get
            {
                if (!inited)
                    return new Point(0, 0);
                return new Point(LeftX, TopY);
            }
        }

        public Point BottomLeft
        {
            get
            {
                if (!inited)
                    return new Point(0, 0);
                return new Point(LeftX, BottomY);
            }
        }

        public Point BottomRight
        {
            get
            {
                if (!inited)
                    return new Point(0, 0);
                return new Point(RightX, BottomY);
            }
        }

        public Point TopRight
        {
            get
            {
                if (!inited)
                    return new Point(0, 0);
                return new Point(RightX, TopY);
            }
        }

        /// <summary>
        /// Only lowers the flag. The next AddPoint overwrites all four edges, so old extents never
        /// leak into a new box.
        /// </summary>
        public void Clear()
        {
            inited = false;
        }

        public void AddVertices<T>(T[] vertices) where T : IVertex
        {
            for (int i = 0; i < vertices.Length; ++i)
                AddPoint(vertices[i].GetPoint());
        }

        public void AddPoint(Point point)
        {
            AddPoint(point.X, point.Y);
        }

        public void AddPoint(RawVector4 vec4)
        {
            AddPoint(vec4.X, vec4.Y);
        }

        /// <summary>
        /// For example, adding (3, 7) and then (1, 9) gives LeftX 1, RightX 3, TopY 7 and BottomY
        /// 9, for a width of 2 and a height of 2.
        /// </summary>
        public void AddPoint(double x, double y)
        {
            if (!inited)
            {
                LeftX = x;
                RightX = x;
                TopY = y;
                BottomY = y;
                inited = true;
            }
            else
            {
                LeftX = Math.Min(LeftX, x);
                RightX = Math.Max(RightX, x);
                TopY = Math.Min(TopY, y);
                BottomY = Math.Max(BottomY, y);
            }
        }

        /// <summary>
        /// Two opposite corners are enough to cover a box. A source that is empty reports (0, 0)
        /// for both corners, so it adds the origin.
        /// </summary>
        public void AddBound(BoundRect brect)
        {
            AddPoint(brect.TopLeft);
            AddPoint(brect.BottomRight);
        }

        public void AddBound(Rect brect)
        {
            AddPoint(brect.TopLeft);
            AddPoint(brect.BottomRight);
        }

        /// <summary>
        /// The Y span is negated before testing. A box with TopY 2 and BottomY 5 covers -5 to -2,
        /// which is visible against a screen Top of -3 and Bottom of 0 because -5 is not above 0
        /// and -2 is not below -3.
        /// </summary>
        public bool IsVisible(Rect screenRect)
        {
            if (!inited) return false;

            if (LeftX > screenRect.Right) return false;
            if (RightX < screenRect.Left) return false;
            if (-BottomY > screenRect.Bottom) return false;//invert Y because we inverted Y in rendering
            if (-TopY < screenRect.Top) return false;


            return true;
        }
    }
}

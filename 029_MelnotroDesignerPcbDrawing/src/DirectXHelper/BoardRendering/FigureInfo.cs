/*
 * Accumulates the outline points of one figure together with its filled and closed flags, and
 * returns them transformed with Y negated. Points are appended singly, in batches, or as generated
 * arcs. AddEllipse samples an elliptical arc using an angle-proportional step count, and
 * AddRoundedRectangle places four precomputed corner arcs from DXIndexCache.
 * GetTransformedLinesPoints also repeats the first point for closed figures whose outline is not
 * yet closed.
 */
using DirectXHelper.Utils;
using SharpDX.Mathematics.Interop;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;

namespace DirectXHelper.BoardRendering
{
    public class FigureInfo
    {

        public List<Point> Points { get; private set; }
        public bool IsFilled { get; }
        public bool IsClosed { get; }

        /// <summary>
        /// Number of steps for a full 2π sweep; smaller sweeps get a proportional share.
        /// </summary>
        private const int DefaultEllipseSteps = 72;
        /// <summary>
        /// initialPointsCount only sets the list capacity; firstPoint, when given, becomes the
        /// first point.
        /// </summary>
        public FigureInfo(Point? firstPoint, bool isFilled, bool isClosed, int initialPointsCount = 100)
        {
            Points = new List<Point>(initialPointsCount);
            if (firstPoint.HasValue)
            {
                Points.Add(firstPoint.Value);
            }
            IsFilled = isFilled;
            IsClosed = isClosed;
        }

        public void AddPoint(Point point)
        {
            Points.Add(point);
        }

        public void AddPoints(List<Point> points)
        {
            Points.AddRange(points);
        }

        public void AddPoints(Point[] points)
        {
            Points.AddRange(points);
        }

        private Point GetTransformedPoint(Point point, Matrix transform)
        {
            var point2 = transform.Transform(point);
            point2.Y = -point2.Y;
            return point2;
        }
        public Point[] GetTransformedLinesPoints(Matrix transform)
        {
            bool needAddClosingPoint = false;
            int count = Points.Count;
            // A closed figure with more than two points whose last point differs from the first
            // (tolerance 1e-7) gets one extra output point, a transformed copy of the first; three
            // points, for example, become four.
            if (IsClosed && count > 2 && !Common.IsPointsEqual(Points[0], Points[count - 1], 0.0000001))
            {
                needAddClosingPoint = true;
                ++count;
            }
            var points2 = new Point[count];
            for (int i = 0; i < Points.Count; i++)
            {
                points2[i] = GetTransformedPoint(Points[i], transform);
            }
            if (needAddClosingPoint)
            {
                points2[count - 1] = GetTransformedPoint(Points[0], transform);
            }
            return points2;
        }
        public Point[] GetTransformedPoints(Matrix transform)
        {
            var points2 = new Point[Points.Count];
            for (int i = 0; i < Points.Count; i++)
            {
                points2[i] = GetTransformedPoint(Points[i], transform);
            }
            return points2;
        }

        private int CalcEllipseSteps(int fullSteps, double sweepAngle)
        {
            // Steps are the sweep's share of a full turn, rounded, plus one. With 72 full steps, a
            // sweep of π gives round(36.0001) + 1 = 37 and a zero sweep gives 1, so the count is
            // at least 1 and dangle never divides by zero.
            return (int)Math.Round(0.0001 + fullSteps * sweepAngle * 0.5 / Math.PI) + 1;
        }

        private void CalcArcPoints(int index, double radiusX, double radiusY, Point center, Point[] points, int startIndex)
        {
            var sectorPoints = DXIndexCache.GetRoundedRectangleArc(index);
            for (int i = 0; i < sectorPoints.Length; ++i)
            {
                double x = center.X + sectorPoints[i].X * radiusX;
                // Unit arc offsets are scaled by the radii, and Y is subtracted.
                double y = center.Y - sectorPoints[i].Y * radiusY;
                points[i + startIndex] = new Point(x, y);
            }
        }

        /// <summary>
        /// Samples steps + 1 angles from startAngle to startAngle + sweepAngle. needFirstPoint and
        /// needLastPoint drop the endpoints, so arcs can be joined without repeating shared points.
        /// Y uses minus sin, so positive angles move toward smaller Y.
        /// </summary>
        public void AddEllipse(Point center, double radiusX, double radiusY, double startAngle, double sweepAngle, bool needFirstPoint, bool needLastPoint, int udsteps = DefaultEllipseSteps)
        {
            int steps = CalcEllipseSteps(udsteps, Math.Abs(sweepAngle));
            double dangle = sweepAngle / steps;
            double currentAngle = startAngle;

            var tmppoints = new List<Point>(steps + 1);
            for (int i = 0; i <= steps; ++i, currentAngle += dangle)
            {
                if (i == 0 && !needFirstPoint)
                {
                    continue;
                }
                if (i == steps && !needLastPoint)
                {
                    continue;
                }
                double x = center.X + Math.Cos(currentAngle) * radiusX;
                double y = center.Y - Math.Sin(currentAngle) * radiusY;
                tmppoints.Add(new Point(x, y));
            }
            AddPoints(tmppoints);
        }

        public void AddRoundedRectangle(Rect rectangle, double radiusX, double radiusY)
        {
            var p1 = new Point(rectangle.Right - radiusX, rectangle.Top + radiusY);
            var p2 = new Point(rectangle.Left + radiusX, rectangle.Top + radiusY);
            var p3 = new Point(rectangle.Left + radiusX, rectangle.Bottom - radiusY);
            var p4 = new Point(rectangle.Right - radiusX, rectangle.Bottom - radiusY);
            // Each corner arc is taken to hold 20 points: the buffer fits four such arcs and each
            // corner starts at a multiple of 20. The corners go top-right, top-left, bottom-left,
            // bottom-right.
            int count = 20;
            var tmppoints = new Point[count * 4];
            CalcArcPoints(1, radiusX, radiusY, p1, tmppoints, 0);
            CalcArcPoints(2, radiusX, radiusY, p2, tmppoints, count);
            CalcArcPoints(3, radiusX, radiusY, p3, tmppoints, count * 2);
            CalcArcPoints(4, radiusX, radiusY, p4, tmppoints, count * 3);
            AddPoints(tmppoints);
        }

        public void Clear()
        {
            Points.Clear();
        }
    }
}

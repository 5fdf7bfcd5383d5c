/*
 * Implements the drawing context for snapping: rather than rendering, each primitive is reduced to
 * snap geometry (points, lines, rectangles and circular arcs) and forwarded to a
 * SnapRenderingContext. Lines, points and rectangles are mapped through CurrentTransform first.
 * Images are ignored and item transforms are not pushed. Arcs and rounded rectangles contribute
 * sampled points through DrawPoint. Snap items are scoped by the disposable returned from
 * ProcessSnapItem.
 */
using System;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DirectXHelper.BoardRendering;

namespace Melnotro.Designer.PcbDrawing
{
    public class SnapDrawingContext : DrawingContextBase
    {
        public SnapRenderingContext SnapContext { get; }

        public SnapDrawingContext(SnapRenderingContext snapContext)
        {
            SnapContext = snapContext;
        }

        public override void DrawImage(System.Drawing.Bitmap image, Rect rectangle, ref IDisposable? cache)
        {
            //nothing
        }

        /// <summary>
        /// The Z values of both ends are passed through; the pen is not used.
        /// </summary>
        public override void DrawLine(LineStyle? pen, Point point0, Point point1, double point0Z, double point1Z)
        {
            SnapContext.DrawLine(CurrentTransform.Transform(point0), CurrentTransform.Transform(point1), point0Z, point1Z);
        }

        public override void DrawPoint(Point point)
        {
            // Only the DrawPoint overloads check SnapContext for null.
            if (SnapContext != null)
            {
                SnapContext.DrawPoint(CurrentTransform.Transform(point));
            }
        }

        public override void DrawPoint(Point p1, string snapItem, string snapGroup, DrawingSnapDesignation designation = DrawingSnapDesignation.None)
        {
            if (SnapContext != null)
            {
                // The point is drawn inside the snap item's scope, with the designation set first;
                // disposing the scope ends the item.
                using (SnapContext.ProcessSnapItem(snapItem, snapGroup, designation, SnapRenderingMode.Full))
                {
                    SnapContext.SetDesignationMode(designation);
                    SnapContext.DrawPoint(CurrentTransform.Transform(p1));
                }
            }
        }

        public override void DrawRectangle(FillStyle? fillStyle, LineStyle? lineStyle, Rect rectangle)
        {
            // Rect.Transform returns the axis-aligned bounds of the transformed rectangle, so a
            // rotation yields a larger box rather than a rotated one.
            var r = Rect.Transform(rectangle, CurrentTransform);
            SnapContext.DrawRectanle(r);
        }
        /// <summary>
        /// Y adds sin(angle); DrawArc passes negated angles.
        /// </summary>
        private Point GetArcPoint(Point center, double angle, double radiusX, double radiusY)
        {
            var x = center.X + Math.Cos(angle) * radiusX;
            var y = center.Y + Math.Sin(angle) * radiusY;
            return new Point(x, y);
        }

        private void DrawArcPoints(Point center, double startAngle, double endAngle, double radiusX, double radiusY, int count = 10)
        {
            // The range is split into count + 2 steps, and only count interior points are drawn,
            // starting one step after startAngle. For example, 0 to π/2 with count 10 gives points
            // at π/24 through 10π/24, so neither end of the range is drawn.
            var diffangle = (endAngle - startAngle) / (count + 2);
            var angle = startAngle + diffangle;
            for (int i = 0; i < count; i++)
            {
                DrawPoint(GetArcPoint(center, angle, radiusX, radiusY));
                angle += diffangle;
            }
        }

        public override void DrawArc(Rect rect, double startAngle, double sweepAngle, LineStyle? lineStyle, FillStyle? fillStyle)
        {
            var center = new Point((rect.Left + rect.Right) / 2.0, (rect.Top + rect.Bottom) / 2.0);
            double radiusX = rect.Width / 2.0;
            double radiusY = rect.Height / 2.0;
            const double tol = 0.00001;
            // Circular arcs (radii within 1e-5) give start, middle and end snap points plus an arc
            // of radius Width / 2. Elliptical arcs give only ten interior points.
            if (MathService.AreCloseToEqual(radiusX, radiusY, tol))
            {
                var pointStart = GetArcPoint(center, -startAngle, radiusX, radiusY);
                DrawPoint(pointStart);
                var pointMiddle = GetArcPoint(center, -startAngle - sweepAngle / 2.0, radiusX, radiusY);
                DrawPoint(pointMiddle);
                var pointEnd = GetArcPoint(center, -startAngle - sweepAngle, radiusX, radiusY);
                DrawPoint(pointEnd);
                DrawArc(center, rect.Width / 2.0, pointStart, pointEnd, pointMiddle);
            }
            else
            {
                DrawArcPoints(center, -startAngle, -startAngle - sweepAngle, radiusX, radiusY);
            }
        }

        public override void DrawRoundedRectangle(FillStyle? fillStyle, LineStyle? lineStyle, Rect rectangle, double radiusX, double radiusY)
        {
            // Corner arcs and the center point are drawn only when both radii are positive. The
            // four edge lines below are always drawn, and with zero radii they cover the full
            // sides.
            if (radiusX > 0.0 && radiusY > 0.0)
            {
                var P1 = new Point(rectangle.Right - radiusX, rectangle.Top + radiusY);
                // With the plus-sin convention, 1.5π to 2π runs from the top of the top-right
                // corner to its right side; each corner uses its own quarter.
                DrawArcPoints(P1, Math.PI * 1.5, Math.PI * 2.0, radiusX, radiusY);

                var P2 = new Point(rectangle.Left + radiusX, rectangle.Top + radiusY);
                DrawArcPoints(P2, Math.PI, Math.PI * 1.5, radiusX, radiusY);

                var P3 = new Point(rectangle.Left + radiusX, rectangle.Bottom - radiusY);
                DrawArcPoints(P3, Math.PI * 0.5, Math.PI, radiusX, radiusY);

                var P4 = new Point(rectangle.Right - radiusX, rectangle.Bottom - radiusY);
                DrawArcPoints(P4, 0.0, Math.PI * 0.5, radiusX, radiusY);

                var pcenter = new Point((rectangle.Right + rectangle.Left) / 2.0, (rectangle.Bottom + rectangle.Top) / 2.0);
                DrawPoint(pcenter);

            }

            DrawLine(null, new Point(rectangle.Left + radiusX, rectangle.Top), new Point(rectangle.Right - radiusX, rectangle.Top), 0, 0);
            DrawLine(null, new Point(rectangle.Left + radiusX, rectangle.Bottom), new Point(rectangle.Right - radiusX, rectangle.Bottom), 0, 0);
            DrawLine(null, new Point(rectangle.Left, rectangle.Bottom - radiusY), new Point(rectangle.Left, rectangle.Top + radiusY), 0, 0);
            DrawLine(null, new Point(rectangle.Right, rectangle.Bottom - radiusY), new Point(rectangle.Right, rectangle.Top + radiusY), 0, 0);
        }

        private void DrawArc(Point center, double radius, Point startPoint, Point endPoint, Point middlePoint)
        {
            SnapContext.DrawArc(center, radius, startPoint, endPoint, middlePoint);
        }

        public void DrawArcSectorsPoints(Point center, double radius, Point startPoint, Point endPoint, double angleFrom, double angleTo, ref int currentPointIndex)
        {
            // currentPointIndex is passed by reference so the snap context can advance it.
            SnapContext.DrawArcSectorsPoints(center, radius, startPoint, endPoint, angleFrom, angleTo, ref currentPointIndex);
        }

        public override IDisposable ProcessSnapItem(string itemName, string groupName = null, DrawingSnapDesignation boundsDesignation = DrawingSnapDesignation.None, SnapRenderingMode mode = SnapRenderingMode.Full)
        {
            // A null scope from the snap context is replaced with EmptyDisposable, so callers can
            // always dispose the result.
            return SnapContext.ProcessSnapItem(itemName, groupName, boundsDesignation, mode) ?? new EmptyDisposable();
        }

        public override void SetDesignationMode(DrawingSnapDesignation mode)
        {
            SnapContext.SetDesignationMode(mode);
        }

        public override IDisposable PushItemTransform(Matrix transform)
        {
            // No transform is pushed or stored here.
            return new EmptyDisposable();
        }

        public override StreamGeometryWrapper CreateStreamGeometry()
        {
            // The returned wrapper is bound to this context.
            return new SnapStreamGeometryWrapper(this);
        }

        public override DrawingTargetType CurrentDrawingTargetType => DrawingTargetType.Snap;
    }
}

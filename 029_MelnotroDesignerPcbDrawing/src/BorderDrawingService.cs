/*
 * Draws the outline shape chosen by a ReferenceBorderStyle around a rectangular region that starts
 * at startPoint and spans Width toward larger X and Height toward smaller Y. DrawBorder picks the
 * shape by style. It either calls the wrapper's rectangle, rounded-rectangle and line primitives
 * directly, or builds a stream geometry itself or through the private hexagon and flag helpers.
 * The shapes are stroked with lineStyle and, where the shape takes a fill, filled with fillStyle.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.ComponentModel.Composition;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IBorderDrawingService))]
    internal class BorderDrawingService : IBorderDrawingService
    {
        /// <summary>
        /// Builds a closed hexagon from six vertices spaced 60° apart on a circle of the given
        /// radius, starting at the rightmost point. Subtracting the sine makes the vertices step
        /// toward smaller Y. Example: center (50, 50) and radius 10 give (60, 50), (55, 41.34),
        /// (45, 41.34), (40, 50), (45, 58.66), (55, 58.66). The figure is marked filled only when
        /// fillStyle is non-null, and isClosed joins the last vertex back to the first.
        /// </summary>
        private void DrawHexagon(DrawingContextWrapper context, Point center, double radius, LineStyle lineStyle, FillStyle fillStyle)
        {
            var hexagon = context.CreateStreamGeometry();
            for(int i = 0; i < 6; i++)
            {
                var point = new Point(center.X + radius * Math.Cos(i * Math.PI / 3), center.Y - radius * Math.Sin(i * Math.PI / 3));
                if (i == 0)
                {
                    hexagon.BeginFigure(point, fillStyle != null, isClosed: true, 0.0);
                }
                else
                {
                    hexagon.LineTo(point, isStroked: true, isSmoothJoin: true);
                }
            }
            hexagon.Draw(lineStyle, fillStyle);
        }

        /// <summary>
        /// Traces a five-sided flag: a rectangle whose right end is replaced by a point whose depth
        /// is half the height. Example: start (0, 10) and size 30×10 give (0, 10), (25, 10), (30,
        /// 5), (25, 0), (0, 0) and back to the start. As with the hexagon, the figure is filled
        /// only when fillStyle is non-null.
        /// </summary>
        private void DrawFlag(DrawingContextWrapper context, Point start, Size size, LineStyle lineStyle, FillStyle fillStyle)
        {
            var flag = context.CreateStreamGeometry();
            flag.BeginFigure(start, fillStyle != null, isClosed: true, 0.0);
            flag.LineTo(new Point(start.X + size.Width - size.Height / 2, start.Y), isStroked: true, isSmoothJoin: true);
            flag.LineTo(new Point(start.X + size.Width, start.Y - size.Height / 2), isStroked: true, isSmoothJoin: true);
            flag.LineTo(new Point(start.X + size.Width - size.Height / 2, start.Y - size.Height), isStroked: true, isSmoothJoin: true);
            flag.LineTo(new Point(start.X, start.Y - size.Height), isStroked: true, isSmoothJoin: true);
            flag.LineTo(start, isStroked: true, isSmoothJoin: true);
            flag.Draw(lineStyle, fillStyle);
        }

        public void DrawBorder(DrawingContextWrapper context, ReferenceBorderStyle borderStyle, Point startPoint, Size regionSize, LineStyle lineStyle, FillStyle fillStyle)
        {
            // No border style - nothing to draw
            if (borderStyle == ReferenceBorderStyle.None)
            {
                return;
            }

            // Styles without a case here match nothing in the switch and draw nothing.
            switch(borderStyle)
            {
                case ReferenceBorderStyle.Square:
                case ReferenceBorderStyle.Box:
                    context.DrawRectangle(
                                new Rect(startPoint, new Point(startPoint.X + regionSize.Width, startPoint.Y - regionSize.Height)),
                                lineStyle,
                                fillStyle);
                    break;
                case ReferenceBorderStyle.Circle:
                case ReferenceBorderStyle.Oblong:
                case ReferenceBorderStyle.CircleGost:
                    // Corner radii of half the height round both short ends into semicircles, so a
                    // region as wide as it is high becomes a circle. All three styles share this
                    // shape.
                    context.DrawRoundedRectangle(
                                new Rect(startPoint, new Point(startPoint.X + regionSize.Width, startPoint.Y - regionSize.Height)),
                                new Size(regionSize.Height / 2, regionSize.Height / 2),
                                lineStyle,
                                fillStyle);
                    break;
                case ReferenceBorderStyle.Triangle:
                case ReferenceBorderStyle.TriangleGost:
                    // The apex sits at the middle of the startPoint edge, and the base runs along
                    // the opposite edge at Y − Height. Unlike the hexagon and flag, the figure is
                    // begun with a fixed filled flag rather than one taken from fillStyle.
                    Point startPointTr = startPoint + new Vector(regionSize.Width / 2, 0);
                    Point secondPointTr = startPoint + new Vector(regionSize.Width, -regionSize.Height);
                    Point thirdPointTr = startPoint + new Vector(0, -regionSize.Height);
                    var triangle = context.CreateStreamGeometry();
                    triangle.BeginFigure(startPointTr, true, true);
                    triangle.LineTo(secondPointTr, true, true);
                    triangle.LineTo(thirdPointTr, true, true);
                    triangle.Draw(lineStyle, fillStyle);
                    break;
                case ReferenceBorderStyle.Underline:
                    // The line runs at half the region's height rather than along an edge, with
                    // round caps on both ends. fillStyle is not used.
                    Point startPointUnd = startPoint + new Vector(0, -(regionSize.Height / 2));
                    Point endPointUnd = startPoint + new Vector(regionSize.Width, -(regionSize.Height / 2));
                    context.DrawLine(startPointUnd, endPointUnd, lineStyle, System.Windows.Media.PenLineCap.Round, System.Windows.Media.PenLineCap.Round);
                    break;
                case ReferenceBorderStyle.Hexagon:
                    // The radius is half the width, so the hexagon spans the full width. Its
                    // height is about 0.87 × width whatever the region's height: a width of 20
                    // gives a height of about 17.3.
                    var center = new Point(startPoint.X + regionSize.Width / 2, startPoint.Y - regionSize.Height / 2);
                    DrawHexagon(context, center, regionSize.Width / 2, lineStyle, fillStyle);
                    break;
                case ReferenceBorderStyle.Flag:
                    DrawFlag(context, startPoint, regionSize, lineStyle, fillStyle);
                    break;
            }
        }
    }
}

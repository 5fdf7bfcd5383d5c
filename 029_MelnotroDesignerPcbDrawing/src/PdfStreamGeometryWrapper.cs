/*
 * Builds a PdfSharp XGraphicsPath from figure commands and paints it on the PDF drawing context
 * held by the wrapper. Incoming points and radii are converted to PDF units by the measurement
 * service. The last converted point is kept so each line or arc starts where the previous one
 * ended, and pathBounds grows with every addition. Draw closes the pending figure once, then
 * paints either a fill and outline or, for hatch styles, a background, clipped hatch lines across
 * the bounds, and the outline.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry;
using DirectXHelper.BoardRendering;
using DirectXHelper.Meshes;
using PdfSharp.Drawing;
using PdfSharp.Pdf;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Ink;
using System.Windows.Media;
using System.Windows.Media.Effects;
using System.Windows.Shapes;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;
using Size = System.Windows.Size;

namespace Melnotro.Designer.PcbDrawing
{
    internal class PdfStreamGeometryWrapper : StreamGeometryWrapper
    {
        PdfDrawingContextWrapper wrapper;
        /// <summary>
        /// End of the last segment, already in PDF units; LineTo and ArcTo start from it.
        /// </summary>
        Point lastPoint;
        /// <summary>
        /// Flags of the figure most recently begun. isClosed decides whether that figure is closed
        /// before the next one begins or at Draw, and isFilled decides whether Draw uses a brush.
        /// </summary>
        bool isFilled, isClosed;
        IMeasurementUnitsService measurementUnitsService;
        /// <summary>
        /// Set once Draw has closed the last figure, so a later Draw or BeginFigure does not close
        /// it again.
        /// </summary>
        bool pathClosed;
        IGraphicResourcesService graphicResourcesService;
        /// <summary>
        /// Cached result of OnePointScale; null until the property is first read.
        /// </summary>
        double? onePointScale;
        // Bounds of what the path holds, in PDF units (the hatch fill spans them).
        Rect pathBounds = Rect.Empty;

        public PdfStreamGeometryWrapper(PdfDrawingContextWrapper wrapper, IMeasurementUnitsService measurementUnitsService, IGraphicResourcesService graphicResourcesService)
        {
            this.wrapper = wrapper;
            this.measurementUnitsService = measurementUnitsService;
            this.graphicResourcesService = graphicResourcesService;
            Path = new XGraphicsPath();
        }

        public XGraphics DrawingContext
        {
            get
            {
                return wrapper.DrawingContext;
            }
        }

        public XGraphicsPath Path { get; private set; }

        public override void BeginFigure(Point startPoint, bool isFilled, bool isClosed, double startPointZ = 0)
        {
            // Closes the previous figure if it asked to be closed. The flags read here still
            // belong to that figure, because they are overwritten only at the end of this method.
            if (this.isClosed && !pathClosed)
                Path.CloseFigure();
            Path.StartFigure();
            lastPoint = measurementUnitsService.PointsToPdf(startPoint);
            pathBounds.Union(lastPoint);
            this.isFilled = isFilled;
            this.isClosed = isClosed;
        }

        public override void LineTo(Point point, bool isStroked, bool isSmoothJoin, double pointZ = 0)
        {
            var pdfPoint = measurementUnitsService.PointsToPdf(point);
            Path.AddLine(lastPoint.ToXPoint(), pdfPoint.ToXPoint());
            pathBounds.Union(pdfPoint);
            lastPoint = pdfPoint;
        }

        public override void ArcTo(Point point, double radius, bool isLargeArc, SweepDirection sweepDirection, bool isSmoothJoin)
        {
            var pdfPoint = measurementUnitsService.PointsToPdf(point);
            // The sign of the radius is discarded; the arc is circular, with equal X and Y radii
            // and no rotation.
            var rd = measurementUnitsService.PointsToPdf(Math.Abs(radius));

            Path.AddArc(
                point1: lastPoint.ToXPoint(),
                point2: pdfPoint.ToXPoint(),
                size: new XSize(rd, rd),
                rotationAngle: 0,
                isLargeArg: isLargeArc,
                sweepDirection: sweepDirection.ToXSweepDirection());

            // The arc stays within its radius of both ends.
            pathBounds.Union(new Rect(pdfPoint.X - rd, pdfPoint.Y - rd, 2 * rd, 2 * rd));
            pathBounds.Union(new Rect(lastPoint.X - rd, lastPoint.Y - rd, 2 * rd, 2 * rd));
            lastPoint = pdfPoint;
        }

        public override void AddEllipse(Point center, Size radius, bool isFilled)
        {
            // Beginning a figure at the center records the ellipse's closed and filled flags and
            // adds the center to the bounds before the ellipse itself is added.
            BeginFigure(center, isFilled, true);
            var center2 = measurementUnitsService.PointsToPdf(center);
            var rx = measurementUnitsService.PointsToPdf(radius.Width);
            var ry = measurementUnitsService.PointsToPdf(radius.Height);
            var ellipse = new Rect(new Point(center2.X - rx, center2.Y - ry), new Point(center2.X + rx, center2.Y + ry));
            Path.AddEllipse(ellipse.ToXRect());
            pathBounds.Union(ellipse);
        }

        /// <summary>
        /// Length of a one-unit X step after the drawing context's current transform, so a
        /// transform that scales by 2 gives 2. It is computed on first read and cached, so later
        /// transform changes do not update it.
        /// </summary>
        public double OnePointScale
        {
            get
            {
                if (onePointScale == null)
                {
                    var transform = DrawingContext.Transform;
                    var p0 = transform.Transform(new XPoint(0, 0));
                    var p1 = transform.Transform(new XPoint(1, 0));
                    var dx = p1.X - p0.X;
                    var dy = p1.Y - p0.Y;
                    onePointScale = Math.Sqrt(dx * dx + dy * dy);
                }

                return onePointScale.Value;
            }
        }

        /// <summary>
        /// Paints a hatch fill in three layers: a solid background in HatchBackColor, then hatch
        /// lines clipped to this path, then the outline on top when a line style is given.
        /// </summary>
        void DrawHatch(LineStyle lineStyle, FillStyle fillStyle)
        {
            var linePen = lineStyle == null ? null : graphicResourcesService.GetPdfPen(lineStyle);
            var hatchPen = graphicResourcesService.GetPdfPen(fillStyle.Color, fillStyle.HatchLineThickness);

            //draw background
            var bgFillStyle = fillStyle.Clone();
            bgFillStyle.Pattern = FillPattern.Solid;
            bgFillStyle.Color = fillStyle.HatchBackColor;
            var bgBrush = graphicResourcesService.GetPdfBrush(bgFillStyle, 1);
            if (bgBrush != null)
                DrawingContext.DrawPath(null, bgBrush, Path);

            //now draw hatches on top using a clip

            wrapper.PushClip(this);
            try
            {
                var bounds = pathBounds;
                var transform = DrawingContext.Transform;
                var inveseTransform = transform;
                if (transform.HasInverse)
                    inveseTransform.Invert();
                // Maps the path bounds to device space with the current transform. It then grows
                // them to the box that covers them after rotating by the fill rotation about their
                // center, so the rotated hatch lines span the whole shape.
                bounds = new MatrixTransform(transform.M11, transform.M12, transform.M21, transform.M22,
                    transform.OffsetX, transform.OffsetY).TransformBounds(bounds);
                var center = new Point((bounds.Left + bounds.Right) / 2, (bounds.Top + bounds.Bottom) / 2);
                bounds = new RotateTransform(fillStyle.Rotation, center.X, center.Y).TransformBounds(bounds);
                // Multiplying by the inverse cancels the current transform when it is invertible,
                // so the lines below are drawn in the same device space as the computed bounds.
                DrawingContext.MultiplyTransform(inveseTransform);

                try
                {
                    // Rotates by the fill rotation about the bounds center, so lines drawn
                    // axis-aligned in this frame come out at that angle.
                    DrawingContext.TranslateTransform(center.X, center.Y);
                    DrawingContext.RotateTransform(fillStyle.Rotation);
                    DrawingContext.TranslateTransform(-center.X, -center.Y);
                    // Distance between neighbouring hatch lines: the spacing plus the line
                    // thickness.
                    var step = fillStyle.HatchSpacingScale + fillStyle.HatchLineThickness;
                    var startX = 0.0;
                    // Puts the start on the first step of the grid anchored at 0 at or past Left -
                    // Height. Each line leans by Height, so this is the first line reaching Left.
                    while (startX > bounds.Left - bounds.Height)
                        startX -= step;
                    // For example, with step 5, Left 20 and Height 8 the target is 12. startX
                    // stays 0 in the first loop, then climbs to 15 here.
                    while (startX < bounds.Left - bounds.Height)
                        startX += step;

                    // Each line runs from startX + Height at Top down to startX at Bottom. The
                    // Ansi37 pattern adds the mirrored line over the same X range to form a
                    // cross-hatch.
                    while (startX < bounds.Right)
                    {
                        DrawingContext.DrawLine(hatchPen, new XPoint(startX + bounds.Height, bounds.Top),
                            new XPoint(startX, bounds.Bottom));
                        if (fillStyle.Pattern == FillPattern.Ansi37)
                            DrawingContext.DrawLine(hatchPen, new XPoint(startX, bounds.Top),
                                new XPoint(startX + bounds.Height, bounds.Bottom));
                        startX += step;
                    }
                }
                finally
                {
                    // Restores the exact transform saved before the hatch, so the outline and
                    // later drawing are unaffected.
                    DrawingContext.SetTransform(transform);
                }
            }
            finally
            {
                wrapper.PopClip();
            }

            if (linePen != null)
                DrawingContext.DrawPath(linePen, null, Path);
        }


        public override void Draw(LineStyle lineStyle, FillStyle fillStyle)
        {
            // The last figure is closed here because no further BeginFigure will close it;
            // pathClosed keeps a second Draw from closing it twice.
            if (!pathClosed)
            {
                if (isClosed)
                    Path.CloseFigure();
                pathClosed = true;
            }

            if (fillStyle?.IsHatch() == true)
            {
                DrawHatch(lineStyle, fillStyle);
                return;
            }

            var pdfPen = lineStyle == null ? null : graphicResourcesService.GetPdfPen(lineStyle);
            // The brush is scaled by OnePointScale. It is left out when the last figure begun was
            // not marked filled.
            var pdfBrush = (fillStyle == null || !isFilled) ? null : graphicResourcesService.GetPdfBrush(fillStyle, OnePointScale);

            // Nothing is drawn when there is neither a pen nor a brush.
            if (pdfPen != null || pdfBrush != null)
            {
                DrawingContext.DrawPath(pdfPen, pdfBrush, Path);
            }
        }
    }
}

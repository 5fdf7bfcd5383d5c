/*
 * Turns the generic DrawingContextBase calls of the PCB drawing code into geometry on a
 * DXRenderingContextBase. Outline points are converted to device points here, by applying
 * CurrentTransform and negating Y. Fills instead pass untransformed points along with
 * CurrentTransform and bounds converted by TransformToDxBounds. A style that yields color 0 or no
 * brush means that part is skipped, and line widths are multiplied by OnePointScale. Layer choice,
 * stencil versus visible writing, and text are forwarded to the rendering context, with text first
 * laid out at the caching service's measure size.
 */
using DirectXHelper.Meshes;
using System;
using System.Collections.Generic;
using System.Linq;
using Point = System.Windows.Point;
using Rect = System.Windows.Rect;
using Matrix = System.Windows.Media.Matrix;
using Color = System.Windows.Media.Color;
using AD.BoardRendering.Helpers;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace DirectXHelper.BoardRendering
{
    public class UniversalDrawingContext : DrawingContextBase
    {
        DXRenderingContextBase dxrenderingContext;



        /// <summary>
        /// Supplies measure fonts and cached formatted text for DrawText; the second constructor
        /// gets it from the composition service.
        /// </summary>
        public ITextCachingService TextCachingService { get; }

        public UniversalDrawingContext(DXRenderingContextBase dxrenderingContext, ITextCachingService textCachingService)
        {
            TextCachingService = textCachingService;
            this.dxrenderingContext = dxrenderingContext;
        }

        public UniversalDrawingContext(DXRenderingContextBase dxrenderingContext, IComponentCompositionService composition)
        {
            TextCachingService = DrawingContextWrapper.GetTextCachingService(composition);
            this.dxrenderingContext = dxrenderingContext;
        }


        public override void DrawImage(System.Drawing.Bitmap image, Rect rectangle, ref IDisposable cache)
        {
            dxrenderingContext.DrawImage(CurrentTransform, image, rectangle, ref cache);
        }



        public override void DrawLine(LineStyle pen, Point point0, Point point1, double z0, double z1)
        {
            uint color = DXColor.FromLineStyle(pen);
            // A zero color from the line style means there is nothing visible to draw.
            if (color == 0)
                return;

            Point[] points = new Point[2];

            var point = CurrentTransform.Transform(point0);
            // Y is negated after the transform, the same as in every other outline path in this
            // class.
            point.Y = -point.Y;
            points[0] = point;

            point = CurrentTransform.Transform(point1);
            point.Y = -point.Y;
            points[1] = point;

            int styleIndex = dxrenderingContext.LineStyleToStyleIndex(pen);

            dxrenderingContext.AddLine(points, styleIndex,
                pen.Thickness * OnePointScale,
                false,
                color);
        }

        public override IDisposable PushTransform(Matrix transform)
        {
            if (dxrenderingContext is DXRenderingContext dxrc)
            {
                var tid = System.Threading.Thread.CurrentThread.ManagedThreadId;
            }

            return base.PushTransform(transform);
        }


        public override void DrawRectangle(FillStyle fillStyle, LineStyle lineStyle, Rect rectangle)
        {
            var dxbrush = DXBrushUtils.GetDXBrushFromFillStyle(fillStyle, OnePointScale);

            uint penColor = DXColor.FromLineStyle(lineStyle);




            if (dxbrush != null)
            {
                Point[] points = new Point[4];
                points[0] = rectangle.TopLeft;
                points[1] = rectangle.TopRight;
                points[2] = rectangle.BottomRight;
                points[3] = rectangle.BottomLeft;

                // Corners are passed untransformed along with CurrentTransform. The index list is
                // the two-triangle fan for a quad, copied by ToArray so the cached array itself is
                // not handed out.
                dxrenderingContext.AddPolygon(
                    points,
                    DXIndexCache.GetIndexesForConvex(4).ToArray(),
                    dxbrush,
                    CurrentTransform.TransformToDxBounds(points.GetPointsBounds()),
                    CurrentTransform);
            }
            if (penColor != 0)
            {
                // Every corner is transformed, so the outline follows the fill under any transform.
                Point[] points = GetTransformedPoints(
                    new[] { rectangle.TopLeft, rectangle.TopRight, rectangle.BottomRight, rectangle.BottomLeft },
                    CurrentTransform);

                int styleIndex = dxrenderingContext.LineStyleToStyleIndex(lineStyle);

                dxrenderingContext.AddLine(points, styleIndex,
                    lineStyle.Thickness * OnePointScale,
                    true,
                    penColor);
            }
        }

        public override void DrawRoundedRectangle(FillStyle fillStyle, LineStyle lineStyle, Rect rectangle, double radiusX, double radiusY)
        {

            // Nothing is drawn when neither a fill nor an outline is given.
            if (fillStyle is null
                && lineStyle is null)
                return;

            // Fast path for a filled rounded rectangle whose equal radii fit within the sides; it
            // is drawn as a single AddRoundedRectangle call. fillStyle cannot be null here,
            // because the check above returned when both styles were null.
            if (lineStyle is null
                && MathService.AreCloseToEqual(radiusX, radiusY, 0.00001)
                && radiusX <= rectangle.Width / 2.0
                && radiusY <= rectangle.Height / 2.0)
            {
                double cornerSize;
                Point p1, p2;
                // p1 and p2 sit on the centre line, half the short side in from each short end.
                // For a 10 x 4 rectangle at (0, 0), p1 = (2, 2), p2 = (8, 2) and cornerSize = 4.
                // For a square both points would coincide, so p2 is moved 0.01 to the right to
                // keep them apart.
                if (MathService.AreCloseToEqual(rectangle.Width, rectangle.Height, 0.001))
                {
                    p1 = new Point(rectangle.Left + rectangle.Height / 2.0, (rectangle.Top + rectangle.Bottom) / 2.0);
                    p2 = new Point(rectangle.Right - rectangle.Height / 2.0 + 0.01, (rectangle.Top + rectangle.Bottom) / 2.0);
                    cornerSize = rectangle.Height;
                }
                else if (rectangle.Width > rectangle.Height)
                {
                    p1 = new Point(rectangle.Left + rectangle.Height / 2.0, (rectangle.Top + rectangle.Bottom) / 2.0);
                    p2 = new Point(rectangle.Right - rectangle.Height / 2.0, (rectangle.Top + rectangle.Bottom) / 2.0);
                    cornerSize = rectangle.Height;
                }
                else
                {
                    p1 = new Point((rectangle.Left + rectangle.Right) / 2.0, rectangle.Top + rectangle.Width / 2.0);
                    p2 = new Point((rectangle.Left + rectangle.Right) / 2.0, rectangle.Bottom - rectangle.Width / 2.0);
                    cornerSize = rectangle.Width;
                }
                // There is no outline on this path, so the fill color is what gets passed as the
                // color.
                uint penColor = DirectXHelper.Meshes.DXColor.FromSystemColor(fillStyle.Color);

                p1 = CurrentTransform.Transform(p1);
                p1.Y = -p1.Y;

                p2 = CurrentTransform.Transform(p2);
                p2.Y = -p2.Y;

                // Only radiusX is passed; the check above held it close to radiusY.
                dxrenderingContext.AddRoundedRectangle(p1,
                    p2,
                    cornerSize * OnePointScale,
                    radiusX * OnePointScale,
                    penColor,
                    CurrentTransform.TransformToDxBounds(rectangle));
                return;
            }



            var dxbrush = DXBrushUtils.GetDXBrushFromFillStyle(fillStyle, OnePointScale);

            uint penColorLine = DXColor.FromLineStyle(lineStyle);

            // General path: the rounded outline is built as a figure, then drawn as a convex fan
            // with an optional closed outline.
            var figure = new FigureInfo(null, dxbrush != null, true, 100);
            figure.AddRoundedRectangle(rectangle, radiusX, radiusY);

            // Thickness is zero when there is no outline color; DrawFigureAsConvex skips the
            // outline in that case anyway.
            var penThickness = penColorLine == 0 ? 0 : lineStyle.Thickness;

            DrawFigureAsConvex(figure, dxbrush, penColorLine, lineStyle, penThickness, rectangle);
        }


        /// <summary>
        /// formattedText is expected to have been laid out at
        /// TextCachingService.DefaultMeasureFontSize, and that size is passed on as the measured
        /// size.
        /// </summary>
        public void DrawText(string text,
            Point location,
            FontStyle font,
            Color color,
            IFormattedText formattedText,
            Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment horizontalAlignment,
            Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment verticalAlignment,
            double? maxTextWidth,
            double? maxTextHeight)
        {

            dxrenderingContext.DrawText(
                CurrentTransform,
                text,
                location,
                font,
                TextCachingService.DefaultMeasureFontSize,
                color,
                formattedText,
                horizontalAlignment,
                verticalAlignment,
                maxTextWidth,
                maxTextHeight);
        }

        /// <summary>
        /// Later geometry on the current layer goes to the stencil until StartDrawingVisible
        /// switches back to the screen.
        /// </summary>
        public override void StartDrawingStencil()
        {
            dxrenderingContext.SetWritingState(DXWritingState.ToStencil);
        }

        public override void StartDrawingVisible()
        {
            dxrenderingContext.SetWritingState(DXWritingState.ToScreen);
        }



        public override void DrawArc(Rect rect,
            double startAngle,
            double sweepAngle,
            LineStyle lineStyle,
            FillStyle fillStyle)
        {
            bool isFill = fillStyle != null;
            var figure = new FigureInfo(null, isFill, isFill, 100);
            Point center = new Point((rect.Left + rect.Right) * 0.5, (rect.Top + rect.Bottom) * 0.5);
            figure.AddEllipse(center, rect.Width * 0.5, rect.Height * 0.5,
                startAngle, sweepAngle,
                true, true, 72);

            var penColor = DXColor.FromLineStyle(lineStyle);

            var dxbrush = DXBrushUtils.GetDXBrushFromFillStyle(fillStyle, OnePointScale);



            // Adding the centre after the arc points turns the filled figure into a pie slice,
            // which the fan from the first point fills. The bounds computed below include the
            // centre.
            if (dxbrush != null)
            {
                figure.AddPoint(center);
            }

            var penTrickness = penColor == 0 ? 0 : lineStyle.Thickness;

            DrawFigureAsConvex(figure, dxbrush, penColor, lineStyle, penTrickness, figure.Points.GetPointsBounds());
        }


        /// <summary>
        /// Fills with a triangle fan from the first point, so the fill is only right for convex
        /// figures. The outline is transformed by the figure itself and drawn closed or open
        /// according to figure.IsClosed.
        /// </summary>
        public void DrawFigureAsConvex(FigureInfo figure,
            DXBaseBrush dxbrush,
            uint penColor,
            LineStyle pen,
            double penThickness,
            Rect bounds)
        {
            // A fill needs both a filled figure and a brush; a filled figure with no brush draws
            // only its outline.
            if (figure.IsFilled && dxbrush != null)
            {
                var transformedBounds = CurrentTransform.TransformToDxBounds(bounds);

                dxrenderingContext.AddPolygon(
                    figure.Points.ToArray(),
                    DXIndexCache.GetIndexesForConvex(figure.Points.Count).ToArray(),
                    dxbrush,
                    transformedBounds,
                    CurrentTransform);

            }
            if (penColor != 0)
            {
                // Converts the thickness given in drawing units into a device width.
                penThickness = penThickness * OnePointScale;
                var transformedPoints = figure.GetTransformedPoints(CurrentTransform);

                int styleIndex = dxrenderingContext.LineStyleToStyleIndex(pen);
                dxrenderingContext.AddLine(transformedPoints, styleIndex,
                    penThickness,
                    figure.IsClosed,
                    penColor);
            }
        }

        /// <summary>
        /// Draws the outlines of many figures in one AddLines call, each figure as its own point
        /// set. pointCount is the total over all sets, so sets of 5 and 3 points give 8.
        /// </summary>
        public void DrawFigureLines(List<FigureInfo> figures,
            LineStyle lineStyle,
            uint penColor,
            double penThickness,
            Rect bounds)
        {

            // Skipped when there is no color or no figure; these figures are never filled.
            if (penColor != 0 && figures.Count > 0)
            {
                penThickness = penThickness * OnePointScale;
                int styleIndex = dxrenderingContext.LineStyleToStyleIndex(lineStyle);

                int pointCount = 0;
                var transformedPointSets = new Point[figures.Count][];
                for (int i = 0; i < figures.Count; i++)
                {
                    transformedPointSets[i] = figures[i].GetTransformedLinesPoints(CurrentTransform);
                    pointCount += transformedPointSets[i].Length;

                }
                dxrenderingContext.AddLines(transformedPointSets,
                    styleIndex,
                    penThickness,
                    penColor,
                    pointCount,
                    CurrentTransform.TransformToDxBounds(bounds));
            }
        }
        /// <summary>
        /// Does the same conversion as DrawLine (transform, then negate Y) and leaves the input
        /// array unchanged.
        /// </summary>
        private Point[] GetTransformedPoints(Point[] points, Matrix transform)
        {
            Point[] transformedPoints = new Point[points.Length];
            for (int i = 0; i < points.Length; i++)
            {
                Point transformedPoint = points[i];

                // Apply the transformation using the transform matrix
                transformedPoint = transform.Transform(transformedPoint);
                transformedPoint.Y = -transformedPoint.Y;
                transformedPoints[i] = transformedPoint;
            }

            return transformedPoints;
        }




        /// <summary>
        /// Fills a shape with indexes used exactly as given, so any triangulation works, not only a
        /// convex fan. Points and bounds are expected untransformed, as in the other fill paths. An
        /// empty point list or a missing brush draws nothing.
        /// </summary>
        public void DrawTriangulated(Point[] points,
            uint[] indexes,
            DXBaseBrush dxbrush,
            Rect bounds)
        {
            if (points.Length == 0)
                return;
            if (dxbrush == null)
                return;

            var transformedBounds = CurrentTransform.TransformToDxBounds(bounds);

            dxrenderingContext.AddPolygon(
                points,
                indexes,
                dxbrush,
                transformedBounds,
                CurrentTransform);
        }

        /// <summary>
        /// If the rendering context is single-layer, this throws InvalidOperationException, because
        /// that class does not override SetLayer.
        /// </summary>
        public override void SetLayer(uint layerIndex, bool stencilInverted = false)
        {
            dxrenderingContext.SetLayer(layerIndex, stencilInverted);
        }

        /// <summary>
        /// This also throws if the rendering context is single-layer. A returned context shares its
        /// layer with this context's renderer but cannot draw text.
        /// </summary>
        public DXRenderingContextBase CreateSingleLayer(uint layerIndex, bool stencilInverted = false)
        {
            return dxrenderingContext.CreateSingleLayer(layerIndex, stencilInverted);
        }

        /// <summary>
        /// Reports the rendering context's layer index, which is 0 for contexts that do not track
        /// layers.
        /// </summary>
        public override uint CurrentLayer()
        {
            return dxrenderingContext.CurrentLayerIndex;
        }

        public override void DrawText(
            string text,
            Point location,
            FontStyle font,
            Color color,
            Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment horizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment.Left,
            Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment verticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment.Top,
            double? maxTextWidth = null,
            double? maxTextHeight = null)
        {
            // Looks up formatted text for the measure font and color, not the requested ones; the
            // requested font and color go with it to the other DrawText overload.
            var measureFont = TextCachingService.GetMeasureFontStyle(font);
            var measureColor = TextCachingService.DefaultMeasureFontColor;
            // The layout is drawn scaled by font size / measure size, so the limits are scaled back.
            var scale = font.Size / TextCachingService.DefaultMeasureFontSize;

            // Dividing a null limit by scale gives null, so text without a limit stays without
            // one.
            var ft = TextCachingService.GetFormattedText(text, measureFont, measureColor,
                horizontalAlignment,
                maxTextWidth / scale, maxTextHeight / scale);

            DrawText(text, location, font, color, ft,
                horizontalAlignment, verticalAlignment, maxTextWidth, maxTextHeight);
        }

        public override StreamGeometryWrapper CreateStreamGeometry()
        {
            // The returned wrapper holds this context.
            return new ScreenStreamGeometryWrapper(this);
        }

        public override DrawingTargetType CurrentDrawingTargetType => DrawingTargetType.DirectX;

    }
}

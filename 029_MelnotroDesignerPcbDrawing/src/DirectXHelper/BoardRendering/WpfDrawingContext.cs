/*
 * Implements the board drawing abstraction on top of a WPF DrawingContext. Line and fill styles
 * are turned into WPF pens and brushes through the graphic resources service, and text goes
 * through the text caching service. Each call then forwards to the wrapped context. Transforms and
 * clips share WPF's single push/pop stack: PopTransform and PopClip both call Pop and remove
 * whatever was pushed last, so callers must pop in reverse order of pushing. Point drawing has no
 * effect in this context.
 */
using System;

using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using System.Drawing;

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Font = System.Drawing.Font;
using Color = System.Windows.Media.Color;
using Point = System.Windows.Point;
using Rectangle = System.Drawing.Rectangle;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;
using Brush = System.Windows.Media.Brush;
using DrawingContext = System.Windows.Media.DrawingContext;
using Pen = System.Windows.Media.Pen;
using Size = System.Windows.Size;
using Melnotro.Designer.PcbDrawing;

namespace DirectXHelper.BoardRendering
{
    public class WpfDrawingContext : DrawingContextBase
    {
        public DrawingContext DrawingContext { get; private set; }

        ITextCachingService     textCachingService;
        IGraphicResourcesService graphicResourcesService;

        public WpfDrawingContext(DrawingContext drawingContext, ITextCachingService textCachingService, IGraphicResourcesService graphicResourcesService)
        {
            this.graphicResourcesService = graphicResourcesService;
            this.textCachingService = textCachingService;
            this.DrawingContext = drawingContext;
        }


        /// <summary>
        /// Resolves both services from the composition service through DrawingContextWrapper
        /// instead of taking them directly.
        /// </summary>
        public WpfDrawingContext(DrawingContext drawingContext, IComponentCompositionService composition)
        {
            this.graphicResourcesService = DrawingContextWrapper.GetGraphicResourcesService(composition);
            this.textCachingService = DrawingContextWrapper.GetTextCachingService(composition);
            this.DrawingContext = drawingContext;
        }


        public void DrawGeometry(Brush brush, Pen pen, System.Windows.Media.Geometry geometry)
        {
            this.DrawingContext.DrawGeometry(brush, pen, geometry);
        }
    
       
        /// <summary>
        /// Converts the GDI+ bitmap to a BitmapSource through a GDI bitmap handle on every call.
        /// The finally block deletes that handle whether or not the conversion throws, so the GDI
        /// object is not leaked.
        /// </summary>
        public override void DrawImage(Bitmap image, Rect rectangle, ref IDisposable cache)
        {
            BitmapSource imageSource;
            IntPtr imageHandle = image.GetHbitmap();
            try
            {
                imageSource = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(imageHandle, System.IntPtr.Zero, System.Windows.Int32Rect.Empty, System.Windows.Media.Imaging.BitmapSizeOptions.FromEmptyOptions());
            }
            finally
            {
                NativeMethods.DeleteObject(imageHandle);
            }
            DrawingContext.DrawImage(imageSource, rectangle);
        }

        public void DrawLineWpf(Pen pen, Point point0, Point point1)
        {
            DrawingContext.DrawLine(pen, point0, point1);
        }

        public override void DrawLine(LineStyle lineStyle, Point point0, Point point1, double z0, double z1)
        {
            var pen = graphicResourcesService.GetPen(lineStyle);
            DrawingContext.DrawLine(pen, point0, point1);
        }

        public override void DrawPoint(Point point)
        {
        }

        public override void DrawPoint(Point p1, string snapItem, string snapGroup, DrawingSnapDesignation designation = DrawingSnapDesignation.None)
        {
        }

        public override void DrawRectangle(FillStyle fillStyle, LineStyle lineStyle, Rect rectangle)
        {
            var pen = graphicResourcesService.GetPen(lineStyle);
            Brush brush = graphicResourcesService.GetBrush(fillStyle);
            this.DrawingContext.DrawRectangle(brush, pen, rectangle);
        }

        public override void DrawRoundedRectangle(FillStyle fillStyle, LineStyle lineStyle, Rect rectangle, double radiusX, double radiusY)
        {
            var pen = graphicResourcesService.GetPen(lineStyle);
            Brush brush = graphicResourcesService.GetBrush(fillStyle);
            this.DrawingContext.DrawRoundedRectangle(brush, pen, rectangle, radiusX, radiusY);
        }

        /// <summary>
        /// Only the Bottom alignment draws at the given point with the flag set. Every other
        /// vertical alignment moves the text up by its own height; with Y = 100 and a text height
        /// of 12, it draws at Y = 88. The vertical alignment is not part of the text cache lookup.
        /// </summary>
        public override void DrawText(string text, Point location, FontStyle font, Color color, HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left, VerticalAlignment verticalAlignment = VerticalAlignment.Top, double? maxTextWidth = null, double? maxTextHeight = null)
        {
            var formattedText = textCachingService.GetFormattedText(text, font, color, horizontalAlignment, maxTextWidth, maxTextHeight);
            if (verticalAlignment == VerticalAlignment.Bottom)
                formattedText.DrawOnScreen(this.DrawingContext, new Point(location.X, location.Y), true);
            else
                formattedText.DrawOnScreen(this.DrawingContext, new Point(location.X, location.Y - formattedText.Height), false);                
        }

        public override void PopTransform()
        {
            this.DrawingContext.Pop();
        }

        public override void PopClip()
        {
            this.DrawingContext.Pop();
        }

        public override void PushClip(StreamGeometryWrapper clipGeometry)
        {
            // Only WpfStreamGeometryWrapper is accepted: for any other wrapper the cast yields
            // null and reading StreamGeometry throws.
            this.DrawingContext.PushClip((clipGeometry as WpfStreamGeometryWrapper).StreamGeometry);
        }

        /// <summary>
        /// Pushes onto the WPF stack and then returns whatever the base implementation gives back
        /// for the same matrix.
        /// </summary>
        public override IDisposable PushTransform(System.Windows.Media.Matrix transform)
        {
            DrawingContext.PushTransform(new MatrixTransform(transform));
            return base.PushTransform(transform);
        }
     
        /// <summary>
        /// Angles are in radians. Y is subtracted so that positive angles turn upward on the y-down
        /// screen. For rect (0,0,100,50) with start 0 and sweep π/2, the center is (50,25) with
        /// radii 50 and 25; the arc runs from (100,25) to (50,0) counterclockwise. When a fill is
        /// given, unstroked lines through the center close it into a filled pie slice, while only
        /// the arc is outlined.
        /// </summary>
        public override void DrawArc(Rect rect, double startAngle, double sweepAngle, LineStyle lineStyle, FillStyle fillStyle)
        {
            var pen = graphicResourcesService.GetPen(lineStyle);
            Brush brush = null;
            bool isFilled = false;
            if (fillStyle != null)
            {
                brush = graphicResourcesService.GetBrush(fillStyle);
                isFilled = true;
            }

            Vector topLeft = rect.Location.ToVector();
            Vector size = rect.Size.ToVector();
            Vector center = topLeft + size / 2.0;

            double centerX = center.X;
            double centerY = center.Y;
            double radiusX = size.X / 2.0;
            double radiusY = size.Y / 2.0;

            double startX = centerX + radiusX * Math.Cos(startAngle);
            double startY = centerY - radiusY * Math.Sin(startAngle);
            double endX = centerX + radiusX * Math.Cos(startAngle + sweepAngle);
            double endY = centerY - radiusY * Math.Sin(startAngle + sweepAngle);

            var geometry = new StreamGeometry();
            using (StreamGeometryContext ctx = geometry.Open())
            {
                // An arc defined only by its endpoints and radii is ambiguous; this flag picks the
                // longer of the two candidate arcs when the sweep exceeds half a turn.
                var isLargeArc = Math.Abs(sweepAngle) > Math.PI;
                var sweepDirection = sweepAngle >= 0.0 ? SweepDirection.Counterclockwise : SweepDirection.Clockwise;
                ctx.BeginFigure(new Point(startX, startY), isFilled, false);
                ctx.ArcTo(new Point(endX, endY), new Size(radiusX, radiusY), 0.0, isLargeArc, sweepDirection, true, false);
                if (fillStyle != null)
                {
                    ctx.LineTo(center.ToWindowsPoint(), isStroked: false, isSmoothJoin: false);
                    ctx.LineTo(new Point(startX, startY), isStroked: false, isSmoothJoin: false);
                }
            }
            // Freezing makes the geometry immutable, so WPF does not need to track changes to it.
            geometry.Freeze();
            this.DrawingContext.DrawGeometry(brush, pen, geometry);
        }

        /// <summary>
        /// The wrapper receives this context and the resources service, which it uses to build
        /// geometry for this context.
        /// </summary>
        public override StreamGeometryWrapper CreateStreamGeometry()
        {
            return new WpfStreamGeometryWrapper(this, graphicResourcesService);
        }

        public override DrawingTargetType CurrentDrawingTargetType
        {
            get
            {
                return DrawingTargetType.WPFContext;
            }
        }
    }
}

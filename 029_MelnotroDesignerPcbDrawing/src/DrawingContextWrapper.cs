/*
 * Sends the drawing calls for a PCB drawing to one of several output targets through a single
 * abstract API: a PDF page drawn with PdfSharp's XGraphics, a DirectX screen context, or an
 * adapter that maps page coordinates to canvas coordinates and then forwards each call to another
 * wrapper. Callers get a wrapper from the static Create overloads, push transforms and clips in
 * nested scopes, draw primitives, and then pop in reverse order. The three services are cached in
 * static fields that every wrapper shares, so the composition service passed on the first lookup
 * decides them. The PDF wrapper converts point values to PDF units and keeps its own stacks of
 * saved transforms and graphics states.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using PdfSharp.Drawing;
using LineStyle = Melnotro.Designer.PcbDrawing.Contracts.LineStyle;
using IMeasurementUnitsService = Melnotro.Designer.PcbDrawing.Contracts.IMeasurementUnitsService;
using FillStyle = Melnotro.Designer.PcbDrawing.Contracts.FillStyle;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;
using Point = System.Windows.Point;
using Transform = System.Windows.Media.Transform;
using Matrix = System.Windows.Media.Matrix;
using WpfPen = System.Windows.Media.Pen;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Each public Push*Transform method calls a protected *InScope hook and returns an
    /// EventDisposable built around OnDisposePopTransform. Disposing it therefore pops exactly one
    /// entry, so a using block keeps pushes and pops balanced.
    /// </summary>
    public abstract class DrawingContextWrapper
    {
        /// <summary>
        /// This field is shared by every wrapper instance. It is filled on the first call to
        /// GetTextCachingService and reused afterwards, whatever composition service later callers
        /// pass.
        /// </summary>
        static ITextCachingService textCachingService;
        public static ITextCachingService GetTextCachingService(IComponentCompositionService componentCompositionService)
        {
            // The ??= pattern returns the cached instance or resolves and stores it. If Resolve
            // returns null, nothing is cached and the next call resolves again.
            return textCachingService
                ?? (textCachingService = componentCompositionService.Resolve<ITextCachingService>());
        }

        /// <summary>
        /// Cached in the same way as textCachingService: the first successful resolve wins for all
        /// later callers.
        /// </summary>
        static IMeasurementUnitsService measurementUnitsService;
        public static IMeasurementUnitsService GetMeasurementUnitsService(IComponentCompositionService componentCompositionService)
        {
            return measurementUnitsService
                ?? (measurementUnitsService = componentCompositionService.Resolve<IMeasurementUnitsService>());
        }

        /// <summary>
        /// Cached in the same way as the other two services, and likewise shared by every wrapper.
        /// </summary>
        static IGraphicResourcesService graphicResourcesService;
        public static IGraphicResourcesService GetGraphicResourcesService(IComponentCompositionService componentCompositionService)
        {
            return graphicResourcesService
                ?? (graphicResourcesService = componentCompositionService.Resolve<IGraphicResourcesService>());
        }

        /// <summary>
        /// The PDF wrapper needs all three services: unit conversion, pens, brushes and fonts, and
        /// text measurement. Each one comes from the static caches above.
        /// </summary>
        public static DrawingContextWrapper Create(XGraphics context, IComponentCompositionService componentCompositionService)
        {
            return new PdfDrawingContextWrapper(context,
                GetMeasurementUnitsService(componentCompositionService),
                GetTextCachingService(componentCompositionService),
                GetGraphicResourcesService(componentCompositionService));
        }

        /// <summary>
        /// The screen wrapper is built from the DirectX context alone; this overload resolves no
        /// services.
        /// </summary>
        public static DrawingContextWrapper Create(DirectXHelper.BoardRendering.DrawingContextBase context)
        {
            return new ScreenDrawingContextWrapper(context);
        }

        /// <summary>
        /// Wrapper over the rendering target in use: the screen context when there is one, else the PDF page.
        /// </summary>
        public static DrawingContextWrapper Create(RenderingContext context, IComponentCompositionService componentCompositionService)
        {
            // The screen context takes precedence. The PDF context is used only when
            // ScreenDrawingContext is null.
            return context.ScreenDrawingContext != null
                ? Create(context.ScreenDrawingContext)
                : Create(context.PdfDrawingContext, componentCompositionService);
        }

        /// <summary>
        /// Wraps this context so that later calls take page coordinates. The adapter overrides this
        /// method to return itself, so calling it again on an adapter does not stack a second
        /// mapping.
        /// </summary>
        public virtual PageCoordsAdapterDrawingContextWrapper GetInPageCoordsWrapper(IDrawingPageRenderer pageRenderer, IComponentCompositionService componentCompositionService)
        {
            var result = new PageCoordsAdapterDrawingContextWrapper(this, pageRenderer);
            // This fills the adapter's [Import] textCachingService field. Without it, the
            // adapter's DrawText would dereference a null field.
            componentCompositionService.SatisfyImportsOnce(result);
            return result;
        }

        /// <summary>
        /// The translation goes through the subclass hook, which performs any unit conversion. The
        /// returned object pops the transform when disposed.
        /// </summary>
        public IDisposable PushTranslateTransform(double x, double y)
        {
            PushTranslateTransformInScope(x, y);
            return new EventDisposable(OnDisposePopTransform);
        }

        /// <summary>
        /// Each implementation must record enough state that one PopTransformInScope call undoes
        /// exactly one push.
        /// </summary>
        protected abstract void PushTranslateTransformInScope(double x, double y);
        protected abstract void PushRotateTransformInScope(double angleInDegrees, double centerX, double centerY);
        protected abstract void PushScaleTransformInScope(double x, double y);

        public IDisposable PushTranslateTransform(Point translate) { return PushTranslateTransform(translate.X, translate.Y); }

        public IDisposable PushRotateTransform(double angleInDegrees, double centerX, double centerY)
        {
            PushRotateTransformInScope(angleInDegrees, centerX, centerY);
            return new EventDisposable(OnDisposePopTransform);
        }

        public IDisposable PushRotateTransform(double angleInDegrees, Point center) { return PushRotateTransform(angleInDegrees, center.X, center.Y); }
        /// <summary>
        /// With no center given, the rotation is about the origin (0, 0) of the current coordinate
        /// space.
        /// </summary>
        public IDisposable PushRotateTransform(double angleInDegrees) { return PushRotateTransform(angleInDegrees, 0, 0); }
        public IDisposable PushScaleTransform(Vector scale) { return PushScaleTransform(scale.X, scale.Y); }

        public IDisposable PushScaleTransform(double x, double y)
        {
            PushScaleTransformInScope(x, y);
            return new EventDisposable(OnDisposePopTransform);
        }

        /// <summary>
        /// Translate, rotate and scale transforms are sent to their specific hooks so that offsets
        /// and centers receive the target's own unit or page mapping. Other transforms, such as an
        /// invertible MatrixTransform or a TransformGroup, go through PushTransformInScope.
        /// </summary>
        public IDisposable PushTransform(Transform transform)
        {
            // A null transform pushes nothing and returns a no-op disposable, so there is nothing
            // to pop.
            if (transform == null) return EmptyDisposable.Instance;
            if (transform is TranslateTransform translateTransform) return PushTranslateTransform(translateTransform.X, translateTransform.Y);
            if (transform is RotateTransform rotateTransform) return PushRotateTransform(rotateTransform.Angle, rotateTransform.CenterX, rotateTransform.CenterY);
            if (transform is ScaleTransform scaleTransform) return PushScaleTransform(scaleTransform.ScaleX, scaleTransform.ScaleY);
            // A singular matrix, for example one with M11 = M22 = 0, is skipped entirely. The
            // returned no-op disposable keeps the stack balanced because nothing was pushed.
            if (transform is MatrixTransform matrixTransform && !matrixTransform.Matrix.HasInverse) return EmptyDisposable.Instance;
            PushTransformInScope(transform);
            return new EventDisposable(OnDisposePopTransform);
        }

        /// <summary>
        /// Subclasses can override this to treat per-item transforms differently; the base version
        /// is plain PushTransform.
        /// </summary>
        public virtual IDisposable PushItemTransform(Transform transform) { return PushTransform(transform); }

        /// <summary>
        /// This is the manual counterpart to disposing a pushed transform. Use only one of the two
        /// for a given push, because each pops one entry.
        /// </summary>
        public void PopTransform() { PopTransformInScope(); }

        protected abstract void PushTransformInScope(Transform transform);

        protected abstract void PopTransformInScope();

        /// <summary>
        /// This is the callback that every transform push hands to EventDisposable.
        /// </summary>
        private void OnDisposePopTransform() { PopTransformInScope(); }

        /// <summary>
        /// Clips are pushed and popped in LIFO order, and every PushClip needs a matching PopClip.
        /// </summary>
        public abstract void PushClip(StreamGeometryWrapper clip);
        public abstract void PopClip();

        public abstract void DrawArc(Rect rect, double startAngle, double sweepAngle, LineStyle lineStyle, FillStyle fillStyle);
        public abstract void DrawLine(Point p1, Point p2, LineStyle lineStyle, PenLineCap startLineCap = PenLineCap.Round, PenLineCap endLineCap = PenLineCap.Round);
        public abstract void DrawRectangle(Rect rect, LineStyle lineStyle = null, FillStyle fillStyle = null);
        public abstract void DrawRoundedRectangle(Rect rect, Size radius, LineStyle lineStyle, FillStyle fillStyle);
        /// <summary>
        /// The cache is owned by the caller. An implementation may store a converted image in it so
        /// that the next call with the same cache skips conversion.
        /// </summary>
        public abstract void DrawBitmap(Rect rect, System.Drawing.Bitmap bitmap, ref IDisposable cache);

        public abstract void DrawText(string text, Point location, FontStyle font, Color color,
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment verticalAlignment = VerticalAlignment.Top,
            double? maxTextWidth = null, double? maxTextHeight = null);

        public abstract StreamGeometryWrapper CreateStreamGeometry();

        /// <summary>
        /// This defaults to a plain PushClip. Subclasses can override it to handle a second kind of
        /// clip separately.
        /// </summary>
        public virtual void PushClip2(StreamGeometryWrapper clip)
        {
            PushClip(clip);
        }

        public virtual void PopClip2()
        {
            PopClip();
        }

        /// <summary>
        /// This is a no-op for every target except snap-aware ones that override it.
        /// </summary>
        public virtual void DrawSnapPoint(Point p1, string snapItem, string snapGroup = null,
            DrawingSnapDesignation designation = DrawingSnapDesignation.None) { }

        /// <summary>
        /// The geometry is created by the current target, then wrapped so that points added to it
        /// are treated as page coordinates for pageRenderer.
        /// </summary>
        public StreamGeometryWrapper CreatePageCoordsStreamGeometry(IDrawingPageRenderer pageRenderer)
        {
            return CreateStreamGeometry().GetInPageCoords(pageRenderer);
        }

        /// <summary>
        /// These capability flags all default to false; each concrete wrapper overrides the ones
        /// that apply to it.
        /// </summary>
        public virtual bool IsPdf => false;
        public virtual bool IsExport => false;
        public virtual bool SupportsClipping => false;
        public virtual bool IsWpf => false;
        public virtual bool IsScreen => false;
        public virtual bool IsSnap => false;
        public virtual void SetLayer(uint layerIndex, bool stencilInverted = false) { }
        /// <summary>
        /// Only wrappers that support layers override this; every other wrapper throws
        /// NotSupportedException.
        /// </summary>
        public virtual DrawingContextWrapper CreateSingleLayerWrapper(uint layerIndex, bool stencilInverted = false) { throw new System.NotSupportedException(); }
        public virtual uint CurrentLayer() { return 0; }

        public virtual void StartDrawingStencil() { }
        public virtual void StartDrawingVisible() { }
        public virtual IDisposable ProcessSnapItem(string itemName, string groupName = null, DrawingSnapDesignation boundsDesignation = DrawingSnapDesignation.None, Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering.SnapRenderingMode mode = Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering.SnapRenderingMode.Full)
        {
            // A new EmptyDisposable is returned on each call, rather than the shared
            // EmptyDisposable.Instance used by PushTransform.
            return new EmptyDisposable();
        }

        public virtual void SetDesignationMode(DrawingSnapDesignation mode) { }
    }

    /// <summary>
    /// Every geometric argument is converted from page coordinates to canvas coordinates through
    /// PageRenderer, then forwarded to RealContext. Transforms pushed here land on RealContext's
    /// own stack, so popping goes through RealContext as well.
    /// </summary>
    public class PageCoordsAdapterDrawingContextWrapper : DrawingContextWrapper
    {
        /// <summary>
        /// Set by SatisfyImportsOnce in GetInPageCoordsWrapper. An adapter built directly with the
        /// constructor must have this field satisfied before DrawText is called.
        /// </summary>
        [Import] private ITextCachingService textCachingService;

        public PageCoordsAdapterDrawingContextWrapper(DrawingContextWrapper realContext, IDrawingPageRenderer pageRenderer)
        {
            RealContext = realContext;
            PageRenderer = pageRenderer;
        }

        /// <summary>
        /// Returns itself and ignores both arguments, so an adapter is never wrapped a second time.
        /// </summary>
        public override PageCoordsAdapterDrawingContextWrapper GetInPageCoordsWrapper(IDrawingPageRenderer pageRenderer, IComponentCompositionService componentCompositionService) { return this; }

        public DrawingContextWrapper RealContext { get; private set; }
        public IDrawingPageRenderer PageRenderer { get; private set; }

        protected override void PushTranslateTransformInScope(double x, double y)
        {
            // The offset is mapped as a vector, so only the page scale applies and the canvas
            // origin of the page is not added to the translation.
            var transformed = PageRenderer.PointOnPageToCanvas(new Point(x, y)) - PageRenderer.PointOnPageToCanvas(new Point(0, 0));
            // Example: if the canvas origin of the page is (100, 50) and the scale is 2, then (3,
            // 4) maps to (106, 58) − (100, 50) = (6, 8). The result is pushed on RealContext,
            // which applies its own unit conversion.
            PushTransformInScope(new TranslateTransform(transformed.X, transformed.Y));
        }

        /// <summary>
        /// Scale factors have no units, so they are forwarded unchanged.
        /// </summary>
        protected override void PushScaleTransformInScope(double x, double y) { PushTransformInScope(new ScaleTransform(x, y)); }

        protected override void PushRotateTransformInScope(double angleInDegrees, double centerX, double centerY)
        {
            // The rotation center is a position, so it is mapped as a full point, origin included.
            // The angle is passed through unchanged.
            var transformed = PageRenderer.PointOnPageToCanvas(new Point(centerX, centerY));
            PushTransformInScope(new RotateTransform(angleInDegrees, transformed.X, transformed.Y));
        }

        /// <summary>
        /// RealContext.PushTransform runs its own type dispatch, so a TranslateTransform reaches
        /// the real wrapper's translate hook. The disposable it returns is discarded because
        /// popping goes through PopTransformInScope.
        /// </summary>
        protected override void PushTransformInScope(Transform transform) { RealContext.PushTransform(transform); }

        protected override void PopTransformInScope() { RealContext.PopTransform(); }

        public override void DrawArc(Rect rect, double startAngle, double sweepAngle, LineStyle lineStyle, FillStyle fillStyle)
        {
            // Only the bounding rectangle is mapped; the start and sweep angles are forwarded as
            // given.
            RealContext.DrawArc(PageRenderer.RectOnPageToCanvas(rect), startAngle, sweepAngle, lineStyle, fillStyle);
        }

        public override void DrawLine(Point p1, Point p2, LineStyle lineStyle, PenLineCap startLineCap = PenLineCap.Round, PenLineCap endLineCap = PenLineCap.Round)
        {
            // Both endpoints are mapped separately, and the line caps are passed through
            // unchanged.
            RealContext.DrawLine(PageRenderer.PointOnPageToCanvas(p1), PageRenderer.PointOnPageToCanvas(p2), lineStyle, startLineCap, endLineCap);
        }

        public override void DrawRectangle(Rect rect, LineStyle lineStyle, FillStyle fillStyle = null)
        {
            RealContext.DrawRectangle(PageRenderer.RectOnPageToCanvas(rect), lineStyle, fillStyle);
        }

        public override void DrawText(string text, Point location, FontStyle font, Color color,
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment verticalAlignment = VerticalAlignment.Top,
            double? maxTextWidth = null, double? maxTextHeight = null)
        {
            // The text is measured to find its block height. The page-space location is then
            // lowered in Y by that height before it is mapped. Example: location (10, 20) with a
            // height of 5 becomes (10, 15), and that point is converted to canvas coordinates.
            var ft = textCachingService.GetFormattedText(text, font, color, horizontalAlignment, maxTextWidth, maxTextHeight);

            RealContext.DrawText(text,
                PageRenderer.PointOnPageToCanvas(location - new Vector(0, ft.Height)),
                font, color, horizontalAlignment, verticalAlignment, maxTextWidth, maxTextHeight);
        }

        public override void DrawRoundedRectangle(Rect rect, Size radius, LineStyle lineStyle, FillStyle fillStyle)
        {
            // Only the rectangle is mapped to canvas coordinates; radius is forwarded as given.
            RealContext.DrawRoundedRectangle(PageRenderer.RectOnPageToCanvas(rect), radius, lineStyle, fillStyle);
        }

        public override void DrawBitmap(Rect rect, System.Drawing.Bitmap bitmap, ref IDisposable cache)
        {
            RealContext.DrawBitmap(PageRenderer.RectOnPageToCanvas(rect), bitmap, ref cache);
        }

        public override void PushClip(StreamGeometryWrapper clip)
        {
            // The clip is forwarded as it is. Geometry built through this adapter's
            // CreateStreamGeometry already takes page coordinates.
            RealContext.PushClip(clip);
        }

        public override void PopClip()
        {
            RealContext.PopClip();
        }

        public override StreamGeometryWrapper CreateStreamGeometry()
        {
            // The real target creates the geometry, and it is then wrapped with this adapter's
            // PageRenderer so that added points are mapped.
            return RealContext.CreateStreamGeometry().GetInPageCoords(PageRenderer);
        }

        /// <summary>
        /// Every capability flag mirrors the wrapped context, so an adapter reports the same target
        /// type as the wrapper it forwards to.
        /// </summary>
        public override bool IsPdf => RealContext.IsPdf;
        public override bool IsExport => RealContext.IsExport;
        public override bool SupportsClipping => RealContext.SupportsClipping;
        public override bool IsWpf => RealContext.IsWpf;
        public override bool IsScreen => RealContext.IsScreen;
        public override bool IsSnap => RealContext.IsSnap;
    }

    /// <summary>
    /// Every coordinate, offset and center passes through measurementUnitsService.PointsToPdf
    /// before it reaches XGraphics. Scale factors and matrix coefficients stay unitless.
    /// </summary>
    internal class PdfDrawingContextWrapper : DrawingContextWrapper
    {
        IMeasurementUnitsService measurementUnitsService;
        IGraphicResourcesService graphicResourcesService;
        ITextCachingService textCachingService;

        /// <summary>
        /// Holds the XGraphics transform saved before each push. A pop restores that absolute
        /// matrix with SetTransform rather than inverting the last operation.
        /// </summary>
        System.Collections.Generic.Stack<XMatrix> transformStack = new Stack<XMatrix>();

        /// <summary>
        /// Holds the state returned by XGraphics.Save for each PushClip. Restoring that state
        /// undoes the clip intersection that followed it.
        /// </summary>
        System.Collections.Generic.Stack<XGraphicsState> clipStack = new Stack<XGraphicsState>();

        public PdfDrawingContextWrapper(XGraphics drawingContext, IMeasurementUnitsService measurementUnitsService, ITextCachingService textCachingService, IGraphicResourcesService graphicResourcesService)
        {
            this.measurementUnitsService = measurementUnitsService;
            this.textCachingService = textCachingService;
            this.graphicResourcesService = graphicResourcesService;
            DrawingContext = drawingContext;
        }

        public XGraphics DrawingContext { get; private set; }

        protected override void PushTranslateTransformInScope(double x, double y)
        {
            // The current matrix is saved before translating, and the offsets are converted from
            // points to PDF units.
            transformStack.Push(DrawingContext.Transform);
            DrawingContext.TranslateTransform(measurementUnitsService.PointsToPdf(x), measurementUnitsService.PointsToPdf(y));
        }

        protected override void PushScaleTransformInScope(double x, double y)
        {
            transformStack.Push(DrawingContext.Transform);
            // Scale factors are applied unconverted because they are ratios.
            DrawingContext.ScaleTransform(x, y);
        }

        protected override void PushRotateTransformInScope(double angleInDegrees, double centerX, double centerY)
        {
            transformStack.Push(DrawingContext.Transform);
            // The center is converted to PDF units, and the angle stays in degrees as XGraphics
            // expects.
            DrawingContext.RotateAtTransform(angleInDegrees, new XPoint(measurementUnitsService.PointsToPdf(centerX), measurementUnitsService.PointsToPdf(centerY)));
        }

        protected override void PushTransformInScope(Transform transform)
        {
            transformStack.Push(DrawingContext.Transform);
            // Transform.Value yields the composite matrix, so groups are flattened into a single
            // multiply. Only OffsetX and OffsetY carry lengths, so only those are converted; M11
            // to M22 stay as given.
            var value = transform.Value;
            DrawingContext.MultiplyTransform(new XMatrix(
                value.M11, value.M12,
                value.M21, value.M22,
                measurementUnitsService.PointsToPdf(value.OffsetX), measurementUnitsService.PointsToPdf(value.OffsetY)
            ));
        }

        protected override void PopTransformInScope()
        {
            // Stack.Pop throws InvalidOperationException when the stack is empty, so every pop
            // must follow a push on this wrapper.
            DrawingContext.SetTransform(transformStack.Pop());
        }

        public override void DrawArc(Rect rect, double startAngle, double sweepAngle, LineStyle lineStyle, FillStyle fillStyle)
        {
            // Both corners are converted, and the size is taken as their difference in PDF units.
            var topLeft = measurementUnitsService.PointsToPdf(rect.TopLeft).ToVector();
            var size = measurementUnitsService.PointsToPdf(rect.BottomRight).ToVector() - topLeft;

            // The incoming angles are in radians. They are converted to degrees and then negated
            // in the XGraphics calls, turning counter-clockwise angles in a Y-up sense into
            // XGraphics' clockwise, Y-down convention.
            float startAngleDegs = (float)(startAngle * 180.0 / System.Math.PI);
            float sweepAngleDegs = (float)(sweepAngle * 180.0 / System.Math.PI);

            var pen = graphicResourcesService.GetPdfPen(lineStyle);
            var brush = graphicResourcesService.GetPdfBrush(fillStyle);
            // With no brush, only the arc outline is stroked.
            if (brush == null)
            {
                DrawingContext.DrawArc(pen, topLeft.X, topLeft.Y, size.X, size.Y, -startAngleDegs, -sweepAngleDegs);
            }
            else
            {
                // For a filled arc, a pie wedge is built from the arc plus two radii and then
                // filled and stroked. The arc outline is drawn once more afterwards.
                var center = topLeft + (size / 2);
                double cx = center.X, cy = center.Y, hw = size.X / 2, hh = size.Y / 2;
                // Y is subtracted because Y grows downward. Example: with center (50, 50), hw = hh
                // = 10 and startAngle 0, the start point is (60, 50); with a sweep of π/2, the end
                // point is (50, 40).
                double x0 = cx + hw * System.Math.Cos(startAngle), y0 = cy - hh * System.Math.Sin(startAngle);
                double x1 = cx + hw * System.Math.Cos(startAngle + sweepAngle), y1 = cy - hh * System.Math.Sin(startAngle + sweepAngle);
                var path = new XGraphicsPath();
                path.StartFigure();
                path.AddArc(topLeft.X, topLeft.Y, size.X, size.Y, -startAngleDegs, -sweepAngleDegs);
                // These lines run from the arc's end to the center and back to its start, which
                // closes the wedge.
                path.AddLine(x1, y1, cx, cy);
                path.AddLine(cx, cy, x0, y0);
                path.CloseFigure();
                DrawingContext.DrawPath(pen, brush, path);
                DrawingContext.DrawArc(pen, topLeft.X, topLeft.Y, size.X, size.Y, -startAngleDegs, -sweepAngleDegs);
            }
        }

        public override void DrawLine(Point p1, Point p2, LineStyle lineStyle, PenLineCap startLineCap = PenLineCap.Round, PenLineCap endLineCap = PenLineCap.Round)
        {
            // The pen is built from the line style's color, thickness and dash pattern plus
            // startLineCap. Both points are converted to PDF units.
            DrawingContext.DrawLine(graphicResourcesService.GetPdfPen(lineStyle.Color, lineStyle.Thickness, lineStyle.DashPattern, startLineCap),
                measurementUnitsService.PointsToPdf(p1).ToXPoint(), measurementUnitsService.PointsToPdf(p2).ToXPoint());
        }

        public override void DrawBitmap(Rect rect, System.Drawing.Bitmap bitmap, ref IDisposable cache)
        {
            // If the caller's cache already holds an XImage, conversion is skipped. Otherwise the
            // bitmap is converted once and the result is stored back into cache.
            if (cache is not XImage image)
            {
                // GetHbitmap creates a GDI handle that this code owns. The finally block deletes
                // it even if CreateBitmapSourceFromHBitmap throws.
                var pImage = bitmap.GetHbitmap();
                BitmapSource source;
                try
                {
                    source = System.Windows.Interop.Imaging.CreateBitmapSourceFromHBitmap(
                        pImage,
                        IntPtr.Zero,
                        Int32Rect.Empty,
                        BitmapSizeOptions.FromEmptyOptions());
                }
                finally
                {
                    NativeMethods.DeleteObject(pImage);
                }
                image = source.ToXImage();
                cache = image;
            }

            // The target rectangle is rebuilt from its two corners after each is converted to PDF
            // units.
            DrawingContext.DrawImage(image, new Rect(measurementUnitsService.PointsToPdf(rect.TopLeft), measurementUnitsService.PointsToPdf(rect.BottomRight)).ToXRect());
        }

        public override void DrawRectangle(Rect rect, LineStyle lineStyle, FillStyle fillStyle = null)
        {
            // Hatch fills are drawn through a stream geometry. The four corners are passed in the
            // caller's units, unlike the else branch, which converts them here.
            if (fillStyle?.IsHatch() == true)
            {
                var g = CreateStreamGeometry();
                g.BeginFigure(rect.TopLeft, true, true);
                g.LineTo(rect.TopRight, true);
                g.LineTo(rect.BottomRight, true);
                g.LineTo(rect.BottomLeft, true);
                g.Draw(lineStyle, fillStyle);
            }
            else
            {
                // A null style gives a null pen or brush. When both are null, nothing is drawn.
                var pdfPen = lineStyle == null ? null : graphicResourcesService.GetPdfPen(lineStyle);
                var pdfBrush = fillStyle == null ? null : graphicResourcesService.GetPdfBrush(fillStyle);
                if (pdfPen != null || pdfBrush != null)
                {
                    DrawingContext.DrawRectangle(pdfPen, pdfBrush, new Rect(measurementUnitsService.PointsToPdf(rect.TopLeft),
                        measurementUnitsService.PointsToPdf(rect.BottomRight)).ToXRect());
                }
            }
        }

        /// <summary>
        /// Maps the XFont's style flags to decorations and converts the font size from PDF units to
        /// points. It then measures the text with the shared text cache and returns the size
        /// converted back to PDF units.
        /// </summary>
        private XSize MeasureStringCallback(string text, XFont font)
        {
            var decorations = FontDecorationFlags.None;
            if (font.Bold) decorations |= FontDecorationFlags.Bold;
            if (font.Italic) decorations |= FontDecorationFlags.Italic;
            if (font.Strikeout) decorations |= FontDecorationFlags.StrikeOut;
            if (font.Underline) decorations |= FontDecorationFlags.Underline;
            var stringSize = textCachingService.GetFormattedText(text,
                new FontStyle { FamilyName = font.FontFamily.Name, Decorations = decorations, Size = measurementUnitsService.PdfToPoints(font.Size) },
                Colors.Black, HorizontalAlignment.Left, null, null);
            return new XSize(measurementUnitsService.PointsToPdf(stringSize.Width), measurementUnitsService.PointsToPdf(stringSize.Height));
        }

        /// <summary>
        /// The location marks the bottom of the text block. Lines are placed from the top of the
        /// block downward, one formatted line at a time.
        /// </summary>
        public override void DrawText(string text, Point location, FontStyle font, Color color,
            HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left,
            VerticalAlignment verticalAlignment = VerticalAlignment.Top,
            double? maxTextWidth = null, double? maxTextHeight = null)
        {
            // Text is drawn at the bottom
            var pdfFont = graphicResourcesService.GetPdfFont(font);
            var pdfBrush = graphicResourcesService.GetPdfBrush(color);
            // When the color yields no PDF brush, the text is skipped entirely.
            if (pdfBrush == null)
                return;
            // The text is measured without maxTextHeight; the height limit is enforced line by
            // line in the loop below.
            var ft = textCachingService.GetFormattedText(text, font, color, horizontalAlignment, maxTextWidth);
            var location1 = location;
            // Example: location Y = 100 and three lines of height 10 give ft.Height = 30, so the
            // lines are drawn at Y = 70, 80 and 90.
            location1.Y -= ft.Height;
            double totalLinesHeight = 0;
            foreach (var line in ft.FormattedLines)
            {
                if (maxTextHeight.HasValue)
                {
                    // Drawing stops before any line that would overflow the limit. With a limit of
                    // 25 and line height 10, two lines are drawn, because a third would reach 30.
                    if (totalLinesHeight + line.Size.Height > maxTextHeight.Value)
                        break;
                }
                // Each line is cut from the original text using the formatted line's start index
                // and length. Trailing CR and LF characters are trimmed before drawing.
                string wholeLine = text.Substring(line.TextStartIndex, line.TextLength);
                XRect rect;
                rect = new XRect { Location = measurementUnitsService.PointsToPdf(location1).ToXPoint() };
                // A width is set only when maxTextWidth is given; otherwise the rectangle keeps a
                // width of zero.
                if (maxTextWidth.HasValue)
                    rect.Width = measurementUnitsService.PointsToPdf(maxTextWidth.Value);
                DrawingContext.DrawString(wholeLine.TrimEnd('\r', '\n'), pdfFont, pdfBrush, rect,
                    new XStringFormat { Alignment = HorizontalAlignmentToXStringAlignment(horizontalAlignment) });
                location1.Y += line.Size.Height;
                totalLinesHeight += line.Size.Height;
            }
        }

        /// <summary>
        /// Left maps to Near, Right to Far and Center to Center. Any other value throws.
        /// </summary>
        private XStringAlignment HorizontalAlignmentToXStringAlignment(HorizontalAlignment horizontalAlignment)
        {
            switch (horizontalAlignment)
            {
                case HorizontalAlignment.Left:
                    return XStringAlignment.Near;
                case HorizontalAlignment.Right:
                    return XStringAlignment.Far;
                case HorizontalAlignment.Center:
                    return XStringAlignment.Center;
                default:
                    throw new Exception();
            }
        }

        public override void DrawRoundedRectangle(Rect rect, Size radius, LineStyle lineStyle, FillStyle fillStyle)
        {
            // XGraphics takes the size of the corner ellipse, so each radius is doubled after
            // conversion. Example: a 2 pt radius becomes PointsToPdf(2) * 2.
            DrawingContext.DrawRoundedRectangle(
                lineStyle == null ? null : graphicResourcesService.GetPdfPen(lineStyle),
                fillStyle == null ? null : graphicResourcesService.GetPdfBrush(fillStyle),
                new Rect(measurementUnitsService.PointsToPdf(rect.TopLeft),
                measurementUnitsService.PointsToPdf(rect.BottomRight)).ToXRect(),
                new Size(measurementUnitsService.PointsToPdf(radius.Width) * 2, measurementUnitsService.PointsToPdf(radius.Height) * 2).ToXSize());
        }

        public override void PushClip(StreamGeometryWrapper clip)
        {
            // The clip must have been created by a PDF wrapper; any other geometry type fails this
            // cast with InvalidCastException.
            var path = ((PdfStreamGeometryWrapper)clip).Path;
            // The state is saved before intersecting, because a clip can only be narrowed and
            // restoring the saved state is how it is widened again.
            clipStack.Push(DrawingContext.Save());
            DrawingContext.IntersectClip(path);
        }

        public override void PopClip()
        {
            // Restores the state saved by the most recent PushClip, in LIFO order.
            DrawingContext.Restore(clipStack.Pop());
        }

        /// <summary>
        /// The geometry is bound to this wrapper and its services, so it draws onto the same
        /// XGraphics.
        /// </summary>
        public override StreamGeometryWrapper CreateStreamGeometry() { return new PdfStreamGeometryWrapper(this, measurementUnitsService, graphicResourcesService); }

        /// <summary>
        /// This wrapper reports itself as PDF export output and as neither a screen, WPF nor snap
        /// target.
        /// </summary>
        public override bool IsPdf => true;
        public override bool IsExport => true;
        public override bool SupportsClipping => false;
        public override bool IsWpf => false;
        public override bool IsScreen => false;
        public override bool IsSnap => false;
    }
}

/*
 * Records path figures (lines, arcs, ellipses, rectangles) and then draws them with a given line
 * and fill style. The abstract wrapper defines the figure-building calls, and Create takes a
 * concrete wrapper from the drawing-context wrapper built for a rendering context. The WPF
 * implementation writes every figure into one StreamGeometry through a context it opens at
 * construction. Its first Draw closes and freezes that geometry, so callers must add all figures
 * before drawing.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Graphics.Wrappers.StreamGeometry;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    public abstract class StreamGeometryWrapper
    {
        public bool SkipSnaps { get; set; }
        public string SnapItem { get; set; }

        public abstract void BeginFigure(Point startPoint, bool isFilled = true, bool isClosed = false, double startPointZ = 0);
        public abstract void LineTo(Point point, bool isStroked = true, bool isSmoothJoin = false, double pointZ = 0);
        public abstract void ArcTo(Point point, double radius, bool isLargeArc, SweepDirection sweepDirection, bool isSmoothJoin);
        public abstract void AddEllipse(Point center, Size radius, bool isFilled);
        public abstract void Draw(LineStyle lineStyle, FillStyle fillStyle = null);

        /// <summary>
        /// A geometry drawn on the rendering target in use (screen or PDF page).
        /// </summary>
        public static StreamGeometryWrapper Create(RenderingContext context, IComponentCompositionService componentCompositionService)
        {
            // Which concrete wrapper comes back is decided by the drawing-context wrapper created
            // for this context.
            return DrawingContextWrapper.Create(context, componentCompositionService).CreateStreamGeometry();
        }

        /// <summary>
        /// By default this wraps this geometry and the page renderer in an adapter. Subclasses may
        /// override it.
        /// </summary>
        public virtual StreamGeometryWrapper GetInPageCoords(IDrawingPageRenderer pageRenderer)
        {
            return new PageCoordsAdapterStreamGeometryWrapper(this, pageRenderer);
        }
        /// <summary>
        /// The base class supports no cached geometry data: SetGeometryData returns false,
        /// GetGeometryData returns null and SetDesignationMode does nothing.
        /// </summary>
        public virtual bool SetGeometryData(DirectXGeometryData cache) { return false; }
        public virtual DirectXGeometryData GetGeometryData() { return null; }
        public virtual void SetDesignationMode(DrawingSnapDesignation mode) { }

        /// <summary>
        /// The figure is passed isClosed false and is closed only by the last segment back to the
        /// start. For example, rect (0,0,10,5) traces (0,0), (10,0), (10,5), (0,5) and then (0,0).
        /// </summary>
        public void AddRectangle(Rect rect, bool isFilled)
        {
            this.BeginFigure(rect.TopLeft, isFilled, false);
            this.LineTo(rect.TopRight, true, false);
            this.LineTo(rect.BottomRight, true, false);
            this.LineTo(rect.BottomLeft, true, false);
            this.LineTo(rect.TopLeft, true, false);
        }
    }

    internal class WpfStreamGeometryWrapper : StreamGeometryWrapper
    {
        #region Fields

        private StreamGeometryContext geometryContext;
        /// <summary>
        /// Set by the first Draw, once the context is closed and the geometry is frozen.
        /// </summary>
        private bool contextClosed;
        IGraphicResourcesService graphicResourcesService;

        #endregion Fields

        #region Constructors

        public WpfStreamGeometryWrapper(DirectXHelper.BoardRendering.WpfDrawingContext dxdrawingContext, IGraphicResourcesService graphicResourcesService)
        {
            this.WpfDrawingContext = dxdrawingContext;
            this.graphicResourcesService = graphicResourcesService;

            this.StreamGeometry = new StreamGeometry();
            // The context is opened at once and stays open until the first Draw, so each figure
            // call before then writes into this geometry.
            geometryContext = StreamGeometry.Open();

        }

        #endregion Constructors

        #region Properties

        public DirectXHelper.BoardRendering.WpfDrawingContext WpfDrawingContext { get; private set; }

        public StreamGeometry StreamGeometry { get; private set; }
        #endregion Properties

        #region Methods

        public override void BeginFigure(Point startPoint, bool isFilled, bool isClosed, double startPointZ = 0)
        {

            // The Z value is accepted but ignored here, and the same is true in LineTo.
            geometryContext.BeginFigure(startPoint, isFilled, isClosed);
        }

        public override void LineTo(Point point, bool isStroked, bool isSmoothJoin, double pointZ = 0)
        {

            geometryContext.LineTo(point, isStroked, isSmoothJoin);
        }

        public override void ArcTo(Point point, double radius, bool isLargeArc, SweepDirection sweepDirection, bool isSmoothJoin)
        {

            // The arc is circular, using the radius for both axes with no rotation, and it is
            // always stroked.
            geometryContext.ArcTo(point, new Size(radius, radius), 0, isLargeArc, sweepDirection, true, isSmoothJoin);
        }

        public override void Draw(LineStyle lineStyle, FillStyle fillStyle)
        {
            
            // Only the first Draw closes the context, sets even-odd filling and freezes the
            // geometry. Later calls draw the same frozen geometry again.
            if (!contextClosed)
            {
                StreamGeometry.FillRule = FillRule.EvenOdd;
                geometryContext.Close();
                StreamGeometry.Freeze();
                contextClosed = true;
            }
            
            // A null style gives a null pen or brush, so passing null draws only the fill or only
            // the outline.
            Pen Pen = (lineStyle == null ? null : this.graphicResourcesService.GetPen(lineStyle));
            Brush Brush = (fillStyle == null ? null : this.graphicResourcesService.GetBrush(fillStyle));


            this.WpfDrawingContext.DrawGeometry(Brush, Pen, StreamGeometry);
        }

        public override void AddEllipse(Point center, System.Windows.Size radius, bool isFilled)
        {
            // The ellipse is built from two half-ellipse arcs in a closed figure, running
            // counterclockwise from the rightmost point to the leftmost point and back. For
            // example, center (5,5) with radius (3,2) goes (8,5), (2,5), (8,5).
            geometryContext.BeginFigure(new Point(center.X + radius.Width, center.Y), isFilled, true);
            geometryContext.ArcTo(new Point(center.X - radius.Width, center.Y), radius, 0, true, SweepDirection.Counterclockwise, true, false);
            geometryContext.ArcTo(new Point(center.X + radius.Width, center.Y), radius, 0, true, SweepDirection.Counterclockwise, true, false);
        }
        #endregion Methods
    }
}

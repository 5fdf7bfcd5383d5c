/*
 * Renders one hole entry from the board's drill table, looked up by id, whose list of diameter and
 * depth steps is drawn as nested circles seen from the top or bottom, or as a stepped section seen
 * from the left. Board bounds come from the largest diameter, plus the largest depth and edge
 * distance for the side view. A missing hole or fewer than two steps gives a 20 by 20 placeholder
 * and skips board-transform drawing. Page bounds are the board bounds scaled by the view's
 * effective scale and placed at the view location. View, page renderer and drill-data changes all
 * end in OnGeometryChanged.
 */
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Renderer for CounterHoleView drawing items.
    /// </summary>
    public class CounterHoleViewRenderer : BoardViewRendererBase
    {
        /// <summary>
        /// Used only to append the break-line path that closes the side view at its top and bottom.
        /// </summary>
        [Import] private IBoardRenderingService boardRenderingService;

        /// <summary>
        /// Initializes a new instance of the <see cref="CounterHoleViewRenderer"/> class.
        /// </summary>
        /// <param name="view">The counter hole view to render.</param>
        /// <param name="pageRenderer">The page renderer.</param>
        public CounterHoleViewRenderer(CounterHoleView view, IDrawingPageRenderer pageRenderer)
            : base(view, pageRenderer)
        {
            // View must be set before the first geometry update, which reads it for the hole
            // lookup and the bounds.
            View = view;
            OnGeometryChanged(true);
            View.PropertyChanged += View_PropertyChanged;
        }

        /// <summary>
        /// Dispose of this instance.
        /// </summary>
        /// <param name="disposing">True when called by Dispose(), false when called by the finalizer.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && View != null)
            {
                View.PropertyChanged -= View_PropertyChanged;
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Handles board data changes.
        /// </summary>
        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            // Only drill-table changes can alter the hole's steps, so other board data changes are
            // ignored.
            if (e.HasChanged(BoardDataInformationType.Drills))
            {
                OnGeometryChanged(true);
            }
        }

        /// <inheritdoc />
        public override DrawingDocumentItem DrawingItem => View;

        /// <summary>
        /// Gets the counter hole view.
        /// </summary>
        public CounterHoleView View { get; private set; }

        /// <inheritdoc />
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            // Refreshes control points, the control location on the canvas, then the board-space
            // bounds and matrix.
            OnControlPointsChanged();
            UpdateControlLocation();
            UpdateBoundsAndMatrix();
        }

        /// <inheritdoc />
        public override void UpdateBoundsAndMatrix()
        {
            Bounds = GetBoardBounds();
            // Bounds stay in board units here; the matrix is built around a (0,0) origin.
            Matrix = GetBoardMatrix(new Point(0, 0));
        }

        /// <inheritdoc />
        protected override Rect GetBoardBounds()
        {
            var counterHole = GetCounterHole();
            if (counterHole == null || counterHole.Diameters.Count < 2)
            {
                return new Rect(0, 0, 20, 20);
            }

            // Example: steps of diameter 6 at depth 0.5 and diameter 3 at depth 1.6, edge distance
            // 2, give a 1.6 by 8 left view and a 6 by 6 top or bottom view.
            var maxDiameter = counterHole.Diameters.Max(x => x.Diameter);

            if (View.ViewSide == BoardAssemblyViewSide.Left)
            {
                var maxDepth = counterHole.Diameters.Max(x => x.Depth);
                return new Rect(0, 0, maxDepth, maxDiameter + View.DistanceToBoardEdge);
            }

            return new Rect(0, 0, maxDiameter, maxDiameter);
        }

        /// <summary>
        /// Returns null at the first missing link between view, board data, drill table and hole
        /// list; with duplicate ids the first match wins.
        /// </summary>
        private CounterHole GetCounterHole()
        {
            var counterHoleView = View;
            if (counterHoleView == null)
                return null;

            var boardData = counterHoleView.BoardData;
            if (boardData == null)
                return null;

            var drillTable = boardData.DrillTable;
            if (drillTable == null)
                return null;

            var counterHoles = drillTable.CounterHoles;
            if (counterHoles == null)
                return null;

            return counterHoles.FirstOrDefault(x => x.Id == View.HoleId);
        }

        private void RenderTopView(DrawingContextWrapper wrapper, CounterHole holeData)
        {
            var bounds = GetBoardBounds();
            var centerX = (bounds.Top + bounds.Bottom) / 2;
            var centerY = (bounds.Top + bounds.Bottom) / 2;
            var center = new Point(centerX, centerY);

            // Strokes are drawn under the board scale transform, so the thickness is divided by
            // the scale to stay constant on the page: scale 4 gives a factor of 0.25.
            double inv = 1.0 / View.EffectiveScaleValue;
            var lineStyle = new LineStyle(View.LineStyle, inv);

            // Starts with the first step's radius so the first circle always passes the check
            // below.
            double curRadius = holeData.Diameters[0].Diameter / 2;

            for(int i = 0; i < holeData.Diameters.Count; ++i)
            {
                var geom = wrapper.CreateStreamGeometry();

                double nextRadius = holeData.Diameters[i].Diameter / 2;

                // Only draw if the current hole is smaller than or equal to the last.
                if(nextRadius > curRadius) break;
                curRadius = nextRadius;

                geom.AddEllipse(center, new Size(nextRadius, nextRadius), true);

                // Each circle is filled white, so a later, smaller circle is drawn over the inside
                // of the larger one before it.
                geom.Draw(lineStyle, new FillStyle { Color = Colors.White });
            }
        }

        private void RenderBottomView(DrawingContextWrapper wrapper, CounterHole holeData)
        {
            var bounds = GetBoardBounds();
            var centerX = (bounds.Top + bounds.Bottom) / 2;
            var centerY = (bounds.Top + bounds.Bottom) / 2;
            var center = new Point(centerX, centerY);

            double inv = 1.0 / View.EffectiveScaleValue;
            var lineStyle = new LineStyle(View.LineStyle, inv);

            // Mirror of the top view: walks from the last step backward, so the circles seen are
            // those reached from the other side.
            double curRadius = holeData.Diameters[holeData.Diameters.Count - 1].Diameter / 2;

            for(int i = holeData.Diameters.Count - 1; i >= 0; --i)
            {
                var geom = wrapper.CreateStreamGeometry();

                double nextRadius = holeData.Diameters[i].Diameter / 2;

                // Only draw if the current hole is smaller than or equal to the last.
                if(nextRadius > curRadius) break;
                curRadius = nextRadius;

                geom.AddEllipse(center, new Size(nextRadius, nextRadius), true);

                geom.Draw(lineStyle, new FillStyle { Color = Colors.White });
            }
        }

        private void DrawBreakLine(DrawingContextWrapper wrapper, Point p1, Point p2, LineStyle style)
        {
            var geom = wrapper.CreateStreamGeometry();

            // Opens an unfilled, open figure at p1 so the service can append the break path toward
            // p2.
            geom.BeginFigure(p1, false, false, 0);
            boardRenderingService.DrawBreakLine(geom, p1, p2);

            geom.Draw(style, null);
        }

        private void RenderLeftView(DrawingContextWrapper wrapper, CounterHole holeData)
        {
            var bounds = GetBoardBounds();
            var centerY = (bounds.Top + bounds.Bottom) / 2;

            double inv = 1.0 / View.EffectiveScaleValue;
            var borderLineStyle = new LineStyle(View.BoardLineStyle, inv);

            // The vertical board edges sit at the left and right of the bounds; break lines close
            // the top and bottom.
            wrapper.DrawLine(bounds.TopLeft,    bounds.BottomLeft,  borderLineStyle, PenLineCap.Round, PenLineCap.Round);
            wrapper.DrawLine(bounds.TopRight,   bounds.BottomRight, borderLineStyle, PenLineCap.Round, PenLineCap.Round);
            DrawBreakLine(wrapper, bounds.TopLeft,    bounds.TopRight,    borderLineStyle);
            DrawBreakLine(wrapper, bounds.BottomLeft, bounds.BottomRight, borderLineStyle);

            var lineStyle = new LineStyle(View.LineStyle, inv);

            // x is the bounds width minus the depth, so depth is measured from the right edge.
            var depthVal    = bounds.Width - holeData.Diameters[0].Depth;
            var radiusVal   = holeData.Diameters[0].Diameter / 2;

            // For each neighbouring pair this draws two slopes from step i-1 to step i and a
            // separator at step i-1. With width 1.6, steps (6, 0.5) and (3, 1.6): slopes run from
            // (1.1, cy±3) to (0, cy±1.5), with a separator at x 1.1.
            for(int i = 1; i < holeData.Diameters.Count; ++i)
            {
                var nextDepthVal    = bounds.Width - holeData.Diameters[i].Depth;
                var nextRadiusVal   = holeData.Diameters[i].Diameter / 2;

                // Lines show path of drilling:
                // \ Slopes
                wrapper.DrawLine(new Point(depthVal,     centerY - radiusVal),      new Point(nextDepthVal, centerY - nextRadiusVal),   lineStyle, PenLineCap.Round, PenLineCap.Round);
                wrapper.DrawLine(new Point(depthVal,     centerY + radiusVal),      new Point(nextDepthVal, centerY + nextRadiusVal),   lineStyle, PenLineCap.Round, PenLineCap.Round);
                // | Separator
                wrapper.DrawLine(new Point(depthVal,     centerY + radiusVal),      new Point(depthVal,      centerY - radiusVal),      lineStyle, PenLineCap.Round, PenLineCap.Round);

                depthVal    = nextDepthVal;
                radiusVal   = nextRadiusVal;
            }
        }

        /// <inheritdoc />
        protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
        {
            var holeData = GetCounterHole();

            // Same condition as OnlyDrawPlaceholder, so a missing or one-step hole draws nothing
            // in board space.
            if (holeData == null || holeData.Diameters.Count < 2)
                return;

            using (wrapper.ProcessSnapItem("CounterHoleView", null, DrawingSnapDesignation.None, SnapRenderingMode.Full))
            {
                // View sides other than Top, Left and Bottom draw nothing inside the snap scope.
                switch (View.ViewSide)
                {
                    case BoardAssemblyViewSide.Top:
                        RenderTopView(wrapper, holeData);
                        break;
                    case BoardAssemblyViewSide.Left:
                        RenderLeftView(wrapper, holeData);
                        break;
                    case BoardAssemblyViewSide.Bottom:
                        RenderBottomView(wrapper, holeData);
                        break;
                }
            }
        }

        /// <inheritdoc />
        protected override bool OnlyDrawPlaceholder()
        {
            var holeData = GetCounterHole();
            return holeData == null || holeData.Diameters.Count < 2;
        }

        /// <inheritdoc />
        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            var boundsUnrotated = GetBounds();

            // The page rectangle is shifted by ControlLocation so it is drawn relative to the
            // control's origin, filling the whole item with the hit-test colour under the drawing.
            var recOnPage = PageRenderer.RectOnPageToCanvas(boundsUnrotated);
            var viewRecTL = new Point(recOnPage.X - ControlLocation.X, recOnPage.Y - ControlLocation.Y);
            wrapper.DrawRectangle(new Rect(viewRecTL.X, viewRecTL.Y, recOnPage.Width, recOnPage.Height),
                                  null, new FillStyle { Color = HitTestColor });


            RenderWithBoardTransforms(wrapper);
        }

        /// <inheritdoc />
        public override void GetBoardFragmentRenderTransforms(Point origin, Point regionCenter, Vector regionRectVector, double regionScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            // regionRectVector is a half extent: centre (10,10) with vector (4,3) gives the
            // rectangle (6,7,8,6).
            var regionTopLeft = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y - regionRectVector.Y);
            var regionSize = new Size(regionRectVector.X * 2, regionRectVector.Y * 2);
            var regionRect = new Rect(regionTopLeft, regionSize);

            GetBoardRenderTransformsImpl(origin, regionRect, regionScale, out translation, out scale, out rotation);
        }

        /// <inheritdoc />
        public override void GetBoardRenderTransforms(Point origin, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
        }

        private void GetBoardRenderTransformsImpl(Point origin, Rect? customViewport, double? customViewScale,
            out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            var bounds = customViewport ?? GetBoardBounds();
            var viewScale = customViewScale ?? View.EffectiveScaleValue;

            // With scale applied before translation, board point (x,y) maps to origin.X + (x -
            // bounds.X)·s and origin.Y + (bounds.Y + bounds.Height - y)·s. Example: bounds
            // (0,0,6,6), s 2, origin (100,50): (0,6) goes to (100,50) and (0,0) to (100,62).
            translation = new TranslateTransform(origin.X - (bounds.X * viewScale), origin.Y + ((bounds.Y + bounds.Height) * viewScale));
            scale = new ScaleTransform(viewScale, -viewScale);
            // The rotation gets the custom viewport in scaled units, or null when none was given.
            Rect? transformedCustomViewport = customViewport.HasValue
                ? scale.TransformBounds(customViewport.Value)
                : null;
            rotation = GetViewRotationTransform(origin, transformedCustomViewport);
        }

        /// <inheritdoc />
        protected override bool IsFlatView => true;

        private void UpdateControlLocation()
        {
            var boundsOnPage = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
            ControlLocation = boundsOnPage.TopLeft;
        }

        private void View_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Location changes pass false to OnGeometryChanged; every other property passes true.
            var ignoreBoundsChange = e.PropertyName != nameof(CounterHoleView.Location);
            OnGeometryChanged(ignoreBoundsChange);
        }

        /// <inheritdoc />
        protected override void OnPageRendererChanged()
        {
            // A new page renderer changes the page-to-canvas mapping, so the control location and
            // bounds must be recomputed.
            OnGeometryChanged(true);
        }

        /// <inheritdoc />
        public override bool CanRenderedByDirectX()
        {
            return true;
        }

        /// <inheritdoc />
        public override Rect GetBoundsUnrotated()
        {
            // Before the renderer is attached to a page and a view, an empty rectangle is
            // returned.
            if (PageRenderer == null || View == null)
            {
                return new Rect();
            }

            var rect = GetBoardBounds();

            double viewScale = View.EffectiveScaleValue;
            // Only the size is used: a 6 by 6 board area at scale 2 becomes a 12 by 12 item placed
            // at View.Location.
            rect = new Rect(
                rect.X,
                rect.Y,
                rect.Width  * viewScale,
                rect.Height * viewScale );

            Size itemSize = rect.Size;
            return new Rect(View.Location, itemSize);
        }

        /// <inheritdoc />
        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                var bounds = GetBounds();
                return new[]
                {
                    new SelectionIndicatorPrimitive
                    {
                        // The fifth point repeats the top-left corner to close the outline.
                        Points = [
                            bounds.TopLeft,
                            bounds.TopRight,
                            bounds.BottomRight,
                            bounds.BottomLeft,
                            bounds.TopLeft,
                        ],
                    },
                };
            }
        }
    }
}

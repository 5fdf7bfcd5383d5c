using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Renderer for the board region view.
    /// </summary>
    class BoardRegionViewRenderer : BoardViewRendererBase
    {
        private readonly DrawingDocument document;

        [Import]
        private IBoardRenderingService boardRenderingService;

        public BoardRegionViewRenderer(BoardRegionView view, IDrawingPageRenderer pageRenderer) : base(view, pageRenderer)
        {
            View = view;

            // This runs before the document field is set and before the property handler is
            // attached. The geometry update must therefore not depend on either.
            OnGeometryChanged(true);

            document = View.Document;
            View.PropertyChanged += View_PropertyChanged;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && View != null)
            {
                // The handler is detached only when disposing and only if View is still set, which
                // avoids keeping the view alive through its event.
                View.PropertyChanged -= View_PropertyChanged;
            }

            base.Dispose(disposing);
        }

        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            // Only layer stack changes affect region geometry, so other board data changes are
            // ignored here.
            if (e.HasChanged(BoardDataInformationType.LayersStack))
            {
                OnGeometryChanged(true);
            }
        }

        #region Overrides of DrawingItemRendererBase

        public override DrawingDocumentItem DrawingItem => View;
        
        #endregion

        public BoardRegionView View { get; private set; }

        /// <inheritdoc />
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            // Styles are refreshed before the bounds and matrix are recomputed, so the next render
            // uses the current region and border styles.
            View.ActualizeFillStyles();
            View.ActualizeLineStyle(View.BorderLineStyle);

            OnControlPointsChanged();
            // ControlLocation must be set before rendering, because InternalRender offsets the
            // hit-test rect from it.
            UpdateControlLocation();
            UpdateBoundsAndMatrix();
        }

        public override void UpdateBoundsAndMatrix()
        {
            Bounds = GetBoardBounds();
            Matrix = GetBoardMatrix(new Point());
        }

        /// <summary>
        /// Returns rectangle, describing the bounding rectangle of the board layer stack regions.
        /// </summary>
        /// <returns>Result can be empty, if there's no layer stack or no regions in it.</returns>
        protected override Rect GetBoardBounds()
        {
            var layerStack = View.BoardData.LayerStack?.Stacks.Values
                .SelectMany(p => p.Regions.SelectMany(r => r.Item2)).ToList();

            // This returns an empty rect when there is no layer stack or no region contours. That
            // keeps CalculateBounds from ever receiving an empty list.
            if (layerStack == null || !layerStack.Any())
            {
                return new Rect();
            }

            return PolygonRenderingHelper.CalculateBounds(layerStack);
        }

        /// <summary>
        /// Renders region contours using DirectX.
        /// </summary>
        /// <remarks>Board transformation is already applied to Direct2D render target and transforms are expected correctly be set for the current rotation.</remarks>
        protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
        {
            // The line thickness is divided by the scale because the board transform scales the
            // stroke too. This keeps the border one unit wide on screen whatever the scale.
            var thickness = 1 / View.EffectiveScaleValue;
            
            boardRenderingService.RenderBoardRegionViewDrawing(wrapper, View.BoardData, View.RegionFillStyles,
                                                               new LineStyle(View.BorderLineStyle, thickness));
        }

        protected override bool OnlyDrawPlaceholder()
        {
            // This must match the emptiness test in GetBoardBounds. Otherwise a placeholder could
            // be drawn while bounds are non-empty, or the reverse.
            return View.BoardData.LayerStack == null
                || !View.BoardData.LayerStack.Stacks.Values
                    .SelectMany(p => p.Regions.SelectMany(r => r.Item2)).Any();
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            //render rect so that the border can be clickable
            Rect bounds = GetBounds();
            Rect viewBounds = PageRenderer.RectOnPageToCanvas(bounds);
            // The rect is shifted into control-local coordinates, because drawing is relative to
            // ControlLocation.
            Point offsetPoint = new Point(viewBounds.X - ControlLocation.X, viewBounds.Y - ControlLocation.Y);
            wrapper.DrawRectangle(new Rect(offsetPoint.X, offsetPoint.Y, viewBounds.Width, viewBounds.Height), null,
                                  new FillStyle {Color = DrawingItemRendererBase.HitTestColor});

            RenderWithBoardTransforms(wrapper);
        }

        /// <summary>
        /// Get translate, scale and rotate transform properties taking in account rotation angle. Transforms must be applied in the following order:
        /// 1. remove translate from origin;
        /// 2. translate from origin;
        /// 3. scale (Y-axis flipped);
        /// 4. rotate.
        /// </summary>
        /// <param name="origin">Origin point to transform to.</param>
        /// <param name="translation">Translate transform to be applied first. Actual translation is changed on each axis depending on the rotation.</param>
        /// <param name="scale">Scale transform. It is safe to apply it immediately after translation.</param>
        /// <param name="rotation">Rotate transform to be applied last.</param>
        public override void GetBoardFragmentRenderTransforms(Point origin, Point regionCenter, Vector regionRectVector,
                                                              double regionScale, out TranslateTransform translation,
                                                              out ScaleTransform scale, out RotateTransform rotation)
        {
            // This rebuilds the fragment rectangle from its center and half-size vector. For
            // example, center (50,40) with vector (10,5) gives a rect at (40,35) of size 20x10.
            var customRect = new Rect(new Point(regionCenter.X - regionRectVector.X, regionCenter.Y - regionRectVector.Y),
                                      new Size(regionRectVector.X * 2, regionRectVector.Y * 2));
            
            GetBoardRenderTransformsImpl(origin, customRect, regionScale, out translation, out scale, out rotation);
        }

        /// <summary>
        /// Get translate, scale and rotate transform properties taking in account rotation angle. Transforms must be applied in the following order:
        /// 1. remove translate from origin;
        /// 2. translate from origin;
        /// 3. scale (Y-axis flipped);
        /// 4. rotate.
        /// </summary>
        /// <param name="origin">Origin point to transform to.</param>
        /// <param name="translation">Translate transform to be applied first. Actual translation is changed on each axis depending on the rotation.</param>
        /// <param name="scale">Scale transform. It is safe to apply it immediately after translation.</param>
        /// <param name="rotation">Rotate transform to be applied last.</param>
        public override void GetBoardRenderTransforms(Point origin, out TranslateTransform translation,
                                                      out ScaleTransform scale, out RotateTransform rotation)
        {
            GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
        }

        private void GetBoardRenderTransformsImpl(Point origin, Rect? customViewport, double? customViewScale,
                                                  out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            var boardViewport = customViewport ?? GetBoardBounds();
            var viewScale = customViewScale ?? View.EffectiveScaleValue;

            // The board's top edge (Y + Height) is used because the Y axis is flipped by the
            // scale. For example, bounds Y=10, Height=20 at scale 2 put the board's top at
            // origin.Y + 60, so after negation it lands at the origin.
            translation = new TranslateTransform(origin.X - boardViewport.X * viewScale,
                                                 origin.Y + (boardViewport.Y + boardViewport.Height) * viewScale);
            // Board coordinates grow upward and canvas coordinates grow downward, so Y is negated.
            // The translation above is computed for this negative Y scale.
            scale = new ScaleTransform(viewScale, -viewScale); //negate Y to turn the vector
            Rect? helpRect = null;
            // The rotation gets a scaled helper rect only for fragment rendering. For the whole
            // board, null is passed and the rotation is built from the origin alone.
            if (customViewport != null)
            {
                helpRect = scale.TransformBounds(customViewport.Value);
            }
            rotation = GetViewRotationTransform(origin, helpRect);
        }

        protected override bool IsFlatView => true;

        #region Private Methods

        private void UpdateControlLocation()
        {
            Rect bounds = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
            ControlLocation = bounds.TopLeft;
        }

        private void View_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Rotation changes which parts of the page the board covers. Views that draw fragments
            // overlapping this board have to be redrawn as well.
            if (e.PropertyName == nameof(View.Rotation))
            {
                //update more views to redraw own fragments, which intersect board fragment
                PageRenderer.ParentDocumentControl.OwnerUI.Actions.RedrawAllItemsDependentFrom(new[] {View});
            }

            // A Location change only moves the view, so it updates geometry without invalidating.
            // Every other property change forces a full invalidate.
            bool invalidate = e.PropertyName != nameof(View.Location);

            OnGeometryChanged(invalidate);
        }

        protected override void OnPageRendererChanged()
        {
            OnGeometryChanged(true);
        }

        #endregion

        public override bool CanRenderedByDirectX()
        {
            return true;
        }

        public override Rect GetBoundsUnrotated()
        {
            // This can be called before the page renderer is attached or after the view is
            // cleared. In that case it returns an empty rect instead of throwing.
            if (PageRenderer == null || View == null)
            {
                return new Rect();
            }
            
            var viewBoundaries = GetBoardBounds();
            var viewScale = View.EffectiveScaleValue;
            // Only the size is scaled here. X and Y stay in board units, because the placement on
            // the page comes from View.Location.
            viewBoundaries = new Rect(viewBoundaries.X, viewBoundaries.Y, viewBoundaries.Width * viewScale, viewBoundaries.Height * viewScale);
            
            var regionSize = viewBoundaries.Size;
            return new Rect(View.Location, regionSize);
        }

        #region Implementation of In-Place Board Editing

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                var bounds = GetBounds();

                // The frame repeats TopLeft at the end to draw a closed polyline around the
                // bounds.
                return new []
                {
                    new SelectionIndicatorPrimitive
                        {Points = new[] {bounds.TopLeft, bounds.TopRight, bounds.BottomRight, bounds.BottomLeft, bounds.TopLeft}}
                };
            }
        }
        #endregion
    }
}

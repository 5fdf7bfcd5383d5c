/*
 * Renders the board's layout drawing as a page view. It draws a hit-test rectangle, then, under
 * board transforms, an optional border, the drawing's geometry operations and a snap point for
 * each connection point. The drawn area comes from GetBoardBounds, which falls back to DefaultRect
 * when there is no drawing and prefers internal bounds when AutoSize is on. OnGeometryChanged
 * refreshes control points, the control's canvas location, and bounds and matrix, in that order.
 * Property changes and harness data changes lead into it.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Events;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    public class LayoutDrawingViewRenderer : BoardViewRendererBase
    {
        private LayoutDrawingView view;

        public LayoutDrawingViewRenderer(LayoutDrawingView view, IDrawingPageRenderer pageRenderer) : base(view, pageRenderer)
        {
            this.view = view;
        }

        protected override void HandleDrawingItemPropertyChange(object sender, PropertyChangedEventArgs e)
        {
            base.HandleDrawingItemPropertyChange(sender, e);

            bool invalidate = false;

            // A Location change copies the location into ControlLocation at once and calls
            // OnGeometryChanged(false); any other property passes true. UpdateControlLocation then
            // replaces ControlLocation with the canvas position of the unrotated bounds.
            if (e.PropertyName == nameof(LayoutDrawingView.Location))
            {
                ControlLocation = DrawingItem.Location;
                invalidate = true;
            }

            OnGeometryChanged(!invalidate);
        }

        protected override bool IsFlatView => true;

        public override bool CanRenderedByDirectX()
        {
            return true;
        }
        private void GetBoardRenderTransformsImpl(Point origin, Rect? customViewport, double? customViewScale,
            out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            var viewport = customViewport ?? GetBoardBounds();

            var viewScale = customViewScale ?? view.EffectiveScaleValue;
            // Example: origin (0, 0), board bounds at (1000, 500) and scale 0.1 give a translation
            // of (-100, -50).
            scale = new ScaleTransform(viewScale, viewScale);

            // Компенсируем отступ вьюпорта и масштаб
            // Масштабирование не выполняем, оно будет выполнено с помощью матрицы render transform в GetBoardRenderTransforms
            translation = new TranslateTransform(origin.X - viewport.X * viewScale, origin.Y - viewport.Y * viewScale);

            // В зависимости от заказа или будущих потребностей, мы можем вращать уже текущий вьюпорт
            Rect? rotateViewport = null;
            // A full render passes null to the rotation; a fragment render passes its viewport
            // scaled by the region scale.
            if (customViewport.HasValue)
            {
                rotateViewport = scale.TransformBounds(customViewport.Value);
            }

            rotation = GetViewRotationTransform(origin, rotateViewport);
        }

        public override void GetBoardFragmentRenderTransforms(Point origin, Point regionCenter, Vector regionRectVector, double regionScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            // regionRectVector is a half-size, so the rectangle spans twice its X and Y and is
            // centred on regionCenter.
            var size = new Size(regionRectVector.X * 2.0, regionRectVector.Y * 2.0);
            var location = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y - regionRectVector.Y);
            var rect = new Rect(location, size);
            GetBoardRenderTransformsImpl(origin, rect, regionScale, out translation, out scale, out rotation);
        }

        /// <summary>
        ///     Returns transforms that have to be applied to an object in the render matrix
        ///     to map a board's coordinate in nm to pixels on the current page
        /// </summary>
        public override void GetBoardRenderTransforms(Point origin,
            out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
        }

        public override Rect GetBoundsUnrotated()
        {
            // Returns a zero rectangle until both the page renderer and the view exist.
            if (PageRenderer == null || view == null)
                return default(Rect);
            var bounds = GetBoardBounds();

            var scale = view.EffectiveScaleValue;

            // The size is always multiplied by the scale and anchored at view.Location. Example:
            // 200 by 100 at scale 0.25 gives 50 by 25.
            bounds = new Rect(bounds.X, bounds.Y, bounds.Width * scale, bounds.Height * scale);

            var boundsSize = bounds.Size;

            return new Rect(view.Location, boundsSize);
        }

        public override void UpdateBoundsAndMatrix()
        {
            // Bounds stay in unscaled board coordinates, and the matrix is built for origin (0,
            // 0).
            Bounds = GetBoardBounds();
            Matrix = GetBoardMatrix(default(Point));
        }

        /// <summary>
        /// Overridden with an empty body, so no transform work runs here.
        /// </summary>
        protected override void UpdateTransform() { }

        private void UpdateControlLocation()
        {
            var boundsOnCanvas = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
            ControlLocation = boundsOnCanvas.TopLeft;
        }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            OnControlPointsChanged();
            UpdateControlLocation();
            UpdateBoundsAndMatrix();
        }

        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            // Only harness data changes lead to a rebuild.
            if (e.HasChanged(BoardDataInformationType.Harness))
            {
                OnGeometryChanged(true);
            }
        }

        protected override Rect GetBoardBounds()
        {
            // Rect.IsEmpty is true only for Rect.Empty, so a zero-size drawing bound is not
            // replaced by DefaultRect.
            if (view.BoardData?.LayoutDrawing == null || view.BoardData.LayoutDrawing.Bounds.IsEmpty) return DefaultRect;

            // With AutoSize on, non-empty internal bounds win; otherwise the full drawing bounds
            // are used.
            if (view.AutoSize)
            {
                if (!view.BoardData.LayoutDrawing.InternalBounds.IsEmpty)
                {
                    return view.BoardData.LayoutDrawing.InternalBounds;
                }
            }

            return view.BoardData.LayoutDrawing.Bounds;
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            var bounds = GetBounds();
            var boundsOnCanvas = PageRenderer.RectOnPageToCanvas(bounds);
            var relativeTopLeft = new Point(boundsOnCanvas.X - ControlLocation.X, boundsOnCanvas.Y - ControlLocation.Y);
            // Fills the whole view with the hit-test color in control-local coordinates, then
            // draws the content under board transforms.
            wrapper.DrawRectangle(new Rect(relativeTopLeft.X, relativeTopLeft.Y, boundsOnCanvas.Width, boundsOnCanvas.Height), fillStyle: new FillStyle() {Color = HitTestColor});
            RenderWithBoardTransforms(wrapper);
        }

        private void AddConnectionPointsSnaps(DrawingContextWrapper wrapper)
        {
            // Snap points are produced only on a snap pass.
            if (!wrapper.IsSnap) return;
            foreach (var cp in view.BoardData.LayoutDrawing.ConnectionPoints.Values)
            {
                // Each connection point becomes a component-reference snap tagged with its Id.
                wrapper.DrawSnapPoint(cp.Location, cp.Id, SnapConsts.GroupInstanceTag, DrawingSnapDesignation.ComponentReference);
            }
        }

        protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
        {
            GeometryOperationGroup ops = view.BoardData.LayoutDrawing?.GeometryOperations;
            if (ops == null) return;

            // The border takes a clone of the default style adjusted by the view. It surrounds the
            // board bounds in board coordinates, so it follows the same transforms as the
            // geometry.
            if (view.ShowBorder)
            {
                var borderStyle = RenderingDefaults.DefaultBorderStyle.Clone();
                view.ActualizeLineStyle(borderStyle);

                wrapper.DrawRectangle(GetBoardBounds(), borderStyle);
            }

            // The geometry and the connection point snaps share one Harness snap scope.
            using (wrapper.ProcessSnapItem(SnapConsts.Harness, SnapConsts.GroupInstanceTag, DrawingSnapDesignation.None, SnapRenderingMode.Full))
            {
                ops.ApplyToWrapper(wrapper);
                AddConnectionPointsSnaps(wrapper);
            }
        }

        protected override bool OnlyDrawPlaceholder()
        {
            // True when the board data, its layout drawing or the drawing's operations are
            // missing.
            return view.BoardData?.LayoutDrawing?.GeometryOperations == null;
        }
    }
}

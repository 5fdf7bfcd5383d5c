/*
 * Renders the wiring diagram geometry of one source document as a page view, looking that geometry
 * up each time by view.SourceDocumentName. It draws a hit-test rectangle over the view. Under
 * board transforms it then draws an optional border and the document's geometry operations inside
 * a Harness snap scope. GetBoardBounds sets the drawn area and falls back to DefaultRect when the
 * document has no geometry. OnGeometryChanged refreshes control points, canvas location, and
 * bounds and matrix, in that order, whenever item properties or harness data change.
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
    public class WiringDiagramViewRenderer : BoardViewRendererBase
    {
        private WiringDiagramView view;

        public WiringDiagramViewRenderer(WiringDiagramView view, IDrawingPageRenderer pageRenderer) : base(view, pageRenderer)
        {
            this.view = view;
        }

        protected override void HandleDrawingItemPropertyChange(object sender, PropertyChangedEventArgs e)
        {
            base.HandleDrawingItemPropertyChange(sender, e);

            bool invalidate = false;

            // A Location change copies the location into ControlLocation and calls
            // OnGeometryChanged(false), while other properties pass true; UpdateControlLocation
            // then recomputes ControlLocation from the bounds.
            if (e.PropertyName == nameof(WiringDiagramView.Location))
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
            // Example: viewport at (40, 20), scale 0.5 and origin (10, 10) give a translation of
            // (-10, 0), which puts the scaled viewport corner on the origin.
            scale = new ScaleTransform(viewScale, viewScale);

            // Компенсируем отступ вьюпорта и масштаб
            // Масштабирование не выполняем, оно будет выполнено с помощью матрицы render transform в GetBoardRenderTransforms
            translation = new TranslateTransform(origin.X - viewport.X * viewScale, origin.Y - viewport.Y * viewScale);

            // В зависимости от заказа или будущих потребностей, мы можем вращать уже текущий вьюпорт
            Rect? rotateViewport = null;
            // Only a fragment render passes a viewport, scaled by the region scale, to the
            // rotation.
            if (customViewport.HasValue)
            {
                rotateViewport = scale.TransformBounds(customViewport.Value);
            }

            rotation = GetViewRotationTransform(origin, rotateViewport);
        }

        public override void GetBoardFragmentRenderTransforms(Point origin, Point regionCenter, Vector regionRectVector, double regionScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            // The rectangle spans twice regionRectVector and is centred on regionCenter.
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
            if (PageRenderer == null || view == null)
                return default(Rect);
            var bounds = GetBoardBounds();

            var scale = view.EffectiveScaleValue;

            // Width and height are always scaled, and the top-left is replaced by view.Location.
            bounds = new Rect(bounds.X, bounds.Y, bounds.Width * scale, bounds.Height * scale);

            var boundsSize = bounds.Size;

            return new Rect(view.Location, boundsSize);
        }

        public override void UpdateBoundsAndMatrix()
        {
            // Bounds stay unscaled, and the matrix is built for origin (0, 0).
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
        protected override System.Windows.Rect GetBoardBounds()
        {
            // No board data, no wiring diagram, no geometry for the source document, or Rect.Empty
            // bounds all give DefaultRect.
            var documentGeometry = view.BoardData?.WiringDiagram?.FindDocumentGeometry(view.SourceDocumentName);
            if (documentGeometry == null || documentGeometry.Bounds.IsEmpty) return DefaultRect;

            // With AutoSize on, non-empty internal bounds are preferred over the full bounds.
            if (view.AutoSize)
            {
                if (!documentGeometry.InternalBounds.IsEmpty)
                {
                    return documentGeometry.InternalBounds;
                }
            }


            return documentGeometry.Bounds;
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            var bounds = GetBounds();
            var boundsOnCanvas = PageRenderer.RectOnPageToCanvas(bounds);
            var relativeTopLeft = new Point(boundsOnCanvas.X - ControlLocation.X, boundsOnCanvas.Y - ControlLocation.Y);
            // Fills the view with the hit-test color in control-local coordinates before drawing
            // the content under board transforms.
            wrapper.DrawRectangle(new Rect(relativeTopLeft.X, relativeTopLeft.Y, boundsOnCanvas.Width, boundsOnCanvas.Height), fillStyle: new FillStyle() {Color = HitTestColor});
            RenderWithBoardTransforms(wrapper);
        }

        protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
        {
            // The document geometry is looked up again on every render rather than cached.
            var documentGeometry = view.BoardData.WiringDiagram?.FindDocumentGeometry(view.SourceDocumentName);
            GeometryOperationGroup ops = documentGeometry?.GeometryOperations;
            if (ops == null) return;

            // The border uses a clone of the default style adjusted by the view, drawn around the
            // board bounds in board coordinates.
            if (view.ShowBorder)
            {
                var borderStyle = RenderingDefaults.DefaultBorderStyle.Clone();
                view.ActualizeLineStyle(borderStyle);

                wrapper.DrawRectangle(GetBoardBounds(), borderStyle);
            }

            // Only the geometry operations go into the Harness snap scope; no per-point snaps are
            // added.
            using (wrapper.ProcessSnapItem(SnapConsts.Harness, SnapConsts.GroupInstanceTag, DrawingSnapDesignation.None, SnapRenderingMode.Full))
                ops.ApplyToWrapper(wrapper);
        }

        protected override bool OnlyDrawPlaceholder()
        {
            // True when any link from the board data to the document's geometry operations is
            // missing.
            return view.BoardData?.WiringDiagram?.FindDocumentGeometry(view.SourceDocumentName)?.GeometryOperations == null;
        }
    }
}

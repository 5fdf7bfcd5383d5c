/*
 * Draws one harness component as a page view: it looks up the component's projection for the
 * view's designator and side in the board data, draws that projection's lines under board
 * transforms, and fills a hit-test rectangle over the view's area. The projection is cached in
 * projectionData and cleared at the start of every OnGeometryChanged. That method then recomputes
 * control points, the control's canvas location, and bounds and matrix, in that order. Property,
 * document-option, page-renderer and board-data changes all lead into OnGeometryChanged, so cached
 * geometry is rebuilt in one place.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Events;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness.Geometry;
using LibTessDotNet.Double;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing
{
    internal class HarnessComponentViewRenderer : BoardViewRendererBase
    {
        private HarnessComponentView view;
        /// <summary>
        /// Cached result of GetProjectionData. Null means not yet fetched or not found, and a null
        /// result is looked up again on the next call.
        /// </summary>
        private CalculatedComponentProjection projectionData;

        /// <summary>
        /// Only the Top and Bottom sides count as flat; any other side gives false.
        /// </summary>
        protected override bool IsFlatView => view.ViewSide == BoardAssemblyViewSide.Bottom || view.ViewSide == BoardAssemblyViewSide.Top;

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                // Outlines the current bounds as a closed polyline of five points, where the last
                // point repeats TopLeft to close the shape.
                var bounds = GetBounds();
                return new[]
                {
                    new SelectionIndicatorPrimitive
                    {
                        Points = new[] {bounds.TopLeft, bounds.TopRight, bounds.BottomRight, bounds.BottomLeft, bounds.TopLeft}
                    }
                };
            }
        }

        public HarnessComponentViewRenderer(HarnessComponentView componentView, IDrawingPageRenderer pageRenderer) : base(componentView, pageRenderer)
        {
            view = componentView;
        }

        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();
            // Runs the full geometry update once, so control location, bounds and matrix exist
            // before the first render.
            OnGeometryChanged(true);
        }

        public override void OnGeometryChanged(bool invalidate)
        {
            // Cleared first so that the base update and every step below read the projection from
            // the current board data.
            projectionData = null;
            base.OnGeometryChanged(invalidate);
            OnControlPointsChanged();
            // Comes after the projection reset because GetBoundsUnrotated reads the projection
            // size; bounds and matrix are refreshed last.
            UpdateControlLocation();
            UpdateBoundsAndMatrix();
        }

        protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
        {
            using (wrapper.ProcessSnapItem(view.Designator, SnapConsts.GroupInstanceTag, DrawingSnapDesignation.None, SnapRenderingMode.Full))
            {
                // Each projection line uses the view's line style with round caps, inside one snap
                // scope keyed by the component designator.
                foreach (var line in GetProjectionData().DrawingLines) wrapper.DrawLine(line.Start, line.End, view.ComponentLineStyle, PenLineCap.Round, PenLineCap.Round);
            }
        }

        protected override bool OnlyDrawPlaceholder()
        {
            // True whenever no projection is found, including when the board data or its
            // projection is missing.
            return GetProjectionData() == null;
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            var bounds = GetBounds();
            var boundsOnCanvas = PageRenderer.RectOnPageToCanvas(bounds);
            // Makes the rectangle relative to the control's own top-left. Example: bounds at
            // canvas (120, 80) with ControlLocation (100, 50) give a local top-left of (20, 30).
            var relativeTopLeft = new Point(boundsOnCanvas.X - ControlLocation.X, boundsOnCanvas.Y - ControlLocation.Y);
            var hitTestRectOnPage = new Rect(relativeTopLeft.X, relativeTopLeft.Y, boundsOnCanvas.Width, boundsOnCanvas.Height);
            // The hit-test fill is drawn even with an empty designator, so the view's area is
            // still filled; only the component lines are skipped.
            wrapper.DrawRectangle(hitTestRectOnPage, fillStyle: new FillStyle {Color = HitTestColor});
            if (string.IsNullOrEmpty(view.Designator)) return;
            RenderWithBoardTransforms(wrapper);
        }

        private void UpdateControlLocation()
        {
            var boundsOnCanvas = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
            ControlLocation = boundsOnCanvas.TopLeft;
        }

        protected override void OnPageRendererChanged()
        {
            // A new page renderer changes the page-to-canvas mapping, so location, bounds and
            // matrix are rebuilt.
            OnGeometryChanged(true);
        }

        public override bool CanRenderedByDirectX()
        {
            return true;
        }

        protected override void ApplyCustomScaleChange(ControlPointData newPoint, ControlPointData oldPoint)
        {
            // Scale changes reach the base only during a control-point drag; in any other editing
            // mode they are ignored.
            if (EditingMode == DrawingItemEditingMode.ControlPointDrag)
                base.ApplyCustomScaleChange(newPoint, oldPoint);
        }

        protected override void HandleDocumentOptionsChange(object sender, PropertyChangedEventArgs e)
        {
            base.HandleDocumentOptionsChange(sender, e);

            // Rebuilds only when line style settings change and the component style refers to a
            // dash or thickness preset.
            if (e.PropertyName == nameof(DrawingDocumentOptions.LineStyleSettings) &&
                (view.ComponentLineStyle.DashPatternPresetId != null ||
                 view.ComponentLineStyle.ThicknessPresetId != null))
            {
                OnGeometryChanged(true);
            }
        }

        protected override void HandleDrawingItemPropertyChange(object sender, PropertyChangedEventArgs e)
        {
            base.HandleDrawingItemPropertyChange(sender, e);

            switch (e.PropertyName)
            {
                case nameof(HarnessComponentView.Rotation):
                case nameof(HarnessComponentView.ViewSide):
                    // Rotation and side changes also make the owner UI redraw every item that
                    // depends on this view.
                    PageRenderer.ParentDocumentControl.OwnerUI.Actions.RedrawAllItemsDependentFrom(new[] {view});
                    break;
            }

            // Every property change rebuilds geometry; only a Location change skips invalidation.
            var invalidate = e.PropertyName != nameof(BoardViewBase.Location);
            OnGeometryChanged(invalidate);
        }

        private void GetBoardRenderTransformsImpl(Point origin, Rect? customViewport, double? customViewScale,
            out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            // With no projection this is a zero-size rectangle at (0, 0).
            var bounds = GetComponentWithBoardsBounds();

            var viewport = customViewport ?? bounds;

            var viewScale = customViewScale ?? view.EffectiveScaleValue;
            scale = new ScaleTransform(viewScale, viewScale);

            // Компенсируем отступ вьюпорта и масштаб
            var translationVector = new Vector(-viewport.Left * viewScale, -viewport.Top * viewScale);
            // Example: origin (100, 50), viewport top-left (20, 10) and scale 2 give a translation
            // of (60, 30). The corner scaled to (40, 20), plus that translation, lands on the
            // origin.
            var translationPoint = origin + translationVector;
            translation = new TranslateTransform(translationPoint.X, translationPoint.Y);

            // В зависимости от заказа или будущих потребностей, мы можем вращать уже текущий вьюпорт
            Rect? rotateViewport = null;
            // Only a fragment render passes a viewport, scaled, to the rotation; a full render
            // passes null.
            if (customViewport.HasValue)
            {
                rotateViewport = scale.TransformBounds(customViewport.Value);
            }

            rotation = GetViewRotationTransform(origin, rotateViewport);
        }

        public override void GetBoardRenderTransforms(Point origin, 
            out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
        }

        public override void GetBoardFragmentRenderTransforms(Point origin, 
            Point regionCenter, Vector regionRectVector, double regionScale,
            out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            // Вычисляем прямоугольник по координатам центра региона на плате и ширине/высоте региона панели
            var location = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y - regionRectVector.Y);
            // regionRectVector is a half-size around regionCenter. Example: center (10, 20) and
            // vector (5, 3) give a 10 by 6 rectangle at (5, 17).
            var size = new Size(regionRectVector.X * 2.0, regionRectVector.Y * 2.0);
            var rect = new Rect(location, size);
            GetBoardRenderTransformsImpl(origin, rect, regionScale, out translation, out scale, out rotation);
        }

        private CalculatedComponentProjection GetProjectionData()
        {
            if (projectionData == null)
            {
                // Uses the projection side mapped from ViewSide; a missing board data or
                // projection yields null.
                projectionData = view.BoardData?.Projection?.ComponentProjections.GetComponentProjection(view.Designator, view.ViewSide.ToProjectionSide(), 0);
            }

            return projectionData;
        }

        private Rect GetComponentWithBoardsBounds()
        {
            var projection = GetProjectionData();
            if (projection == null) return new Rect();
            return projection.Bound;
        }

        public override Rect GetBoundsUnrotated()
        {
            // Returns a zero rectangle until both the page renderer and the view exist.
            if (PageRenderer == null || view == null)
                return default(Rect);
            var bounds = GetComponentWithBoardsBounds();
            var scale = view.EffectiveScaleValue;
            var boundsSize = bounds.Size;

            // Only the size is scaled, and it is placed at view.Location, so the projection's own
            // offset is dropped. Example: a 40 by 20 projection at scale 0.5 gives 20 by 10.
            if (scale != 1.0)
            {
                boundsSize = new Size(boundsSize.Width * scale, boundsSize.Height * scale);
            }

            return new Rect(view.Location, boundsSize);
        }

        public override void UpdateBoundsAndMatrix()
        {
            // The matrix is built for origin (0, 0), while Bounds keeps the unscaled projection
            // bound.
            Matrix = GetBoardMatrix(default(Point));
            Bounds = GetComponentWithBoardsBounds();
        }

        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            // Only projection changes lead to a rebuild.
            if (view != null && e.HasChanged(BoardDataInformationType.Projection))
            {
                OnGeometryChanged(true);
            }
        }

        protected override Rect GetBoardBounds() => GetComponentWithBoardsBounds();
    }
}

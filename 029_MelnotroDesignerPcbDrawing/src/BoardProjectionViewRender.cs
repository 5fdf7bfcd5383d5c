/*
 * Renders a board projection view. Its bounds come from projection data for the view's side, taken
 * either from the board data's default projection or from the view's own projection info. The
 * board is always laid out with a single top-style transform, whatever the side. View property
 * changes and board projection changes go through OnGeometryChanged, which refreshes control
 * points, the canvas control location and the cached bounds and matrix. Drawing fills a hit-test
 * rectangle over the item region, then passes the board outline style to the imported rendering
 * service with no fill.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System;
using System.Windows;
using System.Windows.Media;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing
{
    class BoardProjectionViewRender : BoardViewRendererBase
    {

        /// <summary>
        /// Kept so that Dispose can detach DocumentOptionsChanged from the document the constructor
        /// subscribed to.
        /// </summary>
        private DrawingDocument document;
        /// <summary>
        /// Set by composition import; InternalRenderWithBoardTransforms calls it directly, so it
        /// must be set before rendering.
        /// </summary>
        [Import]
        private IBoardRenderingService boardRenderingService;

        public BoardProjectionViewRender(BoardProjectionView view, IDrawingPageRenderer pageRenderer)
            : base(view, pageRenderer)
        {
            // View must be assigned before OnGeometryChanged because GetBoardBounds reads
            // View.ViewSide.
            View = view;
            OnGeometryChanged(true);
            document = View.Document;

            View.PropertyChanged += View_PropertyChanged;
            document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
        }


        protected override void Dispose(bool disposing)
        {
            // Clearing View makes a second Dispose skip the unsubscribe block.
            if (disposing && View != null)
            {
                View.PropertyChanged -= View_PropertyChanged;

                document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;

                View = null;
            }
            base.Dispose(disposing);
        }


        public BoardProjectionView View
        {
            get;
            private set;
        }

        public override DrawingDocumentItem DrawingItem
        {
            get { return View; }
        }

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                Rect b = GetBounds();

                return new[]
                    {
                        new SelectionIndicatorPrimitive { Points = new[] { b.TopLeft, b.TopRight, b.BottomRight, b.BottomLeft, b.TopLeft } }
                    };
            }
        }

        /// <summary>
        /// Never reported as flat, whatever the view side, so the base class treats every
        /// projection as non-flat.
        /// </summary>
        protected override bool IsFlatView
        {
            get { return false; }
        }

        /// <summary>
        /// The region corner is always center minus half-size. For example, center (10,10) and
        /// vector (2,3) give rect (8,7,4,6), which matches the single top-style transform.
        /// </summary>
        public override void GetBoardFragmentRenderTransforms(Point origin, Point regionCenter, Vector regionRectVector,
            double regionScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            Point regionRectPoint = new Point(regionCenter.X - regionRectVector.X,
                regionCenter.Y - regionRectVector.Y);
            Size regionSize = new Size(regionRectVector.X * 2, regionRectVector.Y * 2);
            Rect regionRect = new Rect(regionRectPoint, regionSize);
            GetBoardRenderTransformsImpl(origin, regionRect, regionScale, out translation, out scale, out rotation);
        }

        public override void GetBoardRenderTransforms(Point origin, out TranslateTransform translation,
            out ScaleTransform scale, out RotateTransform rotation)
        {
            GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
        }

        /// <summary>
        /// There are no per-side cases. Scale is (s,-s), and the translation puts the bounds'
        /// top-left, in Y-up board space, at origin; for example, bounds (0,0,10,20) at scale 2
        /// give translation (origin.X, origin.Y+40).
        /// </summary>
        private void GetBoardRenderTransformsImpl(
            Point origin, Rect? customViewport, double? customViewScale,
            out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            Rect boardBounds = customViewport ?? GetBoardBounds();
            double viewScale = customViewScale ?? View.EffectiveScaleValue;

            //Top layer display
            translation = new TranslateTransform(origin.X - boardBounds.X * viewScale, origin.Y + (boardBounds.Y + boardBounds.Height) * viewScale);
            scale = new ScaleTransform(viewScale, -viewScale);

            Rect? transformedViewport = null;
            if (customViewport != null)
                transformedViewport = scale.TransformBounds(customViewport.Value);

            rotation = GetViewRotationTransform(origin, transformedViewport);
        }

        /// <summary>
        /// Returns an empty rect when Document is null or when no projection data exists for the
        /// side.
        /// </summary>
        protected override Rect GetBoardBounds()
        {
            if (Document == null)
                return new Rect();
            ProjectionDrawingData tempData;
            // ViewSide is mapped to the projection side enum by name, so Enum.Parse throws if the
            // name has no match. A ViewSide value without a name parses as a number, which the
            // IsDefined check then rejects with an exception.
            var intSide = (BoardAssemblyProjectionSide)Enum.Parse(typeof(BoardAssemblyProjectionSide), View.ViewSide.ToString());
            if (Enum.IsDefined(typeof(BoardAssemblyProjectionSide), intSide))
            {
                // The default setting reads the board data's shared projection; otherwise the
                // view's own projection info is used.
                if (View.IsDefaultProjectionInfo)
                {
                    tempData = View.BoardData.Projection?.GetBoardAssemblyProjectionData(intSide);
                    if (tempData == null)
                    {
                        return new Rect();
                    }

                    return tempData.Bound;
                }
                else
                {
                    tempData = View.ProjectionInfo?.GetBoardAssemblyProjectionData(intSide);
                    if (tempData == null)
                    {
                        return new Rect();
                    }

                    return tempData.Bound;
                }

            }
            else
            {
                throw new Exception();
            }
        }

        public override bool CanRenderedByDirectX()
        {
            return true;
        }

        public override Rect GetBoundsUnrotated()
        {
            if (this.PageRenderer == null || this.View == null)
                return new Rect();
            // The bounds' position is discarded; only their size, scaled by the effective scale,
            // is placed at View.Location. Returns an empty rect while PageRenderer or View is
            // null.
            Rect bounds = GetBoardBounds();
            double boundScale = View.EffectiveScaleValue;
            bounds = new Rect(bounds.X, bounds.Y, bounds.Width * boundScale, bounds.Height * boundScale);

            Size renderSize = bounds.Size;
            return new Rect(View.Location, renderSize);
        }

        public override void OnGeometryChanged(bool invalidate)
        {
            // Order matters: the control location is derived from GetBoundsUnrotated before bounds
            // and the matrix are cached.
            base.OnGeometryChanged(invalidate);
            OnControlPointsChanged();
            UpdateControlLocation();
            UpdateBoundsAndMatrix();
        }

        private void UpdateControlLocation()
        {
            Rect itemBounds = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
            ControlLocation = itemBounds.TopLeft;
        }

        protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
        {
            // Board-space length of one page unit at the current scale; for example, a scale of 4
            // gives 0.25.
            double pixelSize = 1 / View.EffectiveScaleValue;
            LineStyle boardShapeLineStyle = new LineStyle(View.BoardShapeLineStyle, pixelSize);
            // No fill brush is passed, so only the outline style reaches the service.
            FillStyle boardShapeFillBrush = null;
            boardRenderingService.RenderBoardProjectionDrawing(wrapper, View,
                boardShapeLineStyle, boardShapeFillBrush);
        }

        protected override bool OnlyDrawPlaceholder()
        {
            // Returns true while BoardData has no projection.
            return View.BoardData.Projection == null;
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {

            // The item region is shifted into the control's local coordinates and filled with
            // HitTestColor before the board is drawn over it.
            Rect bounds = GetBounds();
            Rect regionOnCanvas = PageRenderer.RectOnPageToCanvas(bounds);
            Point p = new Point(regionOnCanvas.X - ControlLocation.X, regionOnCanvas.Y - ControlLocation.Y);
            wrapper.DrawRectangle(new Rect(p.X, p.Y, regionOnCanvas.Width, regionOnCanvas.Height), null, new FillStyle { Color = DrawingItemRendererBase.HitTestColor });
            RenderWithBoardTransforms(wrapper);
        }


        private void View_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Every view property change rebuilds geometry, and invalidation is skipped only for
            // Location.
            bool invalidate = e.PropertyName != "Location";
            OnGeometryChanged(invalidate);
        }
        private void Document_DocumentOptionsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
        }


        public override void UpdateBoundsAndMatrix()
        {
            Bounds = GetBoardBounds();
            Matrix = GetBoardMatrix(new Point(0, 0));
        }

        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            // Only projection data changes rebuild this view's geometry.
            if (e.HasChanged(BoardDataInformationType.Projection))
            {
                this.OnGeometryChanged(true);
            }
        }

    }

}

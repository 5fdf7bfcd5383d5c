/*
 * Draws a cross-section of a board that is taken from another board assembly view, found through
 * the view's SourceViewId. The renderer listens to property changes on its own view and on the
 * source view, and places an overlay on the source renderer. Section bounds are built from the
 * assembly's side bounds. They feed the item bounds, the board matrix and the render transforms,
 * which pick a translation and axis signs from the positioning mode and flip flag and add a
 * rotation based on the source view's orientation. Rendering draws a hit-test rectangle, clips
 * only when display offsets are set, and passes the drawing itself to the imported board rendering
 * service. The constructor must create the overlay before it binds the source renderer, because
 * the binding step adds that overlay.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using System.Windows;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using System.Windows.Media;
using in3D = System.Windows.Media.Matrix;

using System.ComponentModel;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Outputs;
using Melnotro.Designer.PcbDrawing.Contracts.Members;

namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Overrides the board view renderer hooks for a section view; Bounds, Matrix, ControlLocation
    /// and Effect are inherited state that this class sets.
    /// </summary>
    internal class BoardSectionViewRenderer : BoardViewRendererBase
    {
        #region Props

        IDrawingBoardViewItemRenderer sourceAssemblyViewRenderer;
        /// <summary>
        /// The setter makes sure only the current source renderer carries this renderer's
        /// PropertyChanged handler and the overlay. It detaches from the old renderer before
        /// swapping and attaches to the new one. The equality check stops a repeated assignment
        /// from adding the overlay twice, and assigning null, as Dispose does, only detaches.
        /// </summary>
        public IDrawingBoardViewItemRenderer SourceAssemblyViewRenderer
        {
            get { return sourceAssemblyViewRenderer; }
            private set
            {
                if (sourceAssemblyViewRenderer == value) return;

                if (sourceAssemblyViewRenderer != null)
                {
                    SourceAssemblyViewRenderer.ViewBase.PropertyChanged -= ViewBase_PropertyChanged;
                    SourceAssemblyViewRenderer.RemoveOverlay(boardOverlay);
                }

                sourceAssemblyViewRenderer = value;

                if (sourceAssemblyViewRenderer != null)
                {
                    SourceAssemblyViewRenderer.ViewBase.PropertyChanged += ViewBase_PropertyChanged;
                    SourceAssemblyViewRenderer.AddOverlay(boardOverlay);
                }
            }
        }
        /// <summary>
        /// Created once in the constructor and disposed in Dispose; it is added to the source
        /// renderer, not drawn by this one.
        /// </summary>
        BoardSectionViewOverlay boardOverlay;
        /// <summary>
        /// Filled by SatisfyImportsOnce in the constructor and used only when rendering the section
        /// drawing.
        /// </summary>
        [Import] IBoardRenderingService boardRenderingService;
        IComponentCompositionService componentCompositionService;

        #endregion
        
        /// <summary>
        /// Steps run in this order: imports for this object, then the overlay and its imports, then
        /// the source binding, then the first geometry pass with invalidation, and only then the
        /// view subscription, so no change event arrives before the state is complete.
        /// </summary>
        public BoardSectionViewRenderer(BoardSectionView view, IDrawingPageRenderer pageRenderer, IComponentCompositionService componentCompositionService) : base(view, pageRenderer)
        {
            this.View = view;
            this.componentCompositionService = componentCompositionService;
            componentCompositionService.SatisfyImportsOnce(this);
            this.boardOverlay = new BoardSectionViewOverlay(this, View);
            this.componentCompositionService.SatisfyImportsOnce(boardOverlay);
                        
            // The overlay from the line above must already exist, because the
            // SourceAssemblyViewRenderer setter adds it to the source renderer.
            OnSourceAssemblyViewIdChanged();
            OnGeometryChanged(invalidate: true);

            View.PropertyChanged += View_PropertyChanged;
        }

        /// <summary>
        /// Assigning null to SourceAssemblyViewRenderer goes through its setter, which unhooks the
        /// source view handler and removes the overlay before the overlay is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);
            if (disposing)
            {
                if (View != null)
                {
                    View.PropertyChanged -= View_PropertyChanged;
                }

                SourceAssemblyViewRenderer = null;
                boardOverlay.Dispose();
            }
        }

        public override DrawingDocumentItem DrawingItem
        {
            get { return View; }
        }

        public BoardSectionView View
        {
            get;
            private set;
        }

        /// <summary>
        /// Control points come first, then ControlLocation from the unrotated bounds, then Bounds
        /// and Matrix, which read the freshly updated geometry.
        /// </summary>
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            OnControlPointsChanged();
            UpdateControlLocation();

            UpdateBoundsAndMatrix();
        }

        public override void UpdateBoundsAndMatrix()
        {
            Bounds = GetBoardBounds();
            // The stored matrix is always built for the origin (0,0).
            Matrix = GetBoardMatrix(default(Point));
        }


        #region Render Matrix

        /// <summary>
        /// The region is given as a centre plus a half-extent vector, so the viewport is twice that
        /// vector. For example, centre (10,10) and vector (2,3) give a 4x6 viewport with origin
        /// (12,13) in Horizontal mode or (8,13) in Vertical mode. The viewport and regionScale then
        /// replace the section bounds and the view scale.
        /// </summary>
        public override void GetBoardFragmentRenderTransforms(Point origin, Point regionCenter, Vector regionRectVector, double regionScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            var pm = View.PositioningMode;
            Point newOrigin;
            Size customViewportSize = new Size(regionRectVector.X * 2.0, regionRectVector.Y * 2.0);

            switch (pm)
            {
                case BoardSectionPositioningMode.Horizontal:
                    newOrigin = new Point(regionCenter.X + regionRectVector.X, regionCenter.Y + regionRectVector.Y);
                    break;

                case BoardSectionPositioningMode.Vertical:
                    newOrigin = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y + regionRectVector.Y);
                    break;

                // Any positioning mode other than Horizontal or Vertical throws.
                default:
                    { throw new Exception(); }
            }

            Rect customViewport = new Rect(newOrigin, customViewportSize);

            GetBoardRenderTransformsImpl(origin, customViewport, regionScale, out translation, out scale, out rotation);
        }

        public override void GetBoardRenderTransforms(Point origin, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
        }

        /// <summary>
        /// In every branch y is scaled by -scl and shifted by origin.Y + Y*scl, so board y equal to
        /// sectionBounds.Y lands on origin.Y. Per branch, the board x that lands on origin.X is
        /// X-Width (Horizontal unflipped, x scale +), X (Horizontal flipped, x scale -), X
        /// (Vertical flipped, x scale +) or X+Width (Vertical unflipped, x scale -).
        /// </summary>
        void GetBoardRenderTransformsImpl(Point origin, Rect? customViewport, double? customScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
        {
            Rect sectionBounds = customViewport ?? GetSectionBounds();
            double scl = customScale ?? View.EffectiveScaleValue;
            BoardSectionPositioningMode pm = View.PositioningMode;
            bool flipView = View.FlipViewDirection;

            if (pm == BoardSectionPositioningMode.Horizontal && flipView == false)
            {
                // Example: origin.X 0, X 5, Width 20, scl 2 gives an x shift of 30, so board x 5
                // maps to 40 and board x -15 maps to 0.
                translation = new TranslateTransform
                (
                      origin.X - (sectionBounds.X - sectionBounds.Width) * scl
                    , origin.Y + sectionBounds.Y * scl
                );
                scale = new ScaleTransform(scl, -scl);
            }
            else if (pm == BoardSectionPositioningMode.Horizontal && flipView == true)
            {
                translation = new TranslateTransform
                (
                      origin.X + sectionBounds.X * scl
                    , origin.Y + sectionBounds.Y * scl
                );
                scale = new ScaleTransform(-scl, -scl);
            }
            else if (pm == BoardSectionPositioningMode.Vertical && flipView == true)
            {
                translation = new TranslateTransform
                (
                      origin.X - sectionBounds.X * scl
                    , origin.Y + sectionBounds.Y * scl
                );
                scale = new ScaleTransform(scl, -scl);
            }
            else if (pm == BoardSectionPositioningMode.Vertical && flipView == false)
            {
                translation = new TranslateTransform
                (
                      origin.X + (sectionBounds.X + sectionBounds.Width) * scl
                    , origin.Y + sectionBounds.Y * scl
                );
                scale = new ScaleTransform(-scl, -scl);
            }
            else
            {
                throw new Exception();
            }

            // With a custom viewport, the rotation receives that viewport after only the scale is
            // applied, not the translation; without one it receives null.
            Rect? customViewNewBounds = null;
            if (customViewport != null)
            {
                customViewNewBounds = scale.TransformBounds((Rect)customViewport);
            }
            rotation = GetViewRotationTransform(origin, customViewNewBounds);
        }

#endregion Render Matrix

        /// <summary>
        /// Uses the document-wide font when the title is set to follow it, otherwise the title's
        /// own font.
        /// </summary>
        FontStyle EffectiveTitleFontStyle { get { return View.Title.UseDocumentFont ? View.Document.DocumentOptions.FontStyle : View.Title.FontStyle; } }

        /// <summary>
        /// Nothing is drawn until a source renderer is bound. Sizes are passed multiplied by
        /// unscale = 1/scale, so at scale 2 line styles are halved and the label top margin becomes
        /// 10*0.5 = 5. Line styles, display settings and variant come from the source assembly
        /// view, while both fills are fixed to white.
        /// </summary>
        protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
        {
            if (SourceAssemblyViewRenderer == null) { return; }

            var view = View;
            var sourceAssemblyView = (BoardAssemblyView)SourceAssemblyViewRenderer.DrawingItem;

            var scale = view.EffectiveScaleValue;
            double unscale = 1.0 / scale;

            var componentDisplayStyle = new LineStyle(sourceAssemblyView.ComponentLineStyle, unscale);
            var titleStyle = new FontStyle(EffectiveTitleFontStyle, unscale);

            var innerViewSize = 10.0 * unscale;

            boardRenderingService.RenderBoardSectionDrawing(
                wrapper: wrapper,
                clipRect: null,
                boardData: view.BoardData,
                documentOptions: view.Document.DocumentOptions,
                sectionView: view,
                sectionInformation: view.SectionInformation,
                cuttingLineOffset: view.CuttingLineOffset,
                positioningMode: view.PositioningMode,
                flipViewDirection: view.FlipViewDirection,
                sliceSection: view.SliceSection,
                label: view.Label,
                boardLineStyle: new LineStyle(sourceAssemblyView.BoardShapeLineStyle, unscale),
                boardFillStyle: new FillStyle { Color = Colors.White },
                componentsLineStyle: componentDisplayStyle,
                componentsFillStyle: new FillStyle { Color = Colors.White },
                cutContourFillStyle: view.CutContourFillStyle,
                labelTopMargin: innerViewSize,
                labelFontStyle: titleStyle,
                componentDisplaySettings: sourceAssemblyView.ComponentDisplaySettings,
                variant: sourceAssemblyView.Variant,
                downscale: unscale,
                rotation: GetViewRotationTransform(new Point(0, 0), null).Angle
                );
        }

        /// <summary>
        /// Only a placeholder is drawn when the board has no assembly or the section has not been
        /// computed yet.
        /// </summary>
        protected override bool OnlyDrawPlaceholder()
        {
           return (View.BoardData.Assembly == null || View.SectionInformation == null);
        }


        /// <summary>
        /// On export the rectangle sits at its canvas position. On screen it is made relative to
        /// ControlLocation, because drawing there is local to the control.
        /// </summary>
        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            var bounds = GetBounds();

            var boundsOnCanvas = PageRenderer.RectOnPageToCanvas(bounds);

            Point location = wrapper.IsExport
                 ? boundsOnCanvas.Location
                 : new Point(boundsOnCanvas.X - ControlLocation.X, boundsOnCanvas.Y - ControlLocation.Y);

            var rect = new Rect(location, bounds.Size);

            if (wrapper.IsScreen)
            {
                wrapper.DrawRectangle(rect, null, new FillStyle() { Color = HitTestColor });
            }

            Rect boundsRect = rect;
            // The same rectangle geometry serves as the hit-test fill and as the clip.
            var hitTestGeometryData = wrapper.CreateStreamGeometry();

            hitTestGeometryData.AddRectangle(boundsRect, isFilled: true);
            hitTestGeometryData.Draw(null, new FillStyle() { Color = HitTestColor });

            // Clipping is needed only when a display offset shortens the section, so the drawing
            // may extend past the item rectangle.
            bool clipRender = View.DisplayStartPointOffset != 0 || View.DisplayEndPointOffset != 0;
            if (clipRender)
            {
                wrapper.PushClip(hitTestGeometryData);
            }
            try
            {
                RenderWithBoardTransforms(wrapper);
            }
            finally
            {
                if (clipRender)
                {
                    wrapper.PopClip();
                }
            }
        }

        /// <summary>
        /// Horizontal mode turns the base matrix by 180 degrees about the section's top-left
        /// corner, and Vertical mode mirrors y about that point. Because the flip is on the left of
        /// the WPF matrix product, it is applied before the base matrix. Other modes return the
        /// base matrix unchanged.
        /// </summary>
        public override Matrix GetBoardMatrix(Point origin)
        {
            var baseMatrix = base.GetBoardMatrix(origin);
            switch (View.PositioningMode)
            {
                case BoardSectionPositioningMode.Horizontal:
                    {
                        var bounds = GetSectionBounds();

                        in3D panelFlipMatrix = in3D.Identity;
                        panelFlipMatrix.RotateAt(180, bounds.Left, bounds.Top);
                        baseMatrix = panelFlipMatrix * baseMatrix;
                        break;
                    }

                case BoardSectionPositioningMode.Vertical:
                    {
                        var bounds = GetSectionBounds();

                        in3D panelFlipMatrix = in3D.Identity;
                        panelFlipMatrix.ScaleAt(1.0, -1.0, bounds.Left, bounds.Top);
                        baseMatrix = panelFlipMatrix * baseMatrix;
                        break;
                    }
            }

            return baseMatrix;
        }

        /// <summary>
        /// The control is placed at the canvas top-left of the unrotated bounds.
        /// </summary>
        private void UpdateControlLocation()
        {
            var locationRectOnPage = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
            ControlLocation = locationRectOnPage.TopLeft;
        }

        /// <summary>
        /// Invalidation starts as true when the section information is missing. A SourceViewId
        /// change rebinds the source renderer first, so the later steps see the new source. While
        /// the view is temporarily invalid, the first switch forces no invalidation, but Rotation
        /// and the other properties in the last switch still do. Geometry is recomputed for every
        /// property, listed or not, and without invalidation unless a switch set it.
        /// </summary>
        void View_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            bool invalidate = View.SectionInformation == null;

            switch (e.PropertyName)
            {
                case nameof(View.SourceViewId):
                    OnSourceAssemblyViewIdChanged();
                    break;
            }

            if (!View.IsTemporaryInvalid)
            {
                switch (e.PropertyName)
                {
                    case nameof(View.CuttingLineOffset):
                    case nameof(View.Rotation):
                    case nameof(View.FlipViewDirection):
                    case nameof(View.PositioningMode):
                    case nameof(View.SectionInformation):
                        invalidate = true;
                        break;
                }
            }

            // Only these properties repaint the overlay drawn on the source view.
            switch (e.PropertyName)
            {
                case nameof(View.CuttingLineOffset):
                case nameof(View.PositioningMode):
                case nameof(View.SourceViewId):
                case nameof(View.DisplayStartPointOffset):
                case nameof(View.DisplayEndPointOffset):
                case nameof(View.SliceSection):
                case nameof(View.Label):
                case nameof(View.FlipViewDirection):
                case nameof(View.ArrowStyle):
                case nameof(View.IsTemporaryInvalid):
                case nameof(View.CuttingLineStyle):
                case nameof(View.CuttingLineConnectorLineStyle):
                case nameof(View.ShowCuttingLineConnector):
                case nameof(View.CuttingLineDisplayMode):
                case nameof(View.SectionInformation):
                    boardOverlay.InvalidateVisual();
                    break;
            }

            switch (e.PropertyName)
            {
                case nameof(View.SourceViewId):
                case nameof(View.DisplayStartPointOffset):
                case nameof(View.DisplayEndPointOffset):
                case nameof(View.SliceSection):
                case nameof(View.Label):
                case nameof(View.UseCustomScale):
                case nameof(View.CustomScale):
                case nameof(View.Scale):
                case nameof(View.Rotation):
                case nameof(View.CuttingLineStyle):
                case nameof(View.CutContourFillStyle):
                    invalidate = true;
                    break;

                // When the flag clears, the blur update below already runs OnGeometryChanged with
                // invalidation before the call at the end of this method.
                case nameof(View.IsTemporaryInvalid):
                    UpdateTemporaryInvalidViewBlur();
                    break;
            }

            OnGeometryChanged(invalidate);
        }

        /// <summary>
        /// Changes are ignored while ViewBase.BoardData is updating. Only a Variant change forces
        /// invalidation; any other property just recomputes geometry.
        /// </summary>
        void ViewBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (!ViewBase.BoardData.Updating)
            {
                bool invalidate = false;
                switch (e.PropertyName)
                {
                    case nameof(BoardAssemblyView.Variant):
                        invalidate = true;
                        break;
                }

                OnGeometryChanged(invalidate);
            }
        }

        /// <summary>
        /// The blur radius follows the view scale, so scale 0.5 gives a radius of 10. Clearing the
        /// flag removes the effect and forces a full invalidating geometry pass.
        /// </summary>
        void UpdateTemporaryInvalidViewBlur()
        {
            if (View.IsTemporaryInvalid)
            {
                Effect = new System.Windows.Media.Effects.BlurEffect()
                {
                    Radius = 20.0 * View.EffectiveScaleValue,
                    KernelType = System.Windows.Media.Effects.KernelType.Gaussian,
                };
            }
            else
            {
                Effect = null;
                OnGeometryChanged(invalidate: true);
            }
        }

        /// <summary>
        /// When SourceViewId has no value, the current source renderer is left as it is.
        /// </summary>
        void OnSourceAssemblyViewIdChanged()
        {
            if (View.SourceViewId.HasValue)
            {
                SourceAssemblyViewRenderer = GetBoardViewRendererById(View.SourceViewId.Value);
            }
        }

        /// <summary>
        /// The overlay lives on the source renderer, so it follows this item on and off the page
        /// here, while the property setter handles source swaps.
        /// </summary>
        public override void OnAddedToPage()
        {
            if (SourceAssemblyViewRenderer != null)
            {
                SourceAssemblyViewRenderer.AddOverlay(boardOverlay);
            }
        }

        public override void OnRemovedFromPage()
        {
            if (SourceAssemblyViewRenderer != null)
            {
                SourceAssemblyViewRenderer.RemoveOverlay(boardOverlay);
            }
        }

        protected override void OnPageRendererChanged()
        {
            OnGeometryChanged(invalidate: true);
        }

        public override bool CanRenderedByDirectX() { return true; }

        /// <summary>
        /// Returns an empty rect without a page renderer or view. Only the section size is kept,
        /// multiplied by the view scale, and it is placed at View.Location. For example, a 40x8
        /// section at scale 2 becomes an 80x16 rect at the view location.
        /// </summary>
        public override Rect GetBoundsUnrotated()
        {
            if (PageRenderer == null || View == null) { return new Rect(); }

            var sectionBounds = GetSectionBounds();

            // taking into account view's overall scaling
            {
                var scale = View.EffectiveScaleValue;
                sectionBounds = new Rect(sectionBounds.X, sectionBounds.Y, sectionBounds.Width * scale, sectionBounds.Height * scale);
            }

            var size = sectionBounds.Size;

            return new Rect(View.Location, size);
        }

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                var boundsRect = GetBounds();

                // One closed outline: the first corner is repeated at the end so the polyline
                // closes.
                return new[]
                {
                    new SelectionIndicatorPrimitive()
                    {
                        Points = new Point[]
                        {
                            boundsRect.TopLeft,
                            boundsRect.TopRight,
                            boundsRect.BottomRight,
                            boundsRect.BottomLeft,
                            boundsRect.TopLeft
                        }
                    }
                };
            }
        }


        /// <summary>
        /// Section rectangle in board units, taken from the assembly's side bounds. Its length
        /// comes from the top-view extent minus both display offsets, so offsets larger than that
        /// extent give a negative width. Without an assembly it returns an empty rect.
        /// Unknown modes throw.
        /// </summary>
        Rect GetSectionBounds()
        {
            double widthOffset;

            // Without an assembly there are no side bounds, which is the empty-rect case noted in
            // the summary.
            if (View.BoardData.Assembly == null) { return new Rect(); }

            var topBounds = View.BoardData.Assembly.BoardBoundsTop;
            var outlineBounds = View.BoardData.Assembly.BoardOutlineBounds;

            // The shift depends on mode: Vertical uses the gap between the outline's left edge and
            // the top view's left edge, Horizontal the gap between their bottom edges.
            if (View.PositioningMode == BoardSectionPositioningMode.Vertical)
            {              
                widthOffset = outlineBounds.Left - topBounds.Left;
            }
            else
            {
                widthOffset = outlineBounds.Bottom - topBounds.Bottom;
            }

            Rect sectionBounds;

            switch (View.PositioningMode)
            {
                // Horizontal subtracts the start offset from the left edge, while Vertical adds
                // it. For example, Horizontal with rightBounds.Left 100, start offset 5 and
                // widthOffset 2 gives X = 93, and a top height of 50 with offsets 5 and 10 gives a
                // length of 35.
                case BoardSectionPositioningMode.Horizontal:
                    {
                        var rightBounds = View.BoardData.Assembly.BoardBoundsRight;
                        //define offsets from original geometry
                        sectionBounds = new Rect(
                            rightBounds.Left - View.DisplayStartPointOffset - widthOffset,
                            rightBounds.Top,
                            topBounds.Height - View.DisplayStartPointOffset - View.DisplayEndPointOffset,
                            rightBounds.Height);

                        break;
                    }

                case BoardSectionPositioningMode.Vertical:
                    {
                        var backBounds = View.BoardData.Assembly.BoardBoundsBack;
                        //define offsets from original geometry
                        sectionBounds = new Rect(
                            backBounds.Left + View.DisplayStartPointOffset - widthOffset,
                            backBounds.Top,
                            topBounds.Width - View.DisplayStartPointOffset - View.DisplayEndPointOffset,
                            backBounds.Height);

                        break;
                    }

                default:
                    throw new Exception();
            }

            return sectionBounds;
        }

        public override Point PointOnPageToItemContent(Point value)
        {
            // All four page/content conversions use the whole-view transforms, with section bounds
            // and view scale, not the fragment variant. The point conversions also offset by
            // ControlLocation.
            var conversionParams = new BoardCoordinatesConversionHelper.GetBoardRenderTransformsDelegate(this.GetBoardRenderTransforms);
            return BoardCoordinatesConversionHelper.PointOnPageToItemContent(value, PageRenderer, conversionParams, ControlLocation);
        }

        public override Point ItemContentToPointOnPage(Point value)
        {
            var conversionParams = new BoardCoordinatesConversionHelper.GetBoardRenderTransformsDelegate(this.GetBoardRenderTransforms);
            return BoardCoordinatesConversionHelper.ItemContentPointToPage(value, PageRenderer, conversionParams, ControlLocation);
        }

        public override double DistanceOnPageToItemContent(double value)
        {
            var conversionParams = new BoardCoordinatesConversionHelper.GetBoardRenderTransformsDelegate(this.GetBoardRenderTransforms);
            return BoardCoordinatesConversionHelper.DistanceOnPageToItemContent(value, conversionParams);
        }

        public override double ItemContentDistanceToPage(double value)
        {
            var conversionParams = new BoardCoordinatesConversionHelper.GetBoardRenderTransformsDelegate(this.GetBoardRenderTransforms);
            return BoardCoordinatesConversionHelper.ItemContentDistanceToPage(value, conversionParams);
        }

        /// <summary>
        /// The item depends only on the assembly view named by its SourceViewId.
        /// </summary>
        public override bool IsDependentFromItem(int itemId)
        {
            return View.SourceViewId == itemId;
        }

        protected override bool IsFlatView
        {
            get { return false; }
        }

        /// <summary>
        /// These bounds are in board units and unscaled, unlike GetBoundsUnrotated, which applies
        /// the view scale.
        /// </summary>
        protected override Rect GetBoardBounds()
        {
            return GetSectionBounds();
        }

        public override IEnumerable<IBoardViewOverlay> OwnedBoardViewOverlays
        {
            get
            {
                return new[] { boardOverlay };
            }
        }

        /// <summary>
        /// Board data changes are not acted on here; geometry updates here come from the two
        /// PropertyChanged handlers.
        /// </summary>
        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
        }

        /// <summary>
        /// Returns 0 until a source renderer exists. Otherwise it sums degrees from the source
        /// rotation, the board side, the positioning mode and the flip flag, and the total is not
        /// reduced modulo 360. For example, Ccw90 on the top side, Horizontal and unflipped gives
        /// 180 + 180 + 180 = 540, while Ccw0, Horizontal and flipped gives 90 + 180 = 270.
        /// </summary>
        protected override double GetAdditionalRotation()
        {
            if (SourceAssemblyViewRenderer == null) { return 0.0; }

            double additionalRotation = 0.0;

            var view = View;
            // The cast requires the source item to be a BoardAssemblyView and throws
            // InvalidCastException otherwise.
            var sourceView = (BoardAssemblyView)SourceAssemblyViewRenderer.ViewBase;
            bool isBottomBoard = sourceView.ViewSide == BoardAssemblyViewSide.Bottom;

            switch (sourceView.Rotation)
            {
                case OrthogonalRotation.Ccw0:
                    if (view.PositioningMode == BoardSectionPositioningMode.Horizontal)
                    {
                        additionalRotation += 90;
                    }
                    else if (!isBottomBoard)
                    {
                        additionalRotation += 180;
                    }

                    if (view.FlipViewDirection)
                    {
                        additionalRotation += 180;
                    }
                    break;

                case OrthogonalRotation.Ccw90:
                    if (!isBottomBoard)
                    {
                        additionalRotation += 180;
                    }

                    if (view.PositioningMode == BoardSectionPositioningMode.Vertical)
                    {
                        additionalRotation += 270;
                    }
                    else if (!isBottomBoard)
                    {
                        additionalRotation += 180;
                    }

                    if (!view.FlipViewDirection)
                    {
                        additionalRotation += 180;
                    }
                    break;

                case OrthogonalRotation.Ccw180:
                    additionalRotation += 180;
                    if (view.PositioningMode == BoardSectionPositioningMode.Horizontal)
                    {
                        additionalRotation += 90;
                    }
                    else if (!isBottomBoard)
                    {
                        additionalRotation += 180;
                    }

                    if (view.FlipViewDirection)
                    {
                        additionalRotation += 180;
                    }
                    break;

                // Example: Ccw270 on the bottom side, Vertical and flipped gives 180 + 270 = 450.
                case OrthogonalRotation.Ccw270:
                    if (isBottomBoard)
                    {
                        additionalRotation += 180;
                    }

                    if (view.PositioningMode == BoardSectionPositioningMode.Vertical)
                    {
                        additionalRotation += 270;
                    }
                    else if (!isBottomBoard)
                    {
                        additionalRotation += 180;
                    }

                    if (!view.FlipViewDirection)
                    {
                        additionalRotation += 180;
                    }
                    break;

                // Any rotation value outside the four orthogonal cases throws.
                default:
                    throw new Exception();
            }

            return additionalRotation;
        }
    }
}

/*
 * Renders a section view of a board assembly from the view's SectionInformation: projected drawing
 * lines and cut contours, drawn under board transforms derived from scale, positioning mode and
 * flip direction. The view's SourceViewId picks a source view renderer, and the setter of
 * SourceViewRenderer moves a property-change subscription and this renderer's overlay onto that
 * source renderer. Property changes on the view and on the source view's base all end in
 * OnGeometryChanged, which recomputes control points, control location, bounds and matrix in that
 * order. The constructor satisfies composition imports, builds the overlay, resolves the source
 * renderer and runs a first geometry update before listening for changes; Dispose undoes the
 * subscriptions and the overlay. Without a source view or projection data, bounds fall back to
 * BoardViewBase.DefaultRect and OnlyDrawPlaceholder reports true.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Contracts.Board.Drawer;
using LibTessDotNet.Double;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using SnapConsts = Melnotro.Designer.PcbDrawing.Contracts.DrawingSnapDesignation;
using System.Windows.Media.Effects;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Harness;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing;

internal class MbaSectionViewRenderer : BoardViewRendererBase
{
    #region Fields

    /// <summary>
    /// Backing field for SourceViewRenderer; only the property setter should assign it, because the
    /// setter keeps the event subscription and overlay attachment in step with it.
    /// </summary>
    private IDrawingBoardViewItemRenderer sourceViewRenderer;

    /// <summary>
    /// Overlay owned by this renderer but attached to the source view renderer rather than to this
    /// one; it is disposed in Dispose and exposed through OwnedBoardViewOverlays.
    /// </summary>
    private BoardSectionViewOverlay boardOverlay;
    private IComponentCompositionService componentCompositionService;

    #endregion
    #region Constructors

    public MbaSectionViewRenderer(MbaSectionView view, IDrawingPageRenderer pageRenderer, IComponentCompositionService componentCompositionService) : base(view, pageRenderer)
    {
        View = view;
        this.componentCompositionService = componentCompositionService;
        // Imports are satisfied on this renderer before the overlay is created, so the overlay's
        // constructor receives a fully composed renderer; the overlay then gets its own imports.
        componentCompositionService.SatisfyImportsOnce(this);

        boardOverlay = new BoardSectionViewOverlay(this, View);
        this.componentCompositionService.SatisfyImportsOnce(boardOverlay);

        // The source renderer is resolved before the first geometry update, so
        // GetAdditionalRotation, which returns 0 while SourceViewRenderer is null, already sees
        // the source view.
        OnSourceAssemblyViewIdChanged();
        OnGeometryChanged(true);
        // Subscribed only after the initial geometry pass; Dispose removes this handler.
        View.PropertyChanged += View_PropertyChanged;
    }


    #endregion
    #region Overrides

    protected override void Dispose(bool disposing)
    {
        base.Dispose(disposing);
        if (disposing)
        {
            if (View != null)
            {
                View.PropertyChanged -= View_PropertyChanged;
            }

            // Assigning null through the setter unsubscribes from the source view's base and
            // removes the overlay from the source renderer before the overlay itself is disposed.
            SourceViewRenderer = null;
            boardOverlay.Dispose();
        }
    }

    #endregion
    #region Public properties

    public MbaSectionView View { get; private set; }

    #endregion
    #region Public Methods

    public override void OnGeometryChanged(bool invalidate)
    {
        base.OnGeometryChanged(invalidate);
        // Control location is taken from the unrotated bounds on the canvas, and bounds and matrix
        // are recomputed after it from the section bounds.
        OnControlPointsChanged();
        UpdateControlLocation();
        UpdateBoundsAndMatrix();
    }


    public override void UpdateBoundsAndMatrix()
    {
        Bounds = GetBoardBounds();
        // The matrix is built for the default origin, the point (0,0).
        Matrix = GetBoardMatrix(default(Point));
    }


    /// <summary>
    /// Builds a viewport whose size is twice the half-extent vector and whose location depends on
    /// the mode, then delegates to the shared transform code. Example: center (10,20) and vector
    /// (5,3) give size 10×6, located at (15,23) for Horizontal and at (5,23) for Vertical.
    /// </summary>
    public override void GetBoardFragmentRenderTransforms(Point origin, Point regionCenter, Vector regionRectVector, double regionScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
    {
        BoardSectionPositioningMode positioningMode = View.PositioningMode;

        Size s = new(regionRectVector.X * 2, regionRectVector.Y * 2);

        Point location;

        switch (positioningMode)
        {
            case BoardSectionPositioningMode.Horizontal:
                location = new Point(regionCenter.X + regionRectVector.X, regionCenter.Y + regionRectVector.Y);
                break;


            // Vertical and any unlisted mode share this branch.
            case BoardSectionPositioningMode.Vertical:
            default:
                location = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y + regionRectVector.Y);
                break;
        }

        var viewportBounds = new Rect(location, s);
        GetBoardRenderTransformsImpl(origin, viewportBounds, regionScale, out translation, out scale, out rotation);
    }


    public override void GetBoardRenderTransforms(Point origin, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
    {
        GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
    }


    /// <summary>
    /// Uses the custom viewport and scale when given, otherwise the section bounds and the view's
    /// effective scale. Y is negated in every branch, and the translation moves the bottom edge,
    /// Y+Height, to origin.Y. X is mirrored for Horizontal flipped and for Vertical not flipped,
    /// with the right edge moved to origin.X instead of the left. Example: X=2, Width=4, scale 10,
    /// origin 0: unflipped gives translate -20, so x=2 maps to 0; mirrored gives translate 60, so
    /// x=6 maps to -60+60=0.
    /// </summary>
    private void GetBoardRenderTransformsImpl(Point origin, Rect? customViewport, double? customScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
    {
        var viewBounds = customViewport ?? GetSectionBounds();
        var viewScale = customScale ?? View.EffectiveScaleValue;
        var positioningMode = View.PositioningMode;
        var viewFlipViewDirection = View.FlipViewDirection;

        if (positioningMode == BoardSectionPositioningMode.Horizontal && !viewFlipViewDirection)
        {
            translation = new(origin.X - viewBounds.X * viewScale, origin.Y + (viewBounds.Y + viewBounds.Height) * viewScale);
            scale = new(viewScale, -viewScale);
        }
        else if (positioningMode == BoardSectionPositioningMode.Horizontal && viewFlipViewDirection)
        {
            translation = new(origin.X + (viewBounds.X + viewBounds.Width) * viewScale, origin.Y + (viewBounds.Y + viewBounds.Height) * viewScale);
            scale = new(-viewScale, -viewScale);
        }
        else if (positioningMode == BoardSectionPositioningMode.Vertical && viewFlipViewDirection)
        {
            translation = new(origin.X - viewBounds.X * viewScale, origin.Y + (viewBounds.Y + viewBounds.Height) * viewScale);
            scale = new(viewScale, -viewScale);
        }
        else if (positioningMode == BoardSectionPositioningMode.Vertical && !viewFlipViewDirection)
        {
            translation = new(origin.X + (viewBounds.X + viewBounds.Width) * viewScale, origin.Y + (viewBounds.Y + viewBounds.Height) * viewScale);
            scale = new(-viewScale, -viewScale);
        }
        else
        {
            // Reached only for a positioning mode other than Horizontal or Vertical: no mirroring
            // of X and no offset from the bounds.
            scale = new(viewScale, -viewScale);
            translation = new(origin.X, origin.Y);
        }

        Rect? resultViewport = null;
        // The rotation receives the custom viewport after the scale is applied to it; without a
        // custom viewport it receives null.
        if (customViewport.HasValue)
        {
            resultViewport = scale.TransformBounds(customViewport.Value);
        }

        rotation = GetViewRotationTransform(origin, resultViewport);
    }

    /// <summary>
    /// Each contour becomes one geometry: the first segment's point starts the figure and each
    /// later point adds a line to it. When MbaSectionContours is null, nothing is drawn.
    /// </summary>
    private void RenderDrawingContours(DrawingContextWrapper context, LineStyle lineStyle, FillStyle fillStyle)
    {
        if (View.SectionInformation.MbaSectionContours != null)
        {
            foreach (var contour in View.SectionInformation.MbaSectionContours)
            {
                var streamGeometryWrapper = context.CreateStreamGeometry();

                var first = true;
                foreach (var segment in contour.Segments)
                {
                    if (first)
                    {
                        streamGeometryWrapper.BeginFigure(segment.Point, true, true, 0);
                        first = false;
                        continue;
                    }

                    streamGeometryWrapper.LineTo(segment.Point, true, true, 0);
                }

                streamGeometryWrapper.Draw(lineStyle, fillStyle);
            }
        }
    }

    protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
    {
        // The multiplier is the inverse of the effective scale (scale 2 gives 0.5) and goes into
        // the LineStyle built from the source view's board-shape style. The cast requires the
        // source view to implement ISectionViewSource.
        var multiplier = 1 / View.EffectiveScaleValue;
        var lineStyle = new LineStyle(((ISectionViewSource)View.SourceView).BoardShapeLineStyle, multiplier);

        // Lines and contours are drawn inside this snap-item scope under the MbaSection
        // designation; the scope ends with the using block.
        using (wrapper.ProcessSnapItem(SnapConsts.MbaSection, SnapConsts.GroupInstanceTag, DrawingSnapDesignation.None, SnapRenderingMode.Full))
        {
            // Projection lines are skipped for a sliced section, while cut contours are drawn in
            // both cases.
            if (!View.SliceSection)
            {
                foreach (var drawingLine in View.SectionInformation.ProjectionData.DrawingLines)
                {
                    wrapper.DrawLine(drawingLine.Start, drawingLine.End, lineStyle, PenLineCap.Round, PenLineCap.Round);
                }
            }

            RenderDrawingContours(wrapper, lineStyle, View.CutContourFillStyle);
        }
    }


    /// <summary>
    /// A placeholder is requested when there is no source view, or when the section information or
    /// its projection data is missing.
    /// </summary>
    protected override bool OnlyDrawPlaceholder()
    {
        if (View.SourceView != null)
        {
            return View.SectionInformation?.ProjectionData == null;
        }

        return true;
    }


    protected override void InternalRender(DrawingContextWrapper wrapper)
    {
        // On screen only, the view's page bounds are filled with HitTestColor before the board
        // content is drawn.
        if (wrapper.IsScreen)
        {
            //Для того чтобы хитТестинг работал внутри вида, и чтобы все освещалось, нужно закрашивать cоответствующую об
            var boundsOnPage = GetBounds();
            Rect drawConrolBounds = PageRenderer.RectOnPageToCanvas(boundsOnPage);
            // Subtracting ControlLocation turns canvas coordinates into coordinates local to this
            // control.
            var point = new Point(drawConrolBounds.X - ControlLocation.X, drawConrolBounds.Y - ControlLocation.Y);
            Rect transformedBounds = new Rect(point, drawConrolBounds.Size);
            wrapper.DrawRectangle(transformedBounds, null, new FillStyle { Color = HitTestColor });
        }

        RenderWithBoardTransforms(wrapper);
    }


    #endregion
    #region Supporting Methods

    /// <summary>
    /// The control is anchored at the top-left corner of the unrotated bounds mapped onto the
    /// canvas.
    /// </summary>
    private void UpdateControlLocation()
    {
        Rect controlLocationRect = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
        ControlLocation = controlLocationRect.TopLeft;
    }


    #endregion
    #region Event Handlers

    private void View_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        bool geometryChanged = true;
        string propertyName = e.PropertyName;

        // The source renderer is re-resolved first, so the overlay and geometry updates below work
        // against the new source.
        if (propertyName == nameof(MbaSectionView.SourceViewId))
        {
            OnSourceAssemblyViewIdChanged();
        }

        if (!View.IsTemporaryInvalid)
        {
            if (propertyName == nameof(MbaSectionView.CuttingLineOffset)
                || propertyName == nameof(MbaSectionView.Rotation)
                || propertyName == nameof(MbaSectionView.FlipViewDirection)
                || propertyName == nameof(MbaSectionView.PositioningMode)
                || propertyName == nameof(MbaSectionView.SectionInformation))
            {
                geometryChanged = true;
            }
        }

        // These properties change what the overlay shows on the source view, so the overlay is
        // redrawn there.
        if (propertyName == nameof(MbaSectionView.CuttingLineOffset)
            || propertyName == nameof(MbaSectionView.PositioningMode)
            || propertyName == nameof(MbaSectionView.SourceViewId)
            || propertyName == nameof(MbaSectionView.DisplayStartPointOffset)
            || propertyName == nameof(MbaSectionView.DisplayEndPointOffset)
            || propertyName == nameof(MbaSectionView.SliceSection)
            || propertyName == nameof(MbaSectionView.Label)
            || propertyName == nameof(MbaSectionView.FlipViewDirection)
            || propertyName == nameof(MbaSectionView.ArrowStyle)
            || propertyName == nameof(MbaSectionView.IsTemporaryInvalid)
            || propertyName == nameof(MbaSectionView.CuttingLineStyle)
            || propertyName == nameof(MbaSectionView.CuttingLineConnectorLineStyle)
            || propertyName == nameof(MbaSectionView.ShowCuttingLineConnector)
            || propertyName == nameof(MbaSectionView.CuttingLineDisplayMode)
            || propertyName == nameof(MbaSectionView.Label)
            || propertyName == nameof(MbaSectionView.SectionInformation))
        {
            boardOverlay.InvalidateVisual();
        }

        if (propertyName == nameof(MbaSectionView.SourceViewId)
            || propertyName == nameof(MbaSectionView.DisplayStartPointOffset)
            || propertyName == nameof(MbaSectionView.DisplayEndPointOffset)
            || propertyName == nameof(MbaSectionView.SliceSection)
            || propertyName == nameof(MbaSectionView.Label)
            || propertyName == nameof(MbaSectionView.UseCustomScale)
            || propertyName == nameof(MbaSectionView.CustomScale)
            || propertyName == nameof(MbaSectionView.Scale)
            || propertyName == nameof(MbaSectionView.Rotation)
            || propertyName == nameof(MbaSectionView.CuttingLineStyle)
            || propertyName == nameof(MbaSectionView.CutContourFillStyle)
            || propertyName == nameof(MbaSectionView.Label))
        {
            geometryChanged = true;
        }

        // Turning IsTemporaryInvalid on or off adds or removes the blur effect.
        if (propertyName == nameof(MbaSectionView.IsTemporaryInvalid))
        {
            UpdateTemporaryInvalidViewBlur();
        }

        // Every property change ends in a geometry update.
        OnGeometryChanged(geometryChanged);
    }


    private void ViewBase_PropertyChanged(object sender, PropertyChangedEventArgs e)
    {
        // Changes are ignored while the source board data is updating; a Variant change asks for
        // invalidation, and any other property updates geometry without it.
        if (!ViewBase.BoardData.Updating)
        {
            var invalidate = false;

            if (e.PropertyName == nameof(BoardAssemblyView.Variant))
            {
                invalidate = true;
            }

            OnGeometryChanged(invalidate);
        }
    }


    private void UpdateTemporaryInvalidViewBlur()
    {
        if (View.IsTemporaryInvalid)
        {
            // The blur radius grows with the effective scale: a scale of 0.5 gives a radius of 10.
            this.Effect = new BlurEffect { Radius = 20.0 * View.EffectiveScaleValue, KernelType = KernelType.Gaussian };
        }
        else
        {
            this.Effect = null;
            // Removing the blur also forces an invalidating geometry update.
            OnGeometryChanged(true);
        }
    }


    private void OnSourceAssemblyViewIdChanged()
    {
        // A null SourceViewId leaves the current source renderer in place.
        if (View.SourceViewId.HasValue)
        {
            SourceViewRenderer = GetBoardViewRendererById(View.SourceViewId.Value);
        }
    }


    #endregion

    /// <summary>
    /// The overlay is attached while this view is on the page and detached in OnRemovedFromPage;
    /// both do nothing without a source renderer.
    /// </summary>
    public override void OnAddedToPage()
    {
        SourceViewRenderer?.AddOverlay(boardOverlay);
    }

    public override void OnRemovedFromPage()
    {
        SourceViewRenderer?.RemoveOverlay(boardOverlay);
    }

    public IDrawingBoardViewItemRenderer SourceViewRenderer
    {
        get => sourceViewRenderer;
        private set
        {
            // Reassigning the same renderer returns early, so handlers and overlays are not added
            // twice.
            if (sourceViewRenderer == value)
            {
                return;
            }

            if (sourceViewRenderer != null)
            {
                SourceViewRenderer.ViewBase.PropertyChanged -= ViewBase_PropertyChanged;
                SourceViewRenderer.RemoveOverlay(boardOverlay);
            }

            sourceViewRenderer = value;

            if (sourceViewRenderer != null)
            {
                SourceViewRenderer.ViewBase.PropertyChanged += ViewBase_PropertyChanged;
                SourceViewRenderer.AddOverlay(boardOverlay);
            }
        }
    }

    protected override void OnPageRendererChanged()
    {
        OnGeometryChanged(true);
    }

    public override bool CanRenderedByDirectX()
    {
        return true;
    }


    /// <summary>
    /// The size is the section size times the effective scale, placed at View.Location; the
    /// section's own X and Y are dropped. Example: a 40×20 section at scale 0.5 gives a 20×10
    /// rectangle at the view location. With no page renderer or view, the default rectangle is
    /// returned.
    /// </summary>
    public override Rect GetBoundsUnrotated()
    {
        if (PageRenderer == null || View == null)
        {
            return BoardViewBase.DefaultRect;
        }

        var sectionBounds = GetSectionBounds();
        var scale = View.EffectiveScaleValue;

        sectionBounds = new Rect(sectionBounds.X, sectionBounds.Y, sectionBounds.Width * scale, sectionBounds.Height * scale);
        var size = sectionBounds.Size;
        return new Rect(View.Location, size);
    }


    public override SelectionIndicatorPrimitive[] SelectionIndicators
    {
        get
        {
            var drawingSize = GetBounds();

            return new[]
            {
                new SelectionIndicatorPrimitive
                {
                    // Five points: the four corners of GetBounds, with the first corner repeated
                    // to close the outline.
                    Points = new []
                    {
                        drawingSize.TopLeft,
                        drawingSize.TopRight,
                        drawingSize.BottomRight,
                        drawingSize.BottomLeft,
                        drawingSize.TopLeft
                    }
                }
            };
        }
    }


    /// <summary>
    /// Falls back to the default rectangle when there is no source view, or when the section
    /// information or its projection data is missing.
    /// </summary>
    private Rect GetSectionBounds()
    {
        if (View.SourceView == null || View.SectionInformation?.ProjectionData == null)
        {
            return BoardViewBase.DefaultRect;
        }

        return View.SectionInformation.ProjectionData.Bound;
    }


    /// <summary>
    /// The only dependency reported is on the source view id.
    /// </summary>
    public override bool IsDependentFromItem(int itemId)
    {
        return View.SourceViewId == itemId;
    }


    protected override bool IsFlatView
    {
        get
        {
            return false;
        }
    }


    protected override Rect GetBoardBounds()
    {
        return GetSectionBounds();
    }

    public override IEnumerable<IBoardViewOverlay> OwnedBoardViewOverlays => [boardOverlay];

    /// <summary>
    /// Adds quarter-turn steps chosen by the source rotation, the positioning mode, whether the
    /// source view shows the bottom side, and the flip flag. The sum is not reduced modulo 360:
    /// Ccw180 with Horizontal and flip gives 180+90+180=450. Example: Ccw0, Vertical, top side, not
    /// flipped gives 180. Returns 0 without a source renderer or source view.
    /// </summary>
    protected override double GetAdditionalRotation()
    {
        if (SourceViewRenderer == null || View.SourceView == null)
        {
            return 0;
        }

        var additionalRotation = 0.0;
        var renderFromBottom = ((ISectionViewSource)View.SourceView).ViewSide == BoardAssemblyViewSide.Bottom;

        switch (View.SourceView.Rotation)
        {
            case OrthogonalRotation.Ccw0:
                if (View.PositioningMode is BoardSectionPositioningMode.Horizontal)
                {
                    additionalRotation += 90;
                }
                else if (!renderFromBottom)
                {
                    additionalRotation += 180;
                }

                if (View.FlipViewDirection)
                {
                    additionalRotation += 180;
                }

                break;

            case OrthogonalRotation.Ccw90:
                if (!renderFromBottom)
                {
                    additionalRotation += 180;
                }
                if (View.PositioningMode == BoardSectionPositioningMode.Vertical)
                {
                    additionalRotation += 270;
                }
                else if (!renderFromBottom)
                {
                    additionalRotation += 180;
                }

                if (!View.FlipViewDirection)
                {
                    additionalRotation += 180;
                }
                break;

            case OrthogonalRotation.Ccw180:
                additionalRotation += 180;
                if (View.PositioningMode is BoardSectionPositioningMode.Horizontal)
                {
                    additionalRotation += 90;
                }
                else if (!renderFromBottom)
                {
                    additionalRotation += 180;
                }
                if (View.FlipViewDirection)
                {
                    additionalRotation += 180;
                }

                break;

            case OrthogonalRotation.Ccw270:
                if (renderFromBottom)
                {
                    additionalRotation += 180;
                }

                if (View.PositioningMode == BoardSectionPositioningMode.Vertical)
                {
                    additionalRotation += 270;
                }
                else if (!renderFromBottom)
                {
                    additionalRotation += 180;
                }

                if (!View.FlipViewDirection)
                {
                    additionalRotation += 180;
                }
                break;
        }

        return additionalRotation;
    }


    /// <summary>
    /// Only changes flagged as Mba data trigger an invalidating geometry update.
    /// </summary>
    protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
    {
        if (e.HasChanged(BoardDataInformationType.Mba))
        {
            OnGeometryChanged(true);
        }
    }
}

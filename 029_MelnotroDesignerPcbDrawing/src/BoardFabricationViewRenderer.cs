/*
 * Draws a printed-circuit board's fabrication view inside a page item and keeps its placement in
 * step with the view and the board data. View property changes, board data changes and page
 * renderer changes all lead to OnGeometryChanged, which recomputes the control points, the canvas
 * control location, and the bounds and matrix. Rendering first paints a transparent hit-test
 * rectangle. Then, when layer geometry exists, it hands the board to the rendering service under
 * transforms that flip Y (and also X for the bottom side) and scale by the view's effective scale.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.BoardRendering;
using Melnotro.Designer.PcbDrawing.Implementation.MefServices;
using Melnotro.Designer.PcbDrawing.Implementation.View;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Contracts.Session;
using Melnotro.Designer.PcbDrawing.Implementation.Session;

namespace Melnotro.Designer.PcbDrawing;

class BoardFabricationViewRenderer : BoardViewRendererBase
{
    /// <summary>
    /// Kept so Dispose can detach the options handler; it is assigned only after the constructor's
    /// first OnGeometryChanged call.
    /// </summary>
    private DrawingDocument document;
    /// <summary>
    /// A value in millimetres, converted to points and used as the hatch spacing of the
    /// full-drawing fill.
    /// </summary>
    const double TitleVerticalSpacing = 2.0;

    [Import] private IBoardRenderingService boardRenderingService;
    [Import] private IMeasurementUnitsService measurementUnitsService;
    public BoardFabricationViewRenderer(BoardFabricationView view, IDrawingPageRenderer pageRenderer)
        : base(view, pageRenderer)
    {
        View = view;
        OnGeometryChanged(true);
        document = View.Document;
        View.PropertyChanged += View_PropertyChanged;
        document.DocumentOptionsChanged += Document_DocumentOptionsChanged;
    }

    protected override void Dispose(bool disposing)
    {
        // Handlers are detached only on explicit disposal and only when a view is set.
        if (disposing && View != null)
        {
            View.PropertyChanged -= View_PropertyChanged;
            document.DocumentOptionsChanged -= Document_DocumentOptionsChanged;
        }
        base.Dispose(disposing);
    }

    void Document_DocumentOptionsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
    }

    protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
    {
        // Only fabrication or layer-geometry changes affect this drawing; other board data changes
        // are ignored.
        if (e.HasChanged(BoardDataInformationType.Fabrication) || e.HasChanged(BoardDataInformationType.LayersGeometry))
        {
            OnGeometryChanged(true);
        }
    }

    public override DrawingDocumentItem DrawingItem => View;

    public BoardFabricationView View { get; private set; }

    public override void OnGeometryChanged(bool invalidate)
    {
        base.OnGeometryChanged(invalidate);

        OnControlPointsChanged();

        UpdateControlLocation();
        UpdateBoundsAndMatrix();
    }

    public override void UpdateBoundsAndMatrix()
    {
        Bounds = this.GetBoardBounds();
        Matrix = GetBoardMatrix(default(Point));
    }

    protected override Rect GetBoardBounds()
    {
        // Without board geometry the bounds are an empty rect at the origin, which matches
        // OnlyDrawPlaceholder reporting a placeholder-only drawing.
        if (View.BoardData.BoardGeometry == null)
        {
            return default(Rect);
        }
        return View.BoardData.BoardGeometry.BoardOutlineBounds;
    }

    private BoardLayerDisplay[] GetEffectiveShowedLayers()
    {
        // The layers are cloned so that forcing one of them visible below never changes the view's
        // own ShowedLayers.
        BoardLayerDisplay[] clones = View.ShowedLayers.Select(l => l.Clone()).ToArray();

        // If at least one layer was left visible, the selection is used as it is.
        if (clones.Any(l => l.Visible))
        {
            return clones;
        }

        // Otherwise the view picks an effective layer from the board's geometry layers and only
        // that clone is turned on; if no clone has that id, all layers stay hidden.
        BoardLayer[] layers = this.View.BoardData.LayersGeometry.LayersGeometry.Select(x => x.Layer).ToArray();
        var effectiveLayerId = View.GetEffectiveLayerId(layers);
        var onlyVisible = clones.FirstOrDefault(l => l.V7LayerId == effectiveLayerId);

        if (onlyVisible != null)
        {
            onlyVisible.Visible = true;
        }

        return clones;
    }

    protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
    {
        // The board transforms scale by EffectiveScaleValue, so the thickness is divided by it; at
        // scale 4 the value passed is 0.25, which the scale brings back to 1.
        double lineThickness = 1 / View.EffectiveScaleValue;

        Color? customColorToUse = null;
        // A custom layer colour is passed only when the view asks for its default layer colour;
        // otherwise null is passed.
        if (View.UseDefaultLayerColor)
        {
            customColorToUse = View.DefaultLayerColor;
        }

        // The full drawing is hatched with the ANSI31 pattern in the full-drawing colour, with 2
        // mm spacing and 0.1 mm lines, both converted to points.
        boardRenderingService.RenderBoardFabricationDrawing(wrapper, null,
            View, GetEffectiveShowedLayers(),
            View.DrawingMode,
            View.PolygonFillMode,
            new LineStyle(View.BoardShapeLineStyle, lineThickness),
            new LineStyle(View.SimplifiedDrawingLineStyle, lineThickness),
            View.FullDrawingColor, Colors.White,
            new FillStyle
            {
                Color = View.FullDrawingColor,
                Pattern = FillPattern.Ansi31,
                Rotation = 0,
                HatchSpacingScale = measurementUnitsService.MmsToPoints(TitleVerticalSpacing),
                HatchLineThickness = measurementUnitsService.MmsToPoints(0.1),
            },
            View.ShowOutOfBoardCopper,
            customColorToUse);
    }

    protected override bool OnlyDrawPlaceholder()
    {
        return View.BoardData.BoardGeometry == null;
    }

    protected override void InternalRender(DrawingContextWrapper wrapper)
    {
        // Draw a fully transparent rectangle that fills the item bounds to make 
        // the entire bounding box hit-testable

        Rect boundsOnPage = GetBounds();
        // The page bounds are moved to canvas space and expressed relative to ControlLocation
        // before the transparent rectangle is drawn.
        Rect boundsOnCanvas = PageRenderer.RectOnPageToCanvas(boundsOnPage);

        var topLeftCorner = new Point(boundsOnCanvas.X - ControlLocation.X, boundsOnCanvas.Y - ControlLocation.Y);

        wrapper.DrawRectangle(new Rect(topLeftCorner.X, topLeftCorner.Y, boundsOnCanvas.Width, boundsOnCanvas.Height), null, new FillStyle { Color = DrawingItemRendererBase.HitTestColor });

        // The hit-test area is drawn even when layer geometry is missing; only the board itself is
        // skipped.
        if (this.View.BoardData.LayersGeometry == null)
        {
            return;
        }

        RenderWithBoardTransforms(wrapper);
    }

    public override void GetBoardFragmentRenderTransforms(Point origin, Point regionCenter, Vector regionRectVector, double regionScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
    {

        // regionRectVector is a half-extent: centre (10, 10) with vector (5, 3) gives a viewport
        // starting at (5, 7) with a size of 10 by 6.
        Point customViewportOrigin = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y - regionRectVector.Y);
        Size customViewportSize = new Size(regionRectVector.X * 2.0, regionRectVector.Y * 2.0);
        Rect customViewport = new Rect(customViewportOrigin, customViewportSize);
        GetBoardRenderTransformsImpl(origin, customViewport, regionScale, out translation, out scale, out rotation);
    }

    public override void GetBoardRenderTransforms(Point origin, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
    {
        // A null viewport and a null scale make the implementation fall back to the board outline
        // bounds and the view's effective scale.
        GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
    }

    private void GetBoardRenderTransformsImpl(Point origin, Rect? customViewport, double? customViewScale, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
    {
        Rect boardBounds = customViewport ?? GetBoardBounds();
        double glassViewScale = customViewScale ?? View.EffectiveScaleValue;

        BoardFabricationViewSide viewSide = View.ViewSide;
        // For the top side Y is flipped and the translation puts the corner (X, Y + Height)
        // exactly on origin: it scales to (X·s, −(Y+Height)·s), and the translation cancels that.
        // Any side other than top or bottom throws.
        if (viewSide == BoardFabricationViewSide.Top)
        {
            translation = new TranslateTransform(origin.X - boardBounds.X * glassViewScale, origin.Y + (boardBounds.Y + boardBounds.Height) * glassViewScale);
            scale = new ScaleTransform(glassViewScale, -glassViewScale);
        }
        else if (viewSide == BoardFabricationViewSide.Bottom)
        {
            // The bottom side mirrors X as well, so the X + Width edge is the one that lands on
            // origin.X.
            translation = new TranslateTransform(origin.X + (boardBounds.X + boardBounds.Width) * glassViewScale, origin.Y + (boardBounds.Y + boardBounds.Height) * glassViewScale);
            scale = new ScaleTransform(-glassViewScale, -glassViewScale);
        }
        else throw new Exception();

        // The rotation receives a scaled viewport only for fragment renders; full renders pass
        // null.
        Rect? viewportScaled = null;

        if (customViewport != null)
        {
            viewportScaled = scale.TransformBounds(customViewport.Value);
        }

        rotation = GetViewRotationTransform(origin, viewportScaled);
    }

    protected override bool IsFlatView => View.ViewSide == BoardFabricationViewSide.Top || View.ViewSide == BoardFabricationViewSide.Bottom;

    void UpdateControlLocation()
    {
        Rect controlBounds = PageRenderer.RectOnPageToCanvas(this.GetBoundsUnrotated());
        ControlLocation = controlBounds.TopLeft;
    }

    void View_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // A rotation change also redraws every item that depends on this view.
        if (e.PropertyName == nameof(BoardFabricationView.Rotation))
        {
            PageRenderer.ParentDocumentControl.OwnerUI.Actions.RedrawAllItemsDependentFrom(new[] { View });
        }

        // Moving the view keeps the cached rendering; any other property change clears it.
        bool clearCache = e.PropertyName != nameof(View.Location);
        OnGeometryChanged(clearCache);
    }

    protected override void OnPageRendererChanged()
    {
        OnGeometryChanged(true);
    }

    public override bool CanRenderedByDirectX()
    {
        return true;
    }

    public override Rect GetBoundsUnrotated()
    {
        // Without a page renderer or board geometry the item collapses to a zero-size rect at the
        // view location.
        if (PageRenderer == null || View?.BoardData.BoardGeometry == null)
        {
            return new Rect(View.Location, new Size());
        }

        Rect boardBounds = GetBoardBounds();
        double viewScale = View.EffectiveScaleValue;
        // Only the scaled size is kept and the board's own X and Y are dropped, so a 100 by 50
        // outline at scale 2 yields a 200 by 100 rect placed at View.Location.
        boardBounds = new Rect(boardBounds.X, boardBounds.Y, boardBounds.Width * viewScale, boardBounds.Height * viewScale);
        Size sizeScaled = boardBounds.Size;
        return new Rect(View.Location, sizeScaled);
    }

    public override SelectionIndicatorPrimitive[] SelectionIndicators
    {
        get
        {
            Rect bounds = this.GetBounds();
            // Five points, with the first one repeated, close the outline around the item's
            // bounds.
            return new[] { new SelectionIndicatorPrimitive() { Points = new[] { bounds.TopLeft, bounds.TopRight, bounds.BottomRight, bounds.BottomLeft, bounds.TopLeft } } };
        }
    }
}

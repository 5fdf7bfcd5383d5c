/*
 * Draws a flat board projection view as a set of outline lines, with a transparent hit-test
 * rectangle under them. The board-to-screen transforms flip Y and pin the top-left of the board
 * bounds, or of a custom region, to a given origin. Changes to the view's Location only move the
 * control. Other view property changes and projection data changes rerun OnGeometryChanged, which
 * refreshes control points, control location, bounds and matrix in that order.
 */
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.View.Controls;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;

namespace Melnotro.Designer.PcbDrawing;

public class MbaViewRenderer : BoardViewRendererBase
{
    /// <summary>
    /// Kept as the derived type so members such as EffectiveScaleValue, ProjectionParams and
    /// GetViewSideBounds are reachable without casts.
    /// </summary>
    private MbaView view;

    public MbaViewRenderer(MbaView view, IDrawingPageRenderer pageRenderer)
        : base(view, pageRenderer)
    {
        this.view = view;
    }

    protected override void HandleDrawingItemPropertyChange(object sender, PropertyChangedEventArgs e)
    {
        base.HandleDrawingItemPropertyChange(sender, e);
        var invalidateContent = true;

        // A Location change only moves the control, so OnGeometryChanged gets false and the drawn
        // content is kept; any other property invalidates it.
        if (e.PropertyName == nameof(MbaView.Location))
        {
            ControlLocation = DrawingItem.Location;
            invalidateContent = false;
        }

        OnGeometryChanged(invalidateContent);
    }

    protected override bool IsFlatView => true;

    public override bool CanRenderedByDirectX()
    {
        return true;
    }

    /// <summary>
    /// Scale (s, -s) flips Y, and the translation sends the viewport's top-left corner (X, Y +
    /// Height) to origin. Example: viewport (10, 20, 100, 50), s = 2, origin (0, 0) gives
    /// translation (-20, 140); point (10, 70) scales to (20, -140) and lands on (0, 0).
    /// </summary>
    private void GetBoardRenderTransformsImpl(
        Point origin,
        Rect? customViewport,
        double? customViewScale,
        out TranslateTransform translation,
        out ScaleTransform scale,
        out RotateTransform rotation)
    {
        Rect viewport = customViewport ?? GetBoardBounds();
        double viewScale = customViewScale ?? view.EffectiveScaleValue;

        // Logical to screen transform
        scale = new ScaleTransform(viewScale, -viewScale);

        translation = new TranslateTransform(
            origin.X + -viewport.X * viewScale,
            origin.Y + (viewport.Y + viewport.Height) * viewScale);
        
        // Board transform
        Rect? viewPortInScreenCoords = null;
        // The rotation gets a screen-space viewport only for a custom region; for the whole board
        // null is passed.
        if (customViewport != null)
            viewPortInScreenCoords = scale.TransformBounds(customViewport.Value);
        rotation = GetViewRotationTransform(origin, viewPortInScreenCoords);
    }

    public override void GetBoardFragmentRenderTransforms(
        Point origin, Point regionCenter, Vector regionRectVector, double regionScale,
        out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
    {
        // regionRectVector holds half-extents: center (50, 50) with vector (10, 5) gives the rect
        // (40, 45, 20, 10).
        Size viewportSize = new Size(regionRectVector.X * 2, regionRectVector.Y * 2);
        Point viewportLocation = new Point(regionCenter.X - regionRectVector.X, regionCenter.Y - regionRectVector.Y);
        Rect viewport = new Rect(viewportLocation, viewportSize);

        GetBoardRenderTransformsImpl(origin, viewport, regionScale, out translation, out scale, out rotation);
    }

    public override void GetBoardRenderTransforms(
        Point origin, out TranslateTransform translation, out ScaleTransform scale, out RotateTransform rotation)
    {
        GetBoardRenderTransformsImpl(origin, null, null, out translation, out scale, out rotation);
    }

    public override Rect GetBoundsUnrotated()
    {
        // An empty rect is returned until both the page renderer and the view exist.
        if (PageRenderer == null || view == null)
            return new Rect();

        // Only the board size is scaled; the result is placed at view.Location, so the board's own
        // X and Y do not reach it.
        var boardBounds = GetBoardBounds();
        var scale = view.EffectiveScaleValue;
        boardBounds = new Rect(boardBounds.X, boardBounds.Y, boardBounds.Width * scale, boardBounds.Height * scale);
        Size size = boardBounds.Size;
        return new Rect(view.Location, size);
    }

    public override void UpdateBoundsAndMatrix()
    {
        Bounds = GetBoardBounds();
        Matrix = GetBoardMatrix(new Point());
    }

    protected override void UpdateTransform()
    {
    }

    private void UpdateControlLocation()
    {
        // The control's top-left is the canvas position of the unrotated, scaled bounds.
        Rect boundInCanvasCoords = PageRenderer.RectOnPageToCanvas(GetBoundsUnrotated());
        ControlLocation = boundInCanvasCoords.TopLeft;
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
        // Only projection changes alter the drawn outline, so other board data changes are
        // ignored.
        if (e.HasChanged(BoardDataInformationType.Projection))
            OnGeometryChanged(true);
    }

    protected override Rect GetBoardBounds()
    {
        return view.GetViewSideBounds();
    }

    protected override void InternalRender(DrawingContextWrapper wrapper)
    {
        Rect bounds = GetBounds();
        Rect inCanvasCoords = PageRenderer.RectOnPageToCanvas(bounds);
        // The hit-test rectangle is drawn relative to ControlLocation: canvas X 120 with
        // ControlLocation X 100 gives offset 20.
        Point borderOffsetFromControlLocation = new Point(inCanvasCoords.X - ControlLocation.X, inCanvasCoords.Y - ControlLocation.Y);

        //set hittest rect
        wrapper.DrawRectangle(new Rect(borderOffsetFromControlLocation.X, borderOffsetFromControlLocation.Y, inCanvasCoords.Width, inCanvasCoords.Height),
            null, new FillStyle { Color = DrawingItemRendererBase.HitTestColor });

        RenderWithBoardTransforms(wrapper);
    }

    private ProjectionDrawingData GetProjectionData()
    {
        // Null when board data, its projection or the projection result is missing.
        return view.BoardData?.Projection?.GetMbaProjectionData(view.ProjectionParams);
    }

    protected override void InternalRenderWithBoardTransforms(DrawingContextWrapper wrapper)
    {
        var drawingData = GetProjectionData();
        if (drawingData == null)
        {
            return;
        }

        // With the scale applied afterwards, this keeps the outline one unit wide on screen: scale
        // 4 gives width 0.25.
        double outlineWidth = 1 / view.EffectiveScaleValue;
        LineStyle mbaLineStyle = new LineStyle(view.BoardShapeLineStyle, outlineWidth);

        // Lines drawn inside this scope are tagged as snap targets of the Mba group.
        using (wrapper.ProcessSnapItem(SnapConsts.Mba, SnapConsts.GroupInstanceTag))
        {
            // Draw the board edges and any internal board cutouts.
            foreach (var line in drawingData.DrawingLines)
            {
                wrapper.DrawLine(line.Start, line.End, mbaLineStyle, PenLineCap.Round, PenLineCap.Round);
            }
        }
    }

    protected override bool OnlyDrawPlaceholder()
    {
        // Without projection data only a placeholder is drawn.
        return GetProjectionData() == null;
    }
}

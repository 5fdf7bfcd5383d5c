/*
 * Provides a WPF overlay base that draws on top of a board view. OnRender wraps the WPF drawing
 * context and calls Render. Render takes rotate, board and scale transforms from the board
 * renderer, pushes them, and lets subclasses draw in board space. It then pops them and lets
 * subclasses draw in view space. Subclasses react to renderer swaps through OnBoardRendererChanged
 * and release resources through Dispose(bool). BoardRenderer must be set before any rendering,
 * since OnRender and Render dereference it unchecked.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using DirectXHelper.BoardRendering;
using System;
using System.ComponentModel.Composition;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing;

internal abstract class BoardViewOverlayBase : FrameworkElement, IBoardViewOverlay, IDisposable
{
    protected BoardViewOverlayBase(IDrawingItemRenderer ownerRenderer)
    {
        OwnerRenderer = ownerRenderer;
    }

    ~BoardViewOverlayBase()
    {
        // Passing false lets overrides tell finalizer cleanup apart from an explicit Dispose call.
        Dispose(false);
    }

    public void Dispose()
    {
        Dispose(true);
    }

    protected virtual void Dispose(bool disposing)
    {

    }

    public IDrawingItemRenderer OwnerRenderer { get; private set; }

    public FrameworkElement Control { get { return this; } }

    [Import(typeof(IComponentCompositionService))]
    private IComponentCompositionService componentCompositionService;

    IDrawingBoardViewItemRenderer boardRenderer;

    public IDrawingBoardViewItemRenderer BoardRenderer
    {
        get { return boardRenderer; }
        set
        {
            // Assigning the same renderer again does nothing, so the change hook only runs on a
            // real switch and receives the previous renderer.
            if (boardRenderer == value)
                return;
            var oldValue = boardRenderer;
            boardRenderer = value;
            OnBoardRendererChanged(oldValue, value);
        }
    }

    protected virtual void OnBoardRendererChanged(IDrawingBoardViewItemRenderer oldValue, IDrawingBoardViewItemRenderer newValue)
    {

    }

    public void Render(DrawingContextWrapper wrapper)
    {
        // Implement page center point transformation for export
        var boundsUnrotated = BoardRenderer.PageRenderer.RectOnPageToCanvas(BoardRenderer.GetBoundsUnrotated());
        // Outside export the offset stays at (0,0); when exporting, the board's unrotated top-left
        // on the canvas, e.g. (120, 80), is passed into the transform calculation instead.
        Point contentOffset = default;
        if (wrapper.IsExport)
            contentOffset = new Point(boundsUnrotated.Left, boundsUnrotated.Top);

        BoardRenderer.GetBoardRenderTransforms(contentOffset, out var transformBoard, out var transformScale, out var transformRotate);

        // Transform elements of board for drawing
        wrapper.PushTransform(transformRotate);
        // The three pushes here are matched by the three pops in the finally block, so the context
        // is restored even if a subclass throws.
        wrapper.PushTransform(transformBoard);
        wrapper.PushTransform(transformScale);

        // Render with transformations to board
        try
        {
            RenderBoardOverlayInBoardSpace(wrapper, BoardRenderer.ViewBase.EffectiveScaleValue);
        }
        finally
        {
            //Pop back transformations
            wrapper.PopTransform();
            wrapper.PopTransform();
            wrapper.PopTransform();
        }

        // Render elements with only rotation, display positions and scale;
        RenderBoardOverlayInViewSpace(wrapper);
    }

    protected sealed override void OnRender(DrawingContext drawingContext)
    {
        // Nothing is drawn while document rendering is suspended.
        if (BoardRenderer.UI.IsDocumentRenderingSuspended)
            return;

        // Any exception from rendering is swallowed here, so it never propagates out of OnRender.
        try
        {
            var wpfWrapper = new WpfDrawingContext(
                        drawingContext, componentCompositionService);
            Render(DrawingContextWrapper.Create(wpfWrapper));
        }
        catch (Exception)
        {
        }
    }

    // In board space scaling is always active!!
    protected virtual void RenderBoardOverlayInBoardSpace(DrawingContextWrapper wrapper, double drawingScale)
    {
    }

    protected virtual void RenderBoardOverlayInViewSpace(DrawingContextWrapper wrapper)
    {
    }

    public virtual Melnotro.Designer.PcbDrawing.Contracts.ControlPointData[] ControlPoints
    {
        get
        {
            // By default an overlay exposes no control points; subclasses override this to return
            // their own.
            return Array.Empty<ControlPointData>();
        }
    }
}

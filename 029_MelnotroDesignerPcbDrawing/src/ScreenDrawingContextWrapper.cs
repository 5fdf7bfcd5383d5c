/*
 * Adapts the drawing-context wrapper interface to a DrawingContextBase for screen and snap
 * targets. Most calls go straight through, after converting transforms to matrices and reordering
 * arguments to fit the target's signatures. The Is... properties read the underlying context's
 * target type. Layer and stencil clipping is used only when that type is DirectX; otherwise
 * PushClip2 and PopClip2 fall back to the plain clip stack.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using DirectXHelper.BoardRendering;
using DirectXHelper.Meshes;
using System;
using System.Drawing;
using System.Windows;
using System.Windows.Media;
using Point = System.Windows.Point;
using Size = System.Windows.Size;
using Color = System.Windows.Media.Color;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing;

public class ScreenDrawingContextWrapper : DrawingContextWrapper
{
    public ScreenDrawingContextWrapper(DrawingContextBase dxdrawingContext)
    {
        DXDrawingContext = dxdrawingContext;
    }

    public DrawingContextBase DXDrawingContext { get; private set; }

    protected override void PushTranslateTransformInScope(double x, double y)
    {
        DXDrawingContext.PushTransform(MatrixHelper.CreateTranslation(x, y));
    }

    protected override void PushScaleTransformInScope(double x, double y)
    {
        DXDrawingContext.PushTransform(MatrixHelper.CreateScale(x, y, 0, 0));
    }

    protected override void PushRotateTransformInScope(double angleInDegrees, double centerX, double centerY)
    {
        // Degrees are converted to radians for the matrix helper.
        DXDrawingContext.PushTransform(MatrixHelper.CreateRotation(angleInDegrees.ToRadians(), centerX, centerY));
    }

    public override IDisposable PushItemTransform(Transform transform)
    {
        // Returns the context's disposable, so the item transform lasts until the caller disposes
        // it.
        return DXDrawingContext.PushItemTransform(transform.Value);
    }

    protected override void PushTransformInScope(Transform transform)
    {
        DXDrawingContext.PushTransform(transform.Value);
    }

    protected override void PopTransformInScope()
    {
        DXDrawingContext.PopTransform();
    }

    public override void DrawArc(Rect rect, double startAngle, double sweepAngle, LineStyle lineStyle,
        FillStyle fillStyle)
    {
        DXDrawingContext.DrawArc(rect, startAngle, sweepAngle, lineStyle, fillStyle);
    }

    public override void DrawLine(Point p1, Point p2, LineStyle lineStyle, PenLineCap startLineCap = PenLineCap.Flat,
        PenLineCap endLineCap = PenLineCap.Flat)
    {
        // The cap arguments are not passed on; the line is drawn with the line style alone.
        DXDrawingContext.DrawLine(lineStyle, p1, p2);
    }

    public override void DrawSnapPoint(Point p1, string snapItem, string snapGroup = null, DrawingSnapDesignation designation = DrawingSnapDesignation.None)
    {
        DXDrawingContext.DrawPoint(p1, snapItem, snapGroup, designation);
    }

    public override void DrawRectangle(Rect rect, LineStyle lineStyle, FillStyle fillStyle)
    {
        // The target takes the fill before the line style, so the two arguments change places
        // here.
        DXDrawingContext.DrawRectangle(fillStyle, lineStyle, rect);
    }

    public override void DrawText(string text, Point location, FontStyle font, Color color,
        HorizontalAlignment horizontalAlignment = HorizontalAlignment.Left,
        VerticalAlignment verticalAlignment = VerticalAlignment.Top, double? maxTextWidth = null,
        double? maxTextHeight = null)
    {
        DXDrawingContext.DrawText(text, location, font, color, horizontalAlignment, verticalAlignment, maxTextWidth,
            maxTextHeight);
    }

    public override void DrawRoundedRectangle(Rect rect, Size radius, LineStyle lineStyle, FillStyle fillStyle)
    {
        // The rounded-rectangle radius is passed as separate width and height values, fill first
        // as with rectangles.
        DXDrawingContext.DrawRoundedRectangle(fillStyle, lineStyle, rect, radius.Width, radius.Height);
    }

    public override void PushClip(StreamGeometryWrapper clip)
    {
        DXDrawingContext.PushClip(clip);
    }

    public override void PopClip()
    {
        DXDrawingContext.PopClip();
    }

    /// <summary>
    /// With stencil clipping, this moves to the next layer and draws the clip shape into the
    /// stencil with a transparent fill, so it marks the clip area without painting. It then
    /// switches back to visible drawing for the clipped content.
    /// </summary>
    public override void PushClip2(StreamGeometryWrapper clip)
    {
        if (SupportsClipping)
        {
            var currentLayer = CurrentLayer();
            SetLayer(++currentLayer);
            StartDrawingStencil();
            clip.Draw(null, RenderingDefaults.TransparentFill);
            StartDrawingVisible();
        }
        else
            PushClip(clip);
    }

    /// <summary>
    /// Advances the layer again instead of popping, so content after the pop lands on a fresh layer
    /// beyond the clipped one. Each push-and-pop pair therefore uses two layer indexes.
    /// </summary>
    public override void PopClip2()
    {
        if (SupportsClipping)
        {
            var currentLayer = CurrentLayer();
            SetLayer(++currentLayer);
        }
        else
            PopClip();
    }

    public override void DrawBitmap(Rect rect, Bitmap bitmap, ref IDisposable cache)
    {
        DXDrawingContext.DrawImage(bitmap, rect, ref cache);
    }

    public override StreamGeometryWrapper CreateStreamGeometry()
    {
        return DXDrawingContext.CreateStreamGeometry();
    }

    public override bool IsPdf => false;
    public override bool IsExport => false;
    /// <summary>
    /// Only the DirectX target uses layer and stencil clipping.
    /// </summary>
    public override bool SupportsClipping => IsDirectX;

    public override bool IsWpf =>
        DXDrawingContext.CurrentDrawingTargetType == DrawingContextBase.DrawingTargetType.WPFContext;

    public override bool IsScreen => IsDirectX || IsWpf;

    public override bool IsSnap =>
        DXDrawingContext?.CurrentDrawingTargetType == DrawingContextBase.DrawingTargetType.Snap;

    public override void SetLayer(uint layerIndex, bool stencilInverted = false)
    {
        DXDrawingContext?.SetLayer(layerIndex, stencilInverted);
    }

    /// <summary>
    /// For a UniversalDrawingContext, this builds a new context restricted to one layer. The new
    /// context shares the text caching service and starts from the current transform, so drawing
    /// through it lines up with the parent. Other contexts use the base behaviour.
    /// </summary>
    public override DrawingContextWrapper CreateSingleLayerWrapper(uint layerIndex, bool stencilInverted = false)
    {
        if (DXDrawingContext is UniversalDrawingContext context)
        {
            var newContext = new UniversalDrawingContext(context.CreateSingleLayer(layerIndex, stencilInverted),
                context.TextCachingService)
            {
                CurrentTransform = context.CurrentTransform
            };
            return new ScreenDrawingContextWrapper(newContext);
        }

        return base.CreateSingleLayerWrapper(layerIndex, stencilInverted);
    }

    public override uint CurrentLayer()
    {
        // Reports layer 0 when there is no underlying context.
        return DXDrawingContext?.CurrentLayer() ?? 0;
    }

    public override void StartDrawingStencil()
    {
        DXDrawingContext?.StartDrawingStencil();
    }

    public override void StartDrawingVisible()
    {
        DXDrawingContext?.StartDrawingVisible();
    }

    public override IDisposable ProcessSnapItem(string itemName, string groupName = null, DrawingSnapDesignation boundsDesignation = DrawingSnapDesignation.None, SnapRenderingMode mode = SnapRenderingMode.Full)
    {
        // An EmptyDisposable is returned when there is no context, so callers can always dispose
        // the result in a using block.
        return DXDrawingContext?.ProcessSnapItem(itemName, groupName, boundsDesignation, mode) ?? new EmptyDisposable();
    }

    public override void SetDesignationMode(DrawingSnapDesignation mode)
    {
        DXDrawingContext?.SetDesignationMode(mode);
    }

    /// <summary>
    /// Basis of SupportsClipping and IsScreen.
    /// </summary>
    private bool IsDirectX =>
        DXDrawingContext.CurrentDrawingTargetType == DrawingContextBase.DrawingTargetType.DirectX;
}

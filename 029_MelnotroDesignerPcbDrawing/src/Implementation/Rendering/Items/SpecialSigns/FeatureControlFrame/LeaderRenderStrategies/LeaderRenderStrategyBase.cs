/*
 * Base for the strategies that draw a leader line from a feature control frame to a target point.
 * It keeps the frame-side connection point and side, the target point and an abstract arrow start
 * point. Subclasses set these in Update from the item, a location and the frame renderer, then
 * call Draw. Draw can use DrawArrowLine, which draws the shaft in page coordinates and the
 * arrowhead on the underlying canvas context.
 */
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Primitives;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame.LeaderRenderStrategies;

internal abstract class LeaderRenderStrategyBase
{
    protected readonly IArrowDrawingService ArrowDrawingService;
    protected readonly IDrawingPageRenderer PageRenderer;

    protected LeaderRenderStrategyBase(
        IDrawingPageRenderer pageRenderer,
        IArrowDrawingService arrowDrawingService)
    {
        PageRenderer = pageRenderer;
        ArrowDrawingService = arrowDrawingService;
    }

    public Point ConnectionPoint { get; protected set; }

    public LeaderConnectionSide ConnectionSide { get; protected set; }

    protected Point TargetPoint { get; set; }

    protected abstract Point ArrowStart { get; }

    internal abstract IEnumerable<Point> SelectionPoints { get; }

    /// <summary>
    /// The rectangle spans the target and connection points; the two-point Rect constructor builds
    /// it correctly whichever corner each point is.
    /// </summary>
    public Rect Bounds => new(TargetPoint, ConnectionPoint);

    internal abstract void Update(FeatureControlFrameDocumentItem target, Point location, FrameRenderStrategy frameRenderer);

    internal abstract void Draw(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle,
        ArrowStyle arrowStyle);

    protected void DrawArrowLine(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle,
        ArrowStyle arrowStyle)
    {
        ArrowDrawingService.DrawArrowLine(context, arrowStyle, ArrowStart, TargetPoint, lineStyle);
        // The head goes onto RealContext, which draws in canvas space, so both points are
        // converted from page to canvas coordinates first.
        if (arrowStyle.HeadStyle != ArrowHeadStyle.None)
            ArrowDrawingService.DrawArrowHead(context.RealContext, arrowStyle,
                PageRenderer.PointOnPageToCanvas(ArrowStart),
                PageRenderer.PointOnPageToCanvas(TargetPoint), lineStyle);
    }
}

/*
 * Draws the simplest leader, a single arrow line from the frame's connection point to the target,
 * with no elbow and no additional symbol.
 */
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame.LeaderRenderStrategies;

internal class StraightLeaderRenderStrategy(
    IDrawingPageRenderer pageRenderer,
    IArrowDrawingService arrowDrawingService) : LeaderRenderStrategyBase(pageRenderer, arrowDrawingService)
{
    /// <summary>
    /// The arrow starts right at the frame, so ArrowStart and ConnectionPoint are the same point.
    /// </summary>
    protected override Point ArrowStart => ConnectionPoint;

    internal override IEnumerable<Point> SelectionPoints
    {
        get
        {
            yield return TargetPoint;
            yield return ConnectionPoint;
        }
    }

    internal override void Update(
        FeatureControlFrameDocumentItem target,
        Point location,
        FrameRenderStrategy frameRenderer)
    {
        TargetPoint = location;
        ConnectionPoint = TargetPoint + target.FrameShift;

        // A target left of the connection point gives Left, and equal X values give Right.
        ConnectionSide = TargetPoint.X < ArrowStart.X
            ? LeaderConnectionSide.Left
            : LeaderConnectionSide.Right;
    }
    
    internal override void Draw(
        PageCoordsAdapterDrawingContextWrapper context, 
        LineStyle lineStyle, 
        ArrowStyle arrowStyle)
    {
        DrawArrowLine(context, lineStyle, arrowStyle);
    }
}

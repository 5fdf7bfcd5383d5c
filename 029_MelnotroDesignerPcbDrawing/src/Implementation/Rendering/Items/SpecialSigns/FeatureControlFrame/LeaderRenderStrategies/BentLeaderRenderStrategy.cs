/*
 * Computes and draws a feature control frame leader that runs from the target to an elbow point
 * level with the frame's connection point, then along to the frame. Update must run before Draw.
 * It places the target, connection and elbow points, picks the connection side, and caches circle
 * geometry for the all-around or all-over marker at the elbow, which Draw paints later. The
 * orthogonal subclass reuses UpdatePoints, UpdateAdditionalSymbol and DrawAdditionalSymbol through
 * the shared protected points.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame.LeaderRenderStrategies;

internal class BentLeaderRenderStrategy(
    IDrawingPageRenderer pageRenderer,
    IArrowDrawingService arrowDrawingService
    ) : LeaderRenderStrategyBase(pageRenderer, arrowDrawingService)
{
    /// <summary>
    /// Cached by UpdateAdditionalSymbol so DrawAdditionalSymbol can choose circles without the
    /// document item.
    /// </summary>
    private ControlFrameAdditionalSymbol additionalSymbol;
    
    /// <summary>
    /// Outer circle at 1.5 times the inner radius; it is refreshed and drawn only for
    /// AllOverLeader.
    /// </summary>
    private Rect allOverLeaderRect;
    private Size allOverLeaderSize;
    
    private Rect allAroundLeaderRect;
    private Size allAroundLeaderSize;

    protected Point ElbowPoint { get; set; } // кладем где линия изгиба

    protected override Point ArrowStart => ElbowPoint;

    internal override IEnumerable<Point> SelectionPoints
    {
        get
        {
            yield return TargetPoint;
            yield return ElbowPoint;
            yield return ConnectionPoint;
        }
    }

    internal override void Update(
        FeatureControlFrameDocumentItem target,
        Point location,
        FrameRenderStrategy frameRenderer)
    {
        UpdatePoints(target, location);
        UpdateAdditionalSymbol(target, frameRenderer);
    }

    protected void UpdatePoints(
        FeatureControlFrameDocumentItem target,
        Point location)
    {
        TargetPoint = location;
        ConnectionPoint = TargetPoint + target.FrameShift;

        // Negative elbow lengths count as zero. A positive length puts the elbow that far left or
        // right of the connection point, on whichever side is nearer the target. For connection X
        // 10, length 4 and target X 0, the candidates are 6 and 14, so the elbow goes to 6 and the
        // side is Left.
        double elbowLength = Math.Max(target.ElbowLength, 0);
        if (elbowLength == 0)
        {
            ElbowPoint = ConnectionPoint;
            // The frame is joined on the side facing the target, and equal X values give Right.
            ConnectionSide = (ConnectionPoint - TargetPoint).X > 0
                    ? LeaderConnectionSide.Left
                    : LeaderConnectionSide.Right;
        }
        else
        {
            var leftPoint = ConnectionPoint.ShiftX(-elbowLength);
            var rightPoint = ConnectionPoint.ShiftX(elbowLength);
            var sqrLeft = TargetPoint - leftPoint;
            var sqrRight = TargetPoint - rightPoint;

            if (sqrLeft.LengthSquared < sqrRight.LengthSquared)
            {
                ElbowPoint = leftPoint;
                ConnectionSide = LeaderConnectionSide.Left;
            }
            else
            {
                ElbowPoint = rightPoint;
                ConnectionSide = LeaderConnectionSide.Right;
            }
        }
    }

    protected void UpdateAdditionalSymbol(
        FeatureControlFrameDocumentItem target,
        FrameRenderStrategy frameRenderer)
    {
        additionalSymbol = target.AdditionalSymbol;
        var radius = frameRenderer.RowsMaxTextHeight / 2;
        
        if (additionalSymbol is ControlFrameAdditionalSymbol.None)
        {
            return;
        }

        if (additionalSymbol is ControlFrameAdditionalSymbol.AllOverLeader)
        {
            UpdateCircle(ElbowPoint, radius * 1.5, out allOverLeaderRect, out allOverLeaderSize);
        }
        
        // Every symbol other than None gets this inner circle, and AllOverLeader adds the outer
        // one around it.
        UpdateCircle(ElbowPoint, radius, out allAroundLeaderRect, out allAroundLeaderSize);
    }

    private void UpdateCircle(Point center, double radius, out Rect rect, out Size size)
    {
        // A rounded rectangle whose corner radii are half its side is a circle. Radius 2 gives a 4
        // by 4 box starting at the center minus 2, with 2 by 2 corners.
        var controlPointX = radius * 2;
        rect = new Rect(center.X - radius,
                    center.Y - radius,
                    controlPointX,
                    controlPointX);
            
        size = new Size(radius, radius);
    }

    internal override void Draw(
        PageCoordsAdapterDrawingContextWrapper context, 
        LineStyle lineStyle,
        ArrowStyle arrowStyle)
    {
        // ArrowStart is the elbow here, so this paints the run between the elbow and the frame,
        // and DrawArrowLine adds the arrow part.
        context.DrawLine(ArrowStart,ConnectionPoint,
            lineStyle,
            System.Windows.Media.PenLineCap.Round, 
            System.Windows.Media.PenLineCap.Round);

        DrawAdditionalSymbol(context, lineStyle);
        DrawArrowLine(context, lineStyle, arrowStyle);
    }

    protected void DrawAdditionalSymbol(PageCoordsAdapterDrawingContextWrapper context, LineStyle lineStyle)
    {
        if (additionalSymbol is ControlFrameAdditionalSymbol.None)
        {
            return;
        }

        if (additionalSymbol is ControlFrameAdditionalSymbol.AllOverLeader)
        {
            context.DrawRoundedRectangle(allOverLeaderRect,allOverLeaderSize, lineStyle, null);
        }
            
        context.DrawRoundedRectangle(allAroundLeaderRect, allAroundLeaderSize, lineStyle, null);
    }
}

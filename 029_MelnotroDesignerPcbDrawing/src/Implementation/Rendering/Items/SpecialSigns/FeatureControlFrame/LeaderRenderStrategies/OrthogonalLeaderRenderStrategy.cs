/*
 * Draws a leader made of axis-aligned segments, from the frame to the elbow, from the elbow to an
 * arrow start, and from there to the target, so the arrow segment is purely vertical or
 * horizontal. Update takes that orientation from the snapped target edge. With a nonzero elbow
 * length it reuses the bent leader's point placement, and otherwise it places the points itself.
 * Both paths end by caching the symbol circles around the elbow, and Draw paints the two bent
 * segments, then the symbol, then the arrow.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.SpecialSigns.FeatureControlFrame.LeaderRenderStrategies;

internal class OrthogonalLeaderRenderStrategy : BentLeaderRenderStrategy
{
    /// <summary>
    /// Corner where the leader turns toward the target, kept apart from ElbowPoint, which stays on
    /// the frame's row.
    /// </summary>
    private Point arrowStart;

    protected override Point ArrowStart => arrowStart;
    
    internal override IEnumerable<Point> SelectionPoints
    {
        get
        {
            yield return ConnectionPoint;
            yield return ElbowPoint;
            yield return ArrowStart;
            yield return TargetPoint;
        }
    }
    
    internal OrthogonalLeaderRenderStrategy(
        IDrawingPageRenderer pageRenderer,
        IArrowDrawingService arrowDrawingService
    ) : base(pageRenderer, arrowDrawingService){}

    internal override void Update(
        FeatureControlFrameDocumentItem target, 
        Point location,
        FrameRenderStrategy frameRenderer)
    {
        bool isArrowLineVertical = CheckIsVerticalArrowLine(target.TargetAnchor);
    
        if (target.ElbowLength == 0)
        {
            UpdateOnZeroElbow(target,  location,  isArrowLineVertical);
        }
        else
        {
            UpdatePoints(target, location);
            // For a vertical arrow the arrow start takes the target's X and the elbow's Y, and for
            // a horizontal one it takes the elbow's X and the target's Y.
            arrowStart = isArrowLineVertical ? new Point(TargetPoint.X, ElbowPoint.Y) 
                : new Point(ElbowPoint.X, TargetPoint.Y);

            if (isArrowLineVertical)
            {
                // A target horizontally closer to the elbow than one elbow length pulls the elbow
                // onto the target's X, onto the arrow start. Target X 0, connection X 3 and length
                // 5 put the elbow at -2, which is within 5, so it moves to 0.
                if (Math.Abs(ElbowPoint.X - TargetPoint.X) < target.ElbowLength)
                {
                    ElbowPoint = new Point(TargetPoint.X, ElbowPoint.Y);
                }
            }

        }
        
        UpdateAdditionalSymbol(target, frameRenderer);
    }

    private void UpdateOnZeroElbow(FeatureControlFrameDocumentItem target, Point location,  bool isArrowLineVertical)
    {
        TargetPoint = location;
        ConnectionPoint = TargetPoint + target.FrameShift;

        // Only reached with a zero elbow length, so the elbow lands on the connection point on
        // either side.
        double elbowLength = Math.Min(target.ElbowLength, 0);
        ElbowPoint = ConnectionSide is LeaderConnectionSide.Left 
            ? new Point(ConnectionPoint.X - elbowLength, ConnectionPoint.Y) 
            : new Point(ConnectionPoint.X + elbowLength, ConnectionPoint.Y);
        
        arrowStart = isArrowLineVertical ? new Point(TargetPoint.X, ConnectionPoint.Y) 
            : new Point(ConnectionPoint.X, TargetPoint.Y);
        
        var arrowDirection = ArrowStart - ConnectionPoint;
        
        // A direction with no vertical part leaves the frame sideways. A zero direction gives
        // Right.
        if (arrowDirection.Y == 0)
        {
            ConnectionSide = arrowDirection.X < 0
                    ? LeaderConnectionSide.Left
                    : LeaderConnectionSide.Right;
        }
        else
        {
            ConnectionSide = arrowDirection.Y < 0
                ? LeaderConnectionSide.Top
                : LeaderConnectionSide.Bottom;
        }
    }

    private bool CheckIsVerticalArrowLine(SnapAnchor targetAnchor)
    {
        if (targetAnchor?.Snap?.Points == null || targetAnchor.Snap.Points.Length < 2) // по умолчанию вертикальная
        {
            return true;
        }
        
        var direction =  targetAnchor.Snap.Points[1] - targetAnchor.Snap.Points[0];
        // A snapped edge that is mostly horizontal, or exactly diagonal, gets a vertical arrow.
        return Math.Abs(direction.X) >= Math.Abs(direction.Y);
    }
    
    internal override void Draw(
        PageCoordsAdapterDrawingContextWrapper context, 
        LineStyle lineStyle, 
        ArrowStyle arrowStyle)
    {
        context.DrawLine(ConnectionPoint, ElbowPoint,
            lineStyle, 
            System.Windows.Media.PenLineCap.Round,
            System.Windows.Media.PenLineCap.Round);
        
        context.DrawLine(ElbowPoint, ArrowStart,
            lineStyle, 
            System.Windows.Media.PenLineCap.Round,
            System.Windows.Media.PenLineCap.Round);
        
        DrawAdditionalSymbol(context, lineStyle);
        DrawArrowLine(context, lineStyle, arrowStyle);
    }
}

/*
 * Bends a region's straight segment into an arc that follows the cursor. The first call converts
 * the segment and builds a wrapper, and later calls reshape the arc through that wrapper. When the
 * cursor makes the arc degenerate, the segment goes back to a line and the wrapper is dropped, so
 * the next call starts over. Commit and Cancel work on snapshots of both the target and the second
 * segment.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Region;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.EdgeEditors;

public class LineToArcEdgeEditor : IEdgeEditor
{
    private readonly SegmentState targetSegmentState;

    private readonly SegmentState secondSegmentState;

    private readonly SegmentWrapper secondSegmentWrapper;

    private SegmentWrapper targetSegmentWrapper;

    public LineToArcEdgeEditor(DrawingPolySegment targetSegment, DrawingPolySegment secondSegment)
    {
        targetSegmentState = new SegmentState(targetSegment);
        secondSegmentWrapper = new SegmentWrapper(secondSegment);
        secondSegmentState = new SegmentState(secondSegment);
    }

    public void EditSegments(Point cursorPoint)
    {
        if (targetSegmentWrapper != null && !IsTargetArcACircle(cursorPoint))
        {
            targetSegmentWrapper.EditArcSegmentByMiddlePoint(cursorPoint);
            targetSegmentWrapper.UpdateTargetArc();
        }

        if (targetSegmentWrapper == null)
        {
            var targetSegment = targetSegmentState.Segment;
            // Captured before the kind change. The arc starts at the segment's own point and ends
            // at the second segment's point.
            var startPoint = targetSegment.Point;
            var secondSegmentPoint = secondSegmentWrapper.SegmentPoint;

            if (targetSegment.Kind == PolySegmentKind.Line)
            {
                targetSegment.Kind = PolySegmentKind.Arc;

                targetSegment.Angle1 = 0;
                targetSegment.Angle2 = 0;
                targetSegment.Radius = 0;
                targetSegment.Center = targetSegment.Point;
            }

            targetSegmentWrapper = new SegmentWrapper(targetSegmentState.Segment);
            targetSegmentWrapper.InitArcByMiddleAndExtremePoints(startPoint, cursorPoint, secondSegmentPoint);
        }

        if (IsTargetArcACircle(cursorPoint))
        {
            targetSegmentState.Segment.Kind = PolySegmentKind.Line;
            targetSegmentWrapper = null;
        }
    }

    /// <summary>
    /// Uses an exact zero test. With start (0,0), end (10,0) and cursor (5,0) the cross product is
    /// 0, so the arc collapses to a line. An arc spanning a multiple of 360 degrees also counts.
    /// </summary>
    private bool IsTargetArcACircle(Point cursorPoint) => Vector.CrossProduct(
        targetSegmentWrapper.ArcStartPoint - targetSegmentWrapper.ArcEndPoint,
        targetSegmentWrapper.ArcStartPoint - cursorPoint) == 0 ||
        targetSegmentWrapper.ArcFullAngle % 360 == 0;

    public void Cancel()
    {
        targetSegmentWrapper = null;
        targetSegmentState.Rollback();
        secondSegmentState.Rollback();
    }

    public void Commit(ICommandsService service, RegionDocumentItem region)
    {
        service.Execute(new ChangeSegmentCommand(region, targetSegmentState));
        service.Execute(new ChangeSegmentCommand(region, secondSegmentState));
    }
}

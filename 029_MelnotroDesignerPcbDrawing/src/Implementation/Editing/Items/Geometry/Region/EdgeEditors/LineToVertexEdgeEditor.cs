/*
 * Splits a region segment at the cursor by inserting a clone of it right after it, then drags the
 * new vertex. The clone goes directly into the region on the first EditSegments call. Commit
 * records the target's change, then removes the clone and re-adds it through an
 * InsertSegmentCommand. Cancel restores the target and drops the clone.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Commands.Region;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.EdgeEditors;

public class LineToVertexEdgeEditor : IEdgeEditor
{
    private readonly RegionDocumentItem region;

    private readonly DrawingPolySegment targetSegment;

    private readonly SegmentWrapper targetSegmentWrapper;

    private readonly SegmentState targetSegmentState;

    private SegmentWrapper vertexSegmentWrapper;

    private SegmentState vertexSegmentState;

    public LineToVertexEdgeEditor(RegionDocumentItem region, DrawingPolySegment targetSegment)
    {
        this.region = region;
        this.targetSegment = targetSegment;
        targetSegmentWrapper = new SegmentWrapper(targetSegment);
        targetSegmentState = new SegmentState(targetSegment);
    }

    public void EditSegments(Point cursorPoint)
    {
        if (vertexSegmentState == null)
        {
            vertexSegmentState = new SegmentState((DrawingPolySegment)targetSegment.Clone());
            vertexSegmentWrapper = new SegmentWrapper(vertexSegmentState.Segment);

            region.InsertAfter(vertexSegmentState.Segment, targetSegment);
        }

        // For arcs both halves are reshaped: the clone starts at the cursor and the original ends
        // there, so the two arcs meet at the new vertex.
        if (vertexSegmentWrapper.IsArc)
        {
            vertexSegmentWrapper.EditArcSegmentByStartPoint(cursorPoint, vertexSegmentState);
            vertexSegmentWrapper.UpdateTargetArc();

            targetSegmentWrapper.EditArcSegmentByEndPoint(cursorPoint, targetSegmentState);
            targetSegmentWrapper.UpdateTargetArc();

            return;
        }

        vertexSegmentWrapper.SegmentPoint = cursorPoint;
    }

    public void Commit(ICommandsService service, RegionDocumentItem region)
    {
        service.Execute(new ChangeSegmentCommand(region, targetSegmentState));

        if (vertexSegmentState == null)
        {
            return;
        }

        // Taken out of the region so that the only insertion left is the one the command performs.
        region.RemoveSegment(vertexSegmentState.Segment);
        service.Execute(new InsertSegmentCommand(region, vertexSegmentState.Segment, targetSegmentState.Segment));
    }

    public void Cancel()
    {
        targetSegmentState.Rollback();

        if (vertexSegmentState != null)
        {
            region.RemoveSegment(vertexSegmentState.Segment);
            // Nulled so that a later EditSegments clones and inserts a fresh vertex.
            vertexSegmentState = null;
        }
    }
}

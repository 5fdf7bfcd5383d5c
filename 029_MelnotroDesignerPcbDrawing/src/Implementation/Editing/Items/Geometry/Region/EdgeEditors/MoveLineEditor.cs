/*
 * Moves a straight polygon edge by writing new edge points into the wrapped segments, using the
 * edge midpoint as its reference.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.EdgeEditors;

public class MoveLineEditor : MoveEdgeEditorBase
{
    public MoveLineEditor(DrawingPolySegment previousSegment, DrawingPolySegment targetSegment, DrawingPolySegment secondSegment, DrawingPolySegment nextSegment)
        : base(previousSegment, targetSegment, secondSegment, nextSegment)
    {
    }

    /// <summary>
    /// The edge runs from the target segment's point to the second segment's point, so its midpoint
    /// is the average of those two.
    /// </summary>
    protected override Point TargetEdgeMiddlePoint => targetSegmentWrapper.SegmentPoint.GetMiddlePoint(secondSegmentWrapper.SegmentPoint);
    protected override void EditEdge(Point edgeStartPoint, Point edgeEndPoint)
    {
        // The target segment's point is the edge start, as TargetEdgeMiddlePoint uses.
        targetSegmentWrapper.SegmentPoint = edgeStartPoint;
    }
}

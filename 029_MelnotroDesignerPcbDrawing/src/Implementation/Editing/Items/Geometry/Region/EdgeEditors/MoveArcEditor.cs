/*
 * Adapts the shared edge-moving logic to an edge that is an arc: it supplies the arc's reference
 * middle point and reshapes the arc from the new end points passed to EditEdge.
 */
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Base.Polygons;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.Models;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.EdgeEditors;

public class MoveArcEditor : MoveEdgeEditorBase
{
    public MoveArcEditor(DrawingPolySegment previousSegment, DrawingPolySegment targetSegment, DrawingPolySegment secondSegment,
                         DrawingPolySegment nextSegment)
                        : base(previousSegment, targetSegment, secondSegment, nextSegment) { }


    /// <summary>
    /// Derived only from the arc's two end points, so it ignores the arc's curvature.
    /// </summary>
    protected override Point TargetEdgeMiddlePoint => targetSegmentWrapper.ArcStartPoint.GetMiddlePoint(targetSegmentWrapper.ArcEndPoint);


    protected override void EditEdge(Point edgeStartPoint, Point edgeEndPoint)
    {
        // Rebuilds the wrapper's arc from the new end points, using the stored segment state.
        targetSegmentWrapper.EditArcByExtremePoints(edgeStartPoint, edgeEndPoint, targetSegmentState);
        // Comes after the edit so the target arc receives the recomputed geometry.
        targetSegmentWrapper.UpdateTargetArc();
    }
}

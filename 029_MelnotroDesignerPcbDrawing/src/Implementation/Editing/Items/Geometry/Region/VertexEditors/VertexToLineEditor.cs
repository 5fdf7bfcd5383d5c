/*
 * Cuts off a region corner: EditEdge turns the vertex segment into a straight line whose point is
 * offset from the vertex toward the previous segment.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.VertexEditors;

internal class VertexToLineEditor : VertexToEdgeEditorBase
{
    public VertexToLineEditor(RegionDocumentItem region, DrawingPolySegment previousSegment, DrawingPolySegment vertexSegment, DrawingPolySegment nextSegment) : base(region, previousSegment, vertexSegment, nextSegment)
    {
    }

    protected override void EditEdge(Point vertexPoint, Vector toPreviousSegment, Vector toNextSegment)
    {
        vertexSegmentWrapper.MakeLine();
        // For example, a vertex at (10,10) with toPreviousSegment (-2,0) puts the segment point at
        // (8,10).
        vertexSegmentWrapper.SegmentPoint = vertexPoint + toPreviousSegment;
    }
}

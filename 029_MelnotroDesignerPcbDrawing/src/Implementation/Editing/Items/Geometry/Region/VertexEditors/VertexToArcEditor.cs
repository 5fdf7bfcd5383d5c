/*
 * Rounds off a region corner: EditEdge turns the vertex segment into an arc fitted to the corner
 * at vertexPoint, running from the point offset toward the previous segment to the point offset
 * toward the next.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.Windows;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.VertexEditors;

internal class VertexToArcEditor : VertexToEdgeEditorBase
{
    public VertexToArcEditor(RegionDocumentItem region, DrawingPolySegment previousSegment, DrawingPolySegment vertexSegment, DrawingPolySegment nextSegment) : base(region, previousSegment, vertexSegment, nextSegment)
    {
    }

    protected override void EditEdge(Point vertexPoint, Vector toPreviousSegment, Vector toNextSegment)
    {
        vertexSegmentWrapper.MakeArc();
        vertexSegmentWrapper.EditAsCornerArc(vertexPoint + toPreviousSegment, vertexPoint, vertexPoint + toNextSegment);
        // Runs after MakeArc and EditAsCornerArc, so it works from the corner arc that was just
        // set.
        vertexSegmentWrapper.UpdateTargetArc();
    }
}

/*
 * Declares a factory for vertex editors on a region item. Each method takes the same four
 * arguments: the region, and the segments before, at and after the vertex. The methods differ only
 * in the kind of IVertexEditor they return.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Interfaces;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.VertexEditors
{
    public interface IVertexEditorsFactory
    {
        IVertexEditor NewSimpleVertexEditor(RegionDocumentItem region, DrawingPolySegment previousSegment,
            DrawingPolySegment vertexSegment, DrawingPolySegment nextSegment);

        IVertexEditor NewVertexToLineEditor(RegionDocumentItem region, DrawingPolySegment previousSegment,
            DrawingPolySegment vertexSegment, DrawingPolySegment nextSegment);

        IVertexEditor NewVertexToArcEditor(RegionDocumentItem region, DrawingPolySegment previousSegment,
            DrawingPolySegment vertexSegment, DrawingPolySegment nextSegment);
    }
}

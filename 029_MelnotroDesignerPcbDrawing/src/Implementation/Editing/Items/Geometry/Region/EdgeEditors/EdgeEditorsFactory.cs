/*
 * MEF-exported factory that builds the edge editors for a region's segments. The two move editors
 * go through the imported service's SatisfyImportsOnce before they are returned. The
 * line-to-vertex and line-to-arc editors are returned as constructed.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Items.Geometry.Region.EdgeEditors;

[Export(typeof(IEdgeEditorsFactory))]
public class EdgeEditorsFactory : IEdgeEditorsFactory
{
    /// <summary>
    /// The factory must be composed through MEF before the move-editor methods are called, because
    /// both of them dereference this field.
    /// </summary>
    [Import]
    private IComponentCompositionService componentCompositionService;

    public IEdgeEditor NewLineMoveEditor(DrawingPolySegment previousSegment, DrawingPolySegment targetSegment,
        DrawingPolySegment nextSegment, DrawingPolySegment secondSegment)
    {
        var editor = new MoveLineEditor(previousSegment, targetSegment, nextSegment, secondSegment);
        componentCompositionService.SatisfyImportsOnce(editor);
        return editor;
    }

    public IEdgeEditor NewArcMoveEditor(DrawingPolySegment previousSegment, DrawingPolySegment targetSegment,
        DrawingPolySegment nextSegment, DrawingPolySegment secondSegment)
    {
        var editor = new MoveArcEditor(previousSegment, targetSegment, nextSegment, secondSegment);
        componentCompositionService.SatisfyImportsOnce(editor);
        return editor;
    }

    public IEdgeEditor NewLineToVertexEdgeEditor(RegionDocumentItem region,
        DrawingPolySegment targetSegment) => new 
        LineToVertexEdgeEditor(region, targetSegment);

    public IEdgeEditor NewLineToArcEdgeEditor(DrawingPolySegment targetSegment, 
        DrawingPolySegment secondSegment) =>
        new LineToArcEdgeEditor(targetSegment, secondSegment);
}

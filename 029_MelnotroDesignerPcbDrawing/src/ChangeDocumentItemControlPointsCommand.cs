/*
 * Moves the control points of one drawing item to new locations through its renderer, and on undo
 * re-applies the snapshot of points taken in Execute.
 */
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing;

internal class ChangeDocumentItemControlPointsCommand : CommandBase
{
    private ControlPointData[] savedControlPoints;

    public ControlPointData[] NewControlPoints { get; }

    public ChangeDocumentItemControlPointsCommand(DrawingDocument document, IDrawingDocumentRenderer documentRenderer, DrawingDocumentPage page,
                                                  DrawingDocumentItem item, ControlPointData[] controlPoints)
    {
        this.Document = document;
        this.DocumentRenderer = documentRenderer;
        this.Page = page;
        this.Item = item;
        this.NewControlPoints = controlPoints;
    }

    public IDrawingDocumentRenderer DocumentRenderer { get; }

    public DrawingDocumentPage Page { get; }

    public DrawingDocumentItem Item { get; }


    private IDrawingItemRenderer GetRenderer()
    {
        return this.DocumentRenderer.GetPageRenderer(this.Page).GetItemRenderer(this.Item);
    }

    public override void Execute()
    {
        var renderer = this.GetRenderer();
        // The snapshot is taken on every Execute, so a redo captures fresh state; Rollback before
        // any Execute has no snapshot to apply.
        this.savedControlPoints = renderer.ControlPoints.ToArray();
        for (int i = 0; i < this.NewControlPoints.Length; i++)
        {
            this.savedControlPoints[this.NewControlPoints[i].Index].Active = this.NewControlPoints[i].Active;
        }
        renderer.ApplyControlPointLocations(this.NewControlPoints);
    }

    public override void Rollback()
    {
        this.GetRenderer().ApplyControlPointLocations(this.savedControlPoints);
    }
}

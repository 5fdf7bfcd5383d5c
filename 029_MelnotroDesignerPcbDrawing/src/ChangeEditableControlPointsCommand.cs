/*
 * Replaces the control points of one editable render item nested in a drawing item's renderer, and
 * restores the earlier points on undo. Execute and Rollback each look up the render item again
 * through the renderer chain. When it can't be found, Execute changes nothing and stores no
 * snapshot.
 */
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;

namespace Melnotro.Designer.PcbDrawing;

internal class ChangeEditableControlPointsCommand : CommandBase
{
    private ControlPointData[] oldControlPoints;

    public ChangeEditableControlPointsCommand(DrawingDocument document, IDrawingDocumentRenderer documentRenderer, DrawingDocumentPage page,
                                              DrawingDocumentItem item, IElementItem elementItem, IEnumerable<ControlPointData> controlPoints)
    {
        this.Document = document;
        this.DocumentRenderer = documentRenderer;
        this.Page = page;
        this.Item = item;
        this.ElementItem = elementItem;
        this.ControlPoints = controlPoints;
    }

    public IDrawingDocumentRenderer DocumentRenderer { get; }

    public DrawingDocumentPage Page { get; }

    public DrawingDocumentItem Item { get; }

    public IElementItem ElementItem { get; }

    public IEditable GetEditable()
    {
        // Null when the page renderer is missing, when the item renderer doesn't hold render
        // items, or when the render item for ElementItem isn't editable.
        return (this.DocumentRenderer.GetPageRenderer(this.Page)?.GetItemRenderer(this.Item) as IRenderItemCollectionRenderer)?.GetRenderItem(this.ElementItem) as IEditable;
    }

    public IEnumerable<ControlPointData> ControlPoints { get; }

    public override void Execute()
    {
        var editable = this.GetEditable();
        if (editable is null) return;
        // ToArray fixes the current points as an array before the new sequence is assigned, so
        // Rollback still has them after editable.ControlPoints changes.
        this.oldControlPoints = editable.ControlPoints.ToArray();

        editable.ControlPoints = this.ControlPoints;
    }

    public override void Rollback()
    {
        var editable = this.GetEditable();
        if (editable is null) return;

        editable.ControlPoints = this.oldControlPoints;
    }
}

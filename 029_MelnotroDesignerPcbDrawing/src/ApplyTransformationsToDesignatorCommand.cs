/*
 * Applies a transformation matrix to one designator inside a board component on a page, and
 * restores it on undo from internal data the caller captured beforehand. Both directions look up
 * the designator's render item again through the document renderer. When any renderer or render
 * item is missing, the command does nothing.
 */
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Items;

namespace Melnotro.Designer.PcbDrawing;

internal class ApplyTransformationsToDesignatorCommand : CommandBase
{
    public ApplyTransformationsToDesignatorCommand(DrawingDocument document, IDrawingDocumentRenderer documentRenderer, DrawingDocumentPage page,
                                                   DrawingDocumentItem item, DesignatorElementItem elementItem, Matrix matrix,
                                                   DesignatorElementItem.InternalData savedData)
    {
        this.Document = document;
        this.DocumentRenderer = documentRenderer;
        this.Page = page;
        this.Item = item;
        this.ElementItem = elementItem;
        this.Matrix = matrix;
        this.SavedData = savedData;
    }

    public IDrawingDocumentRenderer DocumentRenderer { get; }

    public DrawingDocumentPage Page { get; }

    public DrawingDocumentItem Item { get; }

    public DesignatorElementItem ElementItem { get; }

    public Matrix Matrix { get; }

    public DesignatorElementItem.InternalData SavedData { get; }

    public DesignatorRenderItem GetEditable()
    {
        // Walks document renderer, page renderer, item renderer (which must hold render items),
        // the render item of the designator's parent board component, and then the designator's
        // own render item; any missing link or failed cast gives null.
        if (this.DocumentRenderer.GetPageRenderer(this.Page)?.GetItemRenderer(this.Item) is IRenderItemCollectionRenderer renderer &&
            renderer.GetRenderItem(this.ElementItem.ParentBoardComponentElementItem) is BoardComponentRenderItem bc)
            return bc.GetRenderItem(this.ElementItem) as DesignatorRenderItem;
        return null;
    }

    public override void Execute()
    {
        var editable = this.GetEditable();
        editable?.Item.SetManualTransform(this.Matrix, true, true);
    }


    public override void Rollback()
    {
        var editable = this.GetEditable();
        if (editable is null) return;
        // Rollback writes the saved state back instead of applying an inverse matrix, then pushes
        // that state to the assembly through UpdateDataToAssembly.
        editable.Item.SetInternalData(this.SavedData);
        editable.Item.UpdateDataToAssembly();
    }
}

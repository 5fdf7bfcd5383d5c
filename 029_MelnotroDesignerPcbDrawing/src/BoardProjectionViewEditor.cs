/*
 * Exported editor that creates a board projection view for the current document; initializing the
 * created item only sets its scale from the document's default scale, taken through Clone.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing;

[Export(typeof(IDrawingItemEditor))]
internal class BoardProjectionViewEditor : DrawingItemEditorBase
{
    public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.BoardProjectionView;

    private BoardViewBase View => Item as BoardViewBase;

    public override DrawingDocumentItem CreateNewItem()
    {
        return new BoardProjectionView(EditingData.UI.Document, null);
    }

    public override void InitializeNewItem()
    {
        View.Scale = EditingData.UI.Document.DocumentOptions.Scale.Clone();
    }
}

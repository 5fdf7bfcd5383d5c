/*
 * Registers the editor that creates layout drawing views; it only builds an empty view for the
 * open document and inherits the rest of creation from the base editor.
 */
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Contracts;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    internal class LayoutDrawingViewCreator : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.LayoutDrawingView;

        public override DrawingDocumentItem CreateNewItem()
        {
            return new LayoutDrawingView(EditingData.UI.Document, null);
        }
    }
}

/*
 * Registers through MEF the editor that creates BoardRegionView items, each starting from the
 * document's default scale.
 */
using System.ComponentModel.Composition;

using Melnotro.Designer.PcbDrawing;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    class BoardRegionViewCreator : DrawingItemEditorBase
    {
        /// <see cref="AbstractDrawingItemEditor.ItemType"/>
        public override DrawingDocumentItemType ItemType { get { return DrawingDocumentItemType.BoardRegionView; } }

        /// <summary>
        /// Cast with as, so this is null for an edited item that is not a BoardViewBase.
        /// </summary>
        BoardViewBase View { get { return Item as BoardViewBase; } }

        /// <see cref="AbstractDrawingItemEditor.CreateItem"/>
        public override DrawingDocumentItem CreateNewItem()
        {
            return new BoardRegionView(EditingData.UI.Document);
        }

        /// <see cref="AbstractDrawingItemEditor.InitializeNewItem"/>
        public override void InitializeNewItem()
        {
            // The view receives a Clone of the document options' scale.
            View.Scale = EditingData.UI.Document.DocumentOptions.Scale.Clone();
        }
    }
}

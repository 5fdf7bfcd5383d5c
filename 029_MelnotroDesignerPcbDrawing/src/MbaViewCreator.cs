/*
 * Supplies the editor, exported through MEF, that creates MBA view items. Each new view takes its
 * scale from the document's options.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using System.ComponentModel.Composition;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    class MbaViewCreator : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType
        {
            get { return DrawingDocumentItemType.MbaView; }
        }

        /// <summary>
        /// Uses `as`, so this is null when Item is not a BoardViewBase, and InitializeNewItem would
        /// then throw.
        /// </summary>
        private BoardViewBase View
        {
            get { return Item as BoardViewBase; }
        }

        public override DrawingDocumentItem CreateNewItem()
        {
            return new MbaView(this.EditingData.UI.Document, null);
        }

        public override void InitializeNewItem()
        {
            // Assigns a Clone() of the document's option scale, not the options object itself.
            View.Scale = this.EditingData.UI.Document.DocumentOptions.Scale.Clone();
        }
    }
}

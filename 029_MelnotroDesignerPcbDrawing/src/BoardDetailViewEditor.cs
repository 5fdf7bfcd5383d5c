/*
 * Registers the BoardDetailView editor through MEF. It supplies the handler used while a detail
 * view is created and the handler used while a selected one is edited. New items start with an
 * off-page location and an uninitialized source area.
 */
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.DataRetrieval;
using Melnotro.Designer.PcbDrawing.Implementation;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.View;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Items;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    class BoardDetailViewEditor : DrawingItemEditorBase
    {
        /// <see cref="DrawingItemEditorBase.ItemType"/>
        public override DrawingDocumentItemType ItemType { get { return DrawingDocumentItemType.BoardDetailView; } }

        BoardDetailView View { get { return (BoardDetailView)Item; } }

        protected override CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler()
        {
            // Linked text render items keep the base selection editing; every other selected
            // render item uses the detail view drag handler.
            if (EditingData.RenderItem is LinkedTextRenderItem)
                return base.SelectedItemsEditingGetEditingModeHandler();

            return new BoardDetailViewSelectedItemsEditing();
        }

        /// <see cref="DrawingItemEditorBase.CreationGetEditingModeHandler"/>
        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new BoardDetailViewCreator();
        }

        /// <see cref="AbstractDrawingItemEditor.CreateItem"/>
        public override DrawingDocumentItem CreateNewItem()
        {
            return new BoardDetailView(EditingData.UI.Document);
        }

        /// <see cref="AbstractDrawingItemEditor.InitializeNewItem"/>
        public override void InitializeNewItem()
        {
            // Both coordinates start at double.MinValue, and SourceAreaInitialized stays false
            // until the second click in BoardDetailViewCreator sets it true.
            View.Location = new Point(double.MinValue, double.MinValue);
            View.SourceAreaInitialized = false;
        }

        public override bool NeedGridCursor
        {
            get { return false; }
        }
    }
}

/*
 * Supplies the editor, exported through MEF as an IDrawingItemEditor, for MBA section view items.
 * Creation is handed to BoardSectionViewCreator. Editing a selection goes to
 * BoardSectionSelectedItemsEditor, unless the item under edit is a linked text render item, which
 * keeps the base handler. While a selection is edited, snapping is narrowed to control points, and
 * the overridden flags turn off Escape-to-stop, mouse capture, the grid cursor and data retrieval
 * on creation.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using System.ComponentModel.Composition;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Snaps;
using Melnotro.Designer.PcbDrawing.Implementation.View.ItemRenderers.Items;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof(IDrawingItemEditor))]
    class MbaSectionViewEditor : DrawingItemEditorBase
    {
        public override DrawingDocumentItemType ItemType
        {
            get { return DrawingDocumentItemType.MbaSectionView; }
        }

        protected override CustomEditingModeHandler CreationGetEditingModeHandler()
        {
            return new BoardSectionViewCreator();
        }

        protected override CustomEditingModeHandler SelectedItemsEditingGetEditingModeHandler()
        {
            // Linked text labels attached to the section view are edited like any other text, so
            // only the view itself gets the section-specific handler.
            if (EditingData.RenderItem is LinkedTextRenderItem)
            {
                return base.SelectedItemsEditingGetEditingModeHandler();
            }
            else
            {
                return new BoardSectionSelectedItemsEditor();
            }
        }

        public override DrawingDocumentItem CreateNewItem()
        {
            return new MbaSectionView(this.EditingData.UI.Document, null);
        }

        public override void InitializeNewItem()
        {
            // Both coordinates start at double.MinValue rather than at the origin; any code that
            // reads Location before the creator places the item sees this value.
            this.Item.Location = new Point(double.MinValue, double.MinValue);
        }

        internal override bool ProviderFilter(DrawingDocumentItem item, ISnapProvider snapProvider)
        {
            // In selection editing only the control-points provider passes, so other snap sources
            // are filtered out while handles are dragged.
            if (EditingData.EditingMode == DrawingItemEditingMode.SelectedItemsEditing)
            {
                return snapProvider is Implementation.Rendering.Snaps.SnapProviders.ControlPointsSnapProvider;
            }

            return base.ProviderFilter(item, snapProvider);
        }

        protected override bool ItemFilter(DrawingDocumentItem item, ISnapProvider snapProvider, DrawingDocumentItem drawingDocumentItem)
        {
            // Every item is accepted in selection editing, which leaves the provider check above
            // as the only filter in that mode.
            if (EditingData.EditingMode == DrawingItemEditingMode.SelectedItemsEditing)
            {
                return true;
            }

            return base.ProviderFilter(item, snapProvider);
        }

        public override bool EscapePressStopsEditing
        {
            get { return false; }
        }

        public override bool NeedsMouseCapture
        {
            get { return false; }
        }

        public override bool NeedGridCursor
        {
            get { return false; }
        }

        public override bool RetrieveDataOnCreation
        {
            get { return false; }
        }
    }
}

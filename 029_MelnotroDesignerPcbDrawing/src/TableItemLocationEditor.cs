/*
 * A MEF-exported drawing item editor, created fresh for each import, that claims table items for
 * object or control point drags when their renderer allows dragging. It shows a size-all cursor
 * instead of the grid cursor.
 */
using System.ComponentModel.Composition;
using System.Windows.Input;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing
{
    [Export(typeof (IDrawingItemEditor))]
    [PartCreationPolicy(System.ComponentModel.Composition.CreationPolicy.NonShared)]
    class TableItemLocationEditor : GenericDrawingItemEditor
    {
        public override bool CanEdit(DrawingItemEditingData data)
        {
            if (data.ItemType != DrawingDocumentItemType.Table)
                return false;

            // The cast assumes a table item's renderer is a TableItemRenderer; any other renderer
            // throws InvalidCastException.
            var tableItemLocationRenderer = (TableItemRenderer) data.Renderer;
            return (data.EditingMode == DrawingItemEditingMode.ObjectDrag ||
                    data.EditingMode == DrawingItemEditingMode.ControlPointDrag) && 
                    tableItemLocationRenderer.CanBeDragged();
        }

        public override bool NeedGridCursor => false;

        /// <summary>
        /// Returning true makes the SizeAll cursor replace the default one while editing.
        /// </summary>
        protected override bool NeedOverrideCursor(out Cursor editingCursor)
        {
            editingCursor = Cursors.SizeAll;
            return true;
        }
    }
}

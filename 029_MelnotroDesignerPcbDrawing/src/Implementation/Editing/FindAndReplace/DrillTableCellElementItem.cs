/*
 * Builds a find-and-replace entry for one drill table cell. The entry is labelled with the given
 * column name and a 1-based row, and its rectangle is laid out from the column widths and row
 * heights held by the view's renderer.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.FindAndReplace
{
    internal class DrillTableCellElementItem : CellElementItemBase
    {
        public DrillTableCellElementItem(IDrawingDocumentUI ui, DrillTableBoardView view, int col, int row, string colName)
            : base(ui, view)
        {
            // The description is set before the renderer check, so it exists even when the bounds
            // are left unset.
            Description = $"Column: {colName}, Row: {row + 1}";

            // Widths and heights live only on a DrillTableBoardViewRenderer, so with any other
            // renderer the constructor returns without bounds.
            if (ParentRenderer is not DrillTableBoardViewRenderer renderer)
                return;

            double left = 0;
            // The left edge is the sum of earlier column widths, each followed by one line
            // thickness.
            for (int i = 0; i < col; i++)
            {
                left += renderer.ColumnWidths[i];
                left += view.LineStyle.Thickness;
            }

            double top = 0;
            // The loop runs through the cell's own row (i <= row), so the top edge is offset by
            // heights 0..row plus one thickness per row.
            for (int i = 0; i <= row; i++)
            {
                top += renderer.RowHeigths[i];
                top += view.LineStyle.Thickness;
            }

            Bounds = new System.Windows.Rect(
                new System.Windows.Point(left, top),
                new System.Windows.Size(renderer.ColumnWidths[col], renderer.RowHeigths[row]));
        }
    }
}

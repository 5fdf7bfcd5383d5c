/*
 * Builds a find-and-replace entry for a generic table cell, described by a 1-based column and row.
 * Its bounds are the rectangle the TableItemRenderer computes for that cell, and they stay unset
 * under any other renderer.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.Table;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.FindAndReplace
{
    internal class TableCellElementItem : CellElementItemBase
    {
        public TableCellElementItem(IDrawingDocumentUI ui, TableItem table, int col, int row)
            : base(ui, table)
        {
            Description = $"Column: {col + 1}, Row: {row + 1}";

            if (ParentRenderer is not TableItemRenderer renderer)
                return;

            Bounds = renderer.CalcCellBounds(new CellCoords(col, row));
        }
    }
}

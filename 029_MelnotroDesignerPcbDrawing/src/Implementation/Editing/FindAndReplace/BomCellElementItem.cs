/*
 * Builds a find-and-replace entry for one bill-of-materials table cell. The entry is named by the
 * column's header object and a 1-based row, and its rectangle is summed from the table data's
 * column widths, row heights and the view's line thickness.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.FindAndReplace
{
    internal class BomCellElementItem : CellElementItemBase
    {
        public BomCellElementItem(IDrawingDocumentUI ui, BillOfMaterialsView view, BomTableData data, int col, int row)
            : base(ui, view)
        {
            double left = 0;
            // The left edge adds the width of every earlier column plus one line thickness each:
            // with widths 10 and 20 and thickness 1, column 2 starts at 32.
            for (int i = 0; i < col; i++)
            {
                left += data.TableWidths[i];
                left += view.LineStyle.Thickness;
            }

            double top = 0;
            // This loop includes the cell's own row, so the top lies below heights 0..row, each
            // plus a thickness: with height 5 and thickness 1, row 0 has top 6.
            for (int i = 0; i <= row; i++)
            {
                top += data.TableHeights[i];
                top += view.LineStyle.Thickness;
            }

            Description = $"Column: {data.TableSizes[col].Item1.Name}, Row: {row + 1}";
            Bounds = new System.Windows.Rect(
                new System.Windows.Point(left, top),
                new System.Windows.Size(data.TableWidths[col], data.TableHeights[row]));
        }
    }
}

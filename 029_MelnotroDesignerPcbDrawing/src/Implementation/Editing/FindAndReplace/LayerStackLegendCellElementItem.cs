/*
 * Builds find-and-replace entries for a layer stack legend, either for its total string or for one
 * table cell. Descriptions and rectangles come from the view's LayerStackLegendViewRenderer, and
 * both stay unset under any other renderer.
 */
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.LayerStackLegend;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.FindAndReplace
{
    internal class LayerStackLegendCellElementItem : CellElementItemBase
    {
        public LayerStackLegendCellElementItem(IDrawingDocumentUI ui, LayerStackLegendView view)
            : base(ui, view)
        {
            if (ParentRenderer is not LayerStackLegendViewRenderer renderer)
                return;

            Description = "Total string";
            // The column and row pair (-1, -1) asks the renderer for the rectangle of the total
            // string rather than a table cell.
            Bounds = renderer.GetTableCellRect(-1, -1);
        }

        public LayerStackLegendCellElementItem(IDrawingDocumentUI ui, LayerStackLegendView view, int col, int row)
            : base(ui, view)
        {
            if (ParentRenderer is not LayerStackLegendViewRenderer renderer)
                return;

            // A row whose first value has no name is treated as the header row.
            var layerName = renderer.TableValues[row].Item1?.Name;

            // Column labels are read from row 0's second value, so every cell takes its column
            // caption from that row.
            Description = layerName == null ? "Header" : $"Layer: {layerName}, Column: {renderer.TableValues[0].Item2[col]}";
            Bounds = renderer.GetTableCellRect(col, row);
        }
    }
}

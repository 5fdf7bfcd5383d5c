/*
 * Internal formatting helper for BOM tables that turns dimension values into text and maps a row
 * key to its table index.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Data.Document.Board.BillOfMaterials;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

interface IBomFormatter
{
    string GetItemDimensionString(double value);
    int GetRowTableIndex(RowKey arg);
}

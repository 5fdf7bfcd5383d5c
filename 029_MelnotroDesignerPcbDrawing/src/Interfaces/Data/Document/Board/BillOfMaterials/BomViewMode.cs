/*
 * Picks how bill-of-materials rows are presented: base, flat or consolidated.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

public enum BomViewMode
{
    Base,
    Flat,
    Consolidated
}

/*
 * Selects where bill-of-materials data comes from, with each choice's display label given by its
 * Description.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

/// <summary>
/// The declared default is ActiveBom, but the zero value is Board.
/// </summary>
[DefaultValue(ActiveBom)]
public enum BomDataSource
{
    [Description("Board")]
    Board,
    [Description("Project")]
    Project,
    [Description("Active Bom")]
    ActiveBom,
}

/*
 * Board side filter for a BOM view; All is both the declared default and the zero value.
 */
using System.ComponentModel;
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;

[DefaultValue(All)]
public enum BomViewSide
{
    [Description("All")]
    All,

    [Description("Top")]
    Top,

    [Description("Bottom")]
    Bottom,
}

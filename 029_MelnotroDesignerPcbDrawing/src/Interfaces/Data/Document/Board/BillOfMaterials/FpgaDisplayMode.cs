/*
 * Chooses which FPGA pin grouping or pin attribute to display; None is default and zero.
 */
using System.ComponentModel;
namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

[DefaultValue(None)]
public enum FpgaDisplayMode
{
    None,
    IoBank,
    ClkPin,
    IoDiff,
    IoPin
}

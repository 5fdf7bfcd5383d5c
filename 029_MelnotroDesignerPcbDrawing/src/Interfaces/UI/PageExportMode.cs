/*
 * Export layout: one file per page, or all pages stacked vertically.
 */
namespace Melnotro.Designer.PcbDrawing.Interfaces.UI;

public enum PageExportMode
{
    SinglePagePerFile,
    AllPagesVertically
}

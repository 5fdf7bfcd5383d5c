/*
 * Holds a grid cell validation outcome: whether the cell is valid, its value and the error
 * content.
 */
using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf;

public class GridCellValidationParameters
{
    public bool IsValid { get; set; }

    public object Value { get; set; }

    public object ErrorContent { get; set; }
}

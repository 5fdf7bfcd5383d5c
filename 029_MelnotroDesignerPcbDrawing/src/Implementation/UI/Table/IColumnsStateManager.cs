/*
 * Column widths as a settable string, plus a read-only string for the previous widths.
 */
namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    internal interface IColumnsStateManager
    {
        string ColumnWidthsAsString { get; set; }

        string PreviousColumnWidthsAsString { get; }


    }
}

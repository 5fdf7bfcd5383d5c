/*
 * Applies a style to a WPF flow document TableCell.
 */
using System.Windows.Documents;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    internal interface ITableCellStyleProvider
    {
        void ApplyStyleTo(TableCell cell);

    }
}

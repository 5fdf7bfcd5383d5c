/*
 * Styles a cell by applying the default provider's style first and then copying the source cell's
 * formatting over it. Background, foreground and font family replace the defaults only when the
 * source cell sets them. The remaining properties are always copied.
 */
using System.Windows.Documents;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    class SourceTableCellStyleProvider : ITableCellStyleProvider
    {
        private readonly ITableCellStyleProvider defaultCellStyleProvider;
        private readonly TableCell sourceCell;

        internal SourceTableCellStyleProvider(TableCell source, ITableCellStyleProvider defaultsProvider)
        {
            sourceCell = source;
            this.defaultCellStyleProvider = defaultsProvider;
        }

        void ITableCellStyleProvider.ApplyStyleTo(TableCell targetCell)
        {
            // The defaults must be applied first, or they would overwrite the values copied from
            // the source.
            defaultCellStyleProvider.ApplyStyleTo(targetCell);

            if (sourceCell.Background != null)
                targetCell.Background = sourceCell.Background;
            if (sourceCell.Foreground != null)
                targetCell.Foreground = sourceCell.Foreground;
            if (sourceCell.FontFamily != null)
                targetCell.FontFamily = sourceCell.FontFamily;

            // These value properties are copied without a check, so the source's weight, size,
            // padding, alignment, style and stretch always replace the defaults.
            targetCell.FontWeight = sourceCell.FontWeight;
            targetCell.FontSize = sourceCell.FontSize;
            targetCell.Padding = sourceCell.Padding;
            targetCell.TextAlignment = sourceCell.TextAlignment;
            targetCell.FontStyle = sourceCell.FontStyle;
            targetCell.FontStretch = sourceCell.FontStretch;
        }
    }
}

/*
 * Styles a WPF table cell from the user's default table settings. The constructor builds a private
 * TableItem from the default table primitive's document, applies the user defaults to it, and
 * creates the first background and text brushes. Each ApplyStyleTo call reads the user defaults
 * into that same TableItem again and refreshes the brushes before setting the cell's colours,
 * font, padding and alignment. Brushes are shared by every cell styled while the colours stay the
 * same.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using System.Windows.Documents;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
    class DefaultTableCellStyleProvider : ITableCellStyleProvider
    {
        private readonly IPrimitiveDefaultsService defaultsService;
        private readonly TableItem tableItem;

        /// <summary>
        /// This brush is replaced, never changed in place, so cells that already hold it keep their
        /// old colour when the default changes.
        /// </summary>
        private SolidColorBrush backgroundBrushCache;

        private SolidColorBrush foregroundBrushCache;

        internal DefaultTableCellStyleProvider(IPrimitiveDefaultsService defaultsService)
        {
            this.defaultsService = defaultsService;
            tableItem = new TableItem(defaultsService.GetDefaultPrimitiveByType(DrawingDocumentItemType.Table).Document);
            defaultsService.SetUserDefaultsToPrimitive(tableItem);
            backgroundBrushCache = new SolidColorBrush(tableItem.CellBackgroundColor);
            foregroundBrushCache = new SolidColorBrush(tableItem.TextColor);
        }

        void ITableCellStyleProvider.ApplyStyleTo(TableCell targetCell)
        {
            // Defaults are read again on every call, so changes made after construction reach
            // newly styled cells.
            defaultsService.SetUserDefaultsToPrimitive(tableItem);
            UpdateCache();

            targetCell.Background = backgroundBrushCache;
            targetCell.Foreground = foregroundBrushCache;
            tableItem.Title.FontStyle.ApplyTo(targetCell);
            // Horizontal padding goes on both the left and right sides, and vertical padding on
            // the top and bottom.
            targetCell.Padding = new System.Windows.Thickness
            {
                Left = tableItem.CellPaddingHorizontal,
                Right = tableItem.CellPaddingHorizontal,
                Top = tableItem.CellPaddingVertical,
                Bottom = tableItem.CellPaddingVertical
            };
            // The table's horizontal alignment (Left by default) as the cell's text alignment.
            targetCell.TextAlignment = tableItem.HorizontalTextAlignment.ToHorizontalAlignment();
        }

        private void UpdateCache()
        {
            // A new brush is made only when the colour differs. For example, if the default
            // background goes from white to grey, one new brush is created, and later cells share
            // it.
            if (backgroundBrushCache.Color != tableItem.CellBackgroundColor)
                backgroundBrushCache = new SolidColorBrush(tableItem.CellBackgroundColor);

            if (foregroundBrushCache.Color != tableItem.TextColor)
                foregroundBrushCache = new SolidColorBrush(tableItem.TextColor);
        }
    }
}

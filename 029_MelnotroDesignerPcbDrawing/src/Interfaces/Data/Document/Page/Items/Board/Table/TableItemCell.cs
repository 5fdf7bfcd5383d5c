/*
 * Holds the content and styling of one table cell and raises PropertyChanged whenever a property
 * setter receives a value different from the stored one. A new cell takes its colours, alignments,
 * font, sizes and paddings from the given table, or from TableItem.State.Default when no table is
 * given. Text starts as null and both spans start at 1. Clone and AssignFrom copy every property
 * from one cell to another, with the font copied through its own Clone.
 */
using Melnotro.Designer.PcbDrawing.Contracts;
using System.ComponentModel;
using System.Windows.Media;
using Brush = System.Windows.Media.Brush;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using TableItem = Melnotro.Designer.PcbDrawing.Contracts.TableItem;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table
{
    public class TableItemCell: INotifyPropertyChanged
    {
        /// <summary>
        /// Writes the font straight to its field and the rest through the setters. No handler can
        /// be attached yet, so no events reach anyone. Text and the spans are not touched here.
        /// </summary>
        public TableItemCell(Contracts.TableItem table)
        {
            if (table != null)
            {
                TextColor = table.TextColor;
                CellBackgroundColor = table.CellBackgroundColor;
                HorizontalTextAlignment = table.HorizontalTextAlignment;
                VerticalTextAlignment = table.VerticalTextAlignment;
                // A table without its own font falls back to the document's default FontStyle.
                // That means table.Document and its DocumentOptions must be reachable when
                // TextFont is null. The font is stored as returned, without the Clone that
                // AssignFrom uses.
                textFont = table.TextFont ?? table.Document.DocumentOptions.FontStyle;
                ColumnWidth = table.ColumnWidth;
                RowHeight = table.RowHeight;
                CellPaddingHorizontal = table.CellPaddingHorizontal;
                CellPaddingVertical = table.CellPaddingVertical;
            }
            else
            {
                TextColor = TableItem.State.Default.TextColor;
                CellBackgroundColor = TableItem.State.Default.CellBackgroundColor;
                HorizontalTextAlignment = Contracts.TableItem.State.Default.HorizontalTextAlignment;
                VerticalTextAlignment = Contracts.TableItem.State.Default.VerticalTextAlignment;
                textFont = TableItem.State.Default.TextFont ;
                ColumnWidth = Contracts.TableItem.State.Default.ColumnWidth;
                RowHeight = Contracts.TableItem.State.Default.RowHeight;
                CellPaddingHorizontal = Contracts.TableItem.State.Default.CellPaddingHorizontal;
                CellPaddingVertical = Contracts.TableItem.State.Default.CellPaddingVertical;
            }
        }

        private string text;
        public string Text
        {
            get => text;
            // Every setter below follows this pattern. The event fires only when the value really
            // changes, so assigning the current value again notifies nobody.
            set 
            {
                if (text != value)
                {
                    text = value;
                    OnPropertyChanged(nameof(Text));
                }
            }
        }

        private FontStyle textFont;
        public FontStyle TextFont
        {
            get => textFont;
            set
            {
                if (textFont != value)
                {
                    textFont = value;
                    OnPropertyChanged(nameof(TextFont));
                }
            }
        }

        private System.Windows.Media.Color cellBackgroundColor;
        public System.Windows.Media.Color CellBackgroundColor
        {
            get => cellBackgroundColor;
            set
            {
                if (cellBackgroundColor != value)
                {
                    cellBackgroundColor = value;
                    OnPropertyChanged(nameof(CellBackgroundColor));
                }
            }
        }

        private System.Windows.Media.Color textColor;
        public System.Windows.Media.Color TextColor
        {
            get => textColor;
            set
            {
                if (textColor != value)
                {
                    textColor = value;
                    OnPropertyChanged(nameof(TextColor));
                }
            }
        }

        private HorizontalAlignment horizontalTextAlignment;
        public HorizontalAlignment HorizontalTextAlignment
        {
            get => horizontalTextAlignment;
            set
            {
                if (horizontalTextAlignment != value)
                {
                    horizontalTextAlignment = value;
                    OnPropertyChanged(nameof(HorizontalTextAlignment));
                }
            }
        }

        private VerticalAlignment verticalTextAlignment;
        public VerticalAlignment VerticalTextAlignment
        {
            get => verticalTextAlignment;
            set
            {
                if (verticalTextAlignment != value)
                {
                    verticalTextAlignment = value;
                    OnPropertyChanged(nameof(VerticalTextAlignment));
                }
            }
        }

        private double columnWidth;
        public double ColumnWidth
        {
            get => columnWidth;
            set
            {
                // The comparison is exact. 10.0 followed by 10.0 raises nothing, but 10.0 followed
                // by 10.000001 raises ColumnWidth.
                if (columnWidth != value)
                {
                    columnWidth = value;
                    OnPropertyChanged(nameof(ColumnWidth));
                }
            }
        }

        private double rowHeight;
        public double RowHeight
        {
            get => rowHeight;
            set
            {
                if (rowHeight != value)
                {
                    rowHeight = value;
                    OnPropertyChanged(nameof(RowHeight));
                }
            }
        }

        private double cellPaddingVertical;
        public double CellPaddingVertical
        {
            get => cellPaddingVertical;
            set
            {
                if (cellPaddingVertical != value)
                {
                    cellPaddingVertical = value;
                    OnPropertyChanged(nameof(CellPaddingVertical));
                }
            }
        }
        private double cellPaddingHorizontal;
        public double CellPaddingHorizontal
        {
            get => cellPaddingHorizontal;
            set
            {
                if (cellPaddingHorizontal != value)
                {
                    cellPaddingHorizontal = value;
                    OnPropertyChanged(nameof(CellPaddingHorizontal));
                }
            }
        }

        /// <summary>
        /// Starts at 1 so an unmerged cell covers exactly its own row. ColumnSpan below follows the
        /// same rule for columns.
        /// </summary>
        private int rowSpan = 1;
        public int RowSpan
        {
            get => rowSpan;
            set
            {
                if (rowSpan != value)
                {
                    rowSpan = value;
                    OnPropertyChanged(nameof(RowSpan));
                }
            }
        }

        private int columnSpan = 1;
        public int ColumnSpan
        {
            get => columnSpan;
            set
            {
                if (columnSpan != value)
                {
                    columnSpan = value;
                    OnPropertyChanged(nameof(ColumnSpan));
                }
            }
        }

        /// <summary>
        /// Builds the copy from the defaults instead of a table, so no table or document is needed.
        /// AssignFrom then overwrites every property. Handlers attached to this cell are not
        /// carried over, because the copy has its own empty event.
        /// </summary>
        public TableItemCell Clone()
        {
            var clone = new TableItemCell(null);
            clone.AssignFrom(this);
            return clone;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// The null-conditional call makes this a no-op when no handler is attached. Being virtual,
        /// a subclass can react to every property change by overriding it.
        /// </summary>
        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Runs each value through its setter, so listeners get one PropertyChanged per property
        /// whose value differs, in the order assigned here. source and source.TextFont must not be
        /// null, because TextFont.Clone is called without a check.
        /// </summary>
        public void AssignFrom(TableItemCell source)
        {
            TextColor = source.TextColor;
            CellBackgroundColor = source.CellBackgroundColor;
            HorizontalTextAlignment = source.HorizontalTextAlignment;
            VerticalTextAlignment = source.VerticalTextAlignment;
            // The font goes through Clone, while the colours, alignments and numbers are assigned
            // directly.
            TextFont = source.TextFont.Clone();
            ColumnWidth = source.ColumnWidth;
            RowHeight = source.RowHeight;
            CellPaddingHorizontal = source.CellPaddingHorizontal;
            CellPaddingVertical = source.CellPaddingVertical;
            Text = source.Text;
            ColumnSpan = source.ColumnSpan;
            RowSpan = source.RowSpan;
        }
    }
}

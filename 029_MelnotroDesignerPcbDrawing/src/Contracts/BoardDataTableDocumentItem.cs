/*
 * Base for board tables whose columns are keyed by an enum. It keeps the column list, grid line
 * styles, padding, alignment, row fills, caption and row text colors and fonts, and paging state.
 * Renderers ask for per-cell styling through GetCellFill, GetCellFont and GetCellTextColor, where
 * row 0 is the caption row and the column index x never affects the result. Property setters go
 * through Set or OnPropertyChanged, and CopyFrom replays another item's settings through those
 * setters. CurrentPage is kept at 1 or more, and UpdatePageCount pulls it back when the page count
 * shrinks.
 */
using Melnotro.Designer.PcbDrawing.Data.Document;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using System;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// Table for Board item data - component list, item data and such
    /// </summary>
    public abstract class BoardDataTableDocumentItem<T> : BoardDataDocumentItem, ILocation, INotifyPropertyChanged, IItemPage where T : Enum
    {
        #region Fields
        private TableColumnList<T> columns = new TableColumnList<T>();
        /// <summary>
        /// The inner and outer line styles each start from their own Clone of the shared default
        /// table style.
        /// </summary>
        private LineStyle innerLineStyle = RenderingDefaults.DefaultTableLineStyle.Clone(); // LineStyle for inner grid lines
        private LineStyle lineStyle = RenderingDefaults.DefaultTableLineStyle.Clone();    // LineStyle for outer table lines
        private double cellPaddingVertical = 2;                                         // Vertical cell padding
        private double cellPaddingHorizontal = 2;                                       // Horizontal cell padding
        private HorizontalAlignment horizontalAlignment;                                // Default alignment of rows
        private VerticalAlignment verticalAlignment;                                    // Default vertical alignment of rows                                                 
        /// <summary>
        /// Both row fills start as silver; EvenRowColor and OddRowColor change the Color inside
        /// these objects rather than replacing them.
        /// </summary>
        private FillStyle evenRowFill = new FillStyle { Color = Colors.Silver };        // FillStyle for even numbered rows
        private FillStyle oddRowFill = new FillStyle { Color = Colors.Silver };         // FillStyle for odd numbered rows
        private Color captionTextColor = Colors.Black;                                  // Default text color for table captions
        private Color rowsTextColor = Colors.Black;                                     // Default text color for table rows
        private bool captionUseDocumentFont = false;                                    // Caption use document FontStyle
        private bool rowsUseDocumentFont = false;                                       // Rows use document FontStyle
        private FontStyle captionFontStyle = new FontStyle("Arial", 14);                // FontStyle for table captions
        private FontStyle rowsFontStyle = new FontStyle("Arial", 14);                   // FontStyle for table rows
        private bool limitPageHeight;                                                   // Enable limiting page height
        private double maxPageHeight;                                                   // Page height
        /// <summary>
        /// The CurrentPage setter refuses values below 1, and UpdatePageCount can lower this to the
        /// new page count.
        /// </summary>
        private int currentPage = 1;                                                    // Current page showing - 1 based indexing.
        private bool showEmptyLines;                                                    // Show empty lines when less items are present than expected
        #endregion
        #region Constructors        
        /// <summary>
        /// Both constructors only forward to the base item, so all table settings start from the
        /// field initializers above.
        /// </summary>
        public BoardDataTableDocumentItem(DrawingDocument document, IPcbBoardReference boardReference = null) : base(document, boardReference)
        {            
        }

        public BoardDataTableDocumentItem(int id) : base(id)
        {            
        }
        #endregion
        #region Methods
        /// <summary>
        /// Picks the fill by row index only: y = 0 (the caption row), 2 and 4 get evenRowFill, and
        /// y = 1 and 3 get oddRowFill, whatever x is.
        /// </summary>
        public FillStyle GetCellFill(int x, int y)
        {
            // even rows
            if (y % 2 == 0)
            {
                return evenRowFill;
            }
            else     // odd rows
            {
                return oddRowFill;
            }
        }

        /// <summary>
        /// Row 0 uses the caption font and every other row uses the rows font. Each falls back to
        /// the document's FontStyle when its UseDocumentFont flag is set; for example, y = 3 with
        /// RowsUseDocumentFont true returns Document.DocumentOptions.FontStyle.
        /// </summary>
        public FontStyle GetCellFont(int x, int y)
        {
            if (y == 0)
            {
                return CaptionUseDocumentFont ? Document.DocumentOptions.FontStyle : CaptionFontStyle;
            }

            return RowsUseDocumentFont ? Document.DocumentOptions.FontStyle : RowsFontStyle;
        }

        /// <summary>
        /// Follows the same row-0 rule as GetCellFont: the caption color for y = 0 and the rows
        /// color otherwise.
        /// </summary>
        public Color GetCellTextColor(int x, int y)
        {
            if(y == 0)
            {
                return CaptionTextColor;
            }

            return RowsTextColor;
        }

        /// <summary>
        /// Copies the configuration of the source item to this item
        /// </summary>
        /// <param name="source">Item to copy from</param>
        protected void CopyFrom(BoardDataTableDocumentItem<T> source)
        {
            // Base item data is applied first, then this table's settings, each through its
            // property setter so that setter's change handling runs.
            SetInternalData(source.GetInternalData());

            this.Location = source.Location;
            this.ShowEmptyLines = source.ShowEmptyLines;
            this.LimitPageHeight = source.LimitPageHeight;
            this.MaxPageHeightDouble = source.MaxPageHeightDouble;
            this.CurrentPage = source.CurrentPage;
            // PageCount is written directly after CurrentPage, so the copied page number is not
            // checked against the copied count here.
            this.PageCount = source.PageCount;
            this.PageGroupId = source.PageGroupId;
            // Columns, line styles and font styles are passed through Clone, while colors, flags
            // and numbers are plain assignments.
            this.Columns = source.Columns.Clone();
            this.InnerLineStyle = source.InnerLineStyle.Clone();
            this.LineStyle = source.LineStyle.Clone();
            this.CellPaddingVertical = source.CellPaddingVertical;
            this.CellPaddingHorizontal = source.CellPaddingHorizontal;
            this.HorizontalAlignment = source.HorizontalAlignment;
            this.VerticalAlignment = source.VerticalAlignment;
            // Only the row colors are carried over; this item keeps its own fill objects and
            // updates their Color.
            this.EvenRowColor = source.EvenRowColor;
            this.OddRowColor = source.OddRowColor;
            this.CaptionTextColor = source.CaptionTextColor;
            this.RowsTextColor = source.RowsTextColor;
            this.CaptionUseDocumentFont = source.CaptionUseDocumentFont;
            this.RowsUseDocumentFont = source.RowsUseDocumentFont;
            this.CaptionFontStyle = source.CaptionFontStyle.Clone();
            this.RowsFontStyle = source.RowsFontStyle.Clone();
            this.Units = source.Units;
            this.UseDocumentUnits = source.UseDocumentUnits;
            this.ValuePrecision = source.ValuePrecision;
        }
        #endregion
        #region Properties        
        public TableColumnList<T> Columns
        {
            get
            {
                return columns;
            }
            set
            {
                Set(ref columns, value);
            }
        }

        public LineStyle InnerLineStyle
        {
            get
            {
                // Every read first runs ActualizeLineStyle on the stored style, so callers see the
                // style after that step.
                ActualizeLineStyle(innerLineStyle);
                return innerLineStyle;
            }
            set
            {
                Set(ref innerLineStyle, value);
            }
        }

        public LineStyle LineStyle
        {
            get
            {
                // Applies the same on-read step as InnerLineStyle, here for the outer border
                // style.
                ActualizeLineStyle(lineStyle);
                return lineStyle;
            }
            set
            {
                Set(ref lineStyle, value);
            }
        }

        public double CellPaddingVertical
        {
            get
            {
                return cellPaddingVertical;
            }
            set
            {
                Set(ref cellPaddingVertical, value);
            }
        }

        public double CellPaddingHorizontal
        {
            get
            {
                return cellPaddingHorizontal;
            }
            set
            {
                Set(ref cellPaddingHorizontal, value);
            }
        }

        public HorizontalAlignment HorizontalAlignment
        {
            get
            {
                return horizontalAlignment;
            }
            set
            {
                Set(ref horizontalAlignment, value);
            }
        }

        public VerticalAlignment VerticalAlignment
        {
            get
            {
                return verticalAlignment;
            }
            set
            {
                Set(ref verticalAlignment, value);
            }
        }

        public Color EvenRowColor
        {
            get
            {
                return evenRowFill.Color;
            }
            set
            {
                // The early return skips the change notification when the color is unchanged;
                // otherwise the existing fill's Color is updated in place.
                if (evenRowFill.Color == value)
                {
                    return;
                }

                evenRowFill.Color = value;
                OnPropertyChanged();
            }
        }

        public Color OddRowColor
        {
            get
            {
                return oddRowFill.Color;
            }
            set
            {
                // Mirrors EvenRowColor, here for the odd-row fill.
                if (oddRowFill.Color == value)
                {
                    return;
                }

                oddRowFill.Color = value;
                OnPropertyChanged();
            }
        }

        public Color CaptionTextColor
        {
            get
            {
                return captionTextColor;
            }
            set
            {
                Set(ref captionTextColor, value);
            }
        }

        public Color RowsTextColor
        {
            get
            {
                return rowsTextColor;
            }
            set
            {
                Set(ref rowsTextColor, value);
            }
        }

        public bool CaptionUseDocumentFont
        {
            get
            {
                return captionUseDocumentFont;
            }
            set
            {
                Set(ref captionUseDocumentFont, value);
            }
        }

        public bool RowsUseDocumentFont
        {
            get
            {
                return rowsUseDocumentFont;
            }
            set
            {
                Set(ref rowsUseDocumentFont, value);
            }
        }

        public FontStyle CaptionFontStyle
        {
            get
            {
                return captionFontStyle;
            }
            set
            {
                // object.Equals returns true for the same reference or two nulls and false if only
                // one is null; otherwise it defers to FontStyle's own Equals. An equal style
                // therefore raises no notification.
                if (object.Equals(captionFontStyle, value))
                {
                    return;
                }

                captionFontStyle = value;
                OnPropertyChanged();
            }
        }

        public FontStyle RowsFontStyle
        {
            get
            {
                return rowsFontStyle;
            }
            set
            {
                if (object.Equals(rowsFontStyle, value))
                {
                    return;
                }

                rowsFontStyle = value;
                OnPropertyChanged();
            }
        }

        public bool LimitPageHeight
        {
            get
            {
                return limitPageHeight;
            }
            set
            {
                Set(ref limitPageHeight, value);
            }
        }

        /// <summary>
        /// Gives an integer view of MaxPageHeightDouble. The getter truncates toward zero, so 120.7
        /// reads as 120, and setting 120 stores 120.0.
        /// </summary>
        public int MaxPageHeight
        {
            get
            {
                return (int)MaxPageHeightDouble;
            }
            set
            {
                MaxPageHeightDouble = value;
            }
        }

        public double MaxPageHeightDouble
        {
            get
            {
                return maxPageHeight;
            }
            set
            {
                Set(ref maxPageHeight, value);
            }
        }
        
        public int CurrentPage
        {
            get
            {
                return currentPage;
            }
            set
            {
                // Values below 1 are raised to 1, so assigning 0 or -3 stores 1.
                Set(ref currentPage, Math.Max(value, 1));
            }
        }

        public bool ShowEmptyLines
        {
            get
            {
                return showEmptyLines;
            }
            set
            {
                Set(ref showEmptyLines, value);
            }
        }

        /// <summary>
        /// Set only from inside the class, through UpdatePageCount or CopyFrom.
        /// </summary>
        public int PageCount { get; private set; }

        public int PageGroupId { get; set; }

        /// <summary>
        /// Stores the new count and lowers the current page to fit: a currentPage of 5 with value 3
        /// becomes 3, while a currentPage of 2 stays 2. The field is written directly, bypassing
        /// the CurrentPage setter and its minimum of 1.
        /// </summary>
        public void UpdatePageCount(int value)
        {
            if(currentPage > value)
            {
                currentPage = value;
            }

            PageCount = value;
        }
        #endregion
    }
}

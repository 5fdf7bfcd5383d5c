/*
 * Lays out and draws a table whose cell texts come from a subclass, with a header in row 0,
 * optional column sorting and optional splitting into pages by height. Any property change of the
 * item runs OnGeometryChanged. That method clears the sort cache, measures every row height and
 * column width in sorted order, stores the page count on the item, and computes the size of the
 * current page. It then updates the item's size, location alignment, control location and bounds.
 * InternalRender draws the header and the current page's rows column by column through the
 * overridable RenderCell, and finishes with the outer border. The item's PageCount, CurrentPage,
 * MaxPageHeightDouble and ShowEmptyLines decide which rows go into the page size and are drawn.
 */
namespace Melnotro.Designer.PcbDrawing
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Linq;
    using System.Windows;
    using System.Windows.Media;
    using Melnotro.Designer.PcbDrawing.Contracts;
    using Melnotro.Designer.PcbDrawing.Implementation;
    using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
    using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
    using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items;
    using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
    using Color = System.Windows.Media.Color;
    using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

    /// <summary>
    /// Layout uses display positions: 0 is the header and later positions follow the sort order.
    /// GetCellText and the item's cell styles take data row indices, mapped through
    /// GetSortedRowIndex.
    /// </summary>
    public abstract class DataTableRandererBase<T> : BoardDataRendererBase where T : Enum
    {
        /// <summary>
        /// After the border halves are subtracted, each inner cell box grows by this much on every
        /// side.
        /// </summary>
        private const double InnerTextSizeEpsilon = 0.001;
        /// <summary>
        /// Divisor for the colour swatch inset: each side shrinks by a tenth of the cell's width or
        /// height.
        /// </summary>
        private const double ColorRectOffset = 10;
        /// <summary>
        /// Two rows, the header plus one data row. Pagination needs more rows than this, and a page
        /// is closed only once it holds at least this many.
        /// </summary>
        private const int MinimumRowCount = 2;

        [System.ComponentModel.Composition.Import]
        private ITextCachingService textCachingService;

        /// <summary>
        /// Height per display position, header first, set by CalcHeightsAndWidth. When its length
        /// matches GetRowCount, the layout is current.
        /// </summary>
        private double[] rowHeights;
        /// <summary>
        /// Width per visible column, the largest over all rows.
        /// </summary>
        private double[] columnWidths;

        /// <summary>
        /// Guards OnGeometryChanged, so a call nested inside its own update returns without
        /// recalculating.
        /// </summary>
        private bool calcingSize;

        /// <summary>
        /// Data row index for each display position from 1 on (entry k belongs to position k + 1).
        /// It is null after OnGeometryChanged until GetSortedRowIndex rebuilds it.
        /// </summary>
        private int[] sortedRows;

        /// <summary>
        /// Total rows, including the header row 0.
        /// </summary>
        public abstract int GetRowCount();

        /// <summary>
        /// x is the visible column index and y the data row index.
        /// </summary>
        public abstract string GetCellText(int x, int y);

        public BoardDataTableDocumentItem<T> TableItem { get; private set; }

        public DataTableRandererBase(BoardDataTableDocumentItem<T> item, IDrawingPageRenderer pageRenderer)
            : base(item, pageRenderer)
        {
            this.TableItem = item;
        }

        protected override bool UsesDocumentUnits => this.TableItem.UseDocumentUnits;

        /// <summary>
        /// Reads only the first entry, so at least one is expected. The item moves by the drag
        /// delta of the control point with the matching index.
        /// </summary>
        public override void ApplyControlPointLocations(ControlPointData[] locations)
        {
            var loc = locations.First();
            var old = this.ControlPoints[loc.Index];

            var delta = loc.Location - old.Location;

            this.DrawingItem.Location += delta;
        }

        /// <summary>
        /// Parses the text as an invariant-culture number and formats it as a length using the
        /// item's units and precision and the document's decimal separator and leading-zero
        /// setting. Text that does not parse gives null; a comma decimal such as "1,5" is one case.
        /// </summary>
        protected string ConvertLength(string value)
        {
            if (
                double.TryParse(
                value,
                NumberStyles.Float,
                CultureInfo.InvariantCulture,
                out double lenDouble))
            {
                return this.MeasurementUnitsService.ToLengthString(lenDouble, this.TableItem.EffectiveUnits, this.TableItem.Document.DocumentOptions.DecimalSeparator, this.TableItem.EffectiveValuePrecision, true, this.TableItem.Document.DocumentOptions.RemoveLeadingZeros);
            }

            return null;
        }

        /// <summary>
        /// Each page starts with the header height; a new page begins when the added row pushes the
        /// height past the limit, and that row is counted on the new page. With a header of 10, rows
        /// of 10 and a limit of 25, a second row would make 30, so each page holds one row.
        /// </summary>
        private int GetPageCount()
        {
            // With only rows 0 and 1, there is always one page.
            if (this.TableItem.LimitPageHeight && this.rowHeights.Length > MinimumRowCount)
            {
                var pageCount = 1;
                var currentRowCountPerPage = 1;
                var currentHeight = this.rowHeights[0];

                for (int i = 1; i < this.rowHeights.Length; i++)
                {
                    currentHeight += this.rowHeights[i];

                    // A row alone on its page stays there even when it overflows. The counter
                    // includes the header, so a break needs at least one data row already placed.
                    if (currentHeight > this.TableItem.MaxPageHeightDouble && currentRowCountPerPage >= MinimumRowCount)
                    {
                        currentRowCountPerPage = 1;
                        // The new page starts with the repeated header plus the row that
                        // overflowed.
                        currentHeight = this.rowHeights[0] + this.rowHeights[i];
                        pageCount++;
                    }

                    currentRowCountPerPage++;
                }

                return pageCount;
            }

            return 1;
        }

        /// <summary>
        /// Replays GetPageCount's break rule page by page until CurrentPage (1-based) and returns
        /// the display position that opens that page; returns 1 when not paginated. With a header
        /// of 10, rows of 10 and a limit of 25, page 2 starts at position 2.
        /// </summary>
        private int GetFirstVisibleRow()
        {
            if (this.LimitPageHeight())
            {
                var pageToCountRowCount = 1;
                var i = 1;

                while (pageToCountRowCount < this.TableItem.CurrentPage)
                {
                    var currentHeight = this.rowHeights[0];
                    var currentRowCountPerPage = 1;

                    for (; i < this.rowHeights.Length; i++)
                    {
                        currentHeight += this.rowHeights[i];

                        if (currentHeight > this.TableItem.MaxPageHeightDouble && currentRowCountPerPage >= MinimumRowCount)
                        {
                            pageToCountRowCount++;
                            // Breaking before the loop increment keeps i on the overflowing row,
                            // which is the first row of the next page.
                            break;
                        }

                        currentRowCountPerPage++;
                    }
                }

                return i;
            }

            return 1;
        }

        /// <summary>
        /// Pagination applies only when it is enabled, there are more than two rows, and the stored
        /// page count exceeds one, so it depends on UpdatePageCount having run.
        /// </summary>
        private bool LimitPageHeight()
        {
            return this.TableItem.LimitPageHeight
                && this.rowHeights.Length > MinimumRowCount
                && this.TableItem.PageCount > 1;
        }

        /// <summary>
        /// Counts the header plus the data rows of the current page. The loop stops at the first
        /// row that passes the limit once a data row is in; that row is not counted, and the + 1
        /// adds the header. With ShowEmptyLines, the loop goes past the data and adds rows of the
        /// last row's height until the limit is passed, which pads the page with blank lines.
        /// Example: header 10, rows 10, limit 25, page starting at 1: position 2 reaches 30, so the
        /// count is 2 - 1 + 1 = 2.
        /// </summary>
        private int GetVisibleRowCount()
        {
            if (this.LimitPageHeight())
            {
                var firstVisibleRow = this.GetFirstVisibleRow();
                var i = firstVisibleRow;
                var currentHeight = this.rowHeights[0];

                for (; i < this.rowHeights.Length || this.TableItem.ShowEmptyLines; i++)
                {
                    currentHeight += this.GetRowHeight(i);

                    if (
                        currentHeight > this.TableItem.MaxPageHeightDouble && i - firstVisibleRow >= 1)
                    {
                        break;
                    }
                }

                return i - firstVisibleRow + 1;
            }

            // Without pagination every row, header included, is visible.
            return this.GetRowCount();
        }

        /// <summary>
        /// True when the row heights were computed for the current row count. Until then, rendering
        /// is skipped and bounds fall back to the default rect.
        /// </summary>
        protected virtual bool HasRenderParams()
        {
            return (this.rowHeights?.Length ?? 0) == this.GetRowCount();
        }

        public override Rect GetBounds()
        {
            if (this.HasRenderParams())
            {
                return new Rect(
                    this.DrawingItem.Location,
                    this.TableItem.Size);
            }

            return BoardViewBase.DefaultRect;
        }

        /// <summary>
        /// Text height plus top and bottom padding plus half of each horizontal border line. The
        /// outer line's half is used on the table's first and last rows, the inner line's half
        /// elsewhere. Example: text 10, padding 2, inner thickness 1 and outer 2 give 10 + 4 + 1 +
        /// 0.5 = 15.5 for the header of a multi-row table.
        /// </summary>
        private double CalcCellHeight(int x, int y, double innerHalfThickness, double outerHalfThickness, double textHeight)
        {
            return textHeight + ((this.TableItem.CellPaddingVertical) * 2)
                + (y == 0 ? outerHalfThickness : innerHalfThickness) + (y >= this.GetRowCount() - 1 ? outerHalfThickness : innerHalfThickness);
        }

        /// <summary>
        /// The same rule across columns; used only for columns with no set width.
        /// </summary>
        private double CalcCellWidth(int x, int y, double innerHalfThickness, double outerHalfThickness, double textWidth)
        {
            return textWidth + ((this.TableItem.CellPaddingHorizontal) * 2)
                + (x == 0 ? outerHalfThickness : innerHalfThickness) + (x >= this.TableItem.Columns.GetVisibleColumnnCount() - 1 ? outerHalfThickness : innerHalfThickness);
        }

        /// <summary>
        /// Row heights follow the sorted order, because position y takes its text and font from its
        /// sorted data row. Each row gets the tallest cell's height. Each column gets the widest
        /// cell's width, or its set width when that is not zero.
        /// </summary>
        private void CalcHeightsAndWidth()
        {
            var innerHalfThickness = this.TableItem.InnerLineStyle.Thickness / 2;
            var outerHalfThickness = this.TableItem.LineStyle.Thickness / 2;

            var rowCount = this.GetRowCount();
            var columnsCount = this.TableItem.Columns.GetVisibleColumnnCount();
            this.rowHeights = new double[rowCount];
            this.columnWidths = new double[columnsCount];

            for (int y = 0; y < rowCount; y++)
            {
                this.rowHeights[y] = 0;
                var sortedRowIndex = this.GetSortedRowIndex(y);

                for (int x = 0; x < columnsCount; x++)
                {
                    var text = this.GetCellText(x, sortedRowIndex);
                    // An empty cell is measured as "W", so empty rows still get one line of
                    // height.
                    if (string.IsNullOrEmpty(text))
                    {
                        text = "W";
                    }

                    var font = this.TableItem.GetCellFont(x, sortedRowIndex);
                    var column = this.TableItem.Columns.GetVisibleColumn(x);
                    var columnWidth = column.Width;
                    // Measured against the column's set width, which is 0 for auto-width columns.
                    var formattedText = this.textCachingService.GetFormattedText(
                        text,
                        font,
                        this.TableItem.GetCellFill(x, sortedRowIndex).Color,
                        column.HorizontalAlignment,
                        columnWidth);

                    var rowheight = this.CalcCellHeight(x, y, innerHalfThickness, outerHalfThickness, formattedText.Height);

                    if (rowheight > this.rowHeights[y])
                    {
                        this.rowHeights[y] = rowheight;
                    }

                    // A set width is used as it stands, without padding or border halves added.
                    if (columnWidth == 0)
                    {
                        columnWidth = this.CalcCellWidth(x, y, innerHalfThickness, outerHalfThickness, formattedText.Width);
                    }

                    if (columnWidth > this.columnWidths[x])
                    {
                        this.columnWidths[x] = columnWidth;
                    }
                }
            }
        }

        /// <summary>
        /// Bounds are the table size at the local origin (0, 0) with an identity matrix, in line
        /// with UpdateTransform doing nothing.
        /// </summary>
        public override void UpdateBoundsAndMatrix()
        {
            var fullBounds = this.GetBounds();
            fullBounds.Location = new System.Windows.Point(0, 0);
            this.Bounds = fullBounds;
            this.Matrix = System.Windows.Media.Matrix.Identity;
        }

        /// <summary>
        /// Puts the control location one table height above the canvas point of the item Location,
        /// then rebuilds the control points for the new geometry.
        /// </summary>
        protected void UpdateControlLocation()
        {
            var bounds = this.GetBounds();
            var newControlLocation = (this.PageRenderer.PointOnPageToCanvas(this.DrawingItem.Location).ToVector() + new Vector(0, -bounds.Height)).ToWindowsPoint();
            this.ControlLocation = newControlLocation;

            this.UpdateControlPoints();
        }

        protected override void
            HandleDrawingItemPropertyChange(object sender, PropertyChangedEventArgs e)
        {
            base.HandleDrawingItemPropertyChange(sender, e);
            // Every property change re-runs the full layout; the guard in OnGeometryChanged
            // absorbs nested calls.
            this.OnGeometryChanged(true);
        }

        protected override void UpdateTransform()
        {
        }

        /// <summary>
        /// Width is the sum of all columns. With pagination, height is the header plus the current
        /// page's rows, padded lines included; otherwise it is the sum of all rows. Example: first
        /// row 1 and 2 visible rows give count 2, so only row 1 is added to the header.
        /// </summary>
        private Size CalcSize()
        {
            double height;
            if (this.LimitPageHeight())
            {
                height = this.rowHeights[0];
                var firstRowIndex = this.GetFirstVisibleRow();
                var count = firstRowIndex + this.GetVisibleRowCount() - 1;
                for (int i = firstRowIndex; i < count; i++)
                {
                    height += this.GetRowHeight(i);
                }
            }
            else
            {
                height = this.rowHeights.Sum();
            }

            return new Size(this.columnWidths.Sum(), height);
        }

        /// <summary>
        /// Order matters. Heights must exist before the page count is computed, and the page count
        /// must be on the item before CalcSize, because LimitPageHeight reads it. The size must be
        /// updated before alignment, control location and bounds read it.
        /// </summary>
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            if (!this.calcingSize)
            {
                this.calcingSize = true;
                try
                {
                    // Clearing the cache makes the first GetSortedRowIndex call re-sort with the
                    // current data and sort settings.
                    this.sortedRows = null;
                    var oldTableSize = this.TableItem.Size;
                    this.CalcHeightsAndWidth();
                    this.TableItem.UpdatePageCount(this.GetPageCount());
                    var tableSize = this.CalcSize();
                    this.TableItem.UpdateSize(tableSize);
                    // Adjusts the location from the old and new sizes; the sheet size is null when
                    // there is no page.
                    LocationAlignment.Align(this.TableItem, oldTableSize.ToVector(), this.TableItem.Size.ToVector(), this.PageRenderer?.Page?.SheetProperties.Size);

                    this.UpdateControlLocation();
                    this.UpdateBoundsAndMatrix();
                }
                finally
                {
                    // Reset in finally, so an exception does not block all later recalculations.
                    this.calcingSize = false;
                }
            }
        }

        /// <summary>
        /// Removes half of each border line from the cell box, using the outer line's half on table
        /// edges, then grows the result by InnerTextSizeEpsilon on each side. The y check compares
        /// against the full row count, so on a paginated page only the table's last row counts as
        /// an edge.
        /// </summary>
        private Rect CalcInnerCellBounds(int x, int y, Rect fullBounds, double innerHalfThickness, double outerHalfThickness)
        {
            var leftSide = x == 0 ? fullBounds.Left + outerHalfThickness : fullBounds.Left + innerHalfThickness;
            var rightSide = x >= this.TableItem.Columns.GetVisibleColumnnCount() - 1 ? fullBounds.Right - outerHalfThickness : fullBounds.Right - innerHalfThickness;
            var topSide = y == 0 ? fullBounds.Top + outerHalfThickness : fullBounds.Top + innerHalfThickness;
            var bottomSide = y >= this.GetRowCount() - 1 ? fullBounds.Bottom - outerHalfThickness : fullBounds.Bottom - innerHalfThickness;

            var myBounds = new Rect(new Point(leftSide, topSide), new Point(rightSide, bottomSide));

            myBounds.Inflate(InnerTextSizeEpsilon, InnerTextSizeEpsilon);
            return myBounds;
        }

        /// <summary>
        /// Draws the inner line on each side that is not at the table edge, so a shared edge is
        /// drawn by both neighbouring cells. The outer border is drawn once, at the end of
        /// InternalRender.
        /// </summary>
        protected void DefaultRenderCellBorders(DrawingContextWrapper context, Rect bounds, int x, int y)
        {
            if (x > 0)
            {
                context.DrawLine(bounds.TopLeft, bounds.BottomLeft, this.TableItem.InnerLineStyle);
            }

            if (x < this.TableItem.Columns.GetVisibleColumnnCount() - 1)
            {
                context.DrawLine(bounds.TopRight, bounds.BottomRight, this.TableItem.InnerLineStyle);
            }

            if (y > 0)
            {
                context.DrawLine(bounds.TopRight, bounds.TopLeft, this.TableItem.InnerLineStyle);
            }

            if (y < this.GetRowCount() - 1)
            {
                context.DrawLine(bounds.BottomLeft, bounds.BottomRight, this.TableItem.InnerLineStyle);
            }
        }

        /// <summary>
        /// Insets by a tenth on each side, keeping the middle 80 percent: a 50 by 20 box becomes 40
        /// by 16.
        /// </summary>
        private Rect GetColorRect(Rect innerBounds)
        {
            var textRect = innerBounds;
            textRect.Inflate(-innerBounds.Width / ColorRectOffset, -innerBounds.Height / ColorRectOffset);
            return textRect;
        }

        /// <summary>
        /// Copies alpha and the three colour channels from a System.Drawing colour into a WPF
        /// colour.
        /// </summary>
        private Color ConvertColor(System.Drawing.Color color)
        {
            return Color.FromArgb(color.A, color.R, color.G, color.B);
        }

        protected void DrawSingleColorCell(DrawingContextWrapper wrapper, Rect innerBounds, System.Drawing.Color color)
        {
            var textRect = this.GetColorRect(innerBounds);
            wrapper.DrawRectangle(textRect, null, new FillStyle() { Color = this.ConvertColor(color) });
        }

        /// <summary>
        /// Left half in the first colour, right half in the second.
        /// </summary>
        protected void DrawDoubleColorCell(DrawingContextWrapper wrapper, Rect innerBounds, System.Drawing.Color color, System.Drawing.Color color2)
        {
            var textRect = this.GetColorRect(innerBounds);

            var halfWidth = textRect.Width / 2;

            var leftHalfRect = new Rect(
                textRect.Left,
                textRect.Top,
                halfWidth,
                textRect.Height);
            wrapper.DrawRectangle(leftHalfRect, null, new FillStyle() { Color = this.ConvertColor(color) });

            var rightHalfRect = new Rect(
                leftHalfRect.Right,
                textRect.Top,
                halfWidth,
                textRect.Height);
            wrapper.DrawRectangle(rightHalfRect, null, new FillStyle() { Color = this.ConvertColor(color2) });
        }

        /// <summary>
        /// Left half in the first colour; the right half is split into a top part in the second
        /// colour and a bottom part in the third.
        /// </summary>
        protected void DrawTripleColorCell(DrawingContextWrapper wrapper, Rect innerBounds, System.Drawing.Color color, System.Drawing.Color color2, System.Drawing.Color color3)
        {
            var textRect = this.GetColorRect(innerBounds);

            var halfWidth = textRect.Width / 2;

            var leftHalfRect = new Rect(
                textRect.Left,
                textRect.Top,
                halfWidth,
                textRect.Height);
            wrapper.DrawRectangle(leftHalfRect, null, new FillStyle() { Color = this.ConvertColor(color) });

            var rightHalfRect = new Rect(
                leftHalfRect.Right,
                textRect.Top,
                halfWidth,
                textRect.Height);

            var rightHalfRect2 = new Rect(
                rightHalfRect.Left,
                rightHalfRect.Top,
                halfWidth,
                textRect.Height / 2);
            wrapper.DrawRectangle(rightHalfRect2, null, new FillStyle() { Color = this.ConvertColor(color2) });

            var rightHalfRect3 = new Rect(
                rightHalfRect.Left,
                rightHalfRect2.Bottom,
                halfWidth,
                textRect.Height / 2);
            wrapper.DrawRectangle(rightHalfRect3, null, new FillStyle() { Color = this.ConvertColor(color3) });
        }

        /// <summary>
        /// Fills the cell background when the item gives a fill. If the cell text parses as a
        /// colour, it also draws an inset swatch of that colour.
        /// </summary>
        protected void DefaultDrawColorCell(DrawingContextWrapper wrapper, int i, int j, Rect innerBounds)
        {
            var cellFill = this.TableItem.GetCellFill(i, j);
            if (cellFill != null)
            {
                wrapper.DrawRectangle(innerBounds, null, cellFill);
            }

            if (DrawingColorExtension.TryStringToColor(this.GetCellText(i, j), out var color))
            {
                this.DrawSingleColorCell(wrapper, innerBounds, color);
            }
        }

        /// <summary>
        /// Draws the cell text clipped to the box and vertically centred, aligned as the column
        /// sets, with the cell's own colour, font and fill.
        /// </summary>
        protected void DefaultRenderCellContent(DrawingContextWrapper context, int i, int j, Rect bounds)
        {
            TextRenderingHelper.Render(
                context,
                this.textCachingService,
                this.GetCellText(i, j),
                bounds,
                this.TableItem.CellPaddingVertical,
                this.TableItem.CellPaddingHorizontal,
                clipToBounds: true,
                rotation: 0,
                this.TableItem.GetCellTextColor(i, j),
                this.TableItem.GetCellFont(i, j),
                Contracts.VerticalAlignment.Center,
                this.TableItem.Columns.GetVisibleColumn(i).HorizontalAlignment,
                this.TableItem.GetCellFill(i, j));
        }

        /// <summary>
        /// Overridable per cell; j is already the data row index. The default draws the content,
        /// then the inner borders over it.
        /// </summary>
        protected virtual void RenderCell(DrawingContextWrapper wrapper, int i, int j, Rect bounds, Rect innerBounds)
        {
            this.DefaultRenderCellContent(wrapper, i, j, innerBounds);
            this.DefaultRenderCellBorders(wrapper, bounds, i, j);
        }

        /// <summary>
        /// Data rows are positions 1 to count - 1; the header is never sorted. Without a sorted
        /// column, the data order is kept.
        /// </summary>
        private void SortRows()
        {
            this.sortedRows = Enumerable.Range(1, this.GetRowCount() - 1).ToArray();

            if (this.TableItem.Columns.HasSorting())
            {
                Array.Sort(this.sortedRows, new DataTableRowComparer<T>(this));
            }
        }

        /// <summary>
        /// Maps a display position to a data row. Position 0 stays 0, and positions past the data
        /// (the padding lines) are returned unchanged. With sortedRows [3, 1, 2], position 1 gives
        /// 3 and position 5 gives 5.
        /// </summary>
        private int GetSortedRowIndex(int index)
        {
            if (index == 0)
            {
                return 0;
            }

            // Rebuilds the cache when it is null or its length no longer matches the data row
            // count.
            if (this.sortedRows?.Length != this.GetRowCount() - 1)
            {
                this.SortRows();
            }

            return index > this.sortedRows.Length ? index : this.sortedRows[index - 1];
        }

        /// <summary>
        /// Positions past the data, used for padding lines, take the last row's height.
        /// </summary>
        private double GetRowHeight(int row)
        {
            if (row >= this.rowHeights.Length)
            {
                return this.rowHeights[this.rowHeights.Length - 1];
            }

            return this.rowHeights[row];
        }

        /// <summary>
        /// Draws column by column, with y restarting at 0 for each column. Display position 0 is
        /// always the header, followed by positions from the page's first row onward.
        /// </summary>
        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            if (this.GetRowCount() <= 0)
            {
                return;
            }

            if (!this.HasRenderParams())
            {
                return;
            }

            var innerHalfThickness = this.TableItem.InnerLineStyle.Thickness / 2;
            var outerHalfThickness = this.TableItem.LineStyle.Thickness / 2;

            var firstRow = this.GetFirstVisibleRow();
            var visibleRows = this.GetVisibleRowCount();

            double x = 0;
            for (var i = 0; i < this.TableItem.Columns.GetVisibleColumnnCount(); i++)
            {
                double y = 0;
                for (var j = 0; j < visibleRows; j++)
                {
                    // Example: with firstRow 4, j = 1 draws position 4 and j = 2 draws position 5.
                    var rowIndex = j == 0 ? 0 : firstRow + j - 1;
                    var realHeight = this.GetRowHeight(rowIndex);

                    var bounds = new Rect(new Point(x, y), new Size(this.columnWidths[i], realHeight));
                    // Edge checks use the display position; RenderCell receives the sorted data
                    // row.
                    var innerBounds = this.CalcInnerCellBounds(i, rowIndex, bounds, innerHalfThickness, outerHalfThickness);
                    this.RenderCell(wrapper, i, this.GetSortedRowIndex(rowIndex), bounds, innerBounds);

                    y += realHeight;
                }

                x += this.columnWidths[i];
            }

            // The outer border is drawn last, over all cells, with a transparent fill so cell
            // contents stay visible.
            var tableFill = new FillStyle { Color = Colors.Transparent };
            wrapper.DrawRectangle(new Rect(this.GetBounds().Size), this.TableItem.LineStyle, tableFill);
        }

        public override bool HasText => true;

        /// <summary>
        /// Plain text of all rows in data order, header first, ignoring sorting and pages; cells
        /// are separated by tabs and rows by new lines.
        /// </summary>
        public override string GetText()
        {
            var wordBuilder = new System.Text.StringBuilder();
            var columnsCount = this.TableItem.Columns.GetVisibleColumnnCount();
            var rowCount = this.GetRowCount();
            for (var j = 0; j < rowCount; j++)
            {
                if (j > 0)
                {
                    wordBuilder.Append(Environment.NewLine);
                }

                for (var i = 0; i < columnsCount; i++)
                {
                    if (i > 0)
                    {
                        wordBuilder.Append("\t");
                    }

                    wordBuilder.Append(this.GetCellText(i, j));
                }
            }

            return wordBuilder.ToString();
        }
    }
}

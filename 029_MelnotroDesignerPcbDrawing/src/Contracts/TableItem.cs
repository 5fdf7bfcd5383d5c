/*
 * Models a table placed on a drawing page: a jagged grid of cells stored row by row, merge spans
 * kept on origin cells, a selection between SelStart and SelEnd, table-wide style values, and a
 * child collection holding the linked title text. Every structural change (setting Rows,
 * inserting, deleting, merging) ends by rebuilding MergedMap, which records for each covered cell
 * the coordinates of the cell whose span covers it. The selection queries read that map so a
 * merged block is taken or skipped as a whole. Setting SelStart copies the chosen cell's style
 * into the table-level properties. The nested State snapshot carries styles and child data between
 * GetState and SetState, which Clone uses together with a cell-by-cell copy of the grid.
 */
using Melnotro.Designer.PcbDrawing.Implementation.Model.DataStructures;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics;
using Melnotro.Designer.PcbDrawing.Implementation.Model.Graphics.Items;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;

namespace Melnotro.Designer.PcbDrawing.Contracts
{
    /// <summary>
    /// A rectangle item that also serves as a child container by forwarding to an
    /// ElementItemCollection, and exposes a Location that moves its Rect.
    /// </summary>
    public sealed class TableItem : RectangleDocumentItem, IElementItemCollectionDocumentItem,ILocation
    {
        #region Events
        /// <summary>
        /// Re-raised from the inner collection with this table as the sender; see
        /// ElementsElementAdded.
        /// </summary>
        public event Action<IElementItemCollection, IElementItem> ChildAdded;
        public event Action<IElementItemCollection, IElementItem> ChildRemoved;
        #endregion Events

        #region Constants
        /// <summary>
        /// The same tab that GetSelectedCellsText writes between cells of one row.
        /// </summary>
        public const string ItemSeparator = "\t";
        /// <summary>
        /// Created in both constructors and set to null by Dispose; it holds the children,
        /// including the title.
        /// </summary>
        private ElementItemCollection elements;

        /// <summary>
        /// A snapshot of table styles and child internal data. It holds no cells, so Clone copies
        /// Rows separately after applying a State.
        /// </summary>
        public class State
        {
            /// <summary>
            /// Built once with the parameterless constructor. The TableItem field initializers
            /// below read their starting values from it.
            /// </summary>
            public static readonly State Default = new State();

            public State()
            {
                #region Children

                // The title data starts from the linked-text defaults, and then its font and
                // caption are overridden.
                var title = LinkedTextElementItem.LinkedTextInternalData.GetLinkedTextDefaultData();
                title.FontStyle = new FontStyle("Arial", 14);
                title.Title = "Table";

                ChildrenInternalDatas = new[]
                {
                    title,
                };

                #endregion Children

                Rect = new Rect();
                TextFont = new FontStyle
                {
                    FamilyName = "Arial",
                    Size = 14,
                    Decorations = FontDecorationFlags.None,
                };

                LineStyle = new LineStyle()
                {
                    Color = Colors.Black,
                    ThicknessPresetId = 1,
                    DashPatternPresetId = 0,
                };
                InnerLineStyle = LineStyle.Clone();
                CellBackgroundColor = Color.FromRgb(230, 230, 219);
                UseDocumentFont = false;
                TextColor = Colors.Black;
                RowsCount = 6;
                ColumnsCount = 6;
                ColumnWidth = 100;
                RowHeight = 0;
                Payload = string.Empty;
                CellPaddingVertical = 3;
                CellPaddingHorizontal = 3;

                HorizontalTextAlignment = HorizontalAlignment.Left;
                VerticalAlignment = VerticalAlignment.Top;
                HorizontalAlignment = HorizontalAlignment.Left;
            }


            /// <summary>
            /// Reads the live values of the given table. Child data is taken through
            /// GetInternalData and collected into an array at capture time.
            /// </summary>
            public State(TableItem source)
            {
                ChildrenInternalDatas = source.Children.Select(elementItem => elementItem.GetInternalData()).ToArray();

                Rect = source.Rect;
                TextFont = source.TextFont.Clone();
                LineStyle = source.LineStyle.Clone();
                InnerLineStyle = source.InnerLineStyle.Clone();
                CellBackgroundColor = source.CellBackgroundColor;
                UseDocumentFont = source.UseDocumentFont;
                TextColor = source.TextColor;
                RowsCount = source.RowsCount;
                ColumnsCount = source.ColumnsCount;
                ColumnWidth = source.ColumnWidth;
                RowHeight = source.RowHeight;
                CellPaddingVertical = source.CellPaddingVertical;
                CellPaddingHorizontal = source.CellPaddingHorizontal;

                HorizontalTextAlignment = source.HorizontalTextAlignment;
                VerticalTextAlignment = source.VerticalTextAlignment;
                HorizontalAlignment = source.HorizontalAlignment;
                VerticalAlignment = source.VerticalAlignment;
            }

            /// <summary>
            /// The first linked-text entry among the child data, or null when there is none;
            /// SetState passes it to the table's Title.
            /// </summary>
            public LinkedTextElementItem.LinkedTextInternalData Title => ChildrenInternalDatas.OfType<LinkedTextElementItem.LinkedTextInternalData>().FirstOrDefault();
            public IEnumerable<IInternalData> ChildrenInternalDatas { get; }
            public Rect Rect { get; private set; }
            public FontStyle TextFont { get; private set; }
            public LineStyle LineStyle { get; private set; }
            public Color CellBackgroundColor { get; private set; }
            public bool UseDocumentFont { get; private set; }
            public Color TextColor { get; private set; }
            public bool IsShowFooter { get; private set; }
            public string Payload { get; private set; }
            public int ColumnsCount { get; private set; }
            public int RowsCount { get; private set; }
            public double ColumnWidth { get; private set; }
            public double RowHeight { get; private set; }
            public double CellPaddingVertical { get; private set; }
            public double CellPaddingHorizontal { get; private set; }
            public LineStyle InnerLineStyle { get; internal set; }
            public HorizontalAlignment HorizontalTextAlignment { get; internal set; }
            public VerticalAlignment VerticalTextAlignment { get; internal set; }
            public HorizontalAlignment HorizontalAlignment { get; internal set; }
            public VerticalAlignment VerticalAlignment { get; internal set; }
        }

        #endregion Constants



        #region HelperElements
        TableItemCell[][] rows;
        CellCoords? selStart;

        /// <summary>
        /// The steps run in this order. Handlers come off the old cells first so they stop
        /// notifying this table. The selection is cleared because old coordinates may not exist in
        /// the new grid. Handlers then go onto the new cells. MergedMap is rebuilt last because it
        /// reads RowsCount and ColumnsCount from the newly assigned rows.
        /// </summary>
        public TableItemCell[][] Rows
        {
            get { return rows; }
            set
            {
                if(this.rows != null)
                    DetachCells();

                SelEnd = null;
                SelStart = null;

                this.rows = value;
                if (this.rows != null)
                    AttachCells();

                UpdateMergedMap();
                OnPropertyChanged(nameof(Rows));
            }
        }

        /// <summary>
        /// Inserts one cell at index in every row. When no cells are given, each new cell copies
        /// the RowHeight of its row's first cell; when cells are given, columns[i] goes into row i,
        /// so the array needs at least RowsCount entries. The rows are edited in place rather than
        /// through the Rows setter, so the handler is attached here to each new cell only. Example:
        /// in a 3×2 grid, InsertColumn(1) turns every 2-cell row into 3 cells, with the new cell at
        /// position 1.
        /// </summary>
        public void InsertColumn(int index, TableItemCell[] columns = null)
        {
            for (int i = 0; i < Rows.Length; i++)
            {
                var list = Rows[i].ToList();
                TableItemCell column;
                if (columns == null)
                {
                    column = new TableItemCell(this);
                    if (list.Count > 0)
                        column.RowHeight = list[0].RowHeight;
                }
                else
                    column = columns[i];

                column.PropertyChanged += HandleCellPropertyChanged;
                list.Insert(index, column);
                Rows[i] = list.ToArray();
            }
            UpdateMergedMap();
            OnPropertyChanged(nameof(Rows));
        }

        /// <summary>
        /// Goes through the Rows setter, so every cell is detached and reattached, the selection is
        /// cleared and the map is rebuilt. When row is null, the new cells take their column widths
        /// from the first row, which must exist for First to succeed.
        /// </summary>
        public void InsertRow(int index, TableItemCell[] row = null)
        {
            var rows = Rows.ToList();

            var columns = row;
            if (columns == null)
            {
                var model = Rows.First();
                columns = new TableItemCell[model.Length];
                for (int i = 0; i < columns.Length; i++)
                {
                    columns[i] = new TableItemCell(this);
                    columns[i].ColumnWidth = model[i].ColumnWidth;
                }
            }

            rows.Insert(index, columns);
            Rows = rows.ToArray();
        }

        /// <summary>
        /// Keeps at least one row. Before removal, any cell above the deleted row whose RowSpan
        /// reaches into it loses one row of span. Example: a cell at y=1 with RowSpan 3 covers rows
        /// 1 to 3; deleting row 2 gives 1+3&gt;2, so RowSpan becomes 2. The removal itself goes
        /// through the Rows setter.
        /// </summary>
        public void DeleteRow(int index)
        {
            if (RowsCount <= 1)
                return;

            for (int x = 0; x < ColumnsCount; x++)
            {
                for (int y = 0; y < index; y++)
                {
                    var cell = GetCell(new CellCoords(x, y));
                    if (y + cell.RowSpan > index)
                        cell.RowSpan--;
                }
            }

            var rows = Rows.ToList();
            rows.RemoveAt(index);
            Rows = rows.ToArray();
        }

        /// <summary>
        /// Column counterpart of DeleteRow: spans of cells left of the column that reach into it
        /// shrink by one. Because the rows are edited in place, this method repeats the Rows
        /// setter's work by hand: it detaches the removed cells, clears the selection, rebuilds the
        /// map and raises the change.
        /// </summary>
        public void DeleteColumn(int index)
        {
            if (ColumnsCount <= 1)
                return;

            for (int x = 0; x < index; x++)
            {
                for (int y = 0; y < RowsCount; y++)
                {
                    var cell = GetCell(new CellCoords(x, y));
                    if (x + cell.ColumnSpan > index)
                        cell.ColumnSpan--;
                }
            }

            for (int i = 0; i < Rows.Length; i++)
            {
                var columns = Rows[i].ToList();
                columns[index].PropertyChanged -= HandleCellPropertyChanged;
                columns.RemoveAt(index);
                Rows[i] = columns.ToArray();
            }

            SelStart = null;
            SelEnd = null;
            UpdateMergedMap();
            OnPropertyChanged(nameof(Rows));
        }

        /// <summary>
        /// The out values are the spans the origin cell had before the merge, so a caller can later
        /// restore them through UnmergeCells. The origin is formed from the smallest selected X and
        /// the smallest selected Y. Spans only grow (Math.Max) to reach the largest selected
        /// coordinates. Example: selecting (1,1)–(2,2) gives origin (1,1) with RowSpan 2 and
        /// ColumnSpan 2. With no full selection, the outs stay 1 and only the rebuild and
        /// notification happen.
        /// </summary>
        public void MergeCells(out int rowSpan, out int colSpan)
        {
            rowSpan = 1;
            colSpan = 1;
            if (SelStart != null && SelEnd != null)
            {
                var selectedCells = GetSelectedCells().ToArray();
                var minCoord = new CellCoords(selectedCells.Min(s => s.X), selectedCells.Min(s => s.Y));
                var cell = GetCell(minCoord);
                rowSpan = cell.RowSpan;
                colSpan = cell.ColumnSpan;

                cell.RowSpan = Math.Max(cell.RowSpan, selectedCells.Max(s => s.Y) - minCoord.Y + 1);
                cell.ColumnSpan = Math.Max(cell.ColumnSpan, selectedCells.Max(s => s.X) - minCoord.X + 1);
            }
            UpdateMergedMap();
            OnPropertyChanged(nameof(Rows));
        }

        /// <summary>
        /// Writes the given spans back onto the merge origin of the cell at SelStart. Passing 1 and
        /// 1 splits the merge completely.
        /// </summary>
        public void UnmergeCells(int rowSpan, int colSpan)
        {
            if (SelStart != null)
            {
                // If SelStart lies inside a merged block, the map gives that block's origin;
                // otherwise SelStart is itself the origin. SelEnd plays no part here.
                var cell = GetCell(GetMergedMap(SelStart.Value) ?? SelStart.Value);
                cell.RowSpan = rowSpan;
                cell.ColumnSpan = colSpan;
            }

            UpdateMergedMap();
            OnPropertyChanged(nameof(Rows));
        }

        /// <summary>
        /// No bounds check. Rows is indexed row first (Y, then X), the reverse of MergedMap's [x,
        /// y].
        /// </summary>
        public TableItemCell GetCell(CellCoords coords)
        {
            return Rows[coords.Y][coords.X];
        }

        /// <summary>
        /// Moves one step in the given direction. Stepping past the bottom goes to the top of the
        /// next column, past the top to the bottom of the previous column, past the right end to
        /// the start of the next row, and past the left end to the end of the previous row. Going
        /// past the last cell wraps to (0,0), and going before the first wraps to the last cell.
        /// The loop repeats while it lands on a covered cell, so merged blocks are passed over.
        /// Example: in a 3×3 grid, (2,2) with direction (1,0) becomes x=0, y=3 and then wraps to
        /// (0,0).
        /// </summary>
        public CellCoords GetNextCell(CellCoords coords, int dirX, int dirY)
        {
            var x = coords.X;
            var y = coords.Y;

            do
            {
                if (MathService.InRange(y + dirY, 0, RowsCount - 1)
                    && MathService.InRange(x + dirX, 0, ColumnsCount - 1))
                {
                    x += dirX;
                    y += dirY;
                }
                else if (y + dirY >= RowsCount)
                {
                    y = 0;
                    x++;
                }
                else if (y + dirY < 0)
                {
                    y = RowsCount - 1;
                    x--;
                }
                else if (x + dirX >= ColumnsCount)
                {
                    x = 0;
                    y++;
                }
                else if (x + dirX < 0)
                {
                    x = ColumnsCount - 1;
                    y--;
                }

                if (x >= ColumnsCount || y >= RowsCount)
                {
                    x = 0;
                    y = 0;
                }

                if (x < 0 || y < 0)
                {
                    x = ColumnsCount - 1;
                    y = RowsCount - 1;
                }

            }
            while (MergedMap[x, y] != null);

            return new CellCoords(x, y);
        }

        /// <summary>
        /// Reads the field directly and, like the other overload, does no bounds check.
        /// </summary>
        public TableItemCell GetCell(int x, int y)
        {
            return this.rows[y][x];
        }

        /// <summary>
        /// Every assignment, including null, refreshes the table-level style values from the
        /// selected cell, or from (0,0) when the value is null.
        /// </summary>
        public CellCoords? SelStart
        {
            get => this.selStart;
            set
            {
                selStart = value;
                UpdateDefaultValues();
            }
        }

        /// <summary>
        /// A plain property that triggers no refresh. MergeCells, CalcSelectedParams and
        /// GetSelectedCells treat the selection as a range only when both ends are set.
        /// </summary>
        public CellCoords? SelEnd { get; set; }

        /// <summary>
        /// Indexed [x, y]. A covered cell holds its origin's coordinates; origins and unmerged
        /// cells hold null. UpdateMergedMap replaces the whole array each time.
        /// </summary>
        public CellCoords?[,] MergedMap { get; private set; }

        /// <summary>
        /// Scans column by column, top to bottom. A cell already marked as covered is skipped, so
        /// its own spans are ignored. Spans are cut off at the table edge. Example: origin (0,0)
        /// with ColumnSpan 2 and RowSpan 2 marks (1,0), (0,1) and (1,1) with (0,0).
        /// </summary>
        void UpdateMergedMap()
        {
            MergedMap = new CellCoords?[ColumnsCount, RowsCount];

            for (int x = 0; x < ColumnsCount; x++)
            {
                for (int y = 0; y < RowsCount; y++)
                {
                    if (MergedMap[x, y] == null)
                    {
                        var cell = GetCell(x, y);
                        for (int spanX = 1; spanX <= cell.ColumnSpan && x + spanX <= ColumnsCount; spanX++)
                        {
                            for (int spanY = 1; spanY <= cell.RowSpan && y + spanY <= RowsCount; spanY++)
                            {
                                if (spanX == 1 && spanY == 1)
                                    continue;
                                MergedMap[x + spanX - 1, y + spanY - 1] = new CellCoords(x, y);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Takes the cell at SelStart, or the top-left cell when nothing is selected, and copies
        /// its text, size, padding and alignment into the table-level properties inside one
        /// BeginUpdate/EndUpdate batch. In an empty grid with no selection, nothing changes.
        /// </summary>
        public void UpdateDefaultValues()
        {
            TableItemCell firstCell = null;
            if (selStart.HasValue)
                firstCell = GetCell(selStart.Value);
            else
            {
                if (RowsCount > 0 && ColumnsCount > 0)
                    firstCell = GetCell(0, 0);
            }

            if (firstCell != null)
            {
                BeginUpdate();
                try
                {
                    TextFont = firstCell.TextFont;
                    TextColor = firstCell.TextColor;
                    ColumnWidth = firstCell.ColumnWidth;
                    RowHeight = firstCell.RowHeight;
                    CellBackgroundColor = firstCell.CellBackgroundColor;
                    CellPaddingHorizontal = firstCell.CellPaddingHorizontal;
                    CellPaddingVertical = firstCell.CellPaddingVertical;
                    HorizontalTextAlignment = firstCell.HorizontalTextAlignment;
                    VerticalTextAlignment = firstCell.VerticalTextAlignment;
                }
                finally
                {
                    EndUpdate(true);
                }
            }
        }

        /// <summary>
        /// Paired with DetachCells. Each call adds one subscription per cell, so calls that are not
        /// balanced would deliver cell events more than once.
        /// </summary>
        void AttachCells()
        {
            foreach (var row in Rows)
                foreach (var cell in row)
                    cell.PropertyChanged += HandleCellPropertyChanged;
        }

        void DetachCells()
        {
            foreach (var row in Rows)
                foreach (var cell in row)
                    cell.PropertyChanged -= HandleCellPropertyChanged;
        }

        /// <summary>
        /// Span changes rebuild the map before the change is re-raised, so listeners see a current
        /// MergedMap. Every cell property is re-raised on the table under the same name.
        /// </summary>
        private void HandleCellPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs changed)
        {
            if (changed.PropertyName == nameof(TableItemCell.ColumnSpan) ||
                    changed.PropertyName == nameof(TableItemCell.RowSpan))
                UpdateMergedMap();
            OnPropertyChanged(changed.PropertyName);
        }

        /// <summary>
        /// Resolves (x, y) to its merge origin and checks that the whole block (origin plus spans
        /// minus one) fits inside the inclusive bounds. Example: origin (1,1) with 2×2 spans
        /// reaches (2,2), so it fits 0..2 but not 0..1.
        /// </summary>
        bool CellInRange(int x, int y, int minX, int minY, int maxX, int maxY)
        {
            var merge1 = MergedMap[x, y] ?? new CellCoords(x, y);
            var cell = GetCell(merge1);
            return merge1.X >= minX
                    && merge1.Y >= minY
                    && merge1.X + cell.ColumnSpan - 1 <= maxX
                    && merge1.Y + cell.RowSpan - 1 <= maxY;
        }

        /// <summary>
        /// Null means the coordinates are not covered by another cell's span.
        /// </summary>
        public CellCoords? GetMergedMap(CellCoords coords)
        {
            return MergedMap[coords.X, coords.Y];
        }

        /// <summary>
        /// Sorts the two corners so that start ≤ end, then extends the end by the spans of the cell
        /// at the bottom-right corner and clamps to the grid. With no full selection, the whole
        /// table is returned. Example: SelStart (3,1) and SelEnd (1,2), where cell (3,2) has
        /// ColumnSpan 2, give X 1..4 and Y 1..2, with 4 clamped to ColumnsCount−1.
        /// </summary>
        public void CalcSelectedParams(out int startX, out int startY, out int endX, out int endY)
        {
            if (this.SelStart != null && this.SelEnd != null)
            {
                startX = Math.Min(
                    this.SelEnd.Value.X,
                    this.SelStart.Value.X);

                endX = Math.Max(
                    this.SelEnd.Value.X,
                    this.SelStart.Value.X);

                startY = Math.Min(
                    this.SelEnd.Value.Y,
                    this.SelStart.Value.Y);

                endY = Math.Max(
                    this.SelEnd.Value.Y,
                    this.SelStart.Value.Y);

                var cell = GetCell(endX, endY);

                endX += cell.ColumnSpan - 1;
                endY += cell.RowSpan - 1;


                startX = Math.Max(0, startX);
                startY = Math.Max(0, startY);

                endX = Math.Min(endX, ColumnsCount - 1);
                endY = Math.Min(endY, RowsCount - 1);
            }
            else
            {
                startX = 0;
                startY = 0;
                endX = this.ColumnsCount - 1;
                endY = this.RowsCount - 1;
            }
        }

        /// <summary>
        /// An iterator, so it reads MergedMap and the selection only when enumerated. A one-cell
        /// selection yields that cell even if it is covered, and two ends inside the same merged
        /// block yield the block's origin. Otherwise the rectangle is trimmed until no block sticks
        /// out of it, and only uncovered coordinates are yielded.
        /// </summary>
        public IEnumerable<CellCoords> GetSelectedCells()
        {

            if (this.SelStart != null && this.SelEnd != null)
            {
                if (this.SelStart.Value == this.SelEnd.Value)
                {
                    yield return SelStart.Value;
                    yield break;
                }

                if (GetMergedMap(SelStart.Value) != null &&
                    GetMergedMap(SelStart.Value) == GetMergedMap(SelEnd.Value))
                {
                    yield return GetMergedMap(SelStart.Value).Value;
                    yield break;
                }

                CalcSelectedParams(out var startX, out var startY, out var endX, out var endY);

                // The start is moved right until the top-left cell lies fully inside the
                // rectangle.
                while (startX <= endX && !CellInRange(startX, startY, startX, startY, endX, endY))
                    startX++;

                // When the block at (x, y) does not fit, the rectangle is cut: below the first
                // row, the bottom moves up to the row above; in the first row, the right edge
                // moves to the previous column. The loops keep running against the new bounds.
                // Example: in (0,0)–(2,2), an origin at (1,0) with RowSpan 4 fails at y=0, so endX
                // becomes 0.
                for (int x = startX; x <= endX; x++)
                {
                    for (int y = startY; y <= endY; y++)
                    {
                        if (!CellInRange(x, y, startX, startY, endX, endY))
                        {
                            if (y - 1 >= startY)
                                endY = y - 1;
                            else
                                endX = x - 1;
                        }
                    }
                }

                // Covered cells are skipped, so each merged block is reported once, through its
                // origin.
                for (var x = startX; x <= endX; x++)
                    for (var y = startY; y <= endY; y++)
                        if (MergedMap[x, y] == null)
                            yield return new CellCoords(x, y);
            }
        }

        /// <summary>
        /// Uses the untrimmed rectangle from CalcSelectedParams, which is the whole table when
        /// there is no selection, so covered cells are included. The result is indexed [y][x]
        /// relative to the start corner, and each cell comes from its own Clone.
        /// </summary>
        public TableItemCell[][] CloneSelectedCells()
        {
            CalcSelectedParams(out var startX, out var startY, out var endX, out var endY);

            var data = new TableItemCell[endY - startY + 1][];
            for (int y = startY; y <= endY; y++)
            {
                data[y - startY] = new TableItemCell[endX - startX + 1];
                for (int x = startX; x <= endX; x++)
                    data[y - startY][x - startX] = Rows[y][x].Clone();
            }

            return data;
        }

        /// <summary>
        /// Sorts the selection row-major by y*ColumnsCount+x. It writes a tab between cells of one
        /// row and a line break when the row changes, and the first cell gets no separator. Each
        /// text is passed through the parameter service with this table as context. Example: A at
        /// (0,0), B at (1,0) and C at (0,1) give "A\tB", a line break, then "C".
        /// </summary>
        public string GetSelectedCellsText(IDocumentParameterService documentParameterService)
        {
            var sb = new StringBuilder();

            var cells = GetSelectedCells().OrderBy(c => c.Y * ColumnsCount + c.X);

            var row = -1;
            foreach (var cell in cells)
            {
                if (row != -1)
                {
                    if (row != cell.Y)
                        sb.AppendLine();
                    else
                        sb.Append("\t");
                }

                sb.Append(documentParameterService.ProcessParameters(GetCell(cell).Text, this));
                row = cell.Y;
            }
            return sb.ToString();
        }

        /// <summary>
        /// Row by row, every coordinate including covered ones.
        /// </summary>
        public IEnumerable<CellCoords> GetAllCells()
        {
            return Enumerable.Range(0, RowsCount)
                    .SelectMany(y => Enumerable.Range(0, ColumnsCount)
                            .Select(x => new CellCoords(x, y)));
        }
        #endregion HelperElements

        public override DrawingDocumentItemType ItemType => DrawingDocumentItemType.Table;

        /// <summary>
        /// The table's place is its Rect (what is saved); placing and aligning it as an ILocation moves the Rect.
        /// </summary>
        public override Point Location { get => Rect.Location; set => Rect = new Rect(value, Rect.Size); }

        #region Style

        public Color CellBackgroundColor { get => this.cellBackgroundColor; set => Set(ref cellBackgroundColor, value); }
        public Color TextColor { get => this.textColor; set => Set(ref textColor, value); }
        public bool UseDocumentFont { get => this.useDocumentFont; set => Set(ref this.useDocumentFont, value); }
        public FontStyle TextFont
        {
            get { return this.textFont; }
            set
            {
                // Assigning a value equal by FontStyle's == raises no change.
                if (textFont == value) return;
                this.textFont = value;
                OnPropertyChanged(nameof(TextFont));
            }
        }

        /// <summary>
        /// Taken from the width of the first row; 0 when Rows is null or empty.
        /// </summary>
        public int ColumnsCount => Rows == null || Rows.Any() == false ? 0 : Rows[0].Length;
        public int RowsCount => Rows == null ? 0 : Rows.Length;

        public LineStyle InnerLineStyle
        {
            get
            {
                // ActualizeLineStyle runs on the stored style on every read, before it is
                // returned.
                ActualizeLineStyle(this.innerLineStyle);
                return innerLineStyle;
            }
            set => Set(ref innerLineStyle, value);
        }
        public double ColumnWidth { get => this.columnWidth; set => Set(ref columnWidth, value); }
        public double RowHeight { get => this.rowHeight; set => Set(ref rowHeight, value); }
        public double CellPaddingVertical { get => this.cellPaddingVertical; set => Set(ref cellPaddingVertical, value); }
        public double CellPaddingHorizontal { get => this.cellPaddingHorizontal; set => Set(ref cellPaddingHorizontal, value); }
        public HorizontalAlignment HorizontalTextAlignment { get => this.horizontalTextAlignment; set => Set(ref horizontalTextAlignment, value); }
        public VerticalAlignment VerticalTextAlignment { get => this.verticalTextAlignment; set => Set(ref verticalTextAlignment, value); }
        public HorizontalAlignment HorizontalAlignment { get => this.horizontalAlignment; set => Set(ref horizontalAlignment, value); }
        public VerticalAlignment VerticalAlignment { get => this.verticalAlignment; set => Set(ref verticalAlignment, value); }
        #endregion Style


        /// <summary>
        /// These initializers run before either constructor body, so both constructors start from
        /// the State.Default values; the document constructor then overrides some of them.
        /// </summary>
        FontStyle textFont = State.Default.TextFont.Clone();
        bool useDocumentFont = State.Default.UseDocumentFont;
        
        Color cellBackgroundColor = State.Default.CellBackgroundColor;
        Color textColor = State.Default.TextColor;

        double cellPaddingVertical = State.Default.CellPaddingVertical;
        double cellPaddingHorizontal = State.Default.CellPaddingHorizontal;

        double columnWidth = State.Default.ColumnWidth;
        double rowHeight = State.Default.RowHeight;

        LineStyle innerLineStyle = State.Default.InnerLineStyle.Clone();

        HorizontalAlignment horizontalTextAlignment = State.Default.HorizontalTextAlignment;
        VerticalAlignment verticalTextAlignment = State.Default.VerticalTextAlignment;
        HorizontalAlignment horizontalAlignment = State.Default.HorizontalAlignment;
        VerticalAlignment verticalAlignment = State.Default.VerticalAlignment;

        #region Constructors
        /// <summary>
        /// The title is added under the key "Title", which the Title property looks up. Initialize
        /// subscribes to the collection only after this AddChild, so no ChildAdded is raised for
        /// the title.
        /// </summary>
        public TableItem(DrawingDocument document) : base(document)
        {
            LineStyle = State.Default.LineStyle.Clone();
            InnerLineStyle = State.Default.InnerLineStyle.Clone();
            FillStyle = null;
            TextFont = document.DocumentOptions.FontStyle;

            elements = new ElementItemCollection(this);
            AddChild(new LinkedTextElementItem("Title"));

            Initialize();
        }

        /// <summary>
        /// Adds no title child and keeps the field-initialized styles.
        /// </summary>
        public TableItem(int id) : base(id)
        {
            elements = new ElementItemCollection(this);
            Initialize();
        }

        private void Initialize()
        {
                        
            // Assigned through the Rows setter, so the single starting cell gets the handler and
            // the map is built.
            Rows = new TableItemCell[1][]
            {
                new TableItemCell[] {new TableItemCell(null) }
            };

            elements.ChildAdded += ElementsElementAdded;
            elements.ChildRemoved += ElementsElementRemoved;
        }

        /// <summary>
        /// A second call finds elements null and does nothing.
        /// </summary>
        public void Dispose()
        {
            if (this.elements != null)
            {
                this.elements.ChildAdded -= ElementsElementAdded;
                this.elements.ChildRemoved -= ElementsElementRemoved;
                this.elements.Dispose();
                this.elements = null;
            }
        }
        #endregion Constructors

        #region Public methods

        /// <summary>
        /// Builds the copy through the document constructor, so it gets a title child that SetState
        /// can fill. It then assigns cell-by-cell clones through the Rows setter, which hooks each
        /// cell to the copy and rebuilds its map.
        /// </summary>
        public override DrawingDocumentItem Clone(DrawingDocument document, CloneTarget target)
        {
            var image = new TableItem(document);
            image.SetState(GetState());

            var rows = new TableItemCell[RowsCount][];
            for (int y = 0; y < RowsCount; y++)
            {
                rows[y] = new TableItemCell[ColumnsCount];
                for (int x = 0; x < ColumnsCount; x++)
                    rows[y][x] = this.Rows[y][x].Clone();
            }
            image.Rows = rows;

            return image;
        }

        #endregion Public methods


        #region State test region
        public State GetState()
        {
            return new State(this);
        }

        /// <summary>
        /// Pushes the title data into the existing Title child, so the table must already have one.
        /// The grid is not touched here.
        /// </summary>
        public void SetState(State state)
        {
            this.Title.SetInternalData(state.Title);
            this.Rect = state.Rect;
            LineStyle = state.LineStyle.Clone();
            InnerLineStyle = state.InnerLineStyle.Clone();
            CellBackgroundColor = state.CellBackgroundColor;
            UseDocumentFont = state.UseDocumentFont;
            TextFont = state.TextFont.Clone();
            TextColor = state.TextColor;
            ColumnWidth = state.ColumnWidth;
            RowHeight = state.RowHeight;
            CellPaddingVertical = state.CellPaddingVertical;
            CellPaddingHorizontal = state.CellPaddingHorizontal;

            HorizontalTextAlignment = state.HorizontalTextAlignment;
            VerticalTextAlignment = state.VerticalTextAlignment;
            HorizontalAlignment = state.HorizontalAlignment;
            VerticalAlignment = state.VerticalAlignment;
        }
        #endregion State test region


        internal object Tag { get; set; }


        public IEnumerable<IElementItem> Children => this.elements.Children;

        public void AddChild(IElementItem item)
        {
            this.elements.AddChild(item);
        }

        public void RemoveChild(IElementItem item)
        {
            this.elements.RemoveChild(item);
        }

        public bool ContainsChild(IElementItem item)
        {
            return this.elements.ContainsChild(item);
        }

        public int ChildrenCount => this.elements.ChildrenCount;

        public void ClearChildren()
        {
            this.elements.ClearChildren();
        }

        public IElementItem this[string key] => this.elements[key];

        /// <summary>
        /// Re-raised with this table as the sender, followed by a Children change notification.
        /// </summary>
        private void ElementsElementAdded(IElementItemCollection arg1, IElementItem item)
        {
            ChildAdded?.Invoke(this, item);
            OnPropertyChanged(nameof(Children));
        }

        private void ElementsElementRemoved(IElementItemCollection arg1, IElementItem item)
        {
            ChildRemoved?.Invoke(this, item);
            OnPropertyChanged(nameof(Children));
        }

        /// <summary>
        /// The key matches the name given to the title in the document constructor.
        /// </summary>
        public LinkedTextElementItem Title => this["Title"] as LinkedTextElementItem;

        /// <summary>
        /// Falls back to the item-type caption when the title is hidden or blank.
        /// </summary>
        public override string GetCaption()
        {
            if (!Title.IsShow || string.IsNullOrWhiteSpace(Title.Title))
            {
                return GetItemTypeCaption();
            }

            return Title.Title;
        }
    }
}

using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.ModelConverters;
using Melnotro.Designer.PcbDrawing.Implementation.UI;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs;
using Melnotro.Designer.PcbDrawing.Implementation.UI.Panels;
using PdfSharp.Drawing;
using PdfSharp.Xps;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Packaging;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Xps.Packaging;
using System.Xml;
using System.Xml.Linq;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Table
{
  using Table = System.Windows.Documents.Table;
  using Geometry = System.Windows.Media.Geometry;

  public partial class TablePanel : UserControl, IStateManager, IUndoManager, IColumnsStateManager, ILineStylesManager
  {
    private const string DataAttributeName = "Data";
    private const string CanvasTagName = "Canvas";
    private const string FixedPageTagName = "FixedPage";
    /// <summary>
    /// Property name that GetThicknessPropertyValue reads as all four sides at once.
    /// </summary>
    public const string UniformPadding = "Uniform";
    private const int InfiniteUndoLimit = -1;
    /// <summary>
    /// Composition imports: these stay null until they are filled, so OnImportsInitialized and
    /// every call through uiService or showContextMenuService must come after that.
    /// </summary>
    [Import]
    private IUiService uiService;
    [Import]
    private IComponentCompositionService componentCompositionService;
    [Import]
    private IPrimitiveDefaultsService primitiveDefaultsService;
    [Import]
    private IShowTableContextMenuService showContextMenuService;
    private IMeasurementUnitConversionsProvider unitConversionsProvider;
    /// <summary>
    /// Set only while DoUndoRedoCore runs. While it is true, OnStateChanged returns at once, so an
    /// undo or redo replayed by the RichTextBox neither raises StateChanged nor overwrites the
    /// previous column widths.
    /// </summary>
    private bool isDraftsmanCommandInvoked;
    /// <summary>
    /// Cache of the column widths in GridLengthHelper string form. ColumnWidthsAsString rebuilds it
    /// from the table when it is null or whitespace, and UpdateColumnsData pushes it back onto the
    /// table. Writing to it directly, as TrySetSelectedColumnsWidth does, changes the table only
    /// when the cache is next applied.
    /// </summary>
    private string columnWidthsString;
    /// <summary>
    /// Widths as they were before the last change. The ColumnWidthsAsString setter and
    /// CopyCurrentColumnWidthsToPrevious store it, and PreviousColumnWidthsAsString exposes it.
    /// </summary>
    private string previousColumnWidthsString;
    /// <summary>
    /// True only inside DeleteColumn's delete action. While it is set,
    /// CopyCurrentColumnWidthsToPrevious does nothing, so the widths captured before the column was
    /// removed remain the previous value.
    /// </summary>
    private bool skipCopyingCurrentColumnWidthsToPrevious;
    /// <summary>
    /// Created in OnImportsInitialized. InitializeTextStyle uses it directly, and DeleteRow,
    /// UnmergeCell and DoInsertCore pass it to SourceTableCellStyleProvider together with a source
    /// cell.
    /// </summary>
    private DefaultTableCellStyleProvider defaultCellStyleProvider;
    /// <summary>
    /// Text color and font that InitializeTextStyle reads back from a default-styled cell and
    /// InitializeTable applies to a new table.
    /// </summary>
    private Color textColor = Colors.Black;
    private Melnotro.Designer.PcbDrawing.Contracts.FontStyle fontStyle = RenderingDefaults.DefaultFontStyle;
    /// <summary>
    /// Cached line styles. ResetBorders reapplies them after every structural edit,
    /// MeasureTableWidth adds twice the outer thickness to the width, and the ILineStylesManager
    /// getters return these cached values instead of reading the table.
    /// </summary>
    private LineStyle outerLineStyle = RenderingDefaults.PageBorderLineStyle.Clone();
    private LineStyle innerLineStyle = RenderingDefaults.PageBorderLineStyle.Clone();
    /// <summary>
    /// Build2DTableFromCSVText splits clipboard text with these: tabs separate the values within a
    /// row and Environment.NewLine separates the rows.
    /// </summary>
    private static readonly string[] rowCellsSplitter = new string[1]
    {
      "\t"
    };
    private static readonly string[] rowsSplitter = new string[1]
    {
      Environment.NewLine
    };
    /// <summary>
    /// Part URI of the first fixed page in the XPS package that RenderToPdfForm writes; the
    /// line-fixing code rewrites only this page.
    /// </summary>
    private static Uri xpsDocumentPageUri = new Uri("/Documents/1/Pages/1.fpage", UriKind.Relative);
    /// <summary>
    /// Location helpers return this when a cell is null, is not in a row, or cannot be found;
    /// callers compare against it by value with ==.
    /// </summary>
    private static readonly System.Drawing.Point invalidLocation = new System.Drawing.Point(-1, -1);
    /// <summary>
    /// GetThicknessPropertyValue reports this padding for the Uniform property when a cell's four
    /// sides differ.
    /// </summary>
    private static Thickness defaultCellPadding = new Thickness(3.0);
    /// <summary>
    /// Shared zero Thickness used for the table margin and padding, the paragraph margins and the
    /// document's page padding.
    /// </summary>
    private static Thickness zeroThickness = new Thickness(0.0);

    [Conditional("DEBUG")]
    private static void DebugAllXpsParts(Stream xpsDocumentStream)
    {
      if (xpsDocumentStream.Position > 0L)
        xpsDocumentStream.Position = 0L;
      foreach (PackagePart part in (Package.Open(xpsDocumentStream) as ZipPackage).GetParts())
      {
        using (new StreamReader(part.GetStream(FileMode.Open, FileAccess.Read)))
        {
        }
      }
      xpsDocumentStream.Position = 0L;
    }

    /// <summary>
    /// Applies the provider's style to the cell and returns that same cell, so the call can wrap
    /// CreateCell inside the cell factories passed to InsertColumn, InsertRow and the unmerge loop.
    /// </summary>
    private static TableCell ApplyStyleProperties(TableCell targetCell, ITableCellStyleProvider styleProvider)
    {
      styleProvider.ApplyStyleTo(targetCell);
      return targetCell;
    }

    /// <summary>
    /// Shared test behind the four Can-insert checks. The cell's real location is turned into its
    /// grid rectangle. The insertion point is the rectangle's top-left corner when inserting before
    /// or above, and its (Right, Bottom) corner when inserting after or below. The predicate then
    /// decides using the full grid and its size. Returns false when the cell is null or detached,
    /// or when it owns no grid slots.
    /// </summary>
    private static bool CanInsert(Table table, TableCell cell, bool after, Func<TablePanel.TableCellLocationsMap[,], System.Drawing.Size, System.Drawing.Point, bool> canInsert)
    {
      TableRowCollection rows = GetRows(table);
      System.Drawing.Point actualTableCellLocation = GetActualTableCellLocation(rows, cell);
      if (actualTableCellLocation == TablePanel.invalidLocation)
        return false;
      TablePanel.TableCellLocationsMap[,] maps = CollectCellsLocations(table);
      IList<System.Drawing.Rectangle> source = ConvertActualTableLocationsToArrayRects((ri, ci) => rows[ri].Cells[ci], maps, new System.Drawing.Point[1]
      {
        actualTableCellLocation
      });
      if (source.Count == 0)
        return false;
      // Aggregate throws on an empty sequence, which the Count check above rules out.
      System.Drawing.Rectangle rectangle = source.Aggregate((current, next) => System.Drawing.Rectangle.Union(current, next));
      // Example: a cell at grid column 1, row 2 with ColumnSpan 2 gives Rectangle(1,2,2,1);
      // inserting after yields point (3,3) and inserting before yields (1,2).
      System.Drawing.Point arrayLocation = after ? new System.Drawing.Point(rectangle.Right, rectangle.Bottom) : rectangle.Location;
      TableSize size = GetContentSize(maps);
      return canInsert(maps, (System.Drawing.Size) size, arrayLocation);
    }

    /// <summary>
    /// A column fits at grid column X when X is at or past the last column, which means appending.
    /// Otherwise, in every grid row the cell covering slot X must start at column X, so that no
    /// ColumnSpan crosses the new boundary. Example: in a three-column grid where row 0 has a cell
    /// starting at column 1 with ColumnSpan 2, X = 2 fails because slot [0,2] has IdealTable.X = 1.
    /// </summary>
    private static bool CanInsertColumn(Table table, TableCell cell, bool after = false)
    {
      return TablePanel.CanInsert(table, cell, after, (cellLocations, arraySize, arrayLocation) => arrayLocation.X >= arraySize.Width || Enumerable.All(Enumerable.Range(0, arraySize.Height), rowIndex => cellLocations[rowIndex, arrayLocation.X].IdealTable.X == arrayLocation.X));
    }

    /// <summary>
    /// Uses the end cell of the selection, so the new column goes to the right of the rightmost
    /// grid column of the selected block.
    /// </summary>
    internal bool CanInsertColumnRight()
    {
      TableCell selectedEndCell = this.GetSelectedEndCell();
      return TablePanel.CanInsertColumn(this.GetDocumentTable(), selectedEndCell, true);
    }

    /// <summary>
    /// selectionRect is the end cell's grid rectangle, so Right is the first grid column after it.
    /// Every new cell copies its style from the end cell.
    /// </summary>
    internal void InsertColumnRight()
    {
      this.DoInsertCore((table, selectionRect, styleProvider) => TablePanel.InsertColumn(table, selectionRect.Right, (rowIndex, columnIndex) => TablePanel.ApplyStyleProperties(this.CreateCell(rowIndex, columnIndex), styleProvider)), this.GetSelectedEndCell());
    }

    /// <summary>
    /// Uses the start cell; the insertion point is the left edge of its grid rectangle.
    /// </summary>
    internal bool CanInsertColumnLeft()
    {
      TableCell selectedStartCell = this.GetSelectedStartCell();
      return TablePanel.CanInsertColumn(this.GetDocumentTable(), selectedStartCell);
    }

    internal void InsertColumnLeft()
    {
      this.DoInsertCore((table, selectionRect, styleProvider) => TablePanel.InsertColumn(table, selectionRect.Left, (rowIndex, columnIndex) => TablePanel.ApplyStyleProperties(this.CreateCell(rowIndex, columnIndex), styleProvider)), this.GetSelectedStartCell());
    }

    /// <summary>
    /// Row counterpart of CanInsertColumn. A Y at or past the last grid row always passes.
    /// Otherwise, in every grid column the cell covering row Y must start at row Y, so that no
    /// RowSpan crosses the new boundary.
    /// </summary>
    private static bool CanInsertRow(Table table, TableCell cell, bool after = false)
    {
      return TablePanel.CanInsert(table, cell, after, (cellLocations, arraySize, arrayLocation) => arrayLocation.Y >= arraySize.Height || Enumerable.All(Enumerable.Range(0, arraySize.Width), colIndex => cellLocations[arrayLocation.Y, colIndex].IdealTable.Y == arrayLocation.Y));
    }

    internal bool CanInsertRowAbove()
    {
      TableCell selectedStartCell = this.GetSelectedStartCell();
      return TablePanel.CanInsertRow(this.GetDocumentTable(), selectedStartCell);
    }

    internal void InsertRowAbove()
    {
      // InsertRow adds, at Top, a row of single cells as wide as the grid, each styled from the
      // selection's start cell. The row and column passed to CreateCell only affect the text shown
      // when a debugger is attached.
      this.DoInsertCore((table, selectionRect, styleProvider) => TablePanel.InsertRow(table, selectionRect.Top, () => TablePanel.ApplyStyleProperties(this.CreateCell(selectionRect.Y, selectionRect.X), styleProvider)), this.GetSelectedStartCell());
    }

    internal bool CanInsertRowBelow()
    {
      TableCell selectedEndCell = this.GetSelectedEndCell();
      return TablePanel.CanInsertRow(this.GetDocumentTable(), selectedEndCell, true);
    }

    internal void InsertRowBelow()
    {
      // The new row goes in at the end cell's Bottom, which is the first grid row after that cell.
      this.DoInsertCore((table, selectionRect, styleProvider) => TablePanel.InsertRow(table, selectionRect.Bottom, () => TablePanel.ApplyStyleProperties(this.CreateCell(selectionRect.Y, selectionRect.X), styleProvider)), this.GetSelectedEndCell());
    }

    /// <summary>
    /// Allowed only when there is more than one grid column and the start cell covers exactly one
    /// grid column, so a merged cell that spans several columns blocks deletion.
    /// </summary>
    internal bool CanDeleteColumn()
    {
      Table documentTable = this.GetDocumentTable();
      if (TablePanel.GetContentSize(documentTable).Columns > 1)
        return this.GetSelectionRectangle(documentTable, null, null).Width == 1;
      return false;
    }

    /// <summary>
    /// The order matters here. UpdateColumnsData and CopyCurrentColumnWidthsToPrevious first bring
    /// the table in line with the cache and remember the widths before the change. Then spans that
    /// cross the column shrink, cells that start in the column shrink or are removed, and the
    /// TableColumn is removed. Finally the cache is cleared so that UpdateColumnsData rebuilds it
    /// from the remaining columns.
    /// </summary>
    internal void DeleteColumn()
    {
      this.DoDeleteCore((table, cell) =>
      {
        this.UpdateColumnsData(table);
        this.CopyCurrentColumnWidthsToPrevious();
        TableRowCollection rows = TablePanel.GetRows(table);
        TablePanel.TableCellLocationsMap[,] cellLocations = TablePanel.CollectCellsLocations(table);
        TableSize contentSize = TablePanel.GetContentSize(cellLocations);
        System.Drawing.Rectangle selectionRectangle = this.GetSelectionRectangle(table, cell, cellLocations);
        int columnIndex = selectionRectangle.Left;
        // Cells that start left of the column and reach into it lose one ColumnSpan. The map was
        // built before this step, so the loop below still sees the old layout.
        TablePanel.UpdateColumnSpanForCellsThatCoversDeletingColumn(table, columnIndex, cellLocations);
        for (int rowIndex = 0; rowIndex < contentSize.Rows; ++rowIndex)
        {
          TablePanel.TableCellLocationsMap map = cellLocations[rowIndex, columnIndex];
          // Only the slot recorded as a cell's start is handled, so a cell spanning several rows
          // in this column is shrunk or removed once. Example: a cell starting here with
          // ColumnSpan 2 becomes ColumnSpan 1, and a single cell is removed from its row.
          if (map.IdealTable == map.Array)
          {
            TableCellCollection cells = rows[rowIndex].Cells;
            // The table row is addressed with the grid row index, and RealTable.X is the cell's
            // index within that row.
            TableCell tableCell = cells[map.RealTable.X];
            if (tableCell.ColumnSpan > 1)
              --tableCell.ColumnSpan;
            else
              cells.Remove(tableCell);
          }
        }
        table.Columns.RemoveAt(columnIndex);
        // While this flag is set, the TextChanged handling that runs when DoDeleteCore's change
        // block closes does not copy widths, which leaves the pre-delete widths in
        // previousColumnWidthsString. The flag is cleared right after DoDeleteCore returns.
        this.skipCopyingCurrentColumnWidthsToPrevious = true;
        this.columnWidthsString = null;
        this.UpdateColumnsData(table);
      });
      this.skipCopyingCurrentColumnWidthsToPrevious = false;
    }

    /// <summary>
    /// Allowed only when there is more than one table row and the start cell covers exactly one
    /// grid row.
    /// </summary>
    internal bool CanDeleteRow()
    {
      Table documentTable = this.GetDocumentTable();
      if (TablePanel.GetRows(documentTable).Count > 1)
        return this.GetSelectionRectangle(documentTable, null, null).Height == 1;
      return false;
    }

    /// <summary>
    /// DeleteRow runs in this order: it shrinks the RowSpan of cells that started above and reach
    /// this row, then gives every cell of this row that spans further rows replacement cells in the
    /// rows below, then removes the row and reapplies the borders with brushes.
    /// </summary>
    internal void DeleteRow()
    {
      this.DoDeleteCore((table, cell) =>
      {
        System.Drawing.Rectangle selectionRectangle = this.GetSelectionRectangle(table, cell, null);
        if (selectionRectangle == TablePanel.GetInvalidRectangle())
          return;
        int rowIndex = selectionRectangle.Top;
        TablePanel.UpdateRowSpanForCellsThatCoversDeletingRow(table, rowIndex);
        // Example: a cell at index 1 of the deleted row with RowSpan 3 and ColumnSpan 2 leads to
        // two new cells at index 1 of each of the next two rows, both styled like that cell.
        TablePanel.HandleCellsColumnSpanForDeletingRow(table, rowIndex, new Func<int, int, TableCell>(this.CreateCell), this.defaultCellStyleProvider);
        TablePanel.GetRows(table).RemoveAt(rowIndex);
        this.ResetBorders(table, true);
      });
    }

    /// <summary>
    /// Two checks must pass. First, the XAML copy of the selection must parse to a Table whose grid
    /// rows all cover the same number of columns, with more than one slot in total. Second, more
    /// than one cell in the document must be fully selected, and those cells must exactly fill
    /// their bounding grid rectangle.
    /// </summary>
    internal bool CanMergeCells()
    {
      bool canMerge = false;
      if (!this.tableText.Selection.IsEmpty)
      {
        string xaml = TextRangeExtension.ToXaml(this.tableText.Selection);
        Section section = this.ParseXamlSafe(xaml) as Section;
        Table selectedTable = section?.Blocks.FirstBlock as Table;
        if (selectedTable != null)
        {
          IList<int> cellsCountInRows = TablePanel.BuildActualRowsCellsCountList(selectedTable);
          // Example: fragment rows covering 2 and 2 slots pass, while rows covering 2 and 1 fail,
          // and so does a single slot.
          canMerge = Enumerable.Sum(cellsCountInRows) > 1 && Enumerable.Min(cellsCountInRows) == Enumerable.Max(cellsCountInRows);
        }
        if (canMerge)
        {
          Table documentTable = this.GetDocumentTable();
          List<System.Drawing.Point> actualLocations = TablePanel.GetSelectedActualTableCellLocations(documentTable, this.tableText.Selection);
          canMerge = actualLocations.Count > 1;
          if (canMerge)
          {
            IList<System.Drawing.Point> idealLocations = TablePanel.ConvertActualTableLocationsToIdeal(TablePanel.CollectCellsLocations(documentTable), actualLocations);
            canMerge = TablePanel.IsCompleteRectangleArea(documentTable, idealLocations, actualLocations);
          }
        }
      }
      return canMerge;
    }

    /// <summary>
    /// The start cell becomes the merged cell. It takes the fragment's grid size as its spans, and
    /// every other cell in that area of the document grid is removed together with its content.
    /// </summary>
    internal void MergeCells()
    {
      TextSelection selection = this.tableText.Selection;
      Table documentTable = this.GetDocumentTable();
      TableCell selectedStartCell = this.GetSelectedStartCell();
      if (documentTable == null || selectedStartCell == null || selection.IsEmpty)
        return;
      TableRowCollection rows = TablePanel.GetRows(documentTable);
      System.Drawing.Point baseCellPosition = TablePanel.GetActualTableCellLocation(rows, selectedStartCell);
      TablePanel.TableCellLocationsMap[,] cellsLocations = TablePanel.CollectCellsLocations(documentTable);
      // Grid location of the start cell's top-left slot; the area to clear is measured from here
      // using the size of the selection fragment.
      System.Drawing.Point arrayLocation = TablePanel.ConvertActualTableLocationToArray(cellsLocations, baseCellPosition);
      string xaml = TextRangeExtension.ToXaml(selection);
      Section section = this.ParseXamlSafe(xaml) as Section;
      if (section == null)
        return;
      Table selectedTable = (Table) section.Blocks.FirstBlock;
      TextRange selectedRange = new TextRange(selectedTable.ElementStart, selectedTable.ElementEnd);
      // The fragment's own cell count decides: fewer than two cells means there is nothing to
      // merge.
      if (TablePanel.GetSelectedActualTableCellLocations(selectedTable, selectedRange).Count < 2)
        return;
      TablePanel.TableCellLocationsMap[,] selectedCellsLocations = TablePanel.CollectCellsLocations(selectedTable);
      TableSize contentSize = TablePanel.GetContentSize(selectedCellsLocations);
      // Collects the real locations of all grid slots in the merge area except the start cell;
      // Distinct removes the repeated slots of spanning cells. Because the scan is row-major, the
      // entries for each table row appear in increasing cell index.
      List<System.Drawing.Point> cellsToRemove = Enumerable.Range(0, contentSize.Rows)
        .SelectMany(rowIndex => Enumerable.Range(0, contentSize.Columns).Select(columnIndex => cellsLocations[arrayLocation.Y + rowIndex, arrayLocation.X + columnIndex].RealTable))
        .Where(pt => pt != baseCellPosition)
        .Distinct()
        .ToList();
      using (this.tableText.DeclareChangeBlock())
      {
        // Removing from the end keeps the indices of the entries still to be removed valid,
        // because a later entry in the same row always has a higher index.
        for (int index = cellsToRemove.Count - 1; index >= 0; --index)
        {
          System.Drawing.Point point = cellsToRemove[index];
          rows[point.Y].Cells.RemoveAt(point.X);
        }
        TableCell mergedCell = rows[baseCellPosition.Y].Cells[baseCellPosition.X];
        mergedCell.ColumnSpan = contentSize.Columns;
        mergedCell.RowSpan = contentSize.Rows;
        this.ResetBorders(documentTable, true);
        // Collapses the selection to the start of the merged cell's content.
        selection.Select(mergedCell.ContentStart, mergedCell.ContentStart);
      }
      // Merging changes the spans, so the column widths and the panel size are applied again
      // afterwards.
      this.UpdateColumnsData(documentTable);
      this.UpdatePanelSizeByContent();
    }

    /// <summary>
    /// True when the single fully selected cell, or failing that the start cell, has a RowSpan or
    /// ColumnSpan above 1.
    /// </summary>
    internal bool CanUnmergeCell()
    {
      Table documentTable = this.GetDocumentTable();
      List<System.Drawing.Point> actualLocations = TablePanel.GetSelectedActualTableCellLocations(documentTable, this.tableText.Selection);
      if (actualLocations.Count == 1 && TablePanel.IsMerged(TablePanel.GetRows(documentTable)[actualLocations[0].Y].Cells[actualLocations[0].X]))
        return true;
      return TablePanel.IsMerged(this.GetSelectedStartCell());
    }

    /// <summary>
    /// Resets the start cell to 1x1 and inserts a new cell, styled like it, for every other grid
    /// slot it used to cover.
    /// </summary>
    internal void UnmergeCell()
    {
      Table documentTable = this.GetDocumentTable();
      TableCell selectedStartCell = this.GetSelectedStartCell();
      if (selectedStartCell == null || documentTable == null)
        return;
      TableRowCollection rows = TablePanel.GetRows(documentTable);
      System.Drawing.Point actualLocation = TablePanel.GetActualTableCellLocation(rows, selectedStartCell);
      TablePanel.TableCellLocationsMap[,] cellLocations = TablePanel.CollectCellsLocations(documentTable);
      // The cell's grid slots in row-major order; the first one is its own top-left slot.
      IList<System.Drawing.Point> points = TablePanel.SplitRectToPoints(Enumerable.Aggregate<System.Drawing.Rectangle>(TablePanel.ConvertActualTableLocationsToArrayRects((ri, ci) => rows[ri].Cells[ci], cellLocations, new System.Drawing.Point[1]
      {
        actualLocation
      }), new Func<System.Drawing.Rectangle, System.Drawing.Rectangle, System.Drawing.Rectangle>(System.Drawing.Rectangle.Union)));
      using (this.tableText.DeclareChangeBlock())
      {
        selectedStartCell.RowSpan = selectedStartCell.ColumnSpan = 1;
        SourceTableCellStyleProvider styleProvider = new SourceTableCellStyleProvider(selectedStartCell, this.defaultCellStyleProvider);
        // Slots are handled in reverse, so right to left within each row, against the map taken
        // before any insertion; each computed index is therefore still valid when it is used.
        // Example: a 2x2 cell at index 0 of row 0 yields slots (1,1), (0,1) and (1,0). The first
        // two go to index 0 of row 1 and the last goes to index 1 of row 0.
        foreach (System.Drawing.Point arrayLocation in Enumerable.Reverse(Enumerable.Skip(points, 1)))
        {
          TablePanel.TableCellLocationsMap map = cellLocations[arrayLocation.Y, arrayLocation.X];
          System.Drawing.Point insertionLocation = map.RealTable;
          // For these slots the map's RealTable points at the merged cell in an upper row.
          // FixActualLocation replaces it with the index just after the last cell of this table
          // row that starts left of the slot.
          TablePanel.FixActualLocation(cellLocations, arrayLocation, ref insertionLocation);
          TablePanel.InsertCell(rows[arrayLocation.Y].Cells, insertionLocation.X, TablePanel.ApplyStyleProperties(this.CreateCell(insertionLocation.Y, map.Array.X), styleProvider));
        }
        this.ResetBorders(documentTable, true);
      }
    }

    /// <summary>
    /// Shared wrapper for the insert commands. It resolves the cell to its grid rectangle and
    /// returns without any change when the cell cannot be located. Otherwise it runs the action
    /// inside one change block, with a style provider built from that cell, and reapplies the
    /// borders with brushes.
    /// </summary>
    private void DoInsertCore(Action<Table, System.Drawing.Rectangle, ITableCellStyleProvider> action, TableCell cell)
    {
      Table documentTable = this.GetDocumentTable();
      TableRowCollection rows = TablePanel.GetRows(documentTable);
      System.Drawing.Point actualLocation = TablePanel.GetActualTableCellLocation(rows, cell);
      if (actualLocation == TablePanel.invalidLocation)
        return;
      TablePanel.TableCellLocationsMap[,] cellLocations = TablePanel.CollectCellsLocations(documentTable);
      IList<System.Drawing.Rectangle> source = TablePanel.ConvertActualTableLocationsToArrayRects((ri, ci) => rows[ri].Cells[ci], cellLocations, new System.Drawing.Point[1]
      {
        actualLocation
      });
      if (source.Count == 0)
        return;
      using (this.tableText.DeclareChangeBlock())
      {
        action(documentTable, Enumerable.Aggregate<System.Drawing.Rectangle>(source, new Func<System.Drawing.Rectangle, System.Drawing.Rectangle, System.Drawing.Rectangle>(System.Drawing.Rectangle.Union)), new SourceTableCellStyleProvider(cell, this.defaultCellStyleProvider));
        this.ResetBorders(documentTable, true);
      }
    }

    /// <summary>
    /// Runs the delete action on the start cell inside one change block, then reapplies the border
    /// thicknesses without replacing brushes. Returns without change when there is no table or no
    /// start cell.
    /// </summary>
    private void DoDeleteCore(Action<Table, TableCell> action)
    {
      Table documentTable = this.GetDocumentTable();
      TableCell selectedStartCell = this.GetSelectedStartCell();
      if (selectedStartCell == null || documentTable == null)
        return;
      using (this.tableText.DeclareChangeBlock())
      {
        action(documentTable, selectedStartCell);
        this.ResetBorders(documentTable, false);
      }
    }

    /// <summary>
    /// Fills one grid entry. Array is the slot itself, IdealTable is the slot where the owning cell
    /// starts, and RealTable is the owning cell's (cell index, row index) in the Table. All points
    /// are (X = column, Y = row).
    /// </summary>
    private static void SetLocations(TablePanel.TableCellLocationsMap[,] mapsArray, TableCellPoint array, TableCellPoint ideal, TableCellPoint table)
    {
      mapsArray[array.Row, array.Column].Array.X = array.Column;
      mapsArray[array.Row, array.Column].Array.Y = array.Row;
      mapsArray[array.Row, array.Column].IdealTable.X = ideal.Column;
      mapsArray[array.Row, array.Column].IdealTable.Y = ideal.Row;
      mapsArray[array.Row, array.Column].RealTable.Y = table.Row;
      mapsArray[array.Row, array.Column].RealTable.X = table.Column;
      mapsArray[array.Row, array.Column].Initialized = true;
    }

    [Conditional("DEBUG")]
    private static void DumpPointsPairs(TablePanel.TableCellLocationsMap[,] cellLocations)
    {
      Trace.WriteLine("-------------");
      TableSize contentSize = GetContentSize(cellLocations);
      for (int rowIndex = 0; rowIndex < contentSize.Rows; ++rowIndex)
      {
        for (int columnIndex = 0; columnIndex < contentSize.Columns; ++columnIndex)
          Trace.Write(cellLocations[rowIndex, columnIndex].ToString());
        Trace.WriteLine("");
      }
      Trace.WriteLine("-------------");
    }

    /// <summary>
    /// Formats a point as row_column for the debug dumps.
    /// </summary>
    private static string FormatPoint(System.Drawing.Point pt)
    {
      return $"{pt.Y}_{pt.X}";
    }

    /// <summary>
    /// Only the first row group counts as the table's rows; CreateTable creates exactly one.
    /// </summary>
    internal static TableRowCollection GetRows(Table table)
    {
      return table.RowGroups[0].Rows;
    }

    private static string CellsCountToString(Table table)
    {
      return "table cells: " + string.Join<int>(", ", Enumerable.Select<TableRow, int>(TablePanel.GetRows(table), a => a.Cells.Count));
    }

    /// <summary>
    /// Builds the grid map, sized by GetContentSize. The cells of each table row go into the first
    /// free slots of the current grid row, and each fills a ColumnSpan by RowSpan block, so later
    /// rows skip slots covered from above. When a grid row has no free slot left, the same table
    /// row is tried again on the next grid row. Example: row 0 = [A(RowSpan 2), B] and row 1 = [C]
    /// give [0,0]=A, [0,1]=B, [1,0]=A with IdealTable (0,0), and [1,1]=C with RealTable (0,1).
    /// </summary>
    private static TablePanel.TableCellLocationsMap[,] CollectCellsLocations(Table table)
    {
      TableSize contentSize = GetContentSize(table);
      TablePanel.IsValidColumnsCount(table);
      TableRowCollection rows = GetRows(table);
      TablePanel.TableCellLocationsMap[,] mapsArray = new TablePanel.TableCellLocationsMap[contentSize.Rows, contentSize.Columns];
      int rowIndex = 0;
      int arrayRow = 0;
      while (rowIndex < contentSize.Rows && rowIndex < rows.Count)
      {
        TableRow tableRow = rows[rowIndex];
        TableCell tableCell = null;
        int columnIndex = 0;
        int arrayColumn = -1;
        for (; columnIndex < tableRow.Cells.Count && arrayColumn < contentSize.Columns; ++columnIndex)
        {
          tableCell = tableRow.Cells[columnIndex];
          // The search for a free slot runs only for the row's first cell; each later cell
          // continues from where the previous cell ended.
          for (int searchColumn = 0; searchColumn < contentSize.Columns && arrayColumn < 0; ++searchColumn)
          {
            if (!mapsArray[arrayRow, searchColumn].Initialized)
              arrayColumn = searchColumn;
          }
          // No free slot means spans from above already cover this grid row, so the loop moves to
          // the next grid row without consuming the table row.
          if (arrayColumn < 0)
          {
            ++arrayRow;
            break;
          }
          for (int columnOffset = 0; columnOffset < tableCell.ColumnSpan; ++columnOffset)
          {
            for (int rowOffset = 0; rowOffset < tableCell.RowSpan; ++rowOffset)
            {
              TableCellPoint arrayPoint = new TableCellPoint() { Column = (arrayColumn + columnOffset), Row = (arrayRow + rowOffset) };
              TableCellPoint ideal = new TableCellPoint() { Column = arrayColumn, Row = arrayRow };
              TableCellPoint tablePoint = new TableCellPoint() { Column = columnIndex, Row = rowIndex };
              TablePanel.SetLocations(mapsArray, arrayPoint, ideal, tablePoint);
            }
          }
          arrayColumn += tableCell.ColumnSpan;
          // Skips slots already filled by row-spanning cells from above.
          for (; arrayColumn < contentSize.Columns && mapsArray[arrayRow, arrayColumn].Initialized; ++arrayColumn)
            ;
        }
        // Once a row is placed, any slots still free to its right are given to its last cell as
        // start slots of their own, and then both counters advance. An empty row advances without
        // filling anything.
        if (tableRow.Cells.Count <= 0 || arrayColumn >= 0)
        {
          --columnIndex;
          for (; columnIndex >= 0 && arrayColumn < contentSize.Columns; ++arrayColumn)
          {
            TableCellPoint cell = new TableCellPoint() { Column = arrayColumn, Row = arrayRow };
            TableCellPoint ideal = cell;
            TableCellPoint tablePoint = new TableCellPoint() { Column = columnIndex, Row = rowIndex };
            TablePanel.SetLocations(mapsArray, cell, ideal, tablePoint);
          }
          ++arrayRow;
          ++rowIndex;
        }
      }
      return mapsArray;
    }

    /// <summary>
    /// Returns (cell index, row index), in row order, for every cell the selection fully covers
    /// according to IsSelectionContainsCell. For an empty selection it returns only the cell that
    /// holds the selection start. The list is empty when the table is null or the selection belongs
    /// to another document.
    /// </summary>
    private static List<System.Drawing.Point> GetSelectedActualTableCellLocations(Table table, TextRange text)
    {
      List<System.Drawing.Point> points = new List<System.Drawing.Point>();
      if (table == null || !text.Start.IsInSameDocument(table.ElementStart))
        return points;
      if (text.IsEmpty)
      {
        TableCell result;
        if (text.Start.Parent.TryGetParent<TableCell>(out result))
          points.Add(TablePanel.GetActualTableCellLocation(GetRows(table), result));
        return points;
      }
      TableRowCollection rows = GetRows(table);
      points.AddRange(Enumerable.SelectMany<int, System.Drawing.Point>(Enumerable.Range(0, rows.Count), rowIndex => Enumerable.Where(Enumerable.Select(rows[rowIndex].Cells, (cell, columnIndex) => new
      {
        cell = cell,
        columnIndex = columnIndex
      }), pair => TablePanel.IsSelectionContainsCell(text, pair.cell)).Select(pair => new System.Drawing.Point(pair.columnIndex, rowIndex))));
      return points;
    }

    [Conditional("DEBUG")]
    internal static void DebugCellsOffsets(Table table)
    {
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.AppendLine("---");
      TableRowCollection rows = TablePanel.GetRows(table);
      TextPointer textPointer = table.ContentStart;
      for (int rowIndex = 0; rowIndex < rows.Count; ++rowIndex)
      {
        TableCellCollection cells = rows[rowIndex].Cells;
        for (int columnIndex = 0; columnIndex < cells.Count; ++columnIndex)
        {
          TableCell tableCell = cells[columnIndex];
          stringBuilder.AppendFormat("[{0}<{1}>'{2}'<{3}>{4}], ", textPointer.GetOffsetToPosition(tableCell.ElementStart), textPointer.GetOffsetToPosition(tableCell.ContentStart), new TextRange(tableCell.ContentStart, tableCell.ContentEnd).Text, textPointer.GetOffsetToPosition(tableCell.ContentEnd), textPointer.GetOffsetToPosition(tableCell.ElementEnd));
        }
        stringBuilder.AppendLine();
      }
      stringBuilder.Append("---");
    }

    /// <summary>
    /// Returns one grid rectangle (left column, top row, ColumnSpan, RowSpan) for each requested
    /// cell found in the map. The scan is row-major, so the first slot met for a cell is its
    /// top-left slot, and that becomes the rectangle's location. Requested points that are not in
    /// the map produce nothing, so the list can be empty.
    /// </summary>
    private static IList<System.Drawing.Rectangle> ConvertActualTableLocationsToArrayRects(Func<int, int, TableCell> getTableCell, TablePanel.TableCellLocationsMap[,] cellLocations, IList<System.Drawing.Point> actualLocations)
    {
      TableSize contentSize = GetContentSize(cellLocations);
      List<System.Drawing.Rectangle> result = new List<System.Drawing.Rectangle>(actualLocations.Count);
      List<System.Drawing.Point> pointList = new List<System.Drawing.Point>();
      for (int rowIndex = 0; rowIndex < contentSize.Rows; ++rowIndex)
      {
        for (int columnIndex = 0; columnIndex < contentSize.Columns; ++columnIndex)
        {
          System.Drawing.Point realTable = cellLocations[rowIndex, columnIndex].RealTable;
          if (actualLocations.Contains(realTable) && !pointList.Contains(realTable))
          {
            TableCell tableCell = getTableCell(realTable.Y, realTable.X);
            System.Drawing.Rectangle rectangle = new System.Drawing.Rectangle(columnIndex, rowIndex, tableCell.ColumnSpan, tableCell.RowSpan);
            if (!result.Contains(rectangle))
            {
              pointList.Add(realTable);
              result.Add(rectangle);
            }
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Expands a rectangle into its points, row by row and left to right within each row; an empty
    /// rectangle gives an empty list.
    /// </summary>
    private static IList<System.Drawing.Point> SplitRectToPoints(System.Drawing.Rectangle rect)
    {
      return Enumerable.ToList(Enumerable.SelectMany(Enumerable.Range(rect.Top, rect.Height), rowIndex => Enumerable.Select(Enumerable.Range(rect.Left, rect.Width), columnIndex => new System.Drawing.Point(columnIndex, rowIndex))));
    }

    /// <summary>
    /// Lists every grid slot (column, row) owned by any of the given cells, in row-major order and
    /// without duplicates.
    /// </summary>
    private static IList<System.Drawing.Point> ConvertActualTableLocationsToIdeal(TablePanel.TableCellLocationsMap[,] cellLocations, IList<System.Drawing.Point> actualLocations)
    {
      TableSize contentSize = GetContentSize(cellLocations);
      List<System.Drawing.Point> pointList = new List<System.Drawing.Point>(actualLocations.Count);
      for (int rowIndex = 0; rowIndex < contentSize.Rows; ++rowIndex)
      {
        for (int columnIndex = 0; columnIndex < contentSize.Columns; ++columnIndex)
        {
          System.Drawing.Point realTable = cellLocations[rowIndex, columnIndex].RealTable;
          if (actualLocations.Contains(realTable) && !pointList.Contains(new System.Drawing.Point(columnIndex, rowIndex)))
            pointList.Add(new System.Drawing.Point(columnIndex, rowIndex));
        }
      }
      return pointList;
    }

    /// <summary>
    /// Top-left grid slot of one cell, taken as the first entry of its row-major slot list; returns
    /// invalidLocation when the cell owns no slot.
    /// </summary>
    private static System.Drawing.Point ConvertActualTableLocationToArray(TablePanel.TableCellLocationsMap[,] cellLocations, System.Drawing.Point actualCellLocation)
    {
      IList<System.Drawing.Point> idealCellLocations = TablePanel.ConvertActualTableLocationsToIdeal(cellLocations, new System.Drawing.Point[1]
      {
        actualCellLocation
      });
      if (idealCellLocations.Count == 0)
        return TablePanel.invalidLocation;
      return TablePanel.GetWrappingRectangle(idealCellLocations).Location;
    }

    /// <summary>
    /// Computes where a new cell must go in table row arrayLocation.Y so that it lands at grid
    /// column arrayLocation.X: one past the index of the last cell of that table row that starts
    /// left of the column, or 0 when there is none. Cells that reach into the row by RowSpan from
    /// above are ignored because their RealTable.Y differs. Example: row cells A(ColumnSpan 2) and
    /// B with column 2 give index 1.
    /// </summary>
    private static void FixActualLocation(TablePanel.TableCellLocationsMap[,] cellLocations, System.Drawing.Point arrayLocation, ref System.Drawing.Point insertionLocation)
    {
      IEnumerable<TablePanel.TableCellLocationsMap> source = Enumerable.TakeWhile(Enumerable.Where(Enumerable.Select(Enumerable.Range(0, TablePanel.GetContentSize(cellLocations).Columns), columnIndex => cellLocations[arrayLocation.Y, columnIndex]), map => map.RealTable.Y == arrayLocation.Y), map => map.Array.X < arrayLocation.X);
      System.Drawing.Point point = Enumerable.Last(Enumerable.DefaultIfEmpty(Enumerable.Select(source, map => map.RealTable), new System.Drawing.Point(-1, arrayLocation.Y)));
      insertionLocation.X = point.X + 1;
      insertionLocation.Y = point.Y;
    }

    private static System.Drawing.Rectangle GetCellLocationsSelectionRect(Table table, IList<System.Drawing.Point> actualCellLocations)
    {
      TableRowCollection rows = TablePanel.GetRows(table);
      int count = actualCellLocations.Count;
      System.Drawing.Rectangle rectangle;
      switch (count)
      {
        case 0:
          return System.Drawing.Rectangle.Empty;
        case 1:
          System.Drawing.Point size = Enumerable.First<System.Drawing.Point>(actualCellLocations);
          TableCell tableCell = rows[size.Y].Cells[size.X];
          rectangle = new System.Drawing.Rectangle(size, new System.Drawing.Size(tableCell.ColumnSpan, tableCell.RowSpan));
          break;
        default:
          TablePanel.TableCellLocationsMap[,] cellLocations = TablePanel.CollectCellsLocations(table);
          IList<System.Drawing.Rectangle> source = TablePanel.ConvertActualTableLocationsToArrayRects((rowIndex, columnIndex) => rows[rowIndex].Cells[columnIndex], cellLocations, actualCellLocations);
          return Enumerable.Aggregate<System.Drawing.Rectangle>(source, (localWrappingRect, rect) => System.Drawing.Rectangle.Union(localWrappingRect, rect));
      }
      return rectangle;
    }

    [Conditional("DEBUG")]
    private static void DumpTableCellSizes(Table table)
    {
      TableRowCollection rows = TablePanel.GetRows(table);
      StringBuilder stringBuilder = new StringBuilder();
      stringBuilder.AppendLine("-------");
      foreach (TableRow tableRow in rows)
      {
        stringBuilder.Append("[");
        foreach (TableCell cell in tableRow.Cells)
          stringBuilder.Append(string.Format("{0}x{1}, ", cell.ColumnSpan, cell.RowSpan));
        stringBuilder.AppendLine("]");
      }
      stringBuilder.Append("-------");
    }

    /// <summary>
    /// The invalid rectangle is invalidLocation with a zero size; DeleteRow compares a result
    /// against a freshly built one by value.
    /// </summary>
    private static System.Drawing.Rectangle GetInvalidRectangle()
    {
      return new System.Drawing.Rectangle(TablePanel.invalidLocation, System.Drawing.Size.Empty);
    }

    /// <summary>
    /// Builds the bounding rectangle from the first and last points only, which is correct for the
    /// row-major lists that ConvertActualTableLocationsToIdeal returns. Example: points (1,0)
    /// through (2,1) give location (1,0) and size 2x2. Null or empty input gives the invalid
    /// rectangle.
    /// </summary>
    private static System.Drawing.Rectangle GetWrappingRectangle(IList<System.Drawing.Point> idealCellLocations)
    {
      if (idealCellLocations == null || idealCellLocations.Count == 0)
        return TablePanel.GetInvalidRectangle();
      System.Drawing.Point point1 = idealCellLocations.First<System.Drawing.Point>();
      System.Drawing.Point point2 = idealCellLocations.Last<System.Drawing.Point>();
      System.Drawing.Size size = new System.Drawing.Size(point2.X - point1.X + 1, point2.Y - point1.Y + 1);
      return new System.Drawing.Rectangle(point1, size);
    }

    /// <summary>
    /// The cells form a complete rectangle when the total area of their spans equals the area of
    /// the bounding rectangle. Example: cells at (0,0), (1,0) and (0,1) give bounds from (0,0) to
    /// (0,1), an area of 2, against a total of 3, so the result is false.
    /// </summary>
    private static bool IsCompleteRectangleArea(Table table, IList<System.Drawing.Point> idealCellLocations, IList<System.Drawing.Point> actualCellLocations)
    {
      TableRowCollection tableRows = TablePanel.GetRows(table);
      System.Drawing.Rectangle wrappingRectangle = TablePanel.GetWrappingRectangle(idealCellLocations);
      int wrappingArea = wrappingRectangle.Width * wrappingRectangle.Height;
      return Enumerable.Sum(Enumerable.Select(Enumerable.Distinct(actualCellLocations), a => tableRows[a.Y].Cells[a.X]), a => a.RowSpan * a.ColumnSpan) == wrappingArea;
    }

    /// <summary>
    /// For a non-empty selection, a cell counts only when the selection contains its ContentEnd and
    /// reaches its ElementEnd; a selection that ends inside the cell's text does not count it. For
    /// an empty selection, the cell must hold the selection start.
    /// </summary>
    private static bool IsSelectionContainsCell(TextRange selection, TableCell cell)
    {
      if (!selection.IsEmpty)
      {
        bool containsContentEnd = selection.Contains(cell.ContentEnd);
        bool containsElementEnd = selection.Contains(cell.ElementEnd) && selection.End.CompareTo(cell.ElementEnd) >= 0;
        return containsContentEnd & containsElementEnd;
      }
      TableCell result;
      return selection.Start.Parent.TryGetParent<TableCell>(out result) && result == cell;
    }

    private static bool IsMerged(TableCell cell)
    {
      if (cell != null)
        return cell.RowSpan > 1 || cell.ColumnSpan > 1;
      return false;
    }

    /// <summary>
    /// CreateTable has already added rows and cells up to the requested size, so this normally
    /// replaces the placeholder cell at [row, column] with the created one. UpdateTableSize only
    /// adds the rows and columns that are missing.
    /// </summary>
    private static TableCell AddTextCell(Table table, int rowIndex, int columnIndex, Func<TableCell> createCell)
    {
      TablePanel.UpdateTableSize(table, rowIndex + 1, columnIndex + 1);
      TableCell tableCell = createCell();
      TablePanel.GetRows(table)[rowIndex].Cells[columnIndex] = tableCell;
      return tableCell;
    }

    private static void SetRowsBackground(Brush brush, IEnumerable<TableRow> rows)
    {
      foreach (TableRow tableRow in rows)
        tableRow.Background = brush;
      TablePanel.SetSpanCellsBackground(brush, Enumerable.SelectMany(rows, row => row.Cells));
    }

    private static void SetSpanCellsBackground(Brush brush, IEnumerable<TableCell> cells)
    {
      foreach (TableCell tableCell in cells)
      {
        if (tableCell.RowSpan > 1)
          tableCell.Background = brush;
      }
    }

    /// <summary>
    /// Only grows the table. Columns are added up to columnsCount, and missing rows are added with
    /// columnsCount empty cells each; existing rows keep their cells.
    /// </summary>
    private static void UpdateTableSize(Table table, int rowsCount = 1, int columnsCount = 1)
    {
      TableColumnCollection columns = table.Columns;
      while (columns.Count < columnsCount)
        columns.Add(new TableColumn());
      TableRowCollection rows = TablePanel.GetRows(table);
      while (rows.Count < rowsCount)
      {
        TableRow tableRow = new TableRow();
        rows.Add(tableRow);
        TableCellCollection cells = tableRow.Cells;
        while (cells.Count < columnsCount)
          cells.Add(new TableCell());
      }
    }

    /// <summary>
    /// Returns (index within the row, row index), or invalidLocation when the cell is null, its
    /// parent is not a TableRow, or either index cannot be found.
    /// </summary>
    private static System.Drawing.Point GetActualTableCellLocation(TableRowCollection rows, TableCell cell)
    {
      if (cell == null)
        return TablePanel.invalidLocation;
      TableRow parent = cell.Parent as TableRow;
      if (parent == null)
        return TablePanel.invalidLocation;
      System.Drawing.Point zero = System.Drawing.Point.Empty;
      zero.Y = rows.IndexOf(parent);
      if (zero.Y < 0)
        return TablePanel.invalidLocation;
      zero.X = parent.Cells.IndexOf(cell);
      if (zero.X < 0)
        return TablePanel.invalidLocation;
      return zero;
    }

    /// <summary>
    /// Appends when the index is at or past the row's cell count.
    /// </summary>
    private static void InsertCell(TableCellCollection cells, int column, TableCell cell)
    {
      if (column < cells.Count)
        cells.Insert(column, cell);
      else
        cells.Add(cell);
    }

    /// <summary>
    /// The new TableColumn copies the width of the last one. When appending, one cell is added to
    /// the end of every row. When inserting, each row gets a cell for the new grid column at the
    /// index FixActualLocation computes. The map is built before the TableColumn is added, so it
    /// still describes the old layout.
    /// </summary>
    private static void InsertColumn(Table table, int newColumnIndex, Func<int, int, TableCell> createCell)
    {
      TableRowCollection rows = TablePanel.GetRows(table);
      TableColumn tableColumn = new TableColumn();
      tableColumn.Width = table.Columns.Last<TableColumn>().Width;
      TablePanel.TableCellLocationsMap[,] cellLocations = TablePanel.CollectCellsLocations(table);
      TableSize contentSize = TablePanel.GetContentSize(cellLocations);
      if (newColumnIndex >= contentSize.Columns)
      {
        table.Columns.Add(tableColumn);
        newColumnIndex = table.Columns.Count - 1;
        for (int index = 0; index < rows.Count; ++index)
          rows[index].Cells.Add(createCell(index, newColumnIndex));
      }
      else
      {
        table.Columns.Insert(newColumnIndex, tableColumn);
        for (int index = 0; index < rows.Count; ++index)
        {
          System.Drawing.Point insertionLocation = cellLocations[index, newColumnIndex].RealTable;
          TablePanel.FixActualLocation(cellLocations, new System.Drawing.Point(newColumnIndex, index), ref insertionLocation);
          TablePanel.InsertCell(rows[index].Cells, insertionLocation.X, createCell(index, newColumnIndex));
        }
      }
    }

    /// <summary>
    /// The new row gets one single cell per grid column. This depends on CanInsertRow having
    /// confirmed that no RowSpan crosses the insertion row.
    /// </summary>
    private static void InsertRow(Table table, int newRowIndex, Func<TableCell> createCell)
    {
      TableSize size = TablePanel.GetContentSize(table);
      TableRowCollection rows = TablePanel.GetRows(table);
      TableRow tableRow = new TableRow();
      if (newRowIndex < rows.Count)
        rows.Insert(newRowIndex, tableRow);
      else
        rows.Add(tableRow);
      for (int index = 0; index < size.Columns; ++index)
        tableRow.Cells.Add(createCell());
    }

    private static bool IsValidColumnsCount(Table table, bool exactEquality = false)
    {
      TableRowCollection rows = TablePanel.GetRows(table);
      int coveredCellCount = Enumerable.Aggregate<TableRow, int>(rows, 0, (tableSeed, row) => tableSeed + Enumerable.Aggregate<TableCell, int>(row.Cells, 0, (rowSeed, cell) => rowSeed + cell.RowSpan * cell.ColumnSpan));
      int gridCellCount = rows.Count * table.Columns.Count;
      return coveredCellCount == gridCellCount || !exactEquality && coveredCellCount < gridCellCount;
    }

    /// <summary>
    /// Grid size taken from BuildActualRowsCellsCountList: the row count is the number of grid rows
    /// and the column count is the covered width, or TableSize.Empty when grid rows cover different
    /// widths. Example: counts [2,2] give a 2x2 grid.
    /// </summary>
    private static TableSize GetContentSize(Table table)
    {
      IList<int> cellsCountInRows = TablePanel.BuildActualRowsCellsCountList(table);
      if (Enumerable.Max(cellsCountInRows) != Enumerable.Min(cellsCountInRows))
        return TableSize.Empty;
      return new TableSize()
      {
        Rows = cellsCountInRows.Count,
        Columns = Enumerable.Max(cellsCountInRows)
      };
    }

    /// <summary>
    /// Size of an already built map, read from its array dimensions.
    /// </summary>
    private static TableSize GetContentSize(TablePanel.TableCellLocationsMap[,] cellLocations)
    {
      return new TableSize()
      {
        Rows = cellLocations.GetLength(0),
        Columns = cellLocations.GetLength(1)
      };
    }

    /// <summary>
    /// Counts, for each grid row, how many grid columns its cells cover. Each cell's ColumnSpan is
    /// added to its own row and to the RowSpan-1 rows below it, and empty table rows are skipped.
    /// After each row, the grid row index also skips rows that spans from above have already filled
    /// to the first row's width. Example: rows [A(RowSpan 2), B] and [C] give 2 for row 0 and 1+1 =
    /// 2 for row 1. At least one row is needed, since First throws otherwise.
    /// </summary>
    private static IList<int> BuildActualRowsCellsCountList(Table table)
    {
      TableRowCollection rows = TablePanel.GetRows(table);
      List<int> cellCounts = Enumerable.ToList<int>(new int[rows.Count]);
      // The first row's total ColumnSpan is taken as the full width, which is used to detect grid
      // rows already completed by spans.
      int maxCellsInRow = Enumerable.Sum(Enumerable.Select(Enumerable.First<TableRow>(rows).Cells, c => c.ColumnSpan));
      Action<int> growCellCount = index =>
      {
        while (index >= cellCounts.Count)
          cellCounts.Add(0);
      };
      int rowIndex = 0;
      int actualRowIndex = 0;
      for (; rowIndex < rows.Count; ++rowIndex)
      {
        TableCellCollection cells = rows[rowIndex].Cells;
        if (Enumerable.Any<TableCell>(cells))
        {
          growCellCount(actualRowIndex);
          for (int index = 0; index < cells.Count; ++index)
          {
            TableCell tableCell = cells[index];
            cellCounts[actualRowIndex] += tableCell.ColumnSpan;
            for (int spanOffset = 1; spanOffset < tableCell.RowSpan; ++spanOffset)
            {
              int spannedRowIndex = actualRowIndex + spanOffset;
              growCellCount(spannedRowIndex);
              cellCounts[spannedRowIndex] += tableCell.ColumnSpan;
            }
          }
          ++actualRowIndex;
          for (; actualRowIndex < cellCounts.Count && cellCounts[actualRowIndex] == maxCellsInRow; ++actualRowIndex)
            ;
        }
      }
      return cellCounts;
    }

    /// <summary>
    /// Auto gives GridLength.Auto; any other unit gives lengthValue in that unit, 100 by default.
    /// </summary>
    private static GridLength GetDefaultGridLength(GridUnitType lengthUnitType = GridUnitType.Pixel, double lengthValue = 100.0)
    {
      if (lengthUnitType != GridUnitType.Auto)
        return new GridLength(lengthValue, lengthUnitType);
      return GridLength.Auto;
    }

    /// <summary>
    /// Adds TableColumns until there are as many as grid columns, each with the last column's width
    /// or the 100-pixel default, and returns whether any was added. It never removes columns.
    /// </summary>
    private static bool FixColumnsCountByContent(Table table, GridUnitType lengthUnitType = GridUnitType.Pixel)
    {
      TableSize contentSize = TablePanel.GetContentSize(table);
      bool columnsAdded = table.Columns.Count < contentSize.Columns;
      while (table.Columns.Count < contentSize.Columns)
      {
        TableColumn tableColumn = new TableColumn();
        tableColumn.Width = TablePanel.GetNewColumnWidth(table, lengthUnitType);
        table.Columns.Add(tableColumn);
      }
      return columnsAdded;
    }

    private static GridLength GetNewColumnWidth(Table table, GridUnitType lengthUnitType = GridUnitType.Pixel)
    {
      if (table.Columns.Count > 0)
        return table.Columns.Last<TableColumn>().Width;
      return TablePanel.GetDefaultGridLength(lengthUnitType, 100.0);
    }

    /// <summary>
    /// For each cell of the row being deleted that spans further rows, inserts ColumnSpan new
    /// cells, styled from that cell, at the same cell index in each row below that it covered.
    /// Inserting from the highest column offset downwards leaves the new cells in ascending order.
    /// The row being deleted still exists at this point, so rows[rowIndex + rowOffset] are the rows
    /// below it.
    /// </summary>
    private static void HandleCellsColumnSpanForDeletingRow(Table table, int rowIndex, Func<int, int, TableCell> createCell, ITableCellStyleProvider defaultCellStyleProvider)
    {
      TableRowCollection rows = TablePanel.GetRows(table);
      TableCellCollection cells = rows[rowIndex].Cells;
      for (int index = 0; index < cells.Count; ++index)
      {
        TableCell tableCell = cells[index];
        ITableCellStyleProvider styleProvider = null;
        for (int rowOffset = 1; rowOffset < tableCell.RowSpan; ++rowOffset)
        {
          TableCellCollection cellCollection = rows[rowIndex + rowOffset].Cells;
          for (int columnOffset = tableCell.ColumnSpan - 1; columnOffset >= 0; --columnOffset)
          {
            if (styleProvider == null)
              styleProvider = new SourceTableCellStyleProvider(tableCell, defaultCellStyleProvider);
            cellCollection.Insert(index, TablePanel.ApplyStyleProperties(createCell(rowIndex + rowOffset, index + columnOffset), styleProvider));
          }
        }
      }
    }

    /// <summary>
    /// Looks in the grid row being deleted for slots whose cell starts in an earlier row, keeps one
    /// entry per cell, and reduces each such cell's RowSpan by one. Example: deleting row 1 under a
    /// cell that starts at row 0 with RowSpan 3 leaves that cell with RowSpan 2.
    /// </summary>
    private static void UpdateRowSpanForCellsThatCoversDeletingRow(Table table, int rowIndex)
    {
      TableRowCollection rows = TablePanel.GetRows(table);
      TablePanel.TableCellLocationsMap[,] cellLocations = TablePanel.CollectCellsLocations(table);
      TableSize contentSize = TablePanel.GetContentSize(cellLocations);
      IEnumerable<TablePanel.TableCellLocationsMap> source = Enumerable.Select(Enumerable.Where(Enumerable.Range(0, contentSize.Columns), columnIndex => cellLocations[rowIndex, columnIndex].IdealTable.Y < rowIndex), columnIndex => cellLocations[rowIndex, columnIndex]);
      if (!Enumerable.Any<TablePanel.TableCellLocationsMap>(source))
        return;
      foreach (TablePanel.TableCellLocationsMap cellLocationsMap in Enumerable.Aggregate<TablePanel.TableCellLocationsMap, List<TablePanel.TableCellLocationsMap>>(source, new List<TablePanel.TableCellLocationsMap>(), (container, info) =>
      {
        if (info.IdealTable.Y < rowIndex && !Enumerable.Any<TablePanel.TableCellLocationsMap>(container, m => m.IdealTable == info.IdealTable))
          container.Add(info);
        return container;
      }))
      {
        System.Drawing.Point realTable = cellLocationsMap.RealTable;
        TableCell tableCell = rows[realTable.Y].Cells[realTable.X];
        if (tableCell.RowSpan > 1 && rowIndex <= cellLocationsMap.IdealTable.Y + tableCell.RowSpan)
          --tableCell.RowSpan;
      }
    }

    /// <summary>
    /// Column counterpart of the row version: cells that start left of the deleted grid column and
    /// cover it lose one ColumnSpan. Uses a prebuilt map when one is passed and builds one
    /// otherwise.
    /// </summary>
    private static void UpdateColumnSpanForCellsThatCoversDeletingColumn(Table table, int columnIndex, TablePanel.TableCellLocationsMap[,] cellLocations = null)
    {
      TableRowCollection rows = TablePanel.GetRows(table);
      cellLocations = cellLocations ?? TablePanel.CollectCellsLocations(table);
      TableSize contentSize = TablePanel.GetContentSize(cellLocations);
      IEnumerable<TablePanel.TableCellLocationsMap> source = Enumerable.Select(Enumerable.Where(Enumerable.Range(0, contentSize.Rows), rowIndex => cellLocations[rowIndex, columnIndex].IdealTable.X < columnIndex), rowIndex => cellLocations[rowIndex, columnIndex]);
      if (!Enumerable.Any<TablePanel.TableCellLocationsMap>(source))
        return;
      foreach (TablePanel.TableCellLocationsMap cellLocationsMap in Enumerable.Aggregate<TablePanel.TableCellLocationsMap, List<TablePanel.TableCellLocationsMap>>(source, new List<TablePanel.TableCellLocationsMap>(), (container, info) =>
      {
        if (info.IdealTable.X < columnIndex && !Enumerable.Any<TablePanel.TableCellLocationsMap>(container, m => m.IdealTable == info.IdealTable))
          container.Add(info);
        return container;
      }))
      {
        System.Drawing.Point realTable = cellLocationsMap.RealTable;
        TableCell tableCell = rows[realTable.Y].Cells[realTable.X];
        if (tableCell.ColumnSpan > 1 && columnIndex <= cellLocationsMap.IdealTable.X + tableCell.ColumnSpan)
          --tableCell.ColumnSpan;
      }
    }

    /// <summary>
    /// Reads the thickness from the table's left border and the color only from a SolidColorBrush;
    /// otherwise the LineStyle is returned as newly constructed.
    /// </summary>
    internal static LineStyle GetOuterLineStyleCore(Table table)
    {
      LineStyle lineStyle = new LineStyle();
      if (table.BorderBrush is SolidColorBrush)
      {
        lineStyle.Thickness = table.BorderThickness.Left;
        lineStyle.Color = ((SolidColorBrush) table.BorderBrush).Color;
      }
      return lineStyle;
    }

    /// <summary>
    /// The thickness is always applied to all four sides. The brush is replaced only when
    /// resetBrush is set, so without it a color change has no effect.
    /// </summary>
    internal static void SetOuterLineStyleCore(Table table, LineStyle lineStyle, bool resetBrush = false)
    {
      table.BorderThickness = new Thickness(lineStyle.Thickness);
      if (!resetBrush)
        return;
      table.BorderBrush = new SolidColorBrush(lineStyle.Color);
    }

    /// <summary>
    /// Reads the inner line from a single sample cell: with several grid columns, the Right border
    /// of the second cell in row order; with a single column, the Top border of the first cell.
    /// </summary>
    internal static LineStyle GetInnerLineStyleCore(Table table)
    {
      LineStyle lineStyle = new LineStyle();
      List<TableCell> list = Enumerable.ToList<TableCell>(Enumerable.SelectMany<TableRow, TableCell>(TablePanel.GetRows(table), row => row.Cells));
      TableSize contentSize = TablePanel.GetContentSize(table);
      TableCell tableCell = contentSize.Columns > 1 ? list[1] : list[0];
      if (tableCell.BorderBrush is SolidColorBrush)
      {
        lineStyle.Thickness = contentSize.Columns > 1 ? tableCell.BorderThickness.Right : tableCell.BorderThickness.Top;
        lineStyle.Color = ((SolidColorBrush) tableCell.BorderBrush).Color;
      }
      return lineStyle;
    }

    /// <summary>
    /// Draws each inner line only once. Every cell gets Left and Bottom set to 0, and Top set to
    /// the inner thickness except in the first table row. Right is set to the inner thickness
    /// except on the row's last cell when that cell starts in the last grid column. Outer edges are
    /// left to the table border. Example: in a 2x2 grid the top-left cell has only Right, the
    /// top-right has nothing, the bottom-left has Top and Right, and the bottom-right has only Top.
    /// </summary>
    internal static void SetInnerLineStyleCore(Table table, LineStyle innerLine, bool resetBrush = false)
    {
      TableRowCollection rows = TablePanel.GetRows(table);
      SolidColorBrush solidColorBrush = new SolidColorBrush(innerLine.Color);
      TablePanel.TableCellLocationsMap[,] cellLocations = TablePanel.CollectCellsLocations(table);
      TableSize contentSize = TablePanel.GetContentSize(cellLocations);
      for (int rowIndex = 0; rowIndex < contentSize.Rows; ++rowIndex)
      {
        TableCellCollection cells = rows[rowIndex].Cells;
        for (int columnIndex = 0; columnIndex < cells.Count; ++columnIndex)
        {
          TableCell cell = cells[columnIndex];
          Thickness borderThickness = cell.BorderThickness;
          borderThickness.Left = 0.0;
          borderThickness.Top = rowIndex == 0 ? 0.0 : innerLine.Thickness;
          borderThickness.Bottom = 0.0;
          borderThickness.Right = innerLine.Thickness;
          if (columnIndex + 1 == cells.Count)
          {
            System.Drawing.Point actualTableCellLocation = TablePanel.GetActualTableCellLocation(rows, cell);
            if (TablePanel.ConvertActualTableLocationToArray(cellLocations, actualTableCellLocation).X + 1 == contentSize.Columns)
              borderThickness.Right = 0.0;
          }
          cell.BorderThickness = borderThickness;
          if (resetBrush)
            cell.BorderBrush = solidColorBrush;
        }
      }
    }

    /// <summary>
    /// Empties the text of every Run that sits directly in the cells' Paragraphs, keeping the Runs
    /// and their formatting. Inlines nested in other elements and blocks that are not paragraphs
    /// are left as they are. The lists are fully materialized before any text is changed.
    /// </summary>
    internal static void ClearSelectionTextAndPreserveFormatting(Table table, IList<TableCell> selectedCells)
    {
      List<Run> runs = Enumerable.ToList<Run>(Enumerable.SelectMany<TableCell, Run>(selectedCells, cell => Enumerable.SelectMany<Paragraph, Run>(Enumerable.ToList<Paragraph>(Enumerable.OfType<Paragraph>(cell.Blocks)), para => Enumerable.ToList<Run>(Enumerable.OfType<Run>(para.Inlines)))));
      foreach (Run run in runs)
        run.Text = string.Empty;
    }

    private static string ConvertParameterToThicknessPropertyName(string parameter)
    {
      switch (parameter)
      {
        case "1,1,1,1":
          return UniformPadding;
        case "1,0,0,0":
          return "Left";
        case "0,1,0,0":
          return "Top";
        case "0,0,1,0":
          return "Right";
        case "0,0,0,1":
          return "Bottom";
        default:
          throw new ArgumentOutOfRangeException(nameof (parameter));
      }
    }

    /// <summary>
    /// Reads one side of a Thickness by name. For Uniform it returns Left when all four sides are
    /// equal and defaultCellPadding.Left otherwise. Unknown names throw
    /// ArgumentOutOfRangeException.
    /// </summary>
    private static double GetThicknessPropertyValue(Thickness thickness, string property)
    {
      switch (property)
      {
        case "Left":
          return thickness.Left;
        case "Top":
          return thickness.Top;
        case "Right":
          return thickness.Right;
        case "Bottom":
          return thickness.Bottom;
        case UniformPadding:
          if (thickness != new Thickness(thickness.Left))
            return TablePanel.defaultCellPadding.Left;
          break;
        default:
          throw new ArgumentOutOfRangeException(nameof (property));
      }
      return thickness.Left;
    }

    /// <summary>
    /// Copies only the sides that are greater than zero in source, so a source of 0,4,0,4 changes
    /// top and bottom and leaves left and right alone. A side of 0 in source never overwrites the
    /// target.
    /// </summary>
    private static Thickness UpdateThickness(Thickness target, Thickness source)
    {
      if (source.Left > 0.0)
        target.Left = source.Left;
      if (source.Top > 0.0)
        target.Top = source.Top;
      if (source.Right > 0.0)
        target.Right = source.Right;
      if (source.Bottom > 0.0)
        target.Bottom = source.Bottom;
      return target;
    }

    /// <summary>
    /// Grid column where each cell starts, without duplicates; a cell spanning several columns
    /// contributes only its first one.
    /// </summary>
    private static IEnumerable<int> GetColumnIndices(Table table, IEnumerable<TableCell> cells)
    {
      List<int> columnIndices = new List<int>();
      TableRowCollection rows = TablePanel.GetRows(table);
      TablePanel.TableCellLocationsMap[,] cellLocations = TablePanel.CollectCellsLocations(table);
      foreach (TableCell cell in cells)
      {
        System.Drawing.Point actualLocation = TablePanel.GetActualTableCellLocation(rows, cell);
        System.Drawing.Point arrayLocation = TablePanel.ConvertActualTableLocationToArray(cellLocations, actualLocation);
        columnIndices.Add(arrayLocation.X);
      }
      return Enumerable.Distinct<int>(columnIndices);
    }

    /// <summary>
    /// Attach events that modifies TableContainer content.
    /// Notes: WPF TextBox control doesn't trigger events for some actions as backspace, delete.
    /// So, for each shortcuts for cut, paste, undo and so on should be tracked and handled explicitly.
    /// </summary>
    private void AttachEvents()
    {
      this.tableText.TextChanged += new TextChangedEventHandler(this.OnStateChanged);
      this.tableText.SelectionChanged += new RoutedEventHandler(this.OnTextSelectionChanged);
      this.tableText.PreviewKeyDown += new KeyEventHandler(this.OnTextPreviewKeyDown);
      this.tableText.PreviewKeyUp += new KeyEventHandler(this.OnTextPreviewKeyUp);
      this.tableText.PreviewQueryContinueDrag += new QueryContinueDragEventHandler(this.OnTextQueryContinueDrag);
      this.tableText.GotFocus += new RoutedEventHandler(this.OnTextGotFocus);
    }

    /// <summary>
    /// Cancels a drag of the selected content when the selection covers more than one cell.
    /// </summary>
    private void OnTextQueryContinueDrag(object sender, QueryContinueDragEventArgs e)
    {
      if (this.GetSelectedCells(null, null).Count <= 1)
        return;
      e.Action = DragAction.Cancel;
      e.Handled = true;
    }

    /// <summary>
    /// PreventTableDeletion runs before listeners are notified, so the caret and read-only state
    /// are already adjusted when they see the change.
    /// </summary>
    private void OnTextSelectionChanged(object sender, RoutedEventArgs e)
    {
      this.PreventTableDeletion();
      if (this.SelectionChanged == null)
        return;
      this.SelectionChanged(this, EventArgs.Empty);
    }

    /// <summary>
    /// Keeps the caret inside the table. A caret before the table's content start is moved there. A
    /// caret fewer than 3 offsets from the content end makes the box read-only until the caret
    /// moves away again.
    /// </summary>
    private void PreventTableDeletion()
    {
      Table documentTable = this.GetDocumentTable();
      if (documentTable == null)
        return;
      int offsetToPosition1 = documentTable.ContentStart.GetOffsetToPosition(this.tableText.CaretPosition);
      int offsetToPosition2 = this.tableText.CaretPosition.GetOffsetToPosition(documentTable.ContentEnd);
      if (offsetToPosition1 < 0)
      {
        this.tableText.CaretPosition = documentTable.ContentStart;
      }
      else
      {
        if (offsetToPosition2 < 3)
          this.tableText.IsReadOnly = true;
        else if (this.tableText.IsReadOnly)
          this.tableText.IsReadOnly = false;
      }
    }

    /// <summary>
    /// Shows the caret again, since ClearSelection made it transparent, and lifts the read-only
    /// state that ClearSelection set.
    /// </summary>
    private void OnTextGotFocus(object sender, RoutedEventArgs e)
    {
      this.tableText.CaretBrush = SystemColors.ControlTextBrush;
      if (!this.tableText.IsReadOnly)
        return;
      this.tableText.IsReadOnly = false;
    }

    public bool IsReadOnly
    {
      get
      {
        return this.tableText.IsReadOnly;
      }
      set
      {
        this.tableText.IsReadOnly = value;
      }
    }

    public bool IsUndoEnabled
    {
      get
      {
        return this.tableText.IsUndoEnabled;
      }
      set
      {
        this.tableText.IsUndoEnabled = value;
      }
    }

    /// <summary>
    /// Raised by OnStateChanged through SafeNotifyStateChanged, carrying the undo action of the
    /// text change.
    /// </summary>
    internal event EventHandler<StateChangedEventArgs> StateChanged;

    /// <summary>
    /// Raised after every selection change and after each undo or redo.
    /// </summary>
    internal event EventHandler SelectionChanged;

    /// <summary>
    /// When false, SetOuterLineStyle and SetInnerLineStyle only update the cached styles.
    /// </summary>
    public bool IsLineStyleChangesEnabled { get; set; } = true;

    public TablePanel()
    {
      this.InitializeComponent();
      // -1 lets the RichTextBox keep an unlimited undo stack.
      this.tableText.UndoLimit = -1;
      this.tableText.IsReadOnlyCaretVisible = false;
      this.tableText.AcceptsTab = true;
      this.tableText.IsInactiveSelectionHighlightEnabled = true;
      this.tableText.SelectionBrush = SystemColors.HighlightBrush;
      // InitializeComponent must run first so that tableText exists before the handlers are
      // attached.
      this.AttachEvents();
    }

    /// <summary>
    /// Selects from the element start of the cell in the top-left grid slot to the element end of
    /// the cell in the bottom-right slot. It runs through uiService.ExceptionBarrier, so the
    /// imports must already be filled.
    /// </summary>
    internal void SelectAll()
    {
      Action commandAction = () =>
      {
        this.tableText.Focus();
        Table documentTable = this.GetDocumentTable();
        if (documentTable == null)
          return;
        TablePanel.TableCellLocationsMap[,] maps = TablePanel.CollectCellsLocations(documentTable);
        System.Drawing.Point realTable1 = maps[0, 0].RealTable;
        System.Drawing.Point realTable2 = maps[maps.GetUpperBound(0), maps.GetUpperBound(1)].RealTable;
        TableRowCollection rows = TablePanel.GetRows(documentTable);
        TableCell tableCell1 = rows[realTable1.Y].Cells[realTable1.X];
        TableCell tableCell2 = rows[realTable2.Y].Cells[realTable2.X];
        this.tableText.Selection.Select(tableCell1.ElementStart, tableCell2.ElementEnd);
      };
      this.uiService.ExceptionBarrier(commandAction, false);
    }

    /// <summary>
    /// Must run after the imports are filled, because it builds the providers from them.
    /// InitializeTextStyle, DeleteRow, UnmergeCell and the insert commands all need
    /// defaultCellStyleProvider.
    /// </summary>
    public virtual void OnImportsInitialized()
    {
      this.unitConversionsProvider = new DialogMeasurementUnitConversionsProvider(this.componentCompositionService);
      this.defaultCellStyleProvider = new DefaultTableCellStyleProvider(this.primitiveDefaultsService);
      this.InitializeTextStyle();
    }

    /// <summary>
    /// Styles a throwaway cell with the default provider and reads back its foreground color and
    /// font. The foreground is cast to SolidColorBrush, so the provider must set a solid brush.
    /// </summary>
    private void InitializeTextStyle()
    {
      TableCell cell = this.CreateCell(string.Empty);
      ((ITableCellStyleProvider) this.defaultCellStyleProvider).ApplyStyleTo(cell);
      this.textColor = ((SolidColorBrush) cell.Foreground).Color;
      this.fontStyle.FillFrom(cell);
      this.fontStyle.ApplyTo(this.tableText);
    }

    /// <summary>
    /// Builds a rowsCount by columnsCount table of single cells and applies the borders with
    /// brushes. Then, with TextChanged detached so that no StateChanged is raised, it adds the
    /// table to the document and applies the column widths string, the text color and the font. The
    /// panel is resized last.
    /// </summary>
    public void InitializeTable(int rowsCount = 6, int columnsCount = 6, string columnsWidthsAsString = null)
    {
      Table table = this.CreateTable(rowsCount, columnsCount);
      for (int rowIndex = 0; rowIndex < rowsCount; ++rowIndex)
      {
        for (int columnIndex = 0; columnIndex < columnsCount; ++columnIndex)
          TablePanel.AddTextCell(table, rowIndex, columnIndex, () => this.CreateCell(rowIndex, columnIndex));
      }
      this.ResetBorders(table, true);
      using (this.DeclareSuppressTextChangedEventsBlock())
      {
        this.tableDocument.Blocks.Add(table);
        this.ColumnWidthsAsString = columnsWidthsAsString;
        this.SetTextColor(this.textColor);
        this.SetTextFont(this.fontStyle);
      }
      this.UpdatePanelSizeByContent();
    }

    private IDisposable DeclareSuppressTextChangedEventsBlock()
    {
      return new TablePanel.SkipTextChangedEventsBlock(this, false);
    }

    private IDisposable DeclareSuppressUndoChangesBlock()
    {
      return new TablePanel.SkipUndoChangesBlock(this);
    }

    /// <summary>
    /// Collapses the selection to its start, hides the caret and makes the box read-only;
    /// OnTextGotFocus reverses the last two.
    /// </summary>
    public void ClearSelection()
    {
      if (!this.tableText.Selection.IsEmpty)
        this.tableText.Selection.Select(this.tableText.Selection.Start, this.tableText.Selection.Start);
      this.tableText.CaretBrush = Brushes.Transparent;
      if (this.tableText.IsReadOnly)
        return;
      this.tableText.IsReadOnly = true;
    }

    /// <summary>
    /// The getter rebuilds the cache from the table when it is empty. The setter saves the old
    /// cache as the previous value, replaces it, and applies it to the current table.
    /// </summary>
    public string ColumnWidthsAsString
    {
      get
      {
        if (string.IsNullOrWhiteSpace(this.columnWidthsString))
          this.columnWidthsString = GridLengthHelper.ConvertToString(this.GetActualColumnWidths());
        return this.columnWidthsString;
      }
      set
      {
        this.previousColumnWidthsString = this.columnWidthsString;
        this.TryUpdateColumnWidths(this.GetDocumentTable(), GridLengthHelper.ConvertFromString(this.columnWidthsString = value));
      }
    }

    public string PreviousColumnWidthsAsString
    {
      get
      {
        return this.previousColumnWidthsString;
      }
    }

    /// <summary>
    /// Does nothing while DeleteColumn has skipCopyingCurrentColumnWidthsToPrevious set. Reading
    /// ColumnWidthsAsString here may first rebuild the cache from the table.
    /// </summary>
    private void CopyCurrentColumnWidthsToPrevious()
    {
      if (this.skipCopyingCurrentColumnWidthsToPrevious)
        return;
      this.previousColumnWidthsString = this.ColumnWidthsAsString;
    }

    internal string GetColumnWidthsStringCache()
    {
      return this.columnWidthsString;
    }

    internal IEnumerable<GridLength> GetActualColumnWidths()
    {
      return TablePanel.GetActualColumnWidths(this.GetDocumentTable());
    }

    /// <summary>
    /// Compares the requested widths with the table's widths over their common length. If nothing
    /// differs and the TableColumn count matches the grid, it only resizes the panel and returns
    /// false. Otherwise, with TextChanged detached and the box read-only, it adds any missing
    /// TableColumns, assigns the differing widths and then resizes. Example: widths 100,100,100
    /// with a request of 100,150 change only column 1 and keep the third column.
    /// </summary>
    private bool TryUpdateColumnWidths(Table table, IEnumerable<GridLength> columnWidths)
    {
      if (table == null)
        return false;
      GridLength[] columnWidthsArray = columnWidths.ToArray<GridLength>();
      List<GridLength> list = Enumerable.ToList<GridLength>(TablePanel.GetActualColumnWidths(table));
      int comparedCount = Math.Min(columnWidthsArray.Length, list.Count);
      int[] columnIndicesToChangeWidth = Enumerable.ToArray<int>(Enumerable.Where(Enumerable.Range(0, comparedCount), i => list[i] != columnWidthsArray[i]));
      if (!Enumerable.Any<int>(columnIndicesToChangeWidth) && table.Columns.Count == list.Count)
      {
        this.UpdatePanelSizeByContent();
        return false;
      }
      this.InvokeActionWithSuppressingTextAndUndoChanges(() =>
      {
        if (table.Columns.Count != list.Count)
          TablePanel.FixColumnsCountByContent(table);
        Array.ForEach<int>(columnIndicesToChangeWidth, i => table.Columns[i].Width = columnWidthsArray[i]);
      }, true);
      return true;
    }

    /// <summary>
    /// Grid rectangle of one cell, either the given cell or the selection's start cell, using a
    /// prebuilt map when one is passed. Returns the invalid rectangle when there is no table or
    /// cell, or when the cell is not in the map.
    /// </summary>
    private System.Drawing.Rectangle GetSelectionRectangle(Table table = null, TableCell selectedCell = null, TablePanel.TableCellLocationsMap[,] locationMaps = null)
    {
      table = table ?? this.GetDocumentTable();
      TableCell cell = selectedCell ?? this.GetSelectedStartCell();
      if (cell == null || table == null)
        return TablePanel.GetInvalidRectangle();
      TableRowCollection rows = TablePanel.GetRows(table);
      System.Drawing.Point actualLocation = TablePanel.GetActualTableCellLocation(rows, cell);
      TablePanel.TableCellLocationsMap[,] cellLocations = locationMaps ?? TablePanel.CollectCellsLocations(table);
      IList<System.Drawing.Rectangle> source = TablePanel.ConvertActualTableLocationsToArrayRects((ri, ci) => rows[ri].Cells[ci], cellLocations, new System.Drawing.Point[1]
      {
        actualLocation
      });
      if (!Enumerable.Any<System.Drawing.Rectangle>(source))
        return TablePanel.GetInvalidRectangle();
      return Enumerable.Aggregate<System.Drawing.Rectangle>(source, new Func<System.Drawing.Rectangle, System.Drawing.Rectangle, System.Drawing.Rectangle>(System.Drawing.Rectangle.Union));
    }

    /// <summary>
    /// The table is expected to be the document's first block; the result is null when that block
    /// is something else.
    /// </summary>
    private Table GetDocumentTable()
    {
      return this.tableDocument.Blocks.FirstBlock as Table;
    }

    /// <summary>
    /// The start cell is the cell at the selection start when it is fully selected or the selection
    /// is empty. Otherwise it is the cell at the top-left of the grid rectangle wrapping all fully
    /// selected cells.
    /// </summary>
    private TableCell GetSelectedStartCell()
    {
      TableCell result;
      if (!this.tableText.Selection.Start.Parent.TryGetParent<TableCell>(out result))
        return null;
      return this.UpdateSelectedCell(result, rect => rect.Location);
    }

    /// <summary>
    /// Works like the start cell but from the selection end, with the fallback taking the
    /// bottom-right slot of the wrapping rectangle. Example: a selection that ends at the start of
    /// a cell's text does not cover that cell, so the corner of the last fully selected cell is
    /// used instead.
    /// </summary>
    private TableCell GetSelectedEndCell()
    {
      TableCell result;
      if (!this.tableText.Selection.End.Parent.TryGetParent<TableCell>(out result))
        return null;
      return this.UpdateSelectedCell(result, rect => new System.Drawing.Point(rect.Right - 1, rect.Bottom - 1));
    }

    /// <summary>
    /// locationExtractor chooses which slot of the wrapping rectangle becomes the result, and that
    /// slot is mapped back to its real cell. Returns null when no cell is fully selected.
    /// </summary>
    private TableCell UpdateSelectedCell(TableCell cell, Func<System.Drawing.Rectangle, System.Drawing.Point> locationExtractor)
    {
      if (cell == null && this.tableText.Selection.IsEmpty)
        cell = this.GetCellWithCaret();
      if (cell == null || !this.tableText.Selection.IsEmpty && !TablePanel.IsSelectionContainsCell(this.tableText.Selection, cell))
      {
        Table documentTable = this.GetDocumentTable();
        List<System.Drawing.Point> actualLocations = TablePanel.GetSelectedActualTableCellLocations(documentTable, this.tableText.Selection);
        if (actualLocations.Count <= 0)
          return null;
        TableRowCollection rows = TablePanel.GetRows(documentTable);
        TablePanel.TableCellLocationsMap[,] cellLocations = TablePanel.CollectCellsLocations(documentTable);
        IList<System.Drawing.Rectangle> source = TablePanel.ConvertActualTableLocationsToArrayRects((ri, ci) => rows[ri].Cells[ci], cellLocations, actualLocations);
        if (!Enumerable.Any<System.Drawing.Rectangle>(source))
          return null;
        System.Drawing.Rectangle rectangle = Enumerable.Aggregate<System.Drawing.Rectangle>(source, (localWrappingRect, rect) => System.Drawing.Rectangle.Union(localWrappingRect, rect));
        System.Drawing.Point point = locationExtractor(rectangle);
        System.Drawing.Point realTable = cellLocations[point.Y, point.X].RealTable;
        cell = rows[realTable.Y].Cells[realTable.X];
      }
      return cell;
    }

    /// <summary>
    /// With a selection, returns the fully selected cells in row order, or the cell at the
    /// selection start when none is fully covered. If that still yields nothing, returns the
    /// caret's cell. The list is empty when there is no table.
    /// </summary>
    private IList<TableCell> GetSelectedCells(Table table = null, TextRange selection = null)
    {
      List<TableCell> list = new List<TableCell>();
      table = table ?? this.GetDocumentTable();
      if (table == null)
        return list;
      TableCell result = null;
      selection = selection ?? this.tableText.Selection;
      if (!selection.IsEmpty)
      {
        TableRowCollection rows = TablePanel.GetRows(table);
        list.AddRange(Enumerable.SelectMany<int, TableCell>(Enumerable.Range(0, rows.Count), rowIndex => Enumerable.Where(rows[rowIndex].Cells, cell => TablePanel.IsSelectionContainsCell(selection, cell))));
        if (!Enumerable.Any<TableCell>(list) && selection.Start.Parent.TryGetParent<TableCell>(out result))
          list.Add(result);
      }
      if (!Enumerable.Any<TableCell>(list))
      {
        result = this.GetCellWithCaret();
        if (result != null)
          list.Add(result);
      }
      return list;
    }

    /// <summary>
    /// Undo and redo gestures are marked handled on both key down and key up, so the RichTextBox
    /// does not run them from the keyboard; IUndoManager.Undo and Redo drive them instead.
    /// </summary>
    private bool IsUndoRedoEvent(KeyEventArgs e)
    {
      if (!ApplicationCommands.Undo.MatchesGesture(e, this.tableText))
        return ApplicationCommands.Redo.MatchesGesture(e, this.tableText);
      return true;
    }

    private void OnTextPreviewKeyDown(object sender, KeyEventArgs e)
    {
      if (this.IsUndoRedoEvent(e))
      {
        e.Handled = true;
      }
      else
      {
        // Delete over a selection counts as handled only when TryClearSelectedText emptied cells;
        // otherwise the RichTextBox performs the delete itself.
        if (ApplicationCommands.Delete.MatchesGesture(e, this.tableText) && !this.tableText.Selection.IsEmpty)
        {
          e.Handled = this.TryClearSelectedText();
        }
        else
        {
          // The select-all gesture is swallowed on key down and carried out by SelectAll on key
          // up.
          if (ApplicationCommands.SelectAll.MatchesGesture(e, this.tableText))
          {
            e.Handled = true;
          }
          else
          {
            // Covers the copy, cut and paste gestures on both key down and key up.
            this.HandleClipboadCommands(e, false);
          }
        }
      }
    }

    private void OnTextPreviewKeyUp(object sender, KeyEventArgs e)
    {
      if (this.IsUndoRedoEvent(e))
      {
        e.Handled = true;
      }
      else
      {
        if (ApplicationCommands.SelectAll.MatchesGesture(e, this.tableText))
        {
          this.SelectAll();
          e.Handled = true;
        }
        else
        {
          // The context menu gesture opens the menu through showContextMenuService.
          if (ApplicationCommands.ContextMenu.MatchesGesture(e, this.tableText))
          {
            this.showContextMenuService.Show();
            e.Handled = true;
          }
          else
          {
            this.HandleClipboadCommands(e, true);
          }
        }
      }
    }

    public void Copy()
    {
      this.tableText.Copy();
    }

    public void Cut()
    {
      this.tableText.Cut();
    }

    /// <summary>
    /// Pastes only when the clipboard offers plain text or XAML text.
    /// </summary>
    public void Paste()
    {
      if (!Clipboard.ContainsText() && !Clipboard.ContainsText(TextDataFormat.Xaml))
        return;
      this.PasteTextFromClipboard();
    }

    /// <summary>
    /// Fills the cells from the first selected cell (or the caret's) right and down with a copied block
    /// (tab/line separated text, or a copied table's cells, as text); values past the table's edge are
    /// dropped and cells covered by a merge take none. A single value or a span TryGet2DTable pastes itself.
    /// </summary>
    private void PasteTextFromClipboard()
    {
      Table table = this.GetDocumentTable();
      TableCell startCell = this.GetSelectedStartCell() ?? this.GetCellWithCaret();
      // TryGet2DTable reads the clipboard. It may already have pasted a single value or a span
      // itself, in which case it returns false.
      if (!this.TryGet2DTable(out List<List<object>> sourceTable) || table == null || startCell == null)
        return;
      TablePanel.TableCellLocationsMap[,] cellLocations = TablePanel.CollectCellsLocations(table);
      TableRowCollection rows = TablePanel.GetRows(table);
      TableSize size = TablePanel.GetContentSize(cellLocations);
      // Grid slot where the start cell begins; the paste fills right and down from here. Example:
      // starting at grid column 1, row 2 of a 4x4 grid, a 3x3 block fills rows 2 to 3 and columns
      // 1 to 3, and the rest is dropped.
      System.Drawing.Point start = TablePanel.ConvertActualTableLocationToArray(cellLocations, TablePanel.GetActualTableCellLocation(rows, startCell));
      if (start == TablePanel.invalidLocation)
        return;
      using (this.tableText.DeclareChangeBlock())
      {
        for (int y = 0; y < sourceTable.Count && start.Y + y < size.Rows; ++y)
        {
          for (int x = 0; x < sourceTable[y].Count && start.X + x < size.Columns; ++x)
          {
            TablePanel.TableCellLocationsMap map = cellLocations[start.Y + y, start.X + x];
            object value = sourceTable[y][x];
            // Null values, such as the empty slots of a copied merged cell, are skipped, as are
            // slots in this table that a merged cell covers.
            if (value == null || map.IdealTable != map.Array)
              continue;
            TableCell cell = rows[map.RealTable.Y].Cells[map.RealTable.X];
            // A copied cell's text ends with its paragraph break, which TrimEnd removes; plain
            // values are used as they are.
            string text = value is TableCell sourceCell ? new TextRange(sourceCell.ContentStart, sourceCell.ContentEnd).Text.TrimEnd('\r', '\n') : value.ToString();
            // The cell keeps its formatting: its first run takes the text, the others are emptied.
            TablePanel.ClearSelectionTextAndPreserveFormatting(table, new[] { cell });
            Run run = cell.Blocks.OfType<Paragraph>().SelectMany(paragraph => paragraph.Inlines.OfType<Run>()).FirstOrDefault();
            if (run != null)
              run.Text = text;
            else
              cell.Blocks.Add(new Paragraph(new Run(text)));
          }
        }
      }
    }

    /// <summary>
    /// Marks copy, cut and paste gestures as handled and every other key as not handled,
    /// overwriting any earlier e.Handled value.
    /// </summary>
    private void HandleClipboadCommands(KeyEventArgs e, bool keyUp)
    {
      e.Handled = ApplicationCommands.Copy.MatchesGesture(e, this.tableText) || ApplicationCommands.Cut.MatchesGesture(e, this.tableText) || ApplicationCommands.Paste.MatchesGesture(e, this.tableText);
    }

    /// <summary>
    /// Splits on Environment.NewLine into rows and on tabs into values, keeping empty values.
    /// Example: "a", tab, "b", NewLine, "c" gives [[a,b],[c]], and a trailing newline adds a last
    /// row holding one empty value. Returns null for null or whitespace text.
    /// </summary>
    private List<List<object>> Build2DTableFromCSVText(string csvText)
    {
      if (string.IsNullOrWhiteSpace(csvText))
        return null;
      List<List<object>> rows = new List<List<object>>();
      foreach (string row in csvText.Split(TablePanel.rowsSplitter, StringSplitOptions.None))
        rows.Add(Enumerable.ToList<object>(Enumerable.Cast<object>(row.Split(TablePanel.rowCellsSplitter, StringSplitOptions.None))));
      return rows;
    }

    /// <summary>
    /// Turns a copied table into a grid-shaped list. Each cell sits at its top-left slot, the first
    /// one visited in row-major order, and the other slots it covers stay null. Returns null when
    /// the section is null or its first block is not a Table.
    /// </summary>
    private List<List<object>> Build2DTableFromXamlSection(Section section)
    {
      if (section == null)
        return null;
      Table table = section.Blocks.FirstBlock as Table;
      if (table == null)
        return null;
      List<List<object>> result = new List<List<object>>();
      TablePanel.TableCellLocationsMap[,] cellLocations = TablePanel.CollectCellsLocations(table);
      TableSize contentSize = TablePanel.GetContentSize(cellLocations);
      TableRowCollection rows = TablePanel.GetRows(table);
      IEnumerable<object> emptyRow = Enumerable.Select<int, object>(Enumerable.Range(0, contentSize.Columns), i => null);
      List<System.Drawing.Point> visitedLocations = new List<System.Drawing.Point>();
      for (int rowIndex = 0; rowIndex < contentSize.Rows; ++rowIndex)
      {
        List<object> row = Enumerable.ToList<object>(emptyRow);
        result.Add(row);
        for (int columnIndex = 0; columnIndex < contentSize.Columns; ++columnIndex)
        {
          System.Drawing.Point realTable = cellLocations[rowIndex, columnIndex].RealTable;
          if (!visitedLocations.Contains(realTable))
          {
            visitedLocations.Add(realTable);
            row[columnIndex] = rows[realTable.Y].Cells[realTable.X];
          }
        }
      }
      return result;
    }

    /// <summary>
    /// Valid when there is at least one row and the first row holds at least one value.
    /// </summary>
    private bool Is2DTableValid(List<List<object>> table)
    {
      return table != null && Enumerable.Any<List<object>>(table) && Enumerable.Any<object>(Enumerable.First<List<object>>(table));
    }

    /// <summary>
    /// Any parse exception yields null.
    /// </summary>
    private object ParseXamlSafe(string xaml)
    {
      try
      {
        return XamlReader.Parse(xaml);
      }
      catch (Exception)
      {
        return null;
      }
    }

    /// <summary>
    /// True when the root element of the XAML is named Span; malformed XML gives false.
    /// </summary>
    private static bool IsSpanXaml(string xaml)
    {
      try
      {
        return XElement.Parse(xaml).Name.LocalName == "Span";
      }
      catch (XmlException)
      {
        return false;
      }
    }

    /// <summary>
    /// Loads the clipboard XAML into a new FlowDocument, saves the content back as XAML and parses
    /// the result as a Section. Any failure, or a root that is not a Section, gives null.
    /// </summary>
    private Section LoadXamlSection(string xaml)
    {
      try
      {
        FlowDocument document = new FlowDocument();
        using (MemoryStream input = new MemoryStream(Encoding.UTF8.GetBytes(xaml)))
          new TextRange(document.ContentStart, document.ContentEnd).Load(input, DataFormats.Xaml);
        using (MemoryStream output = new MemoryStream())
        {
          new TextRange(document.ContentStart, document.ContentEnd).Save(output, DataFormats.Xaml);
          output.Position = 0L;
          using (StreamReader reader = new StreamReader(output))
            return this.ParseXamlSafe(reader.ReadToEnd()) as Section;
        }
      }
      catch (Exception)
      {
        return null;
      }
    }

    /// <summary>
    /// Tries sources in this order. Without XAML, it uses tab-separated text. XAML rooted at Span
    /// is pasted by the RichTextBox, and false is returned. Otherwise it uses the XAML table,
    /// falling back to the text. A valid result with exactly one value is also pasted by the
    /// RichTextBox and reported as false, so only blocks of several values reach
    /// PasteTextFromClipboard.
    /// </summary>
    private bool TryGet2DTable(out List<List<object>> sourceTable)
    {
      string text = Clipboard.GetText();
      sourceTable = null;
      string xaml = Clipboard.ContainsText(TextDataFormat.Xaml) ? Clipboard.GetText(TextDataFormat.Xaml) : null;
      if (string.IsNullOrWhiteSpace(xaml))
      {
        sourceTable = this.Build2DTableFromCSVText(text);
      }
      else
      {
        if (TablePanel.IsSpanXaml(xaml))
        {
          this.tableText.Paste();
          sourceTable = null;
          return false;
        }
        sourceTable = this.Build2DTableFromXamlSection(this.LoadXamlSection(xaml));
        if (!this.Is2DTableValid(sourceTable))
          sourceTable = this.Build2DTableFromCSVText(text);
      }
      bool isValid = this.Is2DTableValid(sourceTable);
      if (isValid && Enumerable.Count<object>(Enumerable.SelectMany<List<object>, object>(sourceTable, r => r)) == 1)
      {
        this.tableText.Paste();
        sourceTable = null;
        return false;
      }
      return isValid;
    }

    /// <summary>
    /// Skipped while an undo or redo runs. Otherwise it resizes the panel, stores the current
    /// widths as previous, and raises StateChanged, using UndoAction.None when called without event
    /// args.
    /// </summary>
    private void OnStateChanged(object sender, TextChangedEventArgs e = null)
    {
      if (this.isDraftsmanCommandInvoked)
        return;
      this.UpdatePanelSizeByContent();
      this.CopyCurrentColumnWidthsToPrevious();
      this.SafeNotifyStateChanged(e == null ? UndoAction.None : e.UndoAction);
    }

    /// <summary>
    /// Copies the handler before the null check, then invokes it inside uiService.ExceptionBarrier.
    /// </summary>
    private void SafeNotifyStateChanged(UndoAction action)
    {
      EventHandler<StateChangedEventArgs> stateChanged = this.StateChanged;
      if (stateChanged == null)
        return;
      this.uiService.ExceptionBarrier(() => stateChanged(this, new StateChangedEventArgs(action)), false);
    }

    private TableCell GetCellWithCaret()
    {
      TableCell result;
      if (!this.tableText.CaretPosition.Parent.TryGetParent<TableCell>(out result))
        return null;
      return result;
    }

    /// <summary>
    /// Applies the cached column widths string, or a freshly rebuilt one, to the given table.
    /// </summary>
    private void UpdateColumnsData(Table table)
    {
      this.TryUpdateColumnWidths(table, GridLengthHelper.ConvertFromString(this.ColumnWidthsAsString));
    }

    /// <summary>
    /// Returns whether the Delete key was handled. With several cells selected, all of their text
    /// is emptied. With one cell, its text is emptied only when the selection reaches the cell's
    /// content start or end; a selection inside the text is left to the RichTextBox.
    /// </summary>
    private bool TryClearSelectedText()
    {
      bool shouldUpdateEntireTable;
      Table documentTable = this.GetDocumentTable();
      IList<TableCell> selectedCells = this.GetSelectedCells(documentTable, this.tableText.Selection, out shouldUpdateEntireTable);
      int count = selectedCells.Count;
      switch (count)
      {
        case 0:
          return false;
        case 1:
          TableCell firstCell = Enumerable.First<TableCell>(selectedCells);
          int offsetToPosition1 = firstCell.ContentStart.GetOffsetToPosition(this.tableText.Selection.Start);
          int offsetToPosition2 = this.tableText.Selection.End.GetOffsetToPosition(firstCell.ContentEnd);
          bool selectionReachesCellBounds = offsetToPosition1 <= 0 || offsetToPosition2 <= 0;
          if (selectionReachesCellBounds)
          {
            using (this.tableText.DeclareChangeBlock())
              TablePanel.ClearSelectionTextAndPreserveFormatting(documentTable, selectedCells);
          }
          return selectionReachesCellBounds;
        default:
          using (this.tableText.DeclareChangeBlock())
            TablePanel.ClearSelectionTextAndPreserveFormatting(documentTable, selectedCells);
          return true;
      }
    }

    /// <summary>
    /// Leaves a multi-cell selection alone. Otherwise it moves the caret to the text position under
    /// the mouse when NeedUpdateCaretPosition allows it.
    /// </summary>
    internal void UpdateCaretPositionForMouse(MouseEventArgs e)
    {
      Table documentTable = this.GetDocumentTable();
      List<System.Drawing.Point> actualTableCellLocations = TablePanel.GetSelectedActualTableCellLocations(documentTable, this.tableText.Selection);
      if (actualTableCellLocations.Count > 1)
        return;
      TextPointer positionFromPoint = this.tableText.GetPositionFromPoint(e.GetPosition(this.tableText), true);
      if (!this.NeedUpdateCaretPosition(positionFromPoint))
        return;
      this.tableText.CaretPosition = positionFromPoint;
    }

    /// <summary>
    /// True when both positions exist and either the caret is in a cell or the target position lies
    /// inside a cell.
    /// </summary>
    private bool NeedUpdateCaretPosition(TextPointer textPosition)
    {
      if (textPosition != null && this.tableText.CaretPosition != null)
      {
        TableCell result;
        TableCell cellWithCaret = this.GetCellWithCaret();
        if (cellWithCaret != null || textPosition.Parent.TryGetParent<TableCell>(out result) && cellWithCaret != result)
          return true;
      }
      return false;
    }

    /// <summary>
    /// shouldUpdateEntireTable is true in two cases: an empty selection with no caret cell, where
    /// all cells are returned, and a selection that covers every cell. An empty selection with a
    /// caret cell returns only that cell.
    /// </summary>
    private IList<TableCell> GetSelectedCells(Table table, TextRange selection, out bool shouldUpdateEntireTable)
    {
      TableCell cellWithCaret = this.GetCellWithCaret();
      shouldUpdateEntireTable = selection.IsEmpty && cellWithCaret == null;
      IEnumerable<TableCell> allCells = Enumerable.SelectMany<TableRow, TableCell>(TablePanel.GetRows(table), r => r.Cells);
      List<TableCell> list = new List<TableCell>();
      if (shouldUpdateEntireTable)
        list.AddRange(allCells);
      else if (selection.IsEmpty && cellWithCaret != null)
      {
        list.Add(cellWithCaret);
      }
      else
      {
        list.AddRange(this.GetSelectedCells(table, selection));
        shouldUpdateEntireTable = list.Count == Enumerable.Count<TableCell>(allCells);
      }
      return list;
    }

    /// <summary>
    /// Colors the chosen cells, then reapplies only the border thicknesses.
    /// </summary>
    internal void SetCellBackgroundColor(Color color)
    {
      Table table = this.GetDocumentTable();
      if (table == null)
        return;
      SolidColorBrush solidColorBrush = new SolidColorBrush(color);
      bool shouldUpdateEntireTable;
      IList<TableCell> selectedCells = this.GetSelectedCells(table, this.tableText.Selection, out shouldUpdateEntireTable);
      using (this.tableText.DeclareChangeBlock())
      {
        foreach (TableCell tableCell in (IEnumerable<TableCell>) selectedCells)
          tableCell.Background = solidColorBrush;
        this.ResetBorders(table);
      }
    }

    /// <summary>
    /// Rejects widths outside the TableConstants range. Only the cached widths string changes here:
    /// every grid column when the whole table is chosen, otherwise the grid columns where the
    /// chosen cells start. The table picks up the new widths the next time the cache is applied,
    /// for example by UpdateColumnsData. Example: widths 100,100,100 with a cell in column 1 set to
    /// 150 give 100,150,100.
    /// </summary>
    internal bool TrySetSelectedColumnsWidth(double columnWidth)
    {
      if (!TablePanel.IsWithinRangeInclusive(columnWidth, TableConstants.ColumnMinWidthInPoints, TableConstants.ColumnMaxWidthInPoints))
        return false;
      Table documentTable = this.GetDocumentTable();
      if (documentTable == null)
        return false;
      // Records the widths as they were before this change as the previous value.
      this.UpdateColumnsData(documentTable);
      this.CopyCurrentColumnWidthsToPrevious();
      TableSize contentSize = TablePanel.GetContentSize(documentTable);
      bool shouldUpdateEntireTable;
      IList<TableCell> selectedCells = this.GetSelectedCells(documentTable, this.tableText.Selection, out shouldUpdateEntireTable);
      if (shouldUpdateEntireTable)
      {
        List<GridLength> list = Enumerable.ToList<GridLength>(Enumerable.Repeat<GridLength>(TablePanel.GetDefaultGridLength(GridUnitType.Pixel, columnWidth), Math.Max(0, contentSize.Columns)));
        this.columnWidthsString = GridLengthHelper.ConvertToString(list);
      }
      else
      {
        List<GridLength> columnWidths = Enumerable.ToList<GridLength>(TablePanel.GetActualColumnWidths(documentTable));
        foreach (int columnIndice in TablePanel.GetColumnIndices(documentTable, selectedCells))
          columnWidths[columnIndice] = TablePanel.GetDefaultGridLength(GridUnitType.Pixel, columnWidth);
        List<GridLength> usedColumnWidths = columnWidths.GetRange(0, contentSize.Columns);
        this.columnWidthsString = GridLengthHelper.ConvertToString(usedColumnWidths);
      }
      return true;
    }

    /// <summary>
    /// The pattern marks the sides to change with 1, and each 1 is replaced with the value.
    /// Example: 0,1,0,1 with 4.5 becomes 0,4.5,0,4.5, which updates the top and bottom padding of
    /// every chosen cell. Values outside the TableConstants padding range are ignored.
    /// </summary>
    private void SetCellPadding(double valueInPoints, string pattern)
    {
      if (!TablePanel.IsWithinRangeInclusive(valueInPoints, TableConstants.CellMinPaddingInPoints, TableConstants.CellMaxPaddingInPoints))
        return;
      Table documentTable = this.GetDocumentTable();
      if (documentTable == null)
        return;
      string thicknessText = pattern.Replace("1", valueInPoints.ToString(CultureInfo.InvariantCulture));
      Thickness thickness = (Thickness) new ThicknessConverter().ConvertFromInvariantString(thicknessText);
      bool shouldUpdateEntireTable;
      IList<TableCell> selectedCells = this.GetSelectedCells(documentTable, this.tableText.Selection, out shouldUpdateEntireTable);
      using (this.tableText.DeclareChangeBlock())
      {
        foreach (TableCell tableCell in (IEnumerable<TableCell>) selectedCells)
          tableCell.Padding = TablePanel.UpdateThickness(tableCell.Padding, thickness);
      }
    }

    internal void SetCellPaddingVertical(double valueInPoints)
    {
      this.SetCellPadding(valueInPoints, "0,1,0,1");
    }

    internal void SetCellPaddingHorizontal(double valueInPoints)
    {
      this.SetCellPadding(valueInPoints, "1,0,1,0");
    }

    /// <summary>
    /// Without a table, the document's alignment is set. With an empty selection the whole table is
    /// aligned, or, when the box has focus, only the caret's paragraph or, failing that, its cell.
    /// </summary>
    internal void SetHorizontalTextAlignment(TextAlignment alignment)
    {
      TextRange textRange = this.tableText.Selection;
      if (textRange.IsEmpty)
      {
        Table documentTable = this.GetDocumentTable();
        if (documentTable == null)
        {
          this.tableText.Document.TextAlignment = alignment;
          return;
        }
        textRange = this.GetEntireTextRange(documentTable);
        if (this.tableText.IsFocused)
        {
          TextElement textElement = (TextElement) this.tableText.CaretPosition.Paragraph ?? this.GetCellWithCaret();
          if (textElement != null)
            textRange = this.GetEntireTextRange(textElement);
        }
      }
      textRange.ApplyPropertyValue(Block.TextAlignmentProperty, alignment);
    }

    private TextRange GetEntireTextRange(TextElement textElement)
    {
      return new TextRange(textElement.ElementStart, textElement.ElementEnd);
    }

    /// <summary>
    /// Saves only the table, as XAML.
    /// </summary>
    string IStateManager.SaveState()
    {
      return XamlWriter.Save(this.GetDocumentTable());
    }

    /// <summary>
    /// Replaces the document content with the parsed table while TextChanged is detached, so no
    /// StateChanged is raised. The cached widths, rebuilt from the current table if the cache is
    /// empty, are applied to the new table, and the line styles it carries are cached and reapplied
    /// with brushes. A XAML parse error leaves the current content in place, and blank input throws
    /// ArgumentException.
    /// </summary>
    void IStateManager.LoadState(string xamlText)
    {
      if (string.IsNullOrWhiteSpace(xamlText))
        throw new ArgumentException("xamlText");
      using (this.DeclareSuppressTextChangedEventsBlock())
      {
        this.tableDocument.BeginInit();
        try
        {
          Table table = (Table) XamlReader.Parse(xamlText);
          this.UpdateColumnsData(table);
          TablePanel.SetInnerLineStyleCore(table, this.innerLineStyle = TablePanel.GetInnerLineStyleCore(table), true);
          TablePanel.SetOuterLineStyleCore(table, this.outerLineStyle = TablePanel.GetOuterLineStyleCore(table), true);
          this.tableDocument.Blocks.Clear();
          this.tableDocument.Blocks.Add(table);
        }
        catch (XamlParseException)
        {
        }
        finally
        {
          this.tableDocument.EndInit();
        }
      }
    }

    /// <summary>
    /// Both undo properties report false while undo is disabled on the box.
    /// </summary>
    bool IUndoManager.CanRedo
    {
      get
      {
        if (this.tableText.IsUndoEnabled)
          return this.tableText.CanRedo;
        return false;
      }
    }

    bool IUndoManager.CanUndo
    {
      get
      {
        if (this.tableText.IsUndoEnabled)
          return this.tableText.CanUndo;
        return false;
      }
    }

    bool IUndoManager.Redo()
    {
      return this.DoUndoRedoCore(() => this.tableText.Redo());
    }

    bool IUndoManager.Undo()
    {
      return this.DoUndoRedoCore(() => this.tableText.Undo());
    }

    /// <summary>
    /// Sets isDraftsmanCommandInvoked so that the TextChanged raised by the undo or redo does not
    /// reach OnStateChanged, then resizes the panel and raises SelectionChanged. The flag is
    /// cleared in finally, even when the action throws.
    /// </summary>
    private bool DoUndoRedoCore(Func<bool> undoAction)
    {
      this.isDraftsmanCommandInvoked = true;
      bool succeeded = false;
      try
      {
        succeeded = undoAction();
        this.UpdatePanelSizeByContent();
        EventHandler selectionChanged = this.SelectionChanged;
        if (selectionChanged != null)
          selectionChanged(this, EventArgs.Empty);
      }
      finally
      {
        this.isDraftsmanCommandInvoked = false;
      }
      return succeeded;
    }

    /// <summary>
    /// Without a table, returns the box's foreground. Otherwise returns the selection's foreground
    /// when it can be read as one SolidColorBrush. In all other cases the result is a default Color
    /// with every channel at 0.
    /// </summary>
    public Color GetSelectionTextColor()
    {
      SolidColorBrush brush = null;
      if (this.GetDocumentTable() == null)
        brush = this.tableText.Foreground as SolidColorBrush;
      else
        this.tableText.Selection.TryGetValue<SolidColorBrush>(TextElement.ForegroundProperty, out brush);
      if (brush != null)
        return brush.Color;
      return new Color();
    }

    /// <summary>
    /// With a selection, a color is returned only when every chosen cell has a SolidColorBrush
    /// background of the same color; otherwise the result is a default Color.
    /// </summary>
    public Color GetSelectionBackgroundColor()
    {
      SolidColorBrush brush = null;
      Table documentTable = this.GetDocumentTable();
      if (documentTable == null)
      {
        brush = this.tableText.Background as SolidColorBrush;
      }
      else if (this.tableText.Selection.IsEmpty)
      {
        brush = this.GetSelectedStartCell()?.Background as SolidColorBrush;
      }
      else
      {
        bool shouldUpdateEntireTable;
        IEnumerable<Brush> backgrounds = Enumerable.Select<TableCell, Brush>(this.GetSelectedCells(documentTable, this.tableText.Selection, out shouldUpdateEntireTable), cell => cell.Background);
        IEnumerable<SolidColorBrush> solidBrushes = Enumerable.OfType<SolidColorBrush>(backgrounds);
        if (Enumerable.Count<Brush>(backgrounds) != Enumerable.Count<SolidColorBrush>(solidBrushes))
          brush = null;
        else
          brush = Enumerable.Count<Color>(Enumerable.Distinct<Color>(Enumerable.Select<SolidColorBrush, Color>(solidBrushes, sb => sb.Color))) == 1 ? Enumerable.First<SolidColorBrush>(solidBrushes) : null;
      }
      if (brush != null)
        return brush.Color;
      return new Color();
    }

    /// <summary>
    /// Returns the width of the selected grid columns when they all share one value, and 100
    /// otherwise. Column indices past the TableColumn count are ignored.
    /// </summary>
    public double GetSelectionColumnWidth()
    {
      double defaultWidth = TablePanel.GetDefaultGridLength(GridUnitType.Pixel, 100.0).Value;
      Table table = this.GetDocumentTable();
      if (table == null)
        return defaultWidth;
      IEnumerable<int> columnIndices;
      if (this.tableText.Selection.IsEmpty)
      {
        TableCell cellWithCaret = this.GetCellWithCaret();
        if (cellWithCaret == null)
          return defaultWidth;
        columnIndices = TablePanel.GetColumnIndices(table, new TableCell[1]
        {
          cellWithCaret
        });
      }
      else
      {
        bool shouldUpdateEntireTable;
        IList<TableCell> selectedCells = this.GetSelectedCells(table, this.tableText.Selection, out shouldUpdateEntireTable);
        columnIndices = TablePanel.GetColumnIndices(table, selectedCells);
      }
      IEnumerable<double> columnWidthValues = Enumerable.Distinct(Enumerable.Select(Enumerable.Where(columnIndices, index => table.Columns.Count > index), index => table.Columns[index].Width.Value));
      if (Enumerable.Count(columnWidthValues) != 1)
        return defaultWidth;
      return Enumerable.First<double>(columnWidthValues);
    }

    /// <summary>
    /// Returns null without a table or without keyboard focus. An alignment that is uniform over
    /// the selection is returned directly; otherwise all blocks in the chosen cells must share one
    /// alignment.
    /// </summary>
    public TextAlignment? GetSelectionTextAlignment()
    {
      Table documentTable = this.GetDocumentTable();
      if (documentTable == null || !this.tableText.IsKeyboardFocusWithin)
        return new TextAlignment?();
      TextAlignment alignment;
      if (this.tableText.Selection.TryGetValue<TextAlignment>(Block.TextAlignmentProperty, out alignment))
        return new TextAlignment?(alignment);
      if (!this.tableText.Selection.IsEmpty)
      {
        bool shouldUpdateEntireTable;
        IEnumerable<TextAlignment> alignments = Enumerable.Distinct<TextAlignment>(Enumerable.SelectMany<TableCell, TextAlignment>(this.GetSelectedCells(documentTable, this.tableText.Selection, out shouldUpdateEntireTable), cell => Enumerable.Select<Block, TextAlignment>(cell.Blocks, block => block.TextAlignment)));
        if (Enumerable.Count<TextAlignment>(alignments) != 1)
          return new TextAlignment?();
        return new TextAlignment?(Enumerable.First<TextAlignment>(alignments));
      }
      return new TextAlignment?();
    }

    internal static bool IsWithinRangeInclusive(double value, double min, double max)
    {
      if (min <= value)
        return value <= max;
      return false;
    }

    /// <summary>
    /// Returns widths sized to the grid: missing columns repeat the last column's width (or 100
    /// pixels), and extra TableColumns are cut off. Example: two columns of 120 in a three-column
    /// grid give 120,120,120.
    /// </summary>
    internal static IEnumerable<GridLength> GetActualColumnWidths(Table table)
    {
      if (table == null)
        return GridLengthHelper.GetEmptySet();
      TableSize contentSize = TablePanel.GetContentSize(table);
      List<GridLength> list = Enumerable.ToList<GridLength>(Enumerable.Select<TableColumn, GridLength>(table.Columns, c => c.Width));
      if (list.Count < contentSize.Columns)
        list.AddRange(Enumerable.Repeat<GridLength>(TablePanel.GetNewColumnWidth(table), Math.Max(0, contentSize.Columns - list.Count)));
      else if (list.Count > contentSize.Columns)
        list = list.GetRange(0, contentSize.Columns);
      return list;
    }

    /// <summary>
    /// Height follows the box's extent height, and width is the sum of the column widths plus the
    /// outer line on both sides. Example: widths 100 and 100 with an outer thickness of 1 give 202.
    /// Returns whether either value changed.
    /// </summary>
    internal bool UpdatePanelSizeByContent()
    {
      this.tableText.ScrollToHome();
      bool sizeChanged = false;
      if (this.Height != this.tableText.ExtentHeight)
      {
        this.Height = this.tableText.ExtentHeight;
        sizeChanged = true;
      }
      Table documentTable = this.GetDocumentTable();
      if (documentTable != null)
      {
        double tableWidth = this.MeasureTableWidth(documentTable);
        if (this.Width != tableWidth)
        {
          this.Width = tableWidth;
          sizeChanged = true;
        }
      }
      return sizeChanged;
    }

    private double MeasureTableWidth(Table table)
    {
      return Enumerable.Sum<GridLength>(Enumerable.ToList<GridLength>(TablePanel.GetActualColumnWidths(table)), cl => cl.Value) + 2.0 * this.outerLineStyle.Thickness;
    }

    public double GetSelectedCellsPaddingVertical()
    {
      return this.GetSelectedCellsPaddingCore("Top");
    }

    public double GetSelectedCellsPaddingHorizontal()
    {
      return this.GetSelectedCellsPaddingCore("Left");
    }

    /// <summary>
    /// The padding setters change top with bottom and left with right, so one side stands for each
    /// pair. A value is returned only when all chosen cells agree; otherwise the result is 0.
    /// </summary>
    private double GetSelectedCellsPaddingCore(string propertyName)
    {
      double defaultPadding = 0.0;
      Table documentTable = this.GetDocumentTable();
      if (documentTable == null)
        return defaultPadding;
      double themoval;
      if (this.tableText.Selection.IsEmpty)
      {
        TableCell cellWithCaret = this.GetCellWithCaret();
        themoval = cellWithCaret != null ? TablePanel.GetThicknessPropertyValue(cellWithCaret.Padding, propertyName) : defaultPadding;
      }
      else
      {
        bool shouldUpdateEntireTable;
        IEnumerable<double> source = Enumerable.Distinct(Enumerable.Select<TableCell, double>(this.GetSelectedCells(documentTable, this.tableText.Selection, out shouldUpdateEntireTable), cell => TablePanel.GetThicknessPropertyValue(cell.Padding, propertyName)));
        themoval = Enumerable.Count<double>(source) == 1 ? Enumerable.First<double>(source) : defaultPadding;
      }
      return themoval;
    }

    /// <summary>
    /// Both interface getters pass forceGetCached, so they return the cached styles rather than
    /// reading the table.
    /// </summary>
    LineStyle ILineStylesManager.InnerLineStyle
    {
      get
      {
        return this.GetInnerLineStyle(true);
      }
      set
      {
        this.SetInnerLineStyle(value);
      }
    }

    LineStyle ILineStylesManager.OuterLineStyle
    {
      get
      {
        return this.GetOuterLineStyle(true);
      }
      set
      {
        this.SetOuterLineStyle(value);
      }
    }

    /// <summary>
    /// Returns the cached value when there is no table or forceGetCached is set; otherwise returns
    /// the style read from the table.
    /// </summary>
    public LineStyle GetOuterLineStyle(bool forceGetCached = false)
    {
      Table documentTable = this.GetDocumentTable();
      if (documentTable == null | forceGetCached)
        return this.outerLineStyle;
      return TablePanel.GetOuterLineStyleCore(documentTable);
    }

    public LineStyle GetInnerLineStyle(bool forceGetCached = false)
    {
      Table documentTable = this.GetDocumentTable();
      if (documentTable == null | forceGetCached)
        return this.innerLineStyle;
      return TablePanel.GetInnerLineStyleCore(documentTable);
    }

    /// <summary>
    /// The cache is always updated, but the table changes only when IsLineStyleChangesEnabled is
    /// true. The style is applied with brushes inside one change block while TextChanged is
    /// detached. The panel is then resized, because the outer thickness adds to the width.
    /// </summary>
    public void SetOuterLineStyle(LineStyle outerLine)
    {
      this.outerLineStyle = outerLine;
      if (!this.IsLineStyleChangesEnabled)
        return;
      Table table = this.GetDocumentTable();
      if (table == null)
        return;
      using (this.DeclareSuppressTextChangedEventsBlock())
      {
        using (this.tableText.DeclareChangeBlock())
          TablePanel.SetOuterLineStyleCore(table, outerLine, true);
      }
      this.UpdatePanelSizeByContent();
    }

    /// <summary>
    /// Works like SetOuterLineStyle for the inner lines.
    /// </summary>
    public void SetInnerLineStyle(LineStyle innerLine)
    {
      this.innerLineStyle = innerLine;
      if (!this.IsLineStyleChangesEnabled)
        return;
      Table table = this.GetDocumentTable();
      if (table == null)
        return;
      using (this.DeclareSuppressTextChangedEventsBlock())
      {
        using (this.tableText.DeclareChangeBlock())
          TablePanel.SetInnerLineStyleCore(table, innerLine, true);
      }
      this.UpdatePanelSizeByContent();
    }

    /// <summary>
    /// Updates both caches and reapplies the borders without creating an undo step or raising
    /// StateChanged. ResetBorders is called with resetBrush false, so only the thicknesses are
    /// applied.
    /// </summary>
    internal void UpdateLinesStyleWithoutUndoActions(LineStyle outerLine, LineStyle innerLine)
    {
      this.outerLineStyle = outerLine;
      this.innerLineStyle = innerLine;
      this.InvokeActionWithSuppressingTextAndUndoChanges(() => this.ResetBorders());
      this.tableText.InvalidateVisual();
      this.UpdatePanelSizeByContent();
    }

    /// <summary>
    /// The blocks nest in this order: TextChanged is detached, the box is made read-only, and one
    /// change block wraps the action. The optional resize runs after all blocks have closed.
    /// </summary>
    private void InvokeActionWithSuppressingTextAndUndoChanges(Action action, bool updateSizeAfter = false)
    {
      using (this.DeclareSuppressTextChangedEventsBlock())
      {
        using (this.DeclareSuppressUndoChangesBlock())
        {
          using (this.tableText.DeclareChangeBlock())
            action();
        }
      }
      if (!updateSizeAfter)
        return;
      this.UpdatePanelSizeByContent();
    }

    /// <summary>
    /// Reapplies the cached outer and inner styles; brushes are replaced only when resetBrush is
    /// set.
    /// </summary>
    private void ResetBorders(Table table = null, bool resetBrush = false)
    {
      table = table ?? this.GetDocumentTable();
      if (table == null)
        return;
      TablePanel.SetOuterLineStyleCore(table, this.outerLineStyle, resetBrush);
      TablePanel.SetInnerLineStyleCore(table, this.innerLineStyle, resetBrush);
    }

    /// <summary>
    /// Removes the document's page padding and fits the panel to the content after every render
    /// size change.
    /// </summary>
    protected override void OnRenderSizeChanged(SizeChangedInfo sizeInfo)
    {
      base.OnRenderSizeChanged(sizeInfo);
      this.tableDocument.PagePadding = TablePanel.zeroThickness;
      this.UpdatePanelSizeByContent();
    }

    /// <summary>
    /// Without a table, reads the font from the box itself and runs OnStateChanged; otherwise
    /// extracts the font from the selection.
    /// </summary>
    public Melnotro.Designer.PcbDrawing.Contracts.FontStyle GetSelectionTextFont()
    {
      Melnotro.Designer.PcbDrawing.Contracts.FontStyle forOut = new Melnotro.Designer.PcbDrawing.Contracts.FontStyle();
      if (this.GetDocumentTable() == null)
      {
        forOut.FillFrom(this.tableText);
        this.OnStateChanged(this.tableText, null);
      }
      else
        TextRangeExtension.ExtractFontStyle(this.tableText.Selection, forOut);
      return forOut;
    }

    /// <summary>
    /// Without a table, the font is applied to the box. With an empty selection, it goes to the
    /// caret's cell, or to the whole table when the caret is in no cell. Otherwise it goes to the
    /// selection. The panel is resized afterwards.
    /// </summary>
    public void SetTextFont(Melnotro.Designer.PcbDrawing.Contracts.FontStyle style)
    {
      using (this.tableText.DeclareChangeBlock())
      {
        Table documentTable = this.GetDocumentTable();
        if (documentTable == null)
        {
          style.ApplyTo(this.tableText);
        }
        else
        {
          if (this.tableText.Selection.IsEmpty)
          {
            TableCell cellWithCaret = this.GetCellWithCaret();
            if (cellWithCaret == null)
              new TextRange(documentTable.ElementStart, documentTable.ElementEnd).ApplyFontStyle(style);
            else
              style.ApplyTo(cellWithCaret);
          }
          else
            this.tableText.Selection.ApplyFontStyle(style);
        }
      }
      this.UpdatePanelSizeByContent();
    }

    /// <summary>
    /// Returns early when GetSelectionTextColor already equals the color. The target is chosen as
    /// in SetTextFont: the box, the caret's cell, the whole table or the selection.
    /// </summary>
    public void SetTextColor(Color color)
    {
      if (Color.Equals(this.GetSelectionTextColor(), color))
        return;
      SolidColorBrush solidColorBrush1 = new SolidColorBrush(color);
      Table documentTable = this.GetDocumentTable();
      if (documentTable == null)
      {
        this.tableText.Foreground = solidColorBrush1;
      }
      else
      {
        if (this.tableText.Selection.IsEmpty)
        {
          TableCell cellWithCaret = this.GetCellWithCaret();
          if (cellWithCaret == null)
          {
            SolidColorBrush solidColorBrush2 = solidColorBrush1;
            new TextRange(documentTable.ElementStart, documentTable.ElementEnd).ApplyPropertyValue(TextElement.ForegroundProperty, solidColorBrush2);
          }
          else
            cellWithCaret.Foreground = solidColorBrush1;
        }
        else
          this.tableText.Selection.ApplyPropertyValue(TextElement.ForegroundProperty, solidColorBrush1);
      }
    }

    /// <summary>
    /// Writes the control as a visual into an in-memory XPS package and moves the table's stroke
    /// paths to the end of the page. It then passes the package to XpsConverter together with the
    /// form. The XPS document and package are closed before the stream is read again, so their
    /// content has been written out. Everything runs inside uiService.ExceptionBarrier.
    /// </summary>
    public void RenderToPdfForm(XForm form)
    {
      if (form == null)
        throw new ArgumentNullException(nameof (form));
      this.uiService.ExceptionBarrier(() =>
      {
        using (MemoryStream memoryStream = new MemoryStream())
        {
          using (Package package = Package.Open(memoryStream, FileMode.Create))
          {
            using (XpsDocument xpsDocument = new XpsDocument(package, CompressionOption.SuperFast))
            {
              XpsDocument.CreateXpsDocumentWriter(xpsDocument).Write(this);
              xpsDocument.Close();
            }
            package.Close();
          }
          TablePanel.FixXpsDocumentLinesRenderingWithMove(memoryStream);
          XpsConverter.Convert(PdfSharp.Xps.XpsModel.XpsDocument.Open(memoryStream), form, 0, false);
        }
      }, false);
    }

    /// <summary>
    /// Rewrites the first page part. The Path children of the table node that carry a Stroke
    /// attribute are removed and appended again, so they follow the fills and are painted over
    /// them. The XML is then written back over the part stream, after setting the stream's length
    /// to the new size if it differs. Returns without change when no table node or stroke is found.
    /// </summary>
    private static void FixXpsDocumentLinesRenderingWithMove(Stream xpsDocumentStream)
    {
      if (xpsDocumentStream.Position > 0L)
        xpsDocumentStream.Position = 0L;
      using (ZipPackage zipPackage = Package.Open(xpsDocumentStream, FileMode.Open, FileAccess.ReadWrite) as ZipPackage)
      {
        using (Stream stream = zipPackage.GetPart(TablePanel.xpsDocumentPageUri).GetStream(FileMode.Open, FileAccess.ReadWrite))
        {
          XDocument container = XDocument.Load(stream);
          XElement tableNode = TablePanel.FindTableNode(container.Root);
          XElement[] array = tableNode != null ? Enumerable.ToArray<XElement>(Enumerable.Where(tableNode.Elements(), new Func<XElement, bool>(TablePanel.IsStrokePathElement))) : null;
          if (array == null || !Enumerable.Any<XElement>(array))
            return;
          foreach (XElement xelement in array)
            xelement.Remove();
          tableNode.Add(array);
          using (MemoryStream memoryStream = new MemoryStream())
          {
            using (XmlWriter writer = XmlWriter.Create(memoryStream))
              container.WriteTo(writer);
            stream.Position = 0L;
            if (stream.Length != memoryStream.Length)
              stream.SetLength(memoryStream.Length);
            memoryStream.WriteTo(stream);
          }
        }
      }
      xpsDocumentStream.Position = 0L;
    }

    private static void FixXpsDocumentLinesRenderingWithMerge(Stream xpsDocumentStream)
    {
      if (xpsDocumentStream.Position > 0L)
        xpsDocumentStream.Position = 0L;
      using (Stream stream = (Package.Open(xpsDocumentStream, FileMode.Open, FileAccess.ReadWrite) as ZipPackage).GetPart(TablePanel.xpsDocumentPageUri).GetStream(FileMode.Open, FileAccess.ReadWrite))
      {
        XDocument container = XDocument.Load(stream);
        XElement tableNode = TablePanel.FindTableNode(container.Root);
        XElement[] array = Enumerable.ToArray<XElement>(Enumerable.Where(tableNode.Elements(), new Func<XElement, bool>(TablePanel.IsStrokePathElement)));
        foreach (XElement xelement in array)
          xelement.Remove();
        var lineMaps = new
        {
          horizontals = new Dictionary<double, List<TablePanel.LinePathInfo>>(),
          verticals = new Dictionary<double, List<TablePanel.LinePathInfo>>()
        };
        Func<Rect, Rect, bool> canBeMerged = (current, previous) => current.Top == previous.Bottom;
        Func<Rect, Rect, bool> verticalLinesMergePredicate = (current, previous) => current.Left == previous.Right;
        Enumerable.Aggregate(array, lineMaps, (maps, elem) =>
        {
          TablePanel.LinePathInfo linePathInfo = new TablePanel.LinePathInfo();
          linePathInfo.Element = elem;
          linePathInfo.GeometryString = TablePanel.GetAttribute(elem, "Data").Value;
          linePathInfo.Geometry = Geometry.Parse(linePathInfo.GeometryString);
          linePathInfo.Bounds = linePathInfo.Geometry.Bounds;
          Dictionary<double, List<TablePanel.LinePathInfo>> dictionary = linePathInfo.Bounds.Height == 0.0 ? maps.horizontals : maps.verticals;
          double key = linePathInfo.Bounds.Height == 0.0 ? linePathInfo.Bounds.Y : linePathInfo.Bounds.X;
          List<TablePanel.LinePathInfo> linePathInfoList;
          if (!dictionary.TryGetValue(key, out linePathInfoList))
            dictionary.Add(key, linePathInfoList = new List<TablePanel.LinePathInfo>());
          linePathInfoList.Add(linePathInfo);
          return maps;
        });
        Comparison<TablePanel.LinePathInfo> comparison1 = (li1, li2) => Math.Sign(li1.Bounds.Y - li2.Bounds.Y);
        Comparison<TablePanel.LinePathInfo> comparison2 = (li1, li2) => Math.Sign(li1.Bounds.X - li2.Bounds.X);
        TablePanel.AddMergedLinesToXml(tableNode, lineMaps.horizontals, comparison1, canBeMerged, "");
        TablePanel.AddMergedLinesToXml(tableNode, lineMaps.verticals, comparison2, verticalLinesMergePredicate, "");
        using (MemoryStream memoryStream = new MemoryStream())
        {
          using (XmlWriter writer = XmlWriter.Create(memoryStream))
            container.WriteTo(writer);
          stream.Position = 0L;
          if (stream.Length != memoryStream.Length)
            stream.SetLength(memoryStream.Length);
          memoryStream.WriteTo(stream);
        }
      }
      xpsDocumentStream.Position = 0L;
    }

    /// <summary>
    /// Rounds both coordinates, to 2 decimals by default.
    /// </summary>
    private static Point RoundPoint(Point point, int digits = 2)
    {
      return new Point(Math.Round(point.X, digits), Math.Round(point.Y, digits));
    }

    /// <summary>
    /// Walks the sorted list while keeping a current line. Each following line that the predicate
    /// accepts is folded into the current one: the current bounds are extended to that line's
    /// bottom-right, the current line is marked dirty, and the folded line is removed. Any other
    /// line becomes the new current line.
    /// </summary>
    private static void MergeLines(List<TablePanel.LinePathInfo> lines, Func<Rect, Rect, bool> canBeMerged)
    {
      TablePanel.LinePathInfo linePathInfo1 = lines[0];
      int index = 1;
      while (index < lines.Count)
      {
        TablePanel.LinePathInfo linePathInfo2 = lines[index];
        if (canBeMerged(linePathInfo2.Bounds, linePathInfo1.Bounds))
        {
          Rect bounds = linePathInfo1.Bounds;
          bounds.Union(linePathInfo2.Bounds.BottomRight);
          linePathInfo1.Bounds = bounds;
          linePathInfo1.IsDirty = true;
          lines.RemoveAt(index);
        }
        else
          linePathInfo1 = lines[index++];
      }
    }

    /// <summary>
    /// Replaces the Data attribute of each dirty line with a straight line from its bounds'
    /// top-left to its bottom-right, rounded to two decimals.
    /// </summary>
    private static void UpdateDirtyLines(List<TablePanel.LinePathInfo> lines)
    {
      foreach (TablePanel.LinePathInfo linePathInfo in lines)
      {
        if (linePathInfo.IsDirty)
        {
          linePathInfo.Geometry = PathGeometry.CreateFromGeometry(new LineGeometry(TablePanel.RoundPoint(linePathInfo.Bounds.Location), TablePanel.RoundPoint(linePathInfo.Bounds.BottomRight)));
          linePathInfo.GeometryString = linePathInfo.Geometry.ToString();
          TablePanel.GetAttribute(linePathInfo.Element, "Data").Value = linePathInfo.GeometryString;
        }
      }
    }

    private static void AddLinesToXml(XElement parentNode, List<TablePanel.LinePathInfo> lines)
    {
      foreach (TablePanel.LinePathInfo linePathInfo in lines)
        parentNode.Add(linePathInfo.Element);
    }

    /// <summary>
    /// Groups are emitted in ascending key order. Single lines are appended unchanged, while larger
    /// groups are first sorted, merged and rewritten.
    /// </summary>
    private static void AddMergedLinesToXml(XElement parentNode, Dictionary<double, List<TablePanel.LinePathInfo>> map, Comparison<TablePanel.LinePathInfo> comparison, Func<Rect, Rect, bool> canBeMerged, string debugPrefix = "")
    {
      foreach (KeyValuePair<double, List<TablePanel.LinePathInfo>> keyValuePair in Enumerable.OrderBy(Enumerable.AsEnumerable(map), p => p.Key))
      {
        List<TablePanel.LinePathInfo> value = keyValuePair.Value;
        if (value.Count == 1)
        {
          TablePanel.LinePathInfo linePathInfo = Enumerable.First<TablePanel.LinePathInfo>(value);
          parentNode.Add(linePathInfo.Element);
        }
        else
        {
          value.Sort(comparison);
          TablePanel.MergeLines(value, canBeMerged);
          TablePanel.UpdateDirtyLines(value);
          TablePanel.AddLinesToXml(parentNode, value);
        }
      }
    }

    /// <summary>
    /// Matches by local name and ignores the namespace; SingleOrDefault throws if more than one
    /// attribute has that name.
    /// </summary>
    private static XAttribute GetAttribute(XElement element, string attrName)
    {
      return Enumerable.SingleOrDefault<XAttribute>(element.Attributes(), a => a.Name.LocalName == attrName);
    }

    /// <summary>
    /// True for a Path element that carries the named attribute.
    /// </summary>
    private static bool IsPathElement(XElement element, string attrName)
    {
      if (element.Name.LocalName == "Path")
        return TablePanel.GetAttribute(element, attrName) != null;
      return false;
    }

    private static bool IsFillPathElement(XElement element)
    {
      return TablePanel.IsPathElement(element, "Fill");
    }

    private static bool IsStrokePathElement(XElement element)
    {
      return TablePanel.IsPathElement(element, "Stroke");
    }

    private static bool IsCanvasElement(XElement element)
    {
      return element.Name.LocalName == "Canvas";
    }

    /// <summary>
    /// From a FixedPage, descends into its first Canvas when that Canvas has children. Elsewhere,
    /// the first element with Stroke Path children is the table node, and an element with exactly
    /// one Canvas child descends into its first child. Returns null when nothing is found.
    /// </summary>
    private static XElement FindTableNode(XElement element)
    {
      IEnumerable<XElement> source = element.Elements();
      if (element.Name.LocalName == "FixedPage")
      {
        XElement element1 = Enumerable.FirstOrDefault<XElement>(source, new Func<XElement, bool>(TablePanel.IsCanvasElement));
        if (element1 != null && Enumerable.Any<XElement>(element1.Elements()))
          return TablePanel.FindTableNode(element1);
        return null;
      }
      if (Enumerable.Count<XElement>(source, new Func<XElement, bool>(TablePanel.IsStrokePathElement)) > 0)
        return element;
      if (Enumerable.Count<XElement>(source, new Func<XElement, bool>(TablePanel.IsCanvasElement)) == 1)
        return TablePanel.FindTableNode(Enumerable.First<XElement>(source));
      return null;
    }

    /// <summary>
    /// Creates a cell holding one paragraph with a zero margin.
    /// </summary>
    private TableCell CreateCell(string text)
    {
      return new TableCell(new Paragraph(new Run(text))
      {
        Margin = TablePanel.zeroThickness
      });
    }

    /// <summary>
    /// When a debugger is attached, new cells show "r{row} c{column}" text; otherwise they are
    /// empty.
    /// </summary>
    private TableCell CreateCell(int row, int column)
    {
      string text = Debugger.IsAttached ? string.Format("r{0} c{1}", row.ToString(), column.ToString()) : string.Empty;
      return this.CreateCell(text);
    }

    /// <summary>
    /// Creates a table with zero margin, padding and cell spacing and a single row group, sized by
    /// UpdateTableSize.
    /// </summary>
    private Table CreateTable(int rowsCount = 1, int columnsCount = 1)
    {
      Table table = new Table();
      table.Margin = table.Padding = TablePanel.zeroThickness;
      table.CellSpacing = 0.0;
      if (table.RowGroups.Count == 0)
        table.RowGroups.Add(new TableRowGroup());
      TablePanel.UpdateTableSize(table, rowsCount, columnsCount);
      return table;
    }

    /// <summary>
    /// Reentrancy guard for the suppression blocks. The counter is static, so all panels share it,
    /// and each T gets its own. Only the outermost block, which sees a count of 1 when created,
    /// changes the panel, and only the dispose that brings the count back to zero undoes the
    /// change.
    /// </summary>
    private abstract class SkipBlockBase<T> : IDisposable
    {
      private static uint reentrancyCounter;
      private readonly TablePanel tablePanel;

      protected abstract void DoDispose();

      internal SkipBlockBase(TablePanel tablePanel)
      {
        this.tablePanel = tablePanel;
        // The counter is incremented before the subclass constructors test IsFirstTimeCreated.
        ++TablePanel.SkipBlockBase<T>.reentrancyCounter;
      }

      protected bool IsFirstTimeCreated
      {
        get
        {
          return TablePanel.SkipBlockBase<T>.reentrancyCounter == 1U;
        }
      }

      protected TablePanel Panel
      {
        get
        {
          return this.tablePanel;
        }
      }

      protected RichTextBox TableContainer
      {
        get
        {
          return this.tablePanel.tableText;
        }
      }

      /// <summary>
      /// DoDispose runs only when the counter returns to zero.
      /// </summary>
      void IDisposable.Dispose()
      {
        if (--TablePanel.SkipBlockBase<T>.reentrancyCounter != 0U)
          return;
        this.DoDispose();
      }
    }

    /// <summary>
    /// The outermost block detaches OnStateChanged from TextChanged and reattaches it on dispose;
    /// keepAttached leaves the handler in place.
    /// </summary>
    private class SkipTextChangedEventsBlock : TablePanel.SkipBlockBase<TablePanel.SkipTextChangedEventsBlock>
    {
      private readonly bool keepAttached;

      internal SkipTextChangedEventsBlock(TablePanel tablePanel, bool keepAttached = false)
        : base(tablePanel)
      {
        if (!this.IsFirstTimeCreated)
          return;
        this.keepAttached = keepAttached;
        if (keepAttached)
          return;
        this.TableContainer.TextChanged -= new TextChangedEventHandler(this.Panel.OnStateChanged);
      }

      protected override void DoDispose()
      {
        if (this.keepAttached)
          return;
        this.TableContainer.TextChanged += new TextChangedEventHandler(this.Panel.OnStateChanged);
      }
    }

    /// <summary>
    /// The outermost block makes the box read-only if it was not already, and on dispose clears
    /// read-only only if it set it.
    /// </summary>
    private class SkipUndoChangesBlock : TablePanel.SkipBlockBase<TablePanel.SkipUndoChangesBlock>
    {
      private readonly bool changedReadOnly;

      internal SkipUndoChangesBlock(TablePanel tablePanel)
        : base(tablePanel)
      {
        if (!this.IsFirstTimeCreated || this.TableContainer.IsReadOnly)
          return;
        this.changedReadOnly = true;
        this.TableContainer.IsReadOnly = true;
      }

      protected override void DoDispose()
      {
        if (!this.changedReadOnly)
          return;
        this.TableContainer.IsReadOnly = false;
      }
    }

    /// <summary>
    /// One stroke path during line merging: its element, parsed geometry, bounds and Data text.
    /// IsDirty marks lines whose bounds were extended.
    /// </summary>
    private class LinePathInfo
    {
      public XElement Element { get; set; }

      public Geometry Geometry { get; set; }

      public Rect Bounds { get; set; }

      public string GeometryString { get; set; }

      public bool IsDirty { get; set; }
    }

    /// <summary>
    /// Grid entry built by CollectCellsLocations; all points are (X = column, Y = row).
    /// </summary>
    private struct TableCellLocationsMap
    {
      /// <summary>
      /// False until a cell claims this slot.
      /// </summary>
      public bool Initialized;
      /// <summary>
      /// This slot's own grid position.
      /// </summary>
      public System.Drawing.Point Array;
      /// <summary>
      /// Grid position recorded as the start of the owning cell.
      /// </summary>
      public System.Drawing.Point IdealTable;
      /// <summary>
      /// Owning cell's position in the Table as (cell index within its row, row index).
      /// </summary>
      public System.Drawing.Point RealTable;

      /// <summary>
      /// Debug text: + or - for Initialized, then the slot, the start slot and the real position,
      /// each as row_column.
      /// </summary>
      public override string ToString()
      {
        return string.Format("[{0}{1} i{2},a{3}]  ", this.Initialized ? "+" : "-", TablePanel.FormatPoint(this.Array), TablePanel.FormatPoint(this.IdealTable), TablePanel.FormatPoint(this.RealTable));
      }
    }
  }
}

/*
 * Lays out a bill-of-materials table as one or more pages, each holding cell text and measured
 * cell sizes. Update refreshes the cell text, measures every body and header cell, and derives the
 * per-row heights. It then either builds one page holding all rows or splits the rows into pages
 * limited by height. Each page copies a range of rows, adds the header rows above or below them,
 * and recomputes its own total size, row heights and column widths from those copies. Until Update
 * runs there are no pages, and the empty page is null.
 */
using System.Linq;
using System;
using System.Collections.Generic;
using System.Windows;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.ProjectVariants;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;

namespace Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;

public class BomPageSet
{
    private const double CellSpace = 2;
    /// <summary>
    /// Padding added to each measured text width and subtracted from the wrap width; the height of
    /// a blank padding row also includes it.
    /// </summary>
    private const double Cell2Space = 4;
    /// <summary>
    /// When CloneRange gets this as a start index, it returns each column with no rows. Update also
    /// passes it as a count, where it has the same value as CloneAllRecords.
    /// </summary>
    private const int CloneColumns = -1;
    /// <summary>
    /// When CloneRange gets this as a count, it takes every row from the start to the end of the
    /// column.
    /// </summary>
    private const int CloneAllRecords = -1;
    private const string EmptyRowText = " ";
    private const HorizontalAlignment RowsHAlignment = HorizontalAlignment.Center;

    private readonly BomCellSet cells;
    /// <summary>
    /// One entry per body column, in the same order as cells.Cells, holding the measured (width,
    /// height) of each cell in that column.
    /// </summary>
    private readonly List<Tuple<BomColumnInfo, List<Vector>>> cellsSizes;
    /// <summary>
    /// Header counterpart of cellsSizes, in the same order as cells.Header.
    /// </summary>
    private readonly List<Tuple<BomColumnInfo, List<Vector>>> headerSizes;
    /// <summary>
    /// Pages in order; GetTableData maps 1-based page numbers onto this list.
    /// </summary>
    private readonly List<BomTableData> pages;

    /// <summary>
    /// Height of each body row, taken as the tallest cell in that row across all columns; header
    /// rows are not included.
    /// </summary>
    private double[] rowHeights;
    private double[] columnWidths;
    private double emptyRowHeight;
    /// <summary>
    /// A table that holds only the header, returned for any page number outside the list.
    /// </summary>
    private BomTableData emptyPage;

    public int PageCount => pages.Count;

    public BomPageSet()
    {
        this.cells = new BomCellSet();
        this.cellsSizes = new List<Tuple<BomColumnInfo, List<Vector>>>();
        this.headerSizes = new List<Tuple<BomColumnInfo, List<Vector>>>();
        this.pages = new List<BomTableData>();
    }

    public BomTableData GetTableData(int page)
    {
        // Page numbers are 1-based, so page 1 reads index 0. Page 0, negative numbers and numbers
        // past PageCount return the empty page.
        var pageIndex = page - 1;
        if (pageIndex < 0 || pageIndex >= this.pages.Count)
        {
            return this.emptyPage;
        }

        return this.pages[pageIndex];
    }

    public void Update(BillOfMaterialsView view, ITextCachingService textCachingService, DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper)
    {
        // Pages are rebuilt from scratch on every call.
        this.pages.Clear();

        this.cells.Update(view, dimensionValueTextRenderingHelper);

        var color = view.TextColor;
        var thickness = view.LineStyle.Thickness;
        var font = view.UseDocumentFont ? view.Document.DocumentOptions.FontStyle : view.TextFontStyle;

        // Measures a row holding a single space, to get the height of the blank padding rows that
        // AddEmptyLines appends.
        var emptyRow = textCachingService.GetFormattedText(EmptyRowText, font, color, RowsHAlignment, 100, null);

        this.emptyRowHeight = emptyRow.Height;

        this.UpdateSizes(textCachingService, this.cells.Cells, this.cellsSizes, font, color);
        this.UpdateSizes(textCachingService, this.cells.Header, this.headerSizes, font, color);

        // Row heights come from body cells only; the header is measured separately wherever it is
        // needed.
        this.GetColumnWidthsAndRowHeights(this.cellsSizes.Select(i => i.Item2).ToArray(), out this.rowHeights, out this.columnWidths);

        // A start of CloneColumns gives every column with no rows, so this page holds just the
        // header.
        this.emptyPage = this.GetPageData(view.IsTableHeaderBottom, thickness, CloneColumns, 0);

        if (view.LimitPageHeight)
        {
            this.SplitPages(view);
        }
        else
        {
            // A start of 0 with a count of -1 copies all rows into a single page.
            this.pages.Add(this.GetPageData(view.IsTableHeaderBottom, thickness, 0, CloneColumns));
        }
    }

    /// <summary>
    /// A column with a positive width is fixed: the width is raised to at least 10, text wraps at
    /// that width minus Cell2Space, and every cell reports that width. A column with width 0 or
    /// less is sized to its text: text does not wrap, and each cell is its text width plus
    /// Cell2Space. For example, width 6 becomes 10 and wraps at 6, while an unwrapped text 50 wide
    /// gives a cell 54 wide.
    /// </summary>
    private void UpdateSizes(ITextCachingService textCachingService, IEnumerable<Tuple<BomColumnInfo, List<string>>> values, ICollection<Tuple<BomColumnInfo, List<Vector>>> sizes, FontStyle font, System.Windows.Media.Color color)
    {
        sizes.Clear();
        foreach (var columnCells in values)
        {
            var columnSizes = new List<Vector>();
            sizes.Add(new Tuple<BomColumnInfo, List<Vector>>(columnCells.Item1, columnSizes));
            var columnWidth = columnCells.Item1.Width;
            var wrap = double.MaxValue;

            if (columnWidth > 0)
            {
                if (columnWidth < 10)
                {
                    columnWidth = 10;
                }
                wrap = columnWidth - Cell2Space;
            }

            foreach (var value in columnCells.Item2)
            {
                var formattedText = textCachingService.GetFormattedText(value, font, color, RowsHAlignment, wrap, null);
                var size = new Vector(columnWidth > 0 ? columnWidth : formattedText.Width + Cell2Space, formattedText.Height);
                columnSizes.Add(size);
            }
        }
    }

    /// <summary>
    /// Fills pages greedily. Each page takes rows until the next row would exceed the maximum
    /// height minus the header height, and the next page starts at that row. With no body rows the
    /// loop does not run and no page is added, so every page number returns the empty page.
    /// </summary>
    private void SplitPages(BillOfMaterialsView view)
    {
        var thickness = view.LineStyle.Thickness;
        var headerSize = this.GetBoundSize(this.headerSizes, thickness, out _, out _);
        var pageFirstIndex = 0;

        // MaxPageHeight is in millimetres, while all measured sizes are in pixels.
        var maxHeight = Implementation.Converters.PixelUnitFactors.MmToPx(view.MaxPageHeight);

        while (pageFirstIndex < this.rowHeights.Length)
        {
            // Returns an exclusive end index and always takes at least one row, so the loop moves
            // forward even when a single row is taller than the page.
            var lastRowIndexOnPage = this.GetLastRowOnPage(pageFirstIndex, maxHeight - headerSize.Y, thickness);
            var pageData = this.GetPageData(view.IsTableHeaderBottom, thickness, pageFirstIndex, lastRowIndexOnPage - pageFirstIndex);
            if (view.ShowEmptyLines)
            {
                this.AddEmptyLines(pageData, maxHeight, thickness, view.IsTableHeaderBottom);
            }
            this.pages.Add(pageData);
            pageFirstIndex = lastRowIndexOnPage;
        }
    }

    /// <summary>
    /// The test is inclusive, so a row that exactly fills the remaining height still fits.
    /// </summary>
    private bool CanAddRow(double height, double rowHeight, double maxHeight)
    {
        return height + rowHeight <= maxHeight;
    }

    /// <summary>
    /// Pads a page with blank rows until one more would exceed maxHeight, counting from the page's
    /// full height, header and lines included. Each blank row counts as the empty text height plus
    /// Cell2Space plus one line. When the header is at the bottom, blank rows go first so the
    /// header stays last; otherwise they go after the body. Their sizes have width 0, so they never
    /// widen a column.
    /// </summary>
    private void AddEmptyLines(BomTableData data, double maxHeight, double lineThickness, bool headerBottom)
    {
        bool valueAdded = false;
        var tableHeight = data.TableSize.Y;

        var lineHeight = this.emptyRowHeight + Cell2Space + lineThickness;

        while (this.CanAddRow(tableHeight, lineHeight, maxHeight))
        {
            // Values and sizes are padded by the same column index, so they must list the same
            // columns; if they don't, no more rows are added.
            if (data.TableValues.Count != data.TableSizes.Count)
            {
                return;
            }

            for (var i = 0; i < data.TableValues.Count; i++)
            {
                if (headerBottom)
                {
                    data.TableValues[i].Item2.Insert(0, EmptyRowText);
                    data.TableSizes[i].Item2.Insert(0, new Vector(0, this.emptyRowHeight));
                }
                else
                {
                    data.TableValues[i].Item2.Add(EmptyRowText);
                    data.TableSizes[i].Item2.Add(new Vector(0, this.emptyRowHeight));
                }
            }
            tableHeight += lineHeight;
            valueAdded = true;
        }

        if (valueAdded)
        {
            // Recomputes the page size, row heights and column widths so that they include the new
            // blank rows.
            this.UpdatePageBoundSize(data, lineThickness);
        }
    }

    /// <summary>
    /// Sums each row height plus one line thickness from startIndex and returns the index of the
    /// first row that no longer fits, or the row count if all fit. For example, with rows 10, 10,
    /// 10, thickness 1 and maxHeight 25: 11 and 22 fit but 33 does not, so the result is 2 and the
    /// page holds rows 0 and 1.
    /// </summary>
    private int GetLastRowOnPage(int startIndex, double maxHeight, double lineThickness)
    {
        if (startIndex >= this.rowHeights.Length)
        {
            return startIndex;
        }

        double sum = 0;
        int index;
        for (index = startIndex; index < this.rowHeights.Length; index++)
        {
            var rowHeight = this.rowHeights[index] + lineThickness;
            // The first row on a page is always taken, even if it alone exceeds maxHeight.
            if (!this.CanAddRow(sum, rowHeight, maxHeight) && index != startIndex)
            {
                return index;
            }
            sum += rowHeight;
        }
        return index;
    }

    /// <summary>
    /// Copies the requested rows of text and sizes into new lists, so adding the header and later
    /// blank rows leaves the shared cell data unchanged. Header rows are matched to body columns by
    /// position i, so the header lists must name the same columns in the same order as the body.
    /// </summary>
    private BomTableData GetPageData(bool headerBottom, double lineThickness, int start, int count)
    {
        var data = new BomTableData()
        {
            TableValues = this.CloneRange(this.cells.Cells, start, count),
            TableSizes = this.CloneRange(this.cellsSizes, start, count)
        };

        for (var i = 0; i < data.TableValues.Count; i++)
        {
            if (headerBottom)
            {
                data.TableValues[i].Item2.AddRange(this.cells.Header[i].Item2);
                data.TableSizes[i].Item2.AddRange(this.headerSizes[i].Item2);
            }
            else
            {
                data.TableValues[i].Item2.InsertRange(0, this.cells.Header[i].Item2);
                data.TableSizes[i].Item2.InsertRange(0, this.headerSizes[i].Item2);
            }
        }

        this.UpdatePageBoundSize(data, lineThickness);

        return data;
    }

    private void UpdatePageBoundSize(BomTableData data, double lineThickness)
    {
        data.TableSize = this.GetBoundSize(data.TableSizes, lineThickness, out var rowHeights, out var columnWidths);
        data.TableHeights = rowHeights;
        data.TableWidths = columnWidths;
    }

    /// <summary>
    /// Adds one line thickness for each gap between cells plus both outer edges. For example,
    /// widths 30 and 40 with thickness 1 give 70 + 3 = 73.
    /// </summary>
    private Vector GetBoundSize(List<Tuple<BomColumnInfo, List<Vector>>> sizes, double lineThickness, out double[] heights, out double[] widths)
    {
        this.GetColumnWidthsAndRowHeights(sizes.Select(i => i.Item2).ToArray(), out heights, out widths);
        var w = widths.Sum() + lineThickness * (widths.Length + 1);
        var h = heights.Sum() + lineThickness * (heights.Length + 1);
        return new Vector(w, h);
    }

    /// <summary>
    /// A column's width is its widest cell. A row's height is the tallest cell at that row index
    /// across all columns. Columns may differ in length, and the list of row heights grows to match
    /// the longest column.
    /// </summary>
    private void GetColumnWidthsAndRowHeights(IEnumerable<IEnumerable<Vector>> sizes, out double[] heights, out double[] widths)
    {
        var widthsList = new List<double>();
        var heightsList = new List<double>();

        foreach (var column in sizes)
        {
            double max = 0;
            var index = 0;
            foreach (Vector value in column)
            {
                if (heightsList.Count == index)
                {
                    heightsList.Add(0);
                }

                heightsList[index] = Math.Max(heightsList[index], value.Y);
                max = Math.Max(max, value.X);
                index++;
            }

            widthsList.Add(max);
        }

        widths = widthsList.ToArray();
        heights = heightsList.ToArray();
    }

    /// <summary>
    /// Builds new tuples and new row lists (List.GetRange returns a copy) around the same column
    /// info objects. With a start of CloneColumns, every column gets an empty list instead.
    /// </summary>
    private List<Tuple<BomColumnInfo, List<T>>> CloneRange<T>(IEnumerable<Tuple<BomColumnInfo, List<T>>> list, int start, int count)
    {
        if (start != CloneColumns)
        {
            return list.Select(column => new Tuple<BomColumnInfo, List<T>>(column.Item1, column.Item2.GetRange(start, count == CloneAllRecords ? column.Item2.Count : count))).ToList();
        }
        return list.Select(column => new Tuple<BomColumnInfo, List<T>>(column.Item1, new List<T>())).ToList();
    }
}

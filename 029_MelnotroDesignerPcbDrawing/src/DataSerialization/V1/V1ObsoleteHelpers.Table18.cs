/*
 * Converts a table between the TableItem cell grid and a WPF flow-document Table stored as XAML,
 * the older storage form. GetTableXaml builds a Table with one row group and one column per item
 * column, sized from the first row. It adds a TableCell for every grid position, lets MergeCells
 * remove the positions covered by spans, and saves the result with XamlWriter. GetTableCells
 * parses such XAML and hosts the table in a FlowDocument so inherited font values resolve. It
 * reads every stored cell through CreateFromTableCell and ExtractFontStyle, then inserts
 * placeholder cells where spans cover positions so rows regain their full grid width. A parse
 * error yields a single-cell grid.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Markup;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.DataSerialization.V1;

[ObsoleteV18]
internal static class Table18CompatabilityHelper
{
    /// <summary>
    /// Assumes the table has at least one row group; GetTableXaml adds one before calling, and
    /// parsed XAML must already contain one.
    /// </summary>
    private static TableRowCollection GetRows(Table table)
    {
        return table.RowGroups[0].Rows;
    }

    /// <summary>
    /// GetPropertyValue returns DependencyProperty.UnsetValue when the property differs across the
    /// range, for example text with two font sizes. That case, a null range, a null value or a
    /// value that is not a T all give false with value left at default.
    /// </summary>
    public static bool TryGetValue<T>(this TextRange text, DependencyProperty property, out T value)
    {
        value = default;
        if (text is null)
        {
            return false;
        }

        var objectValue = text.GetPropertyValue(property);
        bool result = objectValue != null
                      && objectValue != DependencyProperty.UnsetValue
                      && typeof(T).IsInstanceOfType(objectValue);

        if (result)
        {
            value = (T)objectValue;
        }

        return result;
    }

    /// <summary>
    /// Builds the WPF cell for one grid position. The text first passes through ProcessParameters
    /// with the owning item, so the saved XAML holds the processed text rather than the raw cell
    /// text.
    /// </summary>
    private static TableCell CreateCell(TableItemCell source, TableItem item, IFillDataEnvironment environment)
    {
        // A zero paragraph margin leaves the cell padding as the only space around the text.
        var paragraph = new Paragraph(new Run(environment.ParametersService.ProcessParameters(source.Text, item))) { Margin = zeroThickness, TextAlignment = source.HorizontalTextAlignment.ToHorizontalAlignment() };
        source.TextFont.ApplyTo(paragraph);

        // Horizontal padding goes to left and right and vertical padding to top and bottom;
        // CreateFromTableCell reads back only Left and Top because of this symmetry.
        var cell = new TableCell(paragraph)
        {
            Padding = new Thickness(source.CellPaddingHorizontal, source.CellPaddingVertical, source.CellPaddingHorizontal, source.CellPaddingVertical),
            Background = new SolidColorBrush(source.CellBackgroundColor),
            Foreground = new SolidColorBrush(source.TextColor),
            RowSpan = source.RowSpan,
            ColumnSpan = source.ColumnSpan
        };

        return cell;
    }

    /// <summary>
    /// Walks the grid from the bottom-right corner to the top-left. Every removal is in the current
    /// row to the right of the current cell or in a row below it, so the indexes of cells still to
    /// be visited do not shift.
    /// </summary>
    private static void MergeCells(TableItemCell[][] source, Table table)
    {
        var rows = table.RowGroups.First().Rows;
        for (int i = source.Length - 1; i >= 0; i--)
        {
            for (int j = source[i].Length - 1; j >= 0; j--)
            {
                var cell = source[i][j];
                if (cell.ColumnSpan > 1 || cell.RowSpan > 1)
                {
                    // Lists every grid position the span covers except the spanning cell itself;
                    // CellCoords X is the row and Y the column. Example: a cell at (0,0) with
                    // RowSpan 2 and ColumnSpan 2 gives (0,1), (1,0) and (1,1).
                    var dels = Enumerable
                               .Range(0, cell.RowSpan)
                               .SelectMany(rowIndex =>
                                               Enumerable
                                                   .Range(0, cell.ColumnSpan)
                                                   .Select(columnIndex => new CellCoords(i + rowIndex, j + columnIndex))
                                    )
                               .Where(pt => pt.X != i || pt.Y != j)
                               .Distinct()
                               .ToList();

                    // Removing in reverse order takes the higher column of a row out first, so in
                    // the example (1,1) goes before (1,0) and the second index still points at the
                    // intended cell.
                    for (int k = dels.Count - 1; k >= 0; k--)
                    {
                        var pt = dels[k];
                        var row = rows[pt.X];
                        // A row that is already shorter than the target column, because an earlier
                        // merge removed cells from it, is skipped instead of removing the wrong
                        // cell.
                        if (row.Cells.Count > pt.Y)
                        {
                            row.Cells.RemoveAt(pt.Y);
                        }
                    }

                    var targetCell = rows[i].Cells[j];
                    targetCell.ColumnSpan = cell.ColumnSpan;
                    targetCell.RowSpan = cell.RowSpan;
                }
            }
        }
    }

    /// <summary>
    /// Serializes the item's grid as XAML. Column widths come from the first row only, and a table
    /// with zero rows or zero columns is saved as an empty table.
    /// </summary>
    public static string GetTableXaml(TableItem item, IFillDataEnvironment enviroment)
    {
        var table = new Table { Margin = zeroThickness, Padding = zeroThickness, CellSpacing = 0.0 };
        // A new Table starts with no row groups; the single group added here is the one GetRows
        // returns.
        if (table.RowGroups.Count == 0)
        {
            table.RowGroups.Add(new TableRowGroup());
        }

        var rows = GetRows(table);

        int currentRowCount = item.RowsCount;
        int currentColumnsCount = item.ColumnsCount;

        if (currentRowCount > 0 && currentColumnsCount > 0)
        {
            var columns = table.Columns;
            for (int i = 0; i < currentColumnsCount; i++)
            {
                columns.Add(new TableColumn
                            {
                                Width = new GridLength(item.Rows[0][i]!.ColumnWidth)
                            });
            }

            for (int rowIndex = 0; rowIndex < currentRowCount; rowIndex++)
            {
                var row = new TableRow();
                rows.Add(row);

                for (int columnIndex = 0; columnIndex < currentColumnsCount; columnIndex++)
                {
                    row.Cells.Add(CreateCell(item.Rows[rowIndex][columnIndex]!, item, enviroment));
                }
            }

            // Merging waits until the full grid is built, because the removal indexes refer to
            // complete rows.
            MergeCells(item.Rows, table);
        }

        return XamlWriter.Save(table);
    }

    /// <summary>
    /// Reads the range's font into the given FontStyle. Italic is set for any style other than
    /// Normal, so Oblique counts too. Bold requires exactly FontWeights.Bold, so SemiBold or
    /// ExtraBold clear the flag. The size is copied only when it is uniform across the range.
    /// </summary>
    private static void ExtractFontStyle(TextRange text, FontStyle fontStyle)
    {
        if (text is null)
        {
            throw new ArgumentNullException(nameof(text));
        }

        if (fontStyle == null)
        {
            throw new ArgumentNullException(nameof(fontStyle));
        }

        // When the family is mixed or has no source, only the ancestor lookup below runs, and
        // style, decorations, weight and size are not read from the range.
        if (!text.TryGetValue(TextElement.FontFamilyProperty, out FontFamily fontFamily)
            || string.IsNullOrEmpty(fontFamily.Source))
        {
            ExtractFontFromMixedTextRange(text, fontStyle);
            return;
        }

        fontStyle.FamilyName = fontFamily.Source;
        fontStyle.SetDecorationFlag(FontDecorationFlags.Italic,
                                    text.TryGetValue(TextElement.FontStyleProperty, out System.Windows.FontStyle fontStyleValue)
                                    && fontStyleValue != FontStyles.Normal);

        if (text.TryGetValue(Paragraph.TextDecorationsProperty, out TextDecorationCollection textDecorationCollection))
        {
            fontStyle.FillWpfDecorations(textDecorationCollection);
        }

        fontStyle.SetDecorationFlag(FontDecorationFlags.Bold,
                                    text.TryGetValue(TextElement.FontWeightProperty, out FontWeight fontWeight)
                                    && fontWeight == FontWeights.Bold);

        if (text.TryGetValue(TextElement.FontSizeProperty, out double fontSize))
        {
            fontStyle.Size = fontSize;
        }
    }

    /// <summary>
    /// Looks for the nearest ancestor, a TextElement or a Control, that carries a non-empty font
    /// family. It searches from the start paragraph first and then from the end paragraph. A
    /// TextElement match fills the style from that element; otherwise the cast gives null and the
    /// Control path is tried.
    /// </summary>
    private static void ExtractFontFromMixedTextRange(TextRange text, FontStyle fontStyle)
    {
        Func<DependencyObject, bool> matchPredicate = item =>
                                                      {
                                                          if (item is TextElement textElement)
                                                              return textElement.FontFamily != null && !string.IsNullOrEmpty(textElement.FontFamily.Source);

                                                          if (item is Control control)
                                                              return control.FontFamily != null && !string.IsNullOrEmpty(control.FontFamily.Source);

                                                          return false;
                                                      };

        if (text.Start.Paragraph.TryGetParent(matchPredicate, out DependencyObject parent) || text.End.Paragraph.TryGetParent(matchPredicate, out parent))
        {
            if (!fontStyle.FillFrom(parent as TextElement))
            {
                fontStyle.FillFrom(parent as Control);
            }
        }
    }

    /// <summary>
    /// Rebuilds a grid cell from a stored WPF cell with no owning table. ColumnWidth is left for
    /// the caller, and vertical alignment is not read.
    /// </summary>
    private static TableItemCell CreateFromTableCell(TableCell oldCell)
    {
        SolidColorBrush foregroundBrush = null;
        // The color is read from the text first, since runs can carry their own foreground. If it
        // is not a uniform solid brush, the cell's Foreground is used, and then Black.
        var text = new TextRange(oldCell.ContentStart, oldCell.ContentEnd);
        if (!text.TryGetValue(TextElement.ForegroundProperty, out foregroundBrush))
        {
            foregroundBrush = oldCell.Foreground as SolidColorBrush;
        }

        Color color = foregroundBrush?.Color ?? Colors.Black;

        // Horizontal alignment comes from the first block only; an empty cell falls back to Left.
        var textItem = new TableItemCell(null!)
                       {
                           CellBackgroundColor = (oldCell.Background as SolidColorBrush)?.Color ?? Colors.Black,
                           Text = text.Text,
                           TextColor = color,
                           CellPaddingHorizontal = oldCell.Padding.Left,
                           CellPaddingVertical = oldCell.Padding.Top,
                           ColumnSpan = oldCell.ColumnSpan,
                           RowSpan = oldCell.RowSpan,
                           HorizontalTextAlignment = (oldCell.Blocks.FirstOrDefault()?.TextAlignment ?? TextAlignment.Left).ToHorizontalAlignment(),
                           TextFont = new FontStyle()
                       };

        ExtractFontStyle(text, textItem.TextFont);
        return textItem;
    }

    /// <summary>
    /// The table argument is not used; the result is always a one-by-one grid holding a single cell
    /// with no owning table.
    /// </summary>
    public static TableItemCell[][] GetEmptyCell(TableItem table)
    {
        return new TableItemCell[][] { new[] { new TableItemCell(null!) } };
    }

    /// <summary>
    /// Parses stored XAML into a cell grid, filling a font size of zero or less from defaultFont.
    /// </summary>
    public static TableItemCell[][] GetTableCells(string xamlText, FontStyle defaultFont)
    {
        try
        {
            // .NET Framework 4.8 has no restrictive-reader overload; the plain reader is used.
            var table = (Table)XamlReader.Parse(xamlText);

            // Hosting the table in a document with Arial 14 gives cells without explicit fonts
            // inherited values, so the property reads in ExtractFontStyle resolve to real values
            // instead of failing.
            var flowDocument = new FlowDocument
                               {
                                   FontFamily = new FontFamily("Arial"), FontSize = 14
                               };

            flowDocument.BeginInit();
            try
            {
                flowDocument.Blocks.Clear();
                flowDocument.Blocks.Add(table);
            }
            finally
            {
                // EndInit runs in finally so the document leaves its initialization state even if
                // adding the table throws.
                flowDocument.EndInit();
            }

            var rows = GetRows(table);
            if (rows.Any())
            {
                var colsByRows = new List<List<TableItemCell>>();

                for (int i = 0; i < rows.Count; i++)
                {
                    var columns = new List<TableItemCell>();
                    colsByRows.Add(columns);
                    int gridColumn = 0;
                    for (int j = 0; j < rows[i].Cells.Count; j++)
                    {
                        var cell = CreateFromTableCell(rows[i].Cells[j]);
                        // The width is taken by the column the cell starts at, found by adding up
                        // the column spans of the earlier cells in the stored row. Cells covered
                        // by a row span from a row above are not counted.
                        cell.ColumnWidth = table.Columns[gridColumn].Width.Value;
                        // Math.Max keeps a span of zero advancing one column. Example: a row whose
                        // cells span 2 and 1 takes widths from columns 0 and 2.
                        gridColumn += Math.Max(1, cell.ColumnSpan);
                        if (cell.TextFont.Size <= 0.0)
                        {
                            cell.TextFont.Size = defaultFont.Size;
                        }

                        columns.Add(cell);
                    }
                }

                // Restores the full grid. For every spanning cell, an empty clone with spans of 1
                // goes into each covered position except the top-left. Example: row 0 stored as [A
                // spanning 2x2, B] becomes [A, placeholder, B], and row 1 gains a placeholder at
                // columns 0 and 1. Inserted placeholders have spans of 1, so they add nothing more
                // when the loop reaches them.
                for (int rowIndex = 0; rowIndex < colsByRows.Count; rowIndex++)
                {
                    for (int columnIndex = 0; columnIndex < colsByRows[rowIndex].Count; columnIndex++)
                    {
                        for (int i = 1; i <= colsByRows[rowIndex][columnIndex].RowSpan; i++)
                        {
                            for (int j = 1; j <= colsByRows[rowIndex][columnIndex].ColumnSpan; j++)
                            {
                                if (!(i == 1 && j == 1))
                                {
                                    var oldCell = colsByRows[rowIndex][columnIndex];
                                    // The placeholder is a clone, so it keeps the spanning cell's
                                    // colors, font and width and only loses its text and spans.
                                    var fakeCell = oldCell.Clone();
                                    fakeCell.RowSpan = 1;
                                    fakeCell.ColumnSpan = 1;
                                    fakeCell.Text = "";

                                    int targetColumnIndex = columnIndex + j - 1;
                                    int targetRowIndex = rowIndex + i - 1;
                                    // Target positions beyond the row's current end are appended;
                                    // other positions are inserted so later cells shift right to
                                    // their grid columns.
                                    if (targetColumnIndex > colsByRows[targetRowIndex].Count)
                                    {
                                        colsByRows[targetRowIndex].Add(fakeCell);
                                    }
                                    else
                                    {
                                        colsByRows[targetRowIndex].Insert(targetColumnIndex, fakeCell);
                                    }
                                }
                            }
                        }
                    }
                }

                // Rows keep whatever length they reached, so the jagged array is not forced into a
                // rectangle.
                var newCols = new TableItemCell[colsByRows.Count][];
                for (int i = 0; i < colsByRows.Count; i++)
                {
                    newCols[i] = colsByRows[i].ToArray();
                }

                return newCols;
            }
        }
        catch (XamlParseException)
        {
            // ignore any parsing errors
        }

        // Reached on a XAML parse error or when the parsed table has no rows.
        return GetEmptyCell(null);
    }

    /// <summary>
    /// Shared zero margin and padding for the generated table and its paragraphs.
    /// </summary>
    private static readonly Thickness zeroThickness = new Thickness(0.0);
}

using System;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Table;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.Table
{
    /// <summary>
    /// Renders a free table: the cells of its Rows (a merged cell over its whole span, covered cells not
    /// drawn), each with its background, its text (document parameters filled in) and the inner grid
    /// lines, then the outer border; the title is one of its render items. A column is as wide as its
    /// cells' ColumnWidth, a row as high as its cells' RowHeight, or, at 0, as its tallest text with
    /// padding. The measured size is kept in the table's Rect, whose Location is the bottom-left corner
    /// on the page; the renderer draws from the top-left corner down.
    /// </summary>
    internal class TableItemRenderer : RenderItemCollectionRendererBase
    {
        [Import] private ITextCachingService textCachingService;
        [Import] private IDocumentParameterService documentParameterService;

        private double[] columnWidths = new double[0];
        private double[] rowHeights = new double[0];
        private bool calcingSize;

        public TableItemRenderer(TableItem table, IDrawingPageRenderer pageRenderer)
            : base(table, table, pageRenderer)
        {
            Table = table;
        }

        public TableItem Table { get; }

        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();
            OnGeometryChanged(true);
        }

        /// <summary>
        /// This renderer opens no editor over the cells, so the table always moves as a whole.
        /// </summary>
        public bool CanBeDragged() => true;

        /// <summary>
        /// The cell's rectangle (over its span) in the renderer's coordinates: from the table's top-left
        /// corner, Y down.
        /// </summary>
        public Rect CalcCellBounds(CellCoords coords)
        {
            var cell = Table.GetCell(coords);
            return new Rect(
                columnWidths.Take(coords.X).Sum(),
                rowHeights.Take(coords.Y).Sum(),
                columnWidths.Skip(coords.X).Take(cell.ColumnSpan).Sum(),
                rowHeights.Skip(coords.Y).Take(cell.RowSpan).Sum());
        }

        public override Rect GetBounds()
        {
            return new Rect(Table.Rect.Location, new Size(columnWidths.Sum(), rowHeights.Sum()));
        }

        public override void UpdateBoundsAndMatrix()
        {
            Bounds = new Rect(GetBounds().Size);
            Matrix = Matrix.Identity;
        }

        protected override void UpdateTransform()
        {
        }

        public override void ApplyControlPointLocations(ControlPointData[] locations)
        {
            // The table moves by the first point's offset; its size comes from its cells.
            var location = locations.First();
            Table.Location += location.Location - ControlPoints[location.Index].Location;
        }

        protected override void HandleDrawingItemPropertyChange(object sender, PropertyChangedEventArgs e)
        {
            base.HandleDrawingItemPropertyChange(sender, e);
            OnGeometryChanged(true);
        }

        protected override void HandleDocumentOptionsChange(object sender, PropertyChangedEventArgs e)
        {
            base.HandleDocumentOptionsChange(sender, e);
            OnGeometryChanged(true);
        }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            // Setting the table's Rect below raises a property change that calls back here.
            if (calcingSize || textCachingService == null)
            {
                return;
            }

            calcingSize = true;
            try
            {
                var oldSize = Table.Rect.Size;
                CalcSizes();
                var size = GetBounds().Size;
                // A right- or bottom-aligned table keeps that edge where it was.
                LocationAlignment.Align(Table, new Vector(oldSize.Width, oldSize.Height), new Vector(size.Width, size.Height), PageRenderer?.Page?.SheetProperties.Size);
                Table.Rect = GetBounds();

                if (PageRenderer != null)
                {
                    ControlLocation = PageRenderer.RectOnPageToCanvas(GetBounds()).Location;
                }

                UpdateControlPoints();
                UpdateBoundsAndMatrix();
            }
            finally
            {
                calcingSize = false;
            }
        }

        private void CalcSizes()
        {
            var columnsCount = Table.ColumnsCount;
            var rowsCount = Table.RowsCount;
            columnWidths = Enumerable.Range(0, columnsCount).Select(x => Table.GetCell(x, 0).ColumnWidth).ToArray();
            rowHeights = new double[rowsCount];

            for (int y = 0; y < rowsCount; y++)
            {
                rowHeights[y] = Table.GetCell(0, y).RowHeight;
                if (rowHeights[y] > 0)
                {
                    continue;
                }

                for (int x = 0; x < columnsCount; x++)
                {
                    var cell = Table.GetCell(x, y);
                    // A cell spanning rows spreads its text over them; a covered or empty cell holds
                    // one line.
                    if (cell.RowSpan > 1)
                    {
                        continue;
                    }

                    var text = Table.MergedMap[x, y] == null ? GetCellText(cell) : null;
                    var width = columnWidths.Skip(x).Take(cell.ColumnSpan).Sum() - cell.CellPaddingHorizontal * 2;
                    var textSize = textCachingService.GetFormattedTextSize(
                        string.IsNullOrEmpty(text) ? "W" : text,
                        GetCellFont(cell),
                        cell.HorizontalTextAlignment,
                        Math.Max(width, 0));
                    rowHeights[y] = Math.Max(rowHeights[y], textSize.Height + cell.CellPaddingVertical * 2);
                }
            }
        }

        private string GetCellText(TableItemCell cell)
        {
            return string.IsNullOrEmpty(cell.Text) || documentParameterService == null
                ? cell.Text
                : documentParameterService.ProcessParameters(cell.Text, Table);
        }

        private FontStyle GetCellFont(TableItemCell cell)
        {
            return Table.UseDocumentFont ? Table.Document.DocumentOptions.FontStyle : cell.TextFont;
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            for (int y = 0; y < Table.RowsCount && y < rowHeights.Length; y++)
            {
                for (int x = 0; x < Table.ColumnsCount && x < columnWidths.Length; x++)
                {
                    if (Table.MergedMap[x, y] != null)
                    {
                        continue;
                    }

                    var cell = Table.GetCell(x, y);
                    var bounds = CalcCellBounds(new CellCoords(x, y));
                    TextRenderingHelper.Render(
                        wrapper,
                        textCachingService,
                        GetCellText(cell),
                        bounds,
                        cell.CellPaddingVertical,
                        cell.CellPaddingHorizontal,
                        true,
                        0,
                        cell.TextColor,
                        GetCellFont(cell),
                        cell.VerticalTextAlignment,
                        cell.HorizontalTextAlignment,
                        new FillStyle { Color = cell.CellBackgroundColor });
                    wrapper.DrawRectangle(bounds, Table.InnerLineStyle, null);
                }
            }

            // The outer border over the cells; its see-through fill makes the whole table hit-testable.
            wrapper.DrawRectangle(new Rect(GetBounds().Size), Table.LineStyle, new FillStyle { Color = HitTestColor });
        }
    }
}

/*
 * Lays out and draws a table for a board's transmission lines. The table has a header row of
 * column captions and then one row for each visible line in the layer stack. CalcSize measures
 * every cell through the imported text caching service and fills rowHeights and columnWidths. It
 * then sets the item's size to their sums. OnGeometryChanged reruns that layout whenever the item,
 * the relevant document options or the layer stack change, then realigns the item and refreshes
 * its control point and bounds. GetBounds and InternalRender read the two arrays, and until they
 * exist they return a default rectangle or draw nothing.
 */
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.TransmissionLine
{
    internal class TransmissionLineTableRenderer : BoardDataRendererBase
    {
        /// <summary>
        /// Lower bound for the wrap width CalcCellText passes when a column has a fixed width.
        /// </summary>
        private const double MinColumnWidth = 5;
        private const double HorizontalIdent = 2;
        private const double VerticalIdent = 2;
        /// <summary>
        /// Added to the measured text width so the column comes out a hair wider than the text it
        /// holds.
        /// </summary>
        private const double InnerTextSizeEpsilon = 0.001;

        [System.ComponentModel.Composition.Import]
#pragma warning disable CS0649
        private PcbDrawing.Contracts.ITextCachingService textCachingService;
#pragma warning restore CS0649

        private PcbDrawing.Contracts.TransmissionLineTable item;
        private PcbDrawing.Contracts.DrawingDocument document;

        /// <summary>
        /// Index 0 is the header row and indexes 1..n are data rows. columnWidths has one entry per
        /// visible column, in VisibleColumns order.
        /// </summary>
        private double[] rowHeights;
        private double[] columnWidths;

        public TransmissionLineTableRenderer(PcbDrawing.Contracts.TransmissionLineTable item, PcbDrawing.Contracts.IDrawingPageRenderer pageRenderer) :
            base(item, pageRenderer)
        {
            Item = item;
        }

        private void DocumentDocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(PcbDrawing.Contracts.DrawingDocumentOptions.LineStyleSettings):
                    // Line style settings matter only when the item's line style refers to a
                    // preset id.
                    if (Item.LineStyle.DashPatternPresetId != null || Item.LineStyle.ThicknessPresetId != null)
                    {
                        this.OnGeometryChanged(true);
                    }
                    break;

                case nameof(PcbDrawing.Contracts.DrawingDocumentOptions.FontStyle):
                    if (this.Item.CaptionUseDocumentFont || this.Item.RowsUseDocumentFont)
                    {
                        this.OnGeometryChanged(true);
                    }
                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Setting Item to null unsubscribes from the item and the captured document before the
            // base disposes.
            Item = null;
            base.Dispose(disposing);
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            OnGeometryChanged(true);
        }

        private void UpdateTextSize(PcbDrawing.Contracts.IFormattedText text, int i, int j, PcbDrawing.Contracts.TransmissionLineColumn column)
        {
            // Cell height is the text height plus padding above and below plus the line thickness.
            // With text 10 high and thickness 1 that is 10 + 4 + 1 = 15, and the row keeps the
            // largest such value over all columns.
            double height = text.Height + VerticalIdent * 2 + item.LineStyle.Thickness;
            if (rowHeights[j] < height)
            {
                rowHeights[j] = height;
            }

            // The width is never below the column's configured Width. With text 30 wide, thickness
            // 1 and Width 40, the result is max(35.001, 40) = 40.
            double width = Math.Max(text.Width + HorizontalIdent * 2 + item.LineStyle.Thickness + InnerTextSizeEpsilon, column.Width);
            if (columnWidths[i] < width)
            {
                columnWidths[i] = width;
            }
        }

        private int GetNextVisibleLine(int index)
        {
            TransmissionLineInfo[] lines = this.item.BoardData.LayerStack.TransmissionLines.Lines;
            // Clamps the start to the last line, then skips lines whose Id is not in VisibleLines.
            // If VisibleLines is null, the comparison with false is false, so every line counts as
            // visible. With ids A, B, C, VisibleLines {C} and index 0, the result is 2. When
            // nothing further is visible it stops on the last line.
            int result = index < lines.Length ? index : lines.Length - 1;
            while (result < lines.Length - 1 && this.item.VisibleLines?.Any(x => x == lines[result].Id) == false)
            {
                result++;
            }

            return result;
        }

        private PcbDrawing.Contracts.IFormattedText CalcCellText(string text, PcbDrawing.Contracts.FontStyle font, Color color, PcbDrawing.Contracts.TransmissionLineColumn column)
        {
            // A Width of 0 means auto-size, so the text is not wrapped.
            if (column.Width == 0)
            {
                return this.textCachingService.GetFormattedText(text, font, color, column.Align);
            }
            else
            {
                // The wrap width is the column width less padding and thickness, but at least 5.
                // Width 20 with thickness 1 gives 20 - 4 - 1 = 15.
                double width = Math.Max(MinColumnWidth, column.Width - HorizontalIdent * 2 - item.LineStyle.Thickness);
                return this.textCachingService.GetFormattedText(text, font, color, column.Align, maxTextWidth: width);
            }
        }

        private void CalcSize()
        {
            // The row count is 0 when there are no transmission lines, including a null
            // LayerStack. It is every line when VisibleLines is null, and otherwise the smaller of
            // the line count and the visible count.
            int linesCount = item.BoardData.LayerStack?.TransmissionLines == null ? 0 :
                             item.VisibleLines == null ? item.BoardData.LayerStack.TransmissionLines.Lines.Length :
                             Math.Min(item.BoardData.LayerStack.TransmissionLines.Lines.Length, item.VisibleLines.Count);
            // One extra slot holds the header row.
            rowHeights = new double[linesCount + 1];
            columnWidths = new double[item.VisibleColumns.Count()];

            int i = 0;

            foreach (var column in item.VisibleColumns)
            {
                var textSize = CalcCellText(column.Caption, this.CaptionTextFontStyle, item.CaptionTextColor, column);
                UpdateTextSize(textSize, i, 0, column);
                // lineIndex restarts for each column, so row j maps to the same line in every
                // column.
                int lineIndex = 0;

                for (int j = 1; j < rowHeights.Length; j++)
                {
                    lineIndex = GetNextVisibleLine(lineIndex);
                    string text = column.GetRowValue(item.BoardData.LayerStack.TransmissionLines.Lines[lineIndex], this.MeasurementUnitsService, item);
                    // Empty values add no size, so a row whose cells are all empty keeps height 0.
                    if (!string.IsNullOrEmpty(text))
                    {
                        textSize = CalcCellText(text, this.RowsTextFontStyle, item.RowsTextColor, column);
                        UpdateTextSize(textSize, i, j, column);
                    }
                    lineIndex++;
                }
                i++;
            }

            Item.UpdateSize(new Size(columnWidths.Sum(), rowHeights.Sum()));
        }

        private bool HasRenderParams()
        {
            return rowHeights != null && columnWidths != null;
        }

        public PcbDrawing.Contracts.TransmissionLineTable Item
        {
            get => item;
            private set
            {
                // The document captured when the item was set is the one unsubscribed, even if the
                // item's Document has since changed.
                if (item != null)
                {
                    if (document != null)
                    {
                        document.DocumentOptionsChanged -= DocumentDocumentOptionsChanged;
                    }
                    item.PropertyChanged -= ItemPropertyChanged;
                }

                item = value;

                if (item != null)
                {
                    item.PropertyChanged += ItemPropertyChanged;
                    document = item.Document;
                    if (document != null)
                    {
                        document.DocumentOptionsChanged += DocumentDocumentOptionsChanged;
                    }
                }
                else
                {
                    document = null;
                }
            }
        }

        public override PcbDrawing.Contracts.DrawingDocumentItem DrawingItem => Item;

        /// <summary>
        /// Left empty because UpdateBoundsAndMatrix sets an identity matrix.
        /// </summary>
        protected override void UpdateTransform()
        {
        }

        public override void ApplyControlPointLocations(PcbDrawing.Contracts.ControlPointData[] locations)
        {
            // Only the first control point is used, and it moves the whole table. Dragging it from
            // (10,10) to (15,8) shifts Location by (5,-2).
            var cp = locations.First();
            var current = this.ControlPoints[cp.Index];
            Vector offset = cp.Location - current.Location;
            Item.Location += offset;
        }

        public override Rect GetBounds()
        {
            if (this.HasRenderParams())
            {
                return new Rect(Item.Location, new Size(columnWidths.Sum(), rowHeights.Sum()));
            }
            // Returned until CalcSize has filled both arrays.
            return PcbDrawing.Contracts.BoardViewBase.DefaultRect;
        }

        private PcbDrawing.Contracts.FontStyle CaptionTextFontStyle
        {
            get
            {
                return this.Item.CaptionUseDocumentFont ? this.Item.Document.DocumentOptions.FontStyle : this.Item.CaptionFontStyle;
            }
        }

        private PcbDrawing.Contracts.FontStyle RowsTextFontStyle
        {
            get
            {
                return this.Item.RowsUseDocumentFont ? this.Item.Document.DocumentOptions.FontStyle : this.Item.RowsFontStyle;
            }
        }

        private void UpdateControlLocation()
        {
            Rect bounds = GetBounds();
            // The control location is the item's canvas position moved by the table height in
            // negative y.
            var controlLocation =
                (PageRenderer.PointOnPageToCanvas(Item.Location).ToVector() + new Vector(0, -bounds.Height)).ToWindowsPoint();
            ControlLocation = controlLocation;
            UpdateControlPoints();
        }

        public override void UpdateBoundsAndMatrix()
        {
            var bounds = GetBounds();
            // The origin is reset because InternalRender draws in local coordinates starting at
            // (0,0).
            bounds.Location = default;
            Bounds = bounds;
            Matrix = Matrix.Identity;
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            if (this.HasRenderParams())
            {
                // Text starts at the padding plus half the border thickness from the cell's left
                // edge.
                double heShift = HorizontalIdent + item.LineStyle.Thickness / 2.0;
                double veShift = VerticalIdent + item.LineStyle.Thickness / 2.0;

                double offset = 0;
                int i = 0;

                foreach (var column in item.VisibleColumns)
                {
                    // Header cells use EvenRowColor.
                    wrapper.DrawRectangle(new Rect(offset, 0, columnWidths[i], rowHeights[0]), Item.LineStyle, new PcbDrawing.Contracts.FillStyle
                    {
                        Color = item.EvenRowColor
                    });

                    Point textPosition = new Point(offset + heShift, rowHeights[0] - veShift);
                    wrapper.DrawText(column.Caption, textPosition, this.CaptionTextFontStyle, this.Item.CaptionTextColor, column.Align,
                        PcbDrawing.Contracts.VerticalAlignment.Top, maxTextWidth: columnWidths[i] - 2 * heShift);

                    double y = rowHeights[0];

                    int lineIndex = 0;
                    for (int j = 1; j < rowHeights.Length; j++)
                    {
                        // Walks the lines exactly as CalcSize does, so each row uses the height
                        // measured for the same line.
                        lineIndex = GetNextVisibleLine(lineIndex);
                        // The first data row (j = 1) gets OddRowColor, then the colours alternate.
                        Color rowColor = (j % 2 == 0) ? item.EvenRowColor : item.OddRowColor;

                        wrapper.DrawRectangle(new Rect(offset, y, columnWidths[i], rowHeights[j]), Item.LineStyle, new PcbDrawing.Contracts.FillStyle
                        {
                            Color = rowColor
                        });

                        string text = column.GetRowValue(this.item.BoardData.LayerStack.TransmissionLines.Lines[lineIndex], this.MeasurementUnitsService, this.item);
                        if (!string.IsNullOrEmpty(text))
                        {
                            textPosition = new Point(offset + heShift, y + rowHeights[j] - veShift);
                            wrapper.DrawText(text, textPosition, this.RowsTextFontStyle, this.Item.RowsTextColor, column.Align,
                                PcbDrawing.Contracts.VerticalAlignment.Top, maxTextWidth: columnWidths[i] - 2 * heShift);
                        }
                        y = y + rowHeights[j];
                        lineIndex++;
                    }

                    // Moves the x offset past this column, then advances the column index.
                    offset += columnWidths[i++];
                }
            }
        }

        /// <summary>
        /// Blocks nested recomputes, for example if updating the item's size or location raises
        /// PropertyChanged and so calls OnGeometryChanged again.
        /// </summary>
        private bool calcingSize = false;

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            if (!this.calcingSize)
            {
                this.calcingSize = true;
                try
                {
                    // The old size lets LocationAlignment.Align shift the location for the size
                    // change, using the page sheet size when there is one.
                    var savedSize = Item.Size;
                    CalcSize();
                    LocationAlignment.Align(Item, savedSize.ToVector(), Item.Size.ToVector(), this.PageRenderer?.Page?.SheetProperties.Size);
                    // Must follow CalcSize, since both this step and UpdateBoundsAndMatrix read
                    // GetBounds from the new arrays.
                    UpdateControlLocation();
                    UpdateBoundsAndMatrix();
                }
                finally
                {

                    this.calcingSize = false;
                }
            }
        }

        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            // Only layer stack changes trigger a relayout, because the table rows come from its
            // transmission lines.
            if (e.HasChanged(BoardDataInformationType.LayersStack))
            {
                this.OnGeometryChanged(true);
            }
        }
    }
}

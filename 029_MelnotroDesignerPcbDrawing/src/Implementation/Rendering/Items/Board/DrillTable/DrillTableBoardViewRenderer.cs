/*
 * Renders a drill table on a board page as a grid of cells. It takes hole groups from the board's
 * drill table logic and turns them into per-column cell values: a header row, one row per group
 * and an optional footer. It measures every cell, derives column widths and row heights from those
 * sizes, and writes the total size back to the item. OnGeometryChanged rebuilds this cached state
 * when drills, item properties, the document font or line style presets change, while a location
 * change only moves the control points. InternalRender then draws the grid lines, row backgrounds
 * and cell contents from the cached arrays.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Board.Rendering;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.DrillTable
{
    internal class DrillTableBoardViewRenderer : BoardDataRendererBase
    {
        /// <summary>
        /// Padding inside each cell edge. It is counted on both sides, so a measured column width
        /// grows by 8 and a symbol cell grows by 8 in each direction.
        /// </summary>
        private const double CellSpace = 4;

        /// <summary>
        /// One entry per visible column, in Position order. Index 0 of each list is the header
        /// name, the hole rows follow, and an optional footer comes last. A null entry is an empty
        /// cell.
        /// </summary>
        private List<Tuple<DrillTableColumn, List<object>>> valuesTable;
        /// <summary>
        /// Has the same column order and row count as valuesTable, and holds the measured content
        /// size of each cell. A null cell has the size 0x0.
        /// </summary>
        private List<Tuple<DrillTableColumn, List<Size>>> textSizes;
        /// <summary>
        /// Has the same index order as valuesTable. Each entry is either the user width or the
        /// widest cell plus twice CellSpace.
        /// </summary>
        private double[] columnWidths;
        /// <summary>
        /// Indexed by row. Each entry is the tallest cell of that row across all columns.
        /// </summary>
        private double[] rowHeigths;
        private DrillTableBoardView item;
        /// <summary>
        /// Kept separately so that DocumentOptionsChanged can be unsubscribed from this document
        /// after Item has been replaced.
        /// </summary>
        private DrawingDocument document;

        [Import] private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;
        [Import] private IMeasurementUnitsService unitsService;
        [Import] private ITextCachingService textCachingService;

        /// <summary>
        /// Gets the collected columns data from board.
        /// </summary>
        public List<Tuple<DrillTableColumn, List<object>>> ValuesTable => valuesTable;

        /// <summary>
        /// Gets the width of columns.
        /// </summary>
        public double[] ColumnWidths => columnWidths;

        /// <summary>
        /// Gets the height of rows.
        /// </summary>
        public double[] RowHeigths => rowHeigths;

        /// <summary>
        /// Initializes a new instance of the <see cref="DrillTableBoardViewRenderer"/> class.
        /// </summary>
        /// <param name="item">Associated item.</param>
        /// <param name="pageRenderer">Page renderer.</param>
        public DrillTableBoardViewRenderer(DrillTableBoardView item, IDrawingPageRenderer pageRenderer) : base(item, pageRenderer)
        {
            // Going through the property setter subscribes to item and document change events.
            Item = item;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Setting Item to null unsubscribes both event handlers, so the disposed renderer
                // stops reacting to changes.
                Item = null;
            }

            base.Dispose(disposing);
        }

        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();

            // Builds values, sizes, location and control points once the renderer is ready.
            OnGeometryChanged(true);
        }

        public DrillTableBoardView Item
        {
            get => item;
            // Detaches handlers from the old item and its document before attaching to the new
            // ones, so handlers never pile up. The document is always taken from the new item.
            private set
            {
                if (item != null)
                {
                    item.PropertyChanged -= ItemPropertyChanged;
                }

                if (document != null)
                {
                    document.DocumentOptionsChanged -= DocumentDocumentOptionsChanged;
                }

                item = value;
                document = Item?.Document;

                if (document != null)
                {
                    document.DocumentOptionsChanged += DocumentDocumentOptionsChanged;
                }

                if (item != null)
                {
                    item.PropertyChanged += ItemPropertyChanged;
                }
            }
        }

        private static void DrawInvisibleBound(DrawingContextWrapper wrapper, Rect bounds)
        {
            // Covers the whole table rectangle in local coordinates, starting at the origin, with
            // HitTestColor and no outline.
            wrapper.DrawRectangle(new Rect(0, 0, bounds.Width, bounds.Height), null, new FillStyle { Color = HitTestColor });
        }

        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            // Other board data changes leave the table untouched; only drill changes rebuild it.
            if (e.HasChanged(BoardDataInformationType.Drills))
            {
                OnGeometryChanged(true);
            }
        }

        public override DrawingDocumentItem DrawingItem => Item;

        public override SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                var rect = GetBounds();
                // A single closed outline: TopLeft is repeated at the end so the polyline closes.
                return new[]
                {
                    new SelectionIndicatorPrimitive
                    {
                        Points = new[]
                        {
                            rect.TopLeft, rect.TopRight, rect.BottomRight, rect.BottomLeft, rect.TopLeft
                        },
                    },
                };
            }
        }

        /// <summary>
        /// The order matters: values come first, sizes are measured from the values, and widths and
        /// heights come from the sizes. Two columns of 40 and 60 with a line thickness of 1 give a
        /// width of 40 + 60 + 2 = 102. Height adds one thickness per row in the same way.
        /// </summary>
        private void UpdateGeometries()
        {
            valuesTable = CollectDataInfo();
            textSizes = UpdateTextSizes(valuesTable);

            var cellLineThickness = Item.LineStyle.Thickness;
            var rowCount = FillViewedColumnSizes();
            var width = columnWidths.Sum() + (cellLineThickness * columnWidths.Length);
            var height = rowHeigths.Sum() + (cellLineThickness * rowCount);
            Item.UpdateSize(new Size(width, height));
        }

        public override Rect GetBounds()
        {
            // A 0x0 size is treated as not yet measured, so the geometry is computed lazily here.
            // A table that really measures 0x0 is recomputed on every call.
            if (Item.Size.Width == 0 && Item.Size.Height == 0)
            {
                UpdateGeometries();
            }

            return new Rect(Item.Location.X, Item.Location.Y, Item.Size.Width, Item.Size.Height);
        }

        public override void ApplyControlPointLocations(ControlPointData[] locations)
        {
            // Only the first control point is used, and the whole table moves by its offset. A
            // point at (10,10) dragged to (15,12) shifts Location by (5,2).
            var selectedLocation = locations.First();
            var pointData = ControlPoints[selectedLocation.Index];
            var delta = selectedLocation.Location - pointData.Location;
            Item.Location += delta;
        }

        private int FillViewedColumnSizes()
        {
            // The row count comes from the first column, since every column has one entry per row.
            // With no visible columns both arrays end up empty.
            var rowCount = (textSizes.Count > 0) ? textSizes[0].Item2.Count : 0;
            var actualColumnWidths = new List<double>();
            rowHeigths = new double[rowCount];

            foreach (var column in textSizes)
            {
                double actualColumnWidth = 0;
                var userWidth = GetUserWidth(column.Item1);

                for (int i = 0; i < column.Item2.Count; i++)
                {
                    Size size = column.Item2[i];
                    actualColumnWidth = Math.Max(actualColumnWidth, size.Width);
                    // Each column can only raise a row's height, so the row takes the height of
                    // its tallest cell.
                    rowHeigths[i] = Math.Max(rowHeigths[i], size.Height);
                }

                // Padding is added to the measured width, but a positive user width replaces the
                // result entirely. A widest text of 30 gives 38, unless the user width is 50,
                // which gives 50.
                actualColumnWidth += CellSpace * 2;
                actualColumnWidths.Add((userWidth > 0) ? userWidth : actualColumnWidth);
            }

            columnWidths = actualColumnWidths.ToArray();
            return rowCount;
        }

        /// <summary>
        /// Returns 0 when the column has no entry in Item.Columns. Callers treat 0 or less as
        /// automatic width.
        /// </summary>
        private double GetUserWidth(DrillTableColumn column)
        {
            double userWidth = 0;
            if (Item.Columns.TryGetValue(column, out var columnInfo))
            {
                userWidth = columnInfo.Width;
            }
            return userWidth;
        }

        private void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Moving the table only repositions the control location. Any other property change
            // rebuilds the whole table.
            if (e.PropertyName == nameof(DrillTableBoardView.Location))
            {
                UpdateControlLocation();
            }
            else
            {
                OnGeometryChanged(true);
            }
        }

        private void UpdateControlLocation()
        {
            var bounds = GetBounds();
            // Converts Item.Location to canvas coordinates and shifts it by the table height in
            // negative Y. This is why the bounds must be known first.
            var location = Extensions.GeometryExtensions.ToWindowsPoint(PageRenderer.PointOnPageToCanvas(Item.Location).ToVector() + new Vector(0, -bounds.Height));
            ControlLocation = location;
            UpdateControlPoints();
        }

        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            // The size is captured before the rebuild so LocationAlignment can adjust the location
            // by the change from the old size to the new size.
            var oldSize = Item.Size;
            UpdateGeometries();
            LocationAlignment.Align(Item, oldSize.ToVector(), Item.Size.ToVector(), PageRenderer?.Page?.SheetProperties.Size);
            UpdateControlLocation();
            UpdateBoundsAndMatrix();
            UpdateControlPoints();
        }

        public override void UpdateBoundsAndMatrix()
        {
            var bounds = GetBounds();
            // Bounds start at the local origin. Matrix stays identity, and UpdateTransform is
            // empty.
            Bounds = new Rect(default, bounds.Size);
            Matrix = Matrix.Identity;
        }

        private List<Tuple<DrillTableColumn, List<object>>> CollectDataInfo()
        {
            var positionGroups = GetPositionGroups();
            // Only columns with a SortOrder take part, each paired with its boolean sort value.
            // The ordering itself is done by DrillTableInformation.GetOrderedGroups.
            var orderedColumns = Item.Columns.Where(p => p.Value.SortOrder.HasValue).Select(p => new KeyValuePair<DrillTableColumn, bool>(p.Key, p.Value.SortOrder.Value)).ToArray();
            var holeGroups = DrillTableInformation.GetOrderedGroups(positionGroups, orderedColumns).ToArray();
            return GetCellValues(holeGroups);
        }

        /// <summary>
        /// Returns an empty array when the board has no holes or no drill table logic.
        /// </summary>
        private Tuple<int, LayerStackBoardHole[]>[] GetPositionGroups()
        {
            var info = Item.BoardData.DrillTable;
            var logic = Item.BoardData.DrillTableLogic;
            if ((info?.Holes == null) || (logic == null))
            {
                return new Tuple<int, LayerStackBoardHole[]>[] { };
            }

            // Each group is numbered by its position in the logic's order before the item filter
            // runs. Groups left empty after filtering are then dropped, so the remaining groups
            // keep their original indices.
            return logic.GetGroupedHoles(info.Holes, true)
                .Select((holes, i) => new Tuple<int, LayerStackBoardHole[]>(i, holes.Where(Item.IsPassFilter).ToArray()))
                .Where(t => t.Item2.Any()).ToArray();
        }

        /// <summary>
        /// Angles use the document's primary nominal precision and decimal separator. Other values
        /// take units, dual units and precisions from the item, or from the document when the item
        /// defers to it.
        /// </summary>
        public string GetItemDimensionValue(double value, bool isAngle)
        {
            if (isAngle)
            {
                return unitsService.ToAngleString(value, document.DocumentOptions.PrimaryNominalPrecision, true, document.DocumentOptions.DecimalSeparator, null, DocumentPrecisionType.PrimaryNominal);
            }

            var primaryUnits = dimensionValueTextRenderingHelper.GetEffectvePrimaryUnits(Item.Units, Item.UseDocumentUnits, document);
            var dualUnits = dimensionValueTextRenderingHelper.GetEffectveDualUnits(Item.DualUnits, Item.UseDocumentDualUnits, document);
            return dimensionValueTextRenderingHelper.GetDimensionValue(value, primaryUnits, dualUnits, Item.ShowUnitNames, Item.ShowDualUnits,
              document.DocumentOptions.DecimalSeparator, dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(Item.ValuePrecision, document), dimensionValueTextRenderingHelper.GetEffectiveDualUnionPrecision(Item.DualValuePrecision, document));
        }

        private List<Tuple<DrillTableColumn, List<object>>> GetCellValues(Tuple<int, LayerStackBoardHole[]>[] holeGroups)
        {
            // Every visible column starts with its Name as the header cell, ordered by Position.
            var result = Item.Columns
                .Where(c => c.Value.Visible)
                .OrderBy(c => c.Value.Position)
                .Select(c => Tuple.Create(c.Key, new List<object> { c.Value.Name })).ToList();

            // Fill result data
            // Without drill table logic there are no hole groups, so the table keeps only its header row.
            if (Item.BoardData.DrillTableLogic != null)
            {
                DrillTableHelper.FillRows(holeGroups, result, Item.BoardData.DrillTableLogic.GetAssignedSymbol, GetItemDimensionValue);
            }

            // Fill footers
            if (Item.IsShowFooter)
            {
                // Fill total count
                if (Item.VisibleColumns.Any(p => p.Key == DrillTableColumn.CountHoles))
                {
                    // The total counts every filtered hole across all groups. A table with no
                    // groups shows "0 Total".
                    FillFooters(holeGroups.SelectMany(i => i.Item2).Count(), result);
                }
            }

            return result;
        }

        private void FillFooters(int countTotal, List<Tuple<DrillTableColumn, List<object>>> result)
        {
            // Every column gets exactly one footer entry so the rows stay aligned. Only CountHoles
            // holds text; with 12 holes it reads "12 Total".
            var amountTotalValue = $"{countTotal} Total";
            foreach (Tuple<DrillTableColumn, List<object>> rows in result)
            {
                var values = rows.Item2;
                if (rows.Item1 == DrillTableColumn.CountHoles)
                {
                    values.Add(amountTotalValue);
                }
                else
                {
                    values.Add(null);
                }
            }
        }

        /// <summary>
        /// Uses the document font when UseDocumentFont is set, otherwise the item's label font.
        /// </summary>
        private FontStyle TextFontStyle => Item.UseDocumentFont ? Item.Document.DocumentOptions.FontStyle : Item.LabelFontStyle;

        private void DocumentDocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            // A document font change matters only when the item uses the document font.
            if ((e.PropertyName == nameof(Item.Document.DocumentOptions.FontStyle)) && Item.UseDocumentFont)
            {
                OnGeometryChanged(true);
            }
            else if (e.PropertyName == nameof(Item.Document.DocumentOptions.LineStyleSettings))
            {
                // A line style settings change triggers a rebuild only if the table line or the
                // symbol line uses a dash or thickness preset. ActualizeLineStyle then reapplies
                // those presets.
                if (Item.LineStyle.DashPatternPresetId.HasValue
                    || Item.LineStyle.ThicknessPresetId.HasValue
                    || Item.BoardData.DrillTableLogic.SymbolLineStyle.DashPatternPresetId.HasValue
                    || Item.BoardData.DrillTableLogic.SymbolLineStyle.ThicknessPresetId.HasValue)
                {
                    Item.ActualizeLineStyle(Item.BoardData.DrillTableLogic.SymbolLineStyle);
                    OnGeometryChanged(true);
                }
            }
        }

        private List<Tuple<DrillTableColumn, List<Size>>> UpdateTextSizes(List<Tuple<DrillTableColumn, List<object>>> table)
        {
            List<Tuple<DrillTableColumn, List<Size>>> result = new List<Tuple<DrillTableColumn, List<Size>>>();
            foreach (var column in table)
            {
                var sizes = new List<Size>();
                result.Add(new Tuple<DrillTableColumn, List<Size>>(column.Item1, sizes));
                var userWidth = GetUserWidth(column.Item1);
                // Text wraps to the user width minus both paddings, so a width of 50 wraps at 42.
                // If the result is 0 or less, the text is measured without a width limit.
                userWidth = userWidth > 0 ? userWidth - (CellSpace * 2) : 0;
                foreach (var text in column.Item2)
                {
                    double width = 0;
                    double height = 0;
                    if (text != null)
                    {
                        if (text is DrillSymbolData result1)
                        {
                            // Symbol cells include padding on both axes here. Text cells return
                            // their raw size, and FillViewedColumnSizes then adds padding to every
                            // column width.
                            var dropsize = result1.GetTableSize(GetSymbolTextSize);
                            width = dropsize.X + (2 * CellSpace);
                            height = dropsize.Y + (2 * CellSpace);
                        }
                        else
                        {
                            var size = GetTextSize(text.ToString(), TextFontStyle, (userWidth > 0) ? userWidth : null);
                            width = size.X;
                            height = size.Y;
                        }
                    }

                    sizes.Add(new Size(width, height));
                }
            }

            return result;
        }

        private Vector GetTextSize(string text, FontStyle fontStyle)
        {
            return GetTextSize(text, fontStyle, null);
        }

        private Vector GetTextSize(string text, FontStyle fontStyle, double? maxTextWidth)
        {
            var formattedText = textCachingService.GetFormattedText(text, fontStyle, Colors.Black, Contracts.HorizontalAlignment.Left, maxTextWidth);
            return new Vector(formattedText.Width, formattedText.Height);
        }

        /// <summary>
        /// The font size is the requested symbol size. Decorations and the font family come from
        /// the logic's symbol font style.
        /// </summary>
        private Vector GetSymbolTextSize(string text, double desiredSize)
        {
            var fontStyle = new FontStyle
            {
                Size = desiredSize,
                Decorations = Item.BoardData.DrillTableLogic.SymbolFontStyle.Decorations,
                FamilyName = Item.BoardData.DrillTableLogic.SymbolFontStyle.FamilyName,
            };
            return GetTextSize(text, fontStyle);
        }

        /// <summary>
        /// Returns the symbol's centre point in table coordinates. For a 20-wide symbol in a
        /// 60-wide column, the X offset is 14 for Left, 30 for Center and 46 for Right. Top uses
        /// half the symbol height without CellSpace, and any other alignment value leaves that
        /// offset at 0.
        /// </summary>
        private Vector GetSymbolPosition(double cellOffsetX, double cellOffsetY, double columnWidth, double rowHeigth, Size textSize, Contracts.HorizontalAlignment horzAlign, Contracts.VerticalAlignment vertAlign)
        {
            var desiredOffsetX = 0.0;
            switch (horzAlign)
            {
                case Contracts.HorizontalAlignment.Left:
                    desiredOffsetX = CellSpace + (textSize.Width / 2);
                    break;

                case Contracts.HorizontalAlignment.Center:
                    desiredOffsetX = columnWidth / 2;
                    break;

                case Contracts.HorizontalAlignment.Right:
                    desiredOffsetX = columnWidth - CellSpace - (textSize.Width / 2);
                    break;
            }

            var desiredOffsetY = 0.0;
            switch (vertAlign)
            {
                case Contracts.VerticalAlignment.Top:
                    desiredOffsetY = textSize.Height / 2;
                    break;

                case Contracts.VerticalAlignment.Center:
                    desiredOffsetY = rowHeigth / 2;
                    break;

                case Contracts.VerticalAlignment.Bottom:
                    desiredOffsetY = rowHeigth - (textSize.Height / 2);
                    break;
            }

            return new Vector(cellOffsetX + desiredOffsetX, cellOffsetY + desiredOffsetY);
        }

        /// <summary>
        /// Left empty. UpdateBoundsAndMatrix keeps Matrix at identity.
        /// </summary>
        protected override void UpdateTransform()
        {
        }

        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            var bounds = GetBounds();
            var offset = new Point();
            // A zero translation, paired with the PopTransform in the finally block so the
            // wrapper's transform stack stays balanced.
            wrapper.PushTranslateTransform(offset.X, offset.Y);

            try
            {
                DrawInvisibleBound(wrapper, bounds);

                var cellLineThickness = Item.LineStyle.Thickness;
                var halignments = Item.VisibleColumns.Select(c => c.Value.HAlign).ToArray();
                var valignments = Item.VisibleColumns.Select(c => c.Value.VAlign).ToArray();

                // Draw cell lines
                double offsetX;
                double offsetY = 0.0;
                offsetX = 0.0;
                // Vertical grid lines are drawn first at 0, then one after each column, each step
                // being the line thickness plus the column width. Every line spans the full item
                // height.
                wrapper.DrawLine(new Point(offsetX, 0.0), new Point(offsetX, offsetY + Item.Size.Height), Item.LineStyle, PenLineCap.Round, PenLineCap.Round);
                foreach (var width in columnWidths)
                {
                    offsetX += cellLineThickness + width;
                    wrapper.DrawLine(new Point(offsetX, 0.0), new Point(offsetX, offsetY + Item.Size.Height), Item.LineStyle, PenLineCap.Round, PenLineCap.Round);
                }

                offsetX = 0.0;
                offsetY = 0.0;
                // Horizontal grid lines use the same stepping over the row heights and span the
                // full item width.
                wrapper.DrawLine(new Point(offsetX, 0.0), new Point(offsetX + Item.Size.Width, offsetY), Item.LineStyle, PenLineCap.Round, PenLineCap.Round);
                foreach (var height in rowHeigths)
                {
                    offsetY += cellLineThickness + height;
                    wrapper.DrawLine(new Point(offsetX, offsetY), new Point(offsetX + Item.Size.Width, offsetY), Item.LineStyle, PenLineCap.Round, PenLineCap.Round);
                }

                // Draw cell content

                using (var texts = new DrawingContextWrapperDrawer(wrapper, GetTextSize, null))
                {
                    // Cell contents start half a line thickness inside, so each cell sits between
                    // the centres of its grid lines.
                    var columnOffsetX = cellLineThickness / 2;
                    for (int columnIndex = 0; columnIndex < columnWidths.Length; columnIndex++)
                    {
                        var columnWidth = columnWidths[columnIndex];
                        var spaceTuble = valuesTable[columnIndex];
                        var column = spaceTuble.Item1;
                        var columnValues = spaceTuble.Item2;
                        var horzAlign = halignments[columnIndex];
                        var vertAlign = valignments[columnIndex];
                        // The size list is matched by column. If it is missing, the whole cell
                        // size is used in place of the content size.
                        var columnTextSizes = textSizes.FirstOrDefault(i => i.Item1 == column)?.Item2;

                        var rowOffsetY = cellLineThickness / 2;
                        for (int rowIndex = 0; rowIndex < columnValues.Count; rowIndex++)
                        {
                            var content = columnValues[rowIndex];
                            var rowHeight = rowHeigths[rowIndex];
                            // Row backgrounds alternate colours: even rows, including header row
                            // 0, use EvenLineColor. The outline is transparent and has zero
                            // thickness.
                            wrapper.DrawRectangle(new Rect(columnOffsetX, rowOffsetY, columnWidth, rowHeight), new LineStyle { Color = Colors.Transparent, Thickness = 0 },
                                new FillStyle { Color = ((rowIndex % 2) == 0) ? Item.EvenLineColor : Item.NonEvenLineColor });
                            if (content != null)
                            {
                                var rowSize = columnTextSizes?[rowIndex] ?? new Size(columnWidth, rowHeight);
                                if (content is DrillSymbolData drillSymbolData)
                                {
                                    // The symbol is drawn at the data's own TableSymbolSize,
                                    // centred at the aligned point, using the logic's symbol line
                                    // and font styles.
                                    var desiredSizeInPoints = new Vector(drillSymbolData.TableSymbolSize, drillSymbolData.TableSymbolSize);
                                    var drawPoint = GetSymbolPosition(columnOffsetX, rowOffsetY, columnWidth, rowHeight, rowSize, horzAlign, vertAlign);
                                    DrillSymbolHelper.DrawSymbol(drillSymbolData.SymbolCode, drawPoint, desiredSizeInPoints, texts, Item.BoardData.DrillTableLogic.SymbolLineStyle, Item.BoardData.DrillTableLogic.SymbolFontStyle);
                                }
                                else
                                {
                                    // Text is laid out within the full cell rectangle using
                                    // CellSpace padding, the column's alignments and the item's
                                    // text colour and font.
                                    TextRenderingHelper.Render(wrapper, textCachingService, content.ToString(), new Rect(new Point(columnOffsetX, rowOffsetY), new Size(columnWidth, rowHeight)),
                                        0, CellSpace, true, 0, Item.TextColor, TextFontStyle, vertAlign, horzAlign, null);
                                }
                            }

                            rowOffsetY += cellLineThickness + rowHeight;
                        }

                        columnOffsetX += cellLineThickness + columnWidth;
                    }
                }
            }
            finally
            {
                wrapper.PopTransform();
            }
        }
    }
}

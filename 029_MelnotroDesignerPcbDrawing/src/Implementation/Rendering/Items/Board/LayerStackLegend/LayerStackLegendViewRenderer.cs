/*
 * Draws a board layer-stack legend and keeps its size in step with the board and document. The
 * legend has a column of layer rectangles, optional drill-pair glyphs, slanted relation lines to a
 * text table, and an optional footer with a total. Changes to the item, its document, the document
 * options or the board's layer stack set sizeIsInvalid and call OnGeometryChanged. That call runs
 * UpdateSize, realigns the location for the new size, and refreshes control points, bounds and the
 * matrix. UpdateSize rebuilds every cached layout field in a fixed order, and InternalRender only
 * reads those caches, so drawing depends on an earlier UpdateSize over the same filtered stack.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Common.Values;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.Standard;
using DevExpress.Data.Extensions;
using PCB;
using HorizontalAlignment = Melnotro.Designer.PcbDrawing.Contracts.HorizontalAlignment;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.LayerStackLegend
{
    /// <summary>
    /// Every cached position is relative to the item's top-left corner, because
    /// UpdateBoundsAndMatrix puts Bounds at the origin and uses an identity matrix.
    /// </summary>
    internal class LayerStackLegendViewRenderer : BoardDataRendererBase
    {
        private class LayerPairStackEqualityComparer : IEqualityComparer<IEnumerable<Tuple<LayerPair, bool>>>,
            IComparer<IEnumerable<Tuple<LayerPair, bool>>>
        {
            public bool Equals(IEnumerable<Tuple<LayerPair, bool>> x, IEnumerable<Tuple<LayerPair, bool>> y)
            {
                return Helper.SequenceEqual(x, y);
            }

            public int GetHashCode(IEnumerable<Tuple<LayerPair, bool>> obj)
            {
                return obj.SequenceHashCode();
            }

            public int Compare(IEnumerable<Tuple<LayerPair, bool>> x, IEnumerable<Tuple<LayerPair, bool>> y)
            {
                return x.SequenceCompare(y);
            }
        }

        /// <summary>
        /// Horizontal gap placed before the first drill stack and after each one, both when
        /// measuring the minimal width and when drawing.
        /// </summary>
        private const double DrillPairOffsetX = 16;
        /// <summary>
        /// Width of the hole drawn inside each drill glyph; GetLayerPairsStackWidths always reports
        /// this value as the internal hole width.
        /// </summary>
        private const double InternalHoleWidth = 10;
        /// <summary>
        /// Slot width for a regular drill pair; GetLayerPairWidth uses it for every kind that is
        /// not a microvia or a backdrill.
        /// </summary>
        private const double DrillPairWidth = 17.5;
        /// <summary>
        /// Slot width for a backdrill pair, which is also the slot width of any stack that contains
        /// a backdrill.
        /// </summary>
        private const double BackDrillWidth = 22.75;
        private const double MicroViaCoef = 2;
        /// <summary>
        /// Slot width for a microvia pair; DrawMicroViaPair fits a trapezoid whose top is twice the
        /// internal hole width into it.
        /// </summary>
        private const double MicroViaWidth = 35;
        /// <summary>
        /// X is the padding on each side of a table cell, so every column gets 2 * 4 = 8 extra
        /// units; Y is the vertical gap between table rows and around the header.
        /// </summary>
        private static readonly Vector TextSpace = new Vector(4, 2);

        /// <summary>
        /// Width reserved for one drill stack when the minimal view width is computed. A backdrill
        /// takes precedence over a microvia even though the microvia slot is wider: [Backdrill,
        /// Regular] gives 22.75, [MicroVia] gives 35, [Regular] gives 17.5. The stacks come from
        /// GetUniqueLayerPairsStacks, which never builds an empty array, so Max always has an
        /// element.
        /// </summary>
        private static double GetLayerPairsStackWidth(LayerPair[] layerPairsStack)
        {
            // Has any back drill
            if (layerPairsStack.Any(pair => pair.Kind == TDrillLayerPairType.Backdrill))
            {
                return BackDrillWidth;
            }

            // Has any microvia
            if (layerPairsStack.Any(pair => pair.Kind == TDrillLayerPairType.MicroViaDrill))
            {
                return MicroViaWidth;
            }

            // Calcultate by all layer pairs
            return layerPairsStack.Max(pair => GetLayerPairWidth(pair));
        }

        /// <summary>
        /// Drawing-time widths for one drill stack. holeWidth is the narrowest pair slot and
        /// backDrillWidth is the widest, which becomes the slot the stack occupies. For [Backdrill,
        /// Regular] this gives 17.5 and 22.75; for a lone Regular pair both are 17.5, so the pair
        /// is not shifted inside its slot.
        /// </summary>
        private static void GetLayerPairsStackWidths(LayerPair[] layerPairsStack, out double internalHoleWidth, out double holeWidth, out double backDrillWidth)
        {
            internalHoleWidth = InternalHoleWidth;
            // The extreme starting values let the first pair set both the minimum and the maximum.
            holeWidth = double.MaxValue;
            backDrillWidth = double.MinValue;

            foreach (var item in layerPairsStack)
            {
                var width = GetLayerPairWidth(item);
                if (width < holeWidth)
                {
                    holeWidth = width;
                }

                if (width > backDrillWidth)
                {
                    backDrillWidth = width;
                }
            }
        }

        /// <summary>
        /// Maps a pair kind to its slot width; GetLayerPairsStackWidth and GetLayerPairsStackWidths
        /// both go through this method.
        /// </summary>
        private static double GetLayerPairWidth(LayerPair layerPair)
        {
            switch (layerPair.Kind)
            {
                case TDrillLayerPairType.MicroViaDrill:
                    return MicroViaWidth;
                case TDrillLayerPairType.Backdrill:
                    return BackDrillWidth;
                default:
                    return DrillPairWidth;
            }
        }
        public LayerStackLegendViewRenderer(Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend.LayerStackLegendView item, Contracts.IDrawingPageRenderer pageRenderer)
            :base(item, pageRenderer)
        {
            // Assigning through the property subscribes to the item's and its document's change
            // events and caches BoardData and Document.
            Item = item;
        }

        /// <summary>
        /// Reacts to document-wide option changes. The decimal separator and dual units change the
        /// formatted numbers, so the table must be measured again. The font matters only when the
        /// item uses the document font. For line style settings the geometry is refreshed without
        /// setting sizeIsInvalid, so the cached layout is kept; this happens only when at least one
        /// of the three line styles refers to a dash or thickness preset. Every other option is
        /// ignored.
        /// </summary>
        private void DocumentDocumentOptionsChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "DecimalSeparator":
                    sizeIsInvalid = true; // Need changed all sizes text
                    break;
                case "FontStyle":
                    if (!Item.UseDocumentFont)
                    {
                        return;
                    }
                    sizeIsInvalid = true;
                    break;
                case "LineStyleSettings":
                    if (!Item.LineStyle.DashPatternPresetId.HasValue && !Item.LineStyle.ThicknessPresetId.HasValue
                        && !Item.ViewLineStyle.DashPatternPresetId.HasValue && !Item.ViewLineStyle.ThicknessPresetId.HasValue
                        && !Item.HatchedLineStyle.DashPatternPresetId.HasValue && !Item.HatchedLineStyle.ThicknessPresetId.HasValue)
                    {
                        return;
                    }
                    break;
                case "DualUnits":
                    sizeIsInvalid = true;
                    break;
                default:
                    return;
            }

            // Every case that did not return reaches this call with invalidate set to true.
            OnGeometryChanged(true);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                // Setting Item to null runs the setter, which detaches the item and document
                // handlers and clears the cached boardData and document.
                if (Item != null)
                {
                    Item = null;
                }
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the first layout once the base initialization has run.
        /// </summary>
        public override void OnRendererInitialized()
        {
            base.OnRendererInitialized();
            OnGeometryChanged(true);
        }

        /// <summary>
        /// The three imported services are filled by MEF composition. They are used for unit
        /// conversion in GetMinimalViewWidth, for text measuring, and for formatting dimension
        /// values.
        /// </summary>
        [Import]
        private Contracts.IMeasurementUnitsService measurementUnitServise;
        [Import]
        private Contracts.ITextCachingService textCachingService;
        [Import]
        private DimensionValueTextRenderingHelper dimensionValueTextRenderingHelper;
        /// <summary>
        /// Backing field of Item. boardData and document are copied from it in the setter and
        /// refreshed only when Item is set again.
        /// </summary>
        private Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend.LayerStackLegendView item;
        private Interfaces.Board.IDocumentBoardData boardData;
        private Contracts.DrawingDocument document;

        public Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend.LayerStackLegendView Item
        {
            get { return item; }
            // Both old handlers are removed before the new item is stored, so the renderer never
            // stays attached to a replaced item or document. Setting the same instance again
            // returns early and so cannot subscribe twice.
            private set
            {
                if (item == value)
                    return;

                if (item != null)
                    item.PropertyChanged -= ItemPropertyChanged;

                if (document != null)
                {
                    document.PropertyChanged -= DocumentPropertyChanged;
                    document.DocumentOptionsChanged -= DocumentDocumentOptionsChanged;
                }

                item = value;

                boardData = Item?.BoardData;
                document = Item?.Document;

                if (document != null)
                {
                    document.PropertyChanged += DocumentPropertyChanged;
                    document.DocumentOptionsChanged += DocumentDocumentOptionsChanged;
                }

                if (item != null)
                {
                    item.PropertyChanged += ItemPropertyChanged;
                }
            }
        }

        /// <summary>
        /// Any property other than Location marks the layout invalid and calls
        /// OnGeometryChanged(true). A Location change calls OnGeometryChanged(false) and keeps the
        /// cached layout, because moving the item does not change its size. The flag, despite its
        /// name, is true for every property except Location.
        /// </summary>
        private void ItemPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            bool isLocationPropertyChanged = false;
            if (e.PropertyName != nameof(Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend.LayerStackLegendView.Location))
            {
                sizeIsInvalid = true;
                isLocationPropertyChanged = true;
            }

            OnGeometryChanged(isLocationPropertyChanged);
        }

        /// <summary>
        /// Only a change of measurement system matters here, because it changes every formatted
        /// dimension in the table and footer.
        /// </summary>
        private void DocumentPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(Item.Document.MeasurementSystem))
            {
                sizeIsInvalid = true;
            }
            else
            {
                return;
            }

            OnGeometryChanged(true);
        }

        /// <summary>
        /// Board changes other than to the layer stack are ignored; a stack change rebuilds the
        /// whole layout.
        /// </summary>
        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            if (!e.HasChanged(BoardDataInformationType.LayersStack))
                return;

            sizeIsInvalid = true;
            OnGeometryChanged(true);
        }

        /// <summary>
        /// Starts as true so the first UpdateSize builds every cache; UpdateSize clears it once the
        /// layout has been rebuilt.
        /// </summary>
        private bool sizeIsInvalid = true;

        /// <summary>
        /// When IsShowHeader is set, the first row is the header with a null layer; each later row
        /// belongs to one visible layer, in stack order.
        /// </summary>
        public List<Tuple<BoardLayer, List<string>>> TableValues { get { return tableValues; } }

        public string TotalString { get { return totalString; } }

        /// <summary>
        /// Follows the same x advance as the table loop in InternalRender: TextSpace.X before the
        /// cell, then TextSpace.X and the column's common width after it. Example: view width 100,
        /// relation width 20, column widths [30, 40]; column 1 starts at 120 + 4 + 4 + 30 + 4 =
        /// 162. The row index counts the header row.
        /// </summary>
        public Rect GetTableCellRect(int col, int row)
        {
            var xPosition = viewSize.X + relationsSize.X;
            for (int i = 0; i < tableValues.Count; i++)
            {
                var xShift = xPosition;
                var yPosition = tableTextPositions[i].Item1;
                for (int j = 0; j < tableValues[i].Item2.Count; j++)
                {
                    xShift += TextSpace.X;
                    if (j == col && i == row)
                    {
                        var cellSize = tableSizes[i].Item2[j];
                        return new Rect(new Point(xShift, yPosition), cellSize);
                    }
                    xShift += TextSpace.X;
                    xShift += commonTextWidths[j];
                }
            }

            // Reached for any column and row pair that matches no cell, including negative
            // indexes. It returns the footer text rectangle, which has zero size when the footer
            // is hidden.
            return new Rect(new Point(xPosition, footerTextPosition), totalStringSize);
        }

        public override Contracts.DrawingDocumentItem DrawingItem => Item;

        /// <summary>
        /// Left empty; UpdateBoundsAndMatrix sets the identity matrix instead.
        /// </summary>
        protected override void UpdateTransform()
        {
        }

        private void UpdateSize()
        {
            // When the page renderer or the stack data is missing, the item is given a zero size
            // and the cached layout is left as it was.
            if ((PageRenderer == null) || (Item == null) || (boardData.LayerStackLogic == null) || (boardData.LayerStack == null))
            {
                Item.UpdateSize(default(System.Windows.Size));
                return;
            }
            // When the layout is still valid, Item.Size keeps its earlier value and nothing is
            // measured again.
            if (sizeIsInvalid)
            {
                // Falls back to the first stack when SourceStackId is not found and drops the
                // layers that LayerStackLogic hides.
                var layersStack = GetBoardLayersStack(Item.SourceStackId);
                tableValues = GetTableValues(layersStack.Stack);

                // Measure table texts
                tableSizes = GetTableSizes(tableValues).ToList();

                // layerPositions must be filled before GetViewSizes, because GetLayerHeight reads
                // it in row-aligned mode.
                if (Item.IsAlignTableRows)
                {
                    AlignLayersByTableRows();
                }

                // Measures the footer before the table width is computed; the width at the
                // table-size step compares the columns with totalStringSize.
                GetFooterValuesAndSizes(layersStack.Stack);

                // Must run before GetViewSizes, because row-aligned layer heights read
                // commonTextHeights.
                GetTableCommonWidths(tableSizes);

                // Generate draw data
                var viewSizes = GetViewSizes(layersStack.Stack, out viewLayerDrawData);
                // Width is Item.ViewWidth, which GetViewSizes raises to the minimal width when
                // needed; height is the sum of all layer heights and the gaps between layers.
                viewSize = viewSizes;

                // Horizontal band between the view and the table, where DrawRelations draws its
                // slanted lines.
                relationsSize = GetRelationSize();

                // Set positions
                viewPosition = new Vector(0, 0);

                // The header adds its row height plus two gaps, the same advance
                // GetTableTextHeightPositions uses for the header row, so the view starts at the
                // first data row.
                if (Item.IsShowHeader)
                {
                    viewPosition.Y += commonTextHeights[0] + TextSpace.Y * 2;
                }

                // Moves the view down until the first layer's middle lines up with the middle of
                // the first data row. Example: text height 12, layer height 8, gap 2: 2 + 6 - 4 =
                // 4. With a 20-unit layer the result is -2, which the Math.Max step clamps to 0.
                if (layersStack.Stack.Length > 0)
                {
                    var zero = viewLayerDrawData[0];
                    // The first data row is index 1 when a header is shown and index 0 otherwise;
                    // rows exist here because the stack is not empty.
                    var textHeight = Item.IsShowHeader ? commonTextHeights[1] : commonTextHeights[0];
                    var topPosition = TextSpace.Y + (textHeight / 2) - (zero.Item1.Y / 2);
                    var zeroPosition = 0;
                    viewPosition.Y += Math.Max(topPosition, zeroPosition);
                }

                // The table starts at y 0, just right of the view and the relation band.
                tablePosition = new Vector(viewPosition.X + viewSize.X + relationsSize.X, 0);
                // Runs after viewPosition.Y is final, because each data row is positioned against
                // its layer's middle, which includes that offset.
                tableTextPositions = GetTableTextHeightPositions(tablePosition.Y, viewLayerDrawData, commonTextHeights);

                // Item1 of each entry is the running position after that row's height was added,
                // so the largest one marks where the table rows end.
                var tableListPosition = tableTextPositions.Any()
                            ? tableTextPositions.Max(i => i.Item1)
                            : tablePosition.Y;

                var footerHeight = GetFooterPositions(tableListPosition);
                // The width is the sum of the padded columns, or the footer text width if that is
                // larger. Example: columns [30, 40] with X padding 4 give 38 + 48 = 86; a footer
                // 100 wide makes it 100. tableSize.X also sets the length of the footer line.
                tableSize = new Vector(Math.Max(commonTextWidths.Sum(i => i + TextSpace.X * 2), totalStringSize.X), tableListPosition - footerHeight);

                // Centered
                CenterViewPosition();

                // Set size
                var size = new Vector(viewSize.X + relationsSize.X + tableSize.X, Math.Max(viewSize.Y, tableListPosition + footerHeight));
                // The item now holds the new size; OnGeometryChanged compares it with the size
                // captured beforehand to realign the location.
                Item.UpdateSize(size.ToWindowsSize());
                // Later calls reuse the caches until some change handler marks them invalid again.
                sizeIsInvalid = false;
            }
        }

        /// <summary>
        /// Shifts the view down, never up, so its vertical middle meets the table's middle. Each
        /// entry stores the running position and the height, so position minus half the height is
        /// the row's middle. Example: first row (14, 10) has middle 9 and last row (60, 10) has
        /// middle 55, giving a table middle of 32; a view at 0 that is 40 high has middle 20, so it
        /// moves down by 12.
        /// </summary>
        private void CenterViewPosition()
        {
            if (!tableTextPositions.Any())
                return;

            var first = tableTextPositions.First();
            var last = tableTextPositions.Last();
            var tableCenterY = (last.Item1 - last.Item2/2 + (first.Item1 - first.Item2/2))/2;
            var viewCenterY = viewPosition.Y + viewSize.Y/2;

            if (tableCenterY > viewCenterY)
            {
                viewPosition.Y += tableCenterY - viewCenterY;
            }
        }

        /// <summary>
        /// Maps each layer key to its row index in tableSizes. The header row has a null layer and
        /// is skipped but still takes index 0, so the indexes line up with commonTextHeights. Two
        /// layers with the same Key make ToDictionary throw an ArgumentException.
        /// </summary>
        private void AlignLayersByTableRows()
        {
            layerPositions = tableSizes.Select((r, index) => Tuple.Create(r.Item1, index)).Where(i => i.Item1 != null).ToDictionary(i => i.Item1.Key, i => i.Item2);
        }

        /// <summary>
        /// General table font: the document font when the item is set to use it, otherwise the
        /// item's own font.
        /// </summary>
        private Contracts.FontStyle TextFontStyle { get { return Item.UseDocumentFont ? document.DocumentOptions.FontStyle : Item.TextFontStyle; } }

        /// <summary>
        /// Puts the footer line at the middle of its stroke just below the last row, and the text
        /// one gap plus its own height below the line. Example: last row 60, thickness 1, gap 2,
        /// text 12: line at 60.5, text at 75. The return value is the footer height, 1 + 4 + 12 =
        /// 17.
        /// </summary>
        private double GetFooterPositions(double tableLastPosition)
        {
            footerLinePosition = tableLastPosition + Item.LineStyle.Thickness/2;
            footerTextPosition = tableLastPosition + Item.LineStyle.Thickness + TextSpace.Y + totalStringSize.Y;
            return Item.LineStyle.Thickness + TextSpace.Y * 2 + totalStringSize.Y;
        }

        /// <summary>
        /// Returns one (running position, height) entry per table row. The header comes first. Each
        /// data row j is placed at the larger of two positions: the one that centers its text on
        /// layer j's middle, and the one that flows below the previous row. Example: view offset 4,
        /// layer at 0 with height 8 gives a middle of 8, so text 12 high lands at 14; flow from 0
        /// with gap 2 also gives 14. The loop stops at whichever of rows and layers runs out first.
        /// </summary>
        private List<Tuple<double, double>> GetTableTextHeightPositions(double heightPosition, Tuple<Vector, double>[] layersDrawData, double[] sourceTextHeights)
        {
            var result = new List<Tuple<double, double>>();
            
            int maxTableStringIndex = sourceTextHeights.Length;
            // No rows exist when the header is hidden and the stack is empty, so the list stays
            // empty.
            if (maxTableStringIndex == 0)
                return result;

            int layerIndex = layersDrawData.Length;
            int tableStringIndex = 0;
            int tableStringEndIndex = maxTableStringIndex;
            var position = heightPosition;
            var space = TextSpace.Y;

            if (Item.IsShowHeader)
            {
                tableStringIndex++;

                var itemTextHeight = sourceTextHeights[0];
                position += space;
                position += itemTextHeight;
                result.Add(Tuple.Create(position, itemTextHeight));
                position += space;
            }

            for (int i = tableStringIndex, j = 0; i < tableStringEndIndex && j < layerIndex; i++, j++)
            {
                var drawData = layersDrawData[j];

                var itemTextHeight = sourceTextHeights[i];
                var solidPosition = viewPosition.Y + drawData.Item2 + drawData.Item1.Y/2 + itemTextHeight/2;
                var notSolidPosition = position + space + itemTextHeight;

                // Taking the maximum keeps rows from overlapping and from rising above their
                // layer's middle.
                position = Math.Max(solidPosition, notSolidPosition);

                result.Add(Tuple.Create(position, itemTextHeight));
                position += space;
            }

            return result;
        }

        /// <summary>
        /// Computes the widest cell in each column across all rows, header included, and the
        /// tallest cell in each row. Example: rows [(30,12), (20,10)] and [(25,14), (40,12)] give
        /// widths [30, 40] and heights [12, 14]. A row with more cells than the ones before it adds
        /// new columns.
        /// </summary>
        private void GetTableCommonWidths(List<Tuple<BoardLayer, List<Vector>>> sourceTableSizes)
        {
            var widths = new List<double>();
            var heights = new List<double>();

            foreach (var tableLine in sourceTableSizes)
            {
                var maxHeight = 0.0;
                var i = 0;
                foreach (var size in tableLine.Item2)
                {
                    maxHeight = Math.Max(maxHeight, size.Y);
                    if (i == widths.Count)
                    {
                        widths.Add(size.X);
                    }
                    else
                    {
                        widths[i] = Math.Max(widths[i], size.X);
                    }
                    i++;
                }

                heights.Add(maxHeight);
            }

            commonTextWidths = widths.ToArray();
            commonTextHeights = heights.ToArray();
        }

        /// <summary>
        /// Builds the string grid: an optional header row of column names with a null layer, then
        /// one row per visible layer over the same shown columns, in the same order.
        /// </summary>
        private List<Tuple<BoardLayer, List<string>>> GetTableValues(BoardLayer[] boardLayers)
        {
            var logic = boardData.LayerStackLogic;
            var result = new List<Tuple<BoardLayer, List<string>>>();
            if (Item.IsShowHeader)
            {
                IEnumerable<string> header = logic.ShowedColumns.Select(i => logic.GetColumnName(i));
                var headerLine = new Tuple<BoardLayer, List<string>>(null, header.ToList());
                result.Add(headerLine);
            }

            foreach (var boardLayer in boardLayers)
            {
                var tableData = logic.ShowedColumns.Select(column => GetTableValueString(logic, boardLayer, column));
                result.Add(Tuple.Create(boardLayer, tableData.ToList()));
            }

            return result;
        }

        /// <summary>
        /// Column 0 stays blank for dielectric layers. Every other cell is formatted by
        /// LayerStackLogic, which is given GetItemDimensionValue for numeric lengths.
        /// </summary>
        private string GetTableValueString(LayerStackLogic logic, BoardLayer layer, int column)
        {
            if (column == 0)
            {
                if (layer.IsDielectricLayer())
                {
                    return string.Empty;
                }
            }

            return logic.GetTableStringValue(layer, column, GetItemDimensionValue);
        }

        /// <summary>
        /// Formats a length using the item's or the document's primary and dual units, precisions
        /// and decimal separator. Because of this, changes to the separator, dual units or
        /// measurement system must measure the table again.
        /// </summary>
        public string GetItemDimensionValue(double value)
        {
            var primaryUnits = dimensionValueTextRenderingHelper.GetEffectvePrimaryUnits(Item.Units, Item.UseDocumentUnits, document);
            var dualUnits = dimensionValueTextRenderingHelper.GetEffectveDualUnits(Item.DualUnits, Item.UseDocumentDualUnits, document);

            return dimensionValueTextRenderingHelper.GetDimensionValue(
                value,
                primaryUnits,
                dualUnits,
                Item.ShowUnitNames,
                Item.ShowDualUnits,
                document.DocumentOptions.DecimalSeparator,
                dimensionValueTextRenderingHelper.GetEffectivePrimaryUnionPrecision(Item.ValuePrecision, document),
                dimensionValueTextRenderingHelper.GetEffectiveDualUnionPrecision(Item.DualValuePrecision, document));
        }

        /// <summary>
        /// Measures every cell and keeps the row and column layout of the string grid together with
        /// its layer.
        /// </summary>
        private IEnumerable<Tuple<BoardLayer, List<Vector>>> GetTableSizes(List<Tuple<BoardLayer, List<string>>> sourceTableValues)
        {
            return sourceTableValues.Select(l => new Tuple<BoardLayer, List<Vector>>(l.Item1, l.Item2.Select(t => GetTextSize(l, t)).ToList()));
        }

        /// <summary>
        /// Layer rows take the per-kind font and color from GetLayerFontStyle and
        /// GetLayerTextColor; the header row keeps the general font and color. Measuring with the
        /// same style InternalRender draws with keeps the column widths in line with the drawn
        /// text.
        /// </summary>
        private Vector GetTextSize(Tuple<BoardLayer, List<string>> l, string t)
        {
            var fontStyle = TextFontStyle;
            var textColor = Item.TextColor;
            if (l.Item1 != null)
            {
                fontStyle = GetLayerFontStyle(l.Item1);
                textColor = GetLayerTextColor(l.Item1);
            }

            var fText = textCachingService.GetFormattedText(t, fontStyle, textColor, Contracts.HorizontalAlignment.Left, null, null);

            return new Vector(fText.Width, fText.Height);
        }

        /// <summary>
        /// Resets first, so a hidden footer leaves an empty string and a zero size.
        /// GetFooterPositions and the table width calculation then read those values. When shown,
        /// the text is "name: value" from LayerStackLogic.
        /// </summary>
        private void GetFooterValuesAndSizes(BoardLayer[] stack)
        {
            totalString = string.Empty;
            totalStringSize = default(Vector);

            if (!Item.IsShowFooter)
                return;

            var logic = boardData.LayerStackLogic;
            totalString = $"{logic.TotalName}: {logic.SafeGetTotalValueString(stack, GetItemDimensionValue)}";
            totalStringSize = GetTextSize(totalString);
        }

        private Vector GetTextSize(string value)
        {
            var fText = textCachingService.GetFormattedText(value, TextFontStyle, Item.TextColor, Contracts.HorizontalAlignment.Left, null, null);
            return new Vector(fText.Width, fText.Height);
        }

        /// <summary>
        /// Returns each layer's top offset and height plus the total view size. Example: heights
        /// [8, 10, 8] with gaps [0, 3] give tops [0, 8, 21] and a total of 29. Before reading
        /// ViewWidth it raises the width on the item itself to the minimal width needed for the
        /// drill glyphs.
        /// </summary>
        private Vector GetViewSizes(IEnumerable<BoardLayer> layers, out Tuple<Vector, double>[] layerData)
        {
            var positions = new List<double>();
            var sizes = new List<double>();
            double resultHeight = 0;
            if (layers.Any())
            {
                BoardLayer previous = layers.First();
                positions.Add(resultHeight);

                double currentHeight = GetLayerHeight(previous);
                sizes.Add(currentHeight);
                resultHeight += currentHeight;

                foreach (BoardLayer boardLayer in layers.Skip(1))
                {
                    double layerSpace = GetLayersSpace(previous, boardLayer);
                    resultHeight += layerSpace;

                    positions.Add(resultHeight);
                    currentHeight = GetLayerHeight(boardLayer);
                    sizes.Add(currentHeight);

                    resultHeight += currentHeight;
                    previous = boardLayer;
                }
            }

            var width = GetMinimalViewWidth();
            if (Item.ViewWidth < width)
            {
                Item.ViewWidth = width;
            }

            width = Item.ViewWidth;

            // Each entry is (width and height, top offset) with the same index as the layer in the
            // filtered stack; drawing code indexes it with stack indexes.
            layerData = positions.Select((p, i) => Tuple.Create(new Vector(width, sizes[i]), p)).ToArray();

            return new Vector(width, resultHeight);
        }

        /// <summary>
        /// Builds a new stack each call. It looks up stackId, falls back to the first stack, and
        /// when no stack exists returns an empty one named after the id. When LayerStackLogic is
        /// present its hidden layers are removed. InternalRender and the drill drawing call this
        /// method again, and their indexes into viewLayerDrawData depend on the same filtering.
        /// </summary>
        private BoardLayerStack GetBoardLayersStack(string stackId)
        {
            var layersStackInformation = boardData.LayerStack;
            BoardLayerStack source;

            if (!layersStackInformation.Stacks.TryGetValue(stackId, out source))
            {
                source = layersStackInformation.Stacks.Values.FirstOrDefault();
                if (source == null)
                {
                    return new BoardLayerStack(stackId, stackId, false, new BoardLayer[0], null);
                }
            }
            var logic = boardData.LayerStackLogic;
            if (logic != null)
                return new BoardLayerStack(source.Id, source.Name, source.IsFlex, source.Stack.Where(l => !logic.HidedBoardLayers.Contains(l)).ToArray(), source.Regions);

            return new BoardLayerStack(source.Id, source.Name, source.IsFlex, source.Stack, source.Regions);
        }

        /// <summary>
        /// The view must be at least MinimalWidth millimetres, converted to points, and wide enough
        /// for every drill stack. Example: stacks [Regular] and [Backdrill, Regular] need 16 +
        /// (17.5 + 16) + (22.75 + 16) = 88.25.
        /// </summary>
        public double GetMinimalViewWidth()
        {
            var stack = GetBoardLayersStack(Item.SourceStackId);
            var drillPairsWidth = GetDrillPairsWidth(stack);
            return Math.Max(measurementUnitServise.MmsToPoints(Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.LayerStackLegend.LayerStackLegendView.MinimalWidth), drillPairsWidth);
        }

        /// <summary>
        /// Zero when there is no stack data or no drawable pairs; otherwise a leading gap plus, for
        /// each stack, its width and a trailing gap.
        /// </summary>
        private double GetDrillPairsWidth(BoardLayerStack stack)
        {
            double result = 0;
            if (boardData.LayerStack != null)
            {
                var layerPairsStacks = GetUniqueLayerPairsStacks(stack);

                if (layerPairsStacks.Any())
                {
                    result = DrillPairOffsetX;
                    foreach (var layerPairsStack in layerPairsStacks)
                    {
                        result += GetLayerPairsStackWidth(layerPairsStack) + DrillPairOffsetX;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Builds the drill stacks to draw. The first loop gives each distinct layer id a running
        /// position; surface-finish layers get decreasing negative keys so each one gets its own
        /// position, and a repeated id keeps its first position.
        /// </summary>
        private LayerPair[][] GetUniqueLayerPairsStacks(BoardLayerStack stack)
        {
            int stackIndex = 0;
            int fakeIndex = -1;

            var layerIdToStackPosition = new Dictionary<int, int>();
            foreach (var layer in stack.Stack)
            {
                int index;
                if (layer.GoalType != GoalType.SurfaceFinish)
                {
                    index = layer.Id;
                } else
                {
                    index = fakeIndex;
                    fakeIndex--;
                }
                if (!layerIdToStackPosition.ContainsKey(index))
                {
                    layerIdToStackPosition.Add(index, stackIndex++);
                }
            }

            // highLayerId takes the id of the last signal layer and lowLayerId the id of the
            // first. The Regular pair built from them spans the stack's outer signal layers and is
            // the parent when a backdrill stack is built.
            var lowSignalLayer = stack.Stack.LastOrDefault(x => x.IsSignalLayer());
            var highSignalLayer = stack.Stack.FirstOrDefault(x => x.IsSignalLayer());
            var result = new List<LayerPair[]>();

            if (lowSignalLayer == null || highSignalLayer == null)
                return result.ToArray();

            int highLayerId = lowSignalLayer.Id;
            int lowLayerId = highSignalLayer.Id;
            var stackIds = new[] { stack.Name };
            var portReplacementLayerPair = new LayerPair(highLayerId, lowLayerId, TDrillLayerPairType.Regular, stackIds);

            // The top and bottom layer ids are read from a newly constructed V7_Layer.
            var board = new V7_Layer();
            int topId = (int) board.TopLayer().ID;
            int bottomId = (int) board.BottomLayer().ID;

            foreach (var me in boardData.LayerStack.LayerPairs)
            {
                var i = me;
                // When the outer signal layers differ from those ids, a pair with LowLayerId equal
                // to topId and HighLayerId equal to bottomId is rebuilt to span the outer signal
                // layers, keeping its kind and stack ids.
                if (topId != highLayerId || bottomId != lowLayerId)
                {
                    if (i.LowLayerId == topId && i.HighLayerId == bottomId)
                    {
                        i = new LayerPair(highLayerId, lowLayerId, i.Kind, i.LayerStackIds);
                    }
                }

                // Only pairs assigned to this stack's id, with both end layers present in the
                // filtered stack, are drawn.
                if (IsCanDraw(i, stack))
                {
                    // A backdrill becomes a two-pair stack through GetLayerPairStack; every other
                    // kind is drawn as a single pair.
                    LayerPair[] pairStack = i.Kind == TDrillLayerPairType.Backdrill
                        ? GetLayerPairStack(portReplacementLayerPair, i, stack, id => layerIdToStackPosition[id])
                        : new[] { i };

                    result.Add(pairStack);
                }
            }

            return result.ToArray();
        }

        /// <summary>
        /// Builds a backdrill stack in stack positions. The child is kept as a Backdrill pair, and
        /// the parent's Regular span has one end moved to the child's low position. Example: child
        /// low at 4 and high at 1 (high above low) sets highIndex to 4, giving Regular from the
        /// parent's low position to position 4. Pairs are ordered by the position of their low
        /// layer.
        /// </summary>
        private LayerPair[] GetLayerPairStack(LayerPair parent, LayerPair child, BoardLayerStack layerStack, Func<int,int> layerIdToStackPositionFunc)
        {
            var result = new List<LayerPair>();

            int lowIndex = layerIdToStackPositionFunc(parent.LowLayerId);
            int highIndex = layerIdToStackPositionFunc(parent.HighLayerId);

            var stackIds = new[] { layerStack.Name };

            if (child != null)
            {
                int innerLowIndex = layerIdToStackPositionFunc(child.LowLayerId);
                int innerHighIndex = layerIdToStackPositionFunc(child.HighLayerId);

                if (innerHighIndex < innerLowIndex)
                {
                    highIndex = innerLowIndex;
                }
                else
                {
                    lowIndex = innerLowIndex;
                }

                // The positions are turned back into layer ids through the stack array.
                result.Add(new LayerPair(layerStack.Stack[innerLowIndex].Id, layerStack.Stack[innerHighIndex].Id, TDrillLayerPairType.Backdrill, stackIds));
            }

            result.Add(new LayerPair(layerStack.Stack[lowIndex].Id, layerStack.Stack[highIndex].Id, TDrillLayerPairType.Regular, stackIds));

            return result.OrderBy(pair => layerIdToStackPositionFunc(pair.LowLayerId)).ToArray();
        }

        /// <summary>
        /// Requires the pair to list this stack's id and both its layer ids to be present in the
        /// filtered stack.
        /// </summary>
        private bool IsCanDraw(LayerPair pair, BoardLayerStack stack)
        {
            return pair.LayerStackIds.Contains(stack.Id) &&
                stack.Stack.Any(i => i.Id == pair.LowLayerId) &&
                stack.Stack.Any(i => i.Id == pair.HighLayerId);
        }

        /// <summary>
        /// Scale used for true-thickness heights. ShowTrueWidth uses ViewScale, otherwise the scale
        /// is 1, and a zero scale becomes 1 so heights do not collapse.
        /// </summary>
        private double GetScale()
        {
            var scale = (Item.ShowTrueWidth) ? Item.ViewScale.Value : 1;

            if (scale == 0)
            {
                scale = 1;
            }

            return scale;
        }

        /// <summary>
        /// Three sizing modes. True thickness: thickness times scale, clamped to MinLayerHeight and
        /// then MaxLayerHeight, so the maximum wins if the two overlap; for example 0.035 * 200 =
        /// 7. Row-aligned: the matching row's text height plus two vertical gaps. Otherwise a fixed
        /// height by dielectric type.
        /// </summary>
        private double GetLayerHeight(BoardLayer layer)
        {
            double height;

            if (Item.ShowTrueWidth)
            {
                height = layer.Thickness;
                height *= GetScale();
                if (height < Item.MinLayerHeight)
                {
                    height = Item.MinLayerHeight;
                }

                if (height > Item.MaxLayerHeight)
                {
                    height = Item.MaxLayerHeight;
                }
            }
            else if (Item.IsAlignTableRows)
            {
                // layerPositions was filled by AlignLayersByTableRows in the same UpdateSize; a
                // layer key missing from it throws KeyNotFoundException.
                height = commonTextHeights[layerPositions[layer.Key]] + TextSpace.Y * 2;
            }
            else
            {
                switch (layer.DielectricType)
                {
                    case DielectricType.Core:
                        height = Item.CoreViewLayerHeight;
                        break;
                    case DielectricType.PrePreg:
                        height = Item.PrepregViewLayerHeight;
                        break;
                    default:
                        height = Item.ViewLayerHeight;
                        break;
                }
            }

            return height;
        }

        /// <summary>
        /// A core layer next to a signal layer, in either order, gets no gap; every other
        /// neighbouring pair is separated by BetweenLayersSpace.
        /// </summary>
        private double GetLayersSpace(BoardLayer layer1, BoardLayer layer2)
        {
            bool isCore1 = layer1.DielectricType == DielectricType.Core;
            bool isCore2 = layer2.DielectricType == DielectricType.Core;

            bool isSignal1 = layer1.IsSignalLayer();
            bool isSignal2 = layer2.IsSignalLayer();

            var result = Item.BetweenLayersSpace;

            if ((isCore1 && isSignal2) || (isCore2 && isSignal1))
            {
                result = 0;
            }

            return result;
        }

        private Vector GetRelationSize()
        {
            return new Vector(Item.RelationWidth, 0);
        }

        /// <summary>
        /// Bounds in page coordinates, taken directly from the item's location and size.
        /// </summary>
        public override Rect GetBounds()
        {
            return new Rect(Item.Location, Item.Size);
        }

        /// <summary>
        /// Only the first control point is used. The item moves by the distance between that
        /// point's new location and its current one, so dragging a point 5 units right moves the
        /// whole legend 5 units right.
        /// </summary>
        public override void ApplyControlPointLocations(Contracts.ControlPointData[] points)
        {
            var first = points.First();
            var p = ControlPoints[first.Index];
            var d = new Vector(first.Location.X - p.Location.X, first.Location.Y - p.Location.Y);

            Item.Location = Item.Location + d;
        }

        public override Contracts.SelectionIndicatorPrimitive[] SelectionIndicators
        {
            get
            {
                var bounds = GetBounds();
                // A closed outline of the bounds; the first corner is repeated to close the shape.
                return new[]
                {
                    new Contracts.SelectionIndicatorPrimitive
                    {
                        Points = new[]
                        {
                            bounds.TopLeft,
                            bounds.TopRight,
                            bounds.BottomRight,
                            bounds.BottomLeft,
                            bounds.TopLeft
                        }
                    }
                };
            }
        }

        private void UpdateControlLocation()
        {
            var bounds = GetBounds();
            // Converts the page bounds to canvas coordinates and keeps the top-left as the control
            // location.
            ControlLocation = PageRenderer.RectOnPageToCanvas(bounds).Location;
        }

        /// <summary>
        /// The old size is captured before UpdateSize so LocationAlignment can shift the location
        /// to match the item's alignment when the size changes. Control points, the control
        /// location and the bounds are refreshed afterwards, because all of them read the new
        /// location and size.
        /// </summary>
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);

            var oldSize = Item.Size;

            UpdateSize();
            LocationAlignment.Align(Item, oldSize.ToVector(), Item.Size.ToVector(), PageRenderer?.Page?.SheetProperties.Size);
            UpdateControlPoints();
            UpdateControlLocation();
            UpdateBoundsAndMatrix();

            Invalidate();
        }

        /// <summary>
        /// Bounds start at the origin because every layout position is relative to the item; the
        /// identity matrix adds no further transform.
        /// </summary>
        public override void UpdateBoundsAndMatrix()
        {
            var bounds = GetBounds();
            Bounds = new Rect(new Point(), bounds.Size);
            Matrix = System.Windows.Media.Matrix.Identity;
        }

        /// <summary>
        /// A new page renderer can change the sheet size used for alignment and the page-to-canvas
        /// mapping, so the whole geometry is refreshed.
        /// </summary>
        protected override void OnPageRendererChanged()
        {
            OnGeometryChanged(true);
        }

        /// <summary>
        /// Per layer: (width and height, top offset inside the view), indexed like the filtered
        /// stack.
        /// </summary>
        private Tuple<Vector, double>[] viewLayerDrawData;
        private Vector viewSize;
        private Vector viewPosition;
        private List<Tuple<BoardLayer, List<string>>> tableValues;
        /// <summary>
        /// Measured cell sizes, laid out like tableValues.
        /// </summary>
        private List<Tuple<BoardLayer, List<Vector>>> tableSizes;
        /// <summary>
        /// Layer key to table row index; used only when rows are aligned with layers.
        /// </summary>
        private Dictionary<string, int> layerPositions;
        private string totalString;
        private Vector totalStringSize;
        private double footerLinePosition;
        private double footerTextPosition;
        /// <summary>
        /// Common width of each table column and common height of each table row, built by
        /// GetTableCommonWidths.
        /// </summary>
        private double[] commonTextWidths;
        private double[] commonTextHeights;
        /// <summary>
        /// Per table row: (running position after the row's height, row height).
        /// </summary>
        private List<Tuple<double, double>> tableTextPositions;
        private Vector tablePosition;
        private Vector tableSize;
        private Vector relationsSize;

        /// <summary>
        /// Nothing is drawn while the board has no layer stack.
        /// </summary>
        public override void RenderToWrapper(DrawingContextWrapper wrapper)
        {
            if (boardData.LayerStack == null)
                return;
            base.RenderToWrapper(wrapper);
        }

        /// <summary>
        /// Draws layers, then drill glyphs over them, then the table, footer and relation lines.
        /// viewPosition is a Vector, so the local is a copy.
        /// </summary>
        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            // Draw layers
            var viewPosition = this.viewPosition;
            // The stack is rebuilt here, and its index i is assumed to match viewLayerDrawData
            // from the last UpdateSize.
            var layersStack = GetBoardLayersStack(Item.SourceStackId);
            var max = layersStack.Stack.Length;
            for (int i = 0; i < max; i++)
            {
                var layer = layersStack.Stack[i];
                var drawData = viewLayerDrawData[i];

                var layerPosition = new Vector(viewPosition.X, viewPosition.Y + drawData.Item2);
                DrawLayer(wrapper, layer, layerPosition, drawData.Item1);
            }

            // Draw drill pairs
            if (Item.IsShowDrillPairs)
            {
                DrawDrillPairs(wrapper, layersStack);
            }
            // Draw table text
            var xPosition = viewSize.X + relationsSize.X;
            // Uses the same x advance as GetTableCellRect, so hit rectangles match the drawn
            // cells.
            for (int i = 0; i < tableValues.Count; i++)
            {
                var row = tableValues[i];
                var fontStyle = GetLayerFontStyle(row.Item1);
                var textColor = GetLayerTextColor(row.Item1);
                var xShift = xPosition;
                
                var yPosition = tableTextPositions[i].Item1;
                var max2 = row.Item2.Count;
                for (int j = 0; j < max2; j++)
                {
                    var str = row.Item2[j];

                    xShift += TextSpace.X;
                    wrapper.DrawText(str, new Point(xShift, yPosition), fontStyle, textColor,
                                     Contracts.HorizontalAlignment.Left, Contracts.VerticalAlignment.Top,
                                     null, null);
                    xShift += TextSpace.X;
                    xShift += commonTextWidths[j];
                }
            }

            // Draw footer text
            if (Item.IsShowFooter)
            {
                // The footer line runs the full table width, which is at least the footer text
                // width.
                wrapper.DrawLine(new Point(xPosition, footerLinePosition), new Point(xPosition + tableSize.X, footerLinePosition), Item.LineStyle);

                wrapper.DrawText(totalString, new Point(xPosition, footerTextPosition), TextFontStyle,
                                 Item.TextColor, Contracts.HorizontalAlignment.Left,
                                 Contracts.VerticalAlignment.Top, null, null);
            }

            // Draw relations
            DrawRelations(wrapper);
        }

        /// <summary>
        /// Non-backdrill glyphs are drawn at once, while backdrill outlines are collected in one
        /// shared stream geometry. That geometry is drawn last with the view line style and a white
        /// fill, so it paints over the earlier glyphs.
        /// </summary>
        private void DrawDrillPairs(DrawingContextWrapper wrapper, BoardLayerStack stack)
        {
            if (boardData.LayerStack == null)
                return;

            var viewFillStyle = new Contracts.FillStyle { Color = Colors.White };

            var streamWrapper = wrapper.CreateStreamGeometry();

            var offset = this.viewPosition;
            var contentWidth = offset.X + viewSize.X;

            var layerPairsStacks = GetUniqueLayerPairsStacks(stack);

            // The first stack starts one gap in from the view's left edge, as GetDrillPairsWidth
            // assumes.
            offset.X += DrillPairOffsetX;
            foreach (var layerPairsStack in layerPairsStacks)
            {
                double internalHoleWidth;
                double holeWidth;
                double backDrillWidth;
                GetLayerPairsStackWidths(layerPairsStack, out internalHoleWidth, out holeWidth, out backDrillWidth);

                // A stack that would cross the view's right edge stops the loop, and later stacks
                // are skipped; GetMinimalViewWidth normally widens the view enough for every
                // stack.
                if (offset.X + backDrillWidth > contentWidth)
                    break;

                DrawLayerPairs(wrapper, streamWrapper, layerPairsStack, offset, internalHoleWidth, holeWidth, backDrillWidth, Item.ViewLineStyle, viewFillStyle, stack);

                // Advances by the stack's widest slot plus one gap, as GetDrillPairsWidth does.
                offset.X += backDrillWidth + DrillPairOffsetX;
            }

            streamWrapper.Draw(Item.ViewLineStyle, viewFillStyle);
        }

        /// <summary>
        /// Each pair is centered inside the stack slot by (slot width - narrowest width) / 2.
        /// Example: in [Backdrill, Regular] the regular pair shifts right by (22.75 - 17.5) / 2 =
        /// 2.625. Pads take the high layer's pattern fill, or Goldenrod when the layer or pattern
        /// is missing.
        /// </summary>
        private void DrawLayerPairs(DrawingContextWrapper wrapper, StreamGeometryWrapper streamWrapper, LayerPair[] layerPairs, Vector offset, double internalHoleWidth, double holeWidth, double backdrillWidth, Contracts.LineStyle lineStyle, Contracts.FillStyle fillStyleHole, BoardLayerStack stack)
        {
            var currentStack = GetBoardLayersStack(Item.SourceStackId);
            foreach (var pair in layerPairs)
            {
                switch (pair.Kind)
                {
                    case TDrillLayerPairType.MicroViaDrill:
                        {
                            var pairOffset = new Vector(offset.X + (backdrillWidth - holeWidth)/2, offset.Y);
                            
                            var highLayer = currentStack.Stack.FirstOrDefault(x => x.Id == pair.HighLayerId);

                            var highPad = highLayer == null ? null : boardData.LayerStackLogic.GetPatternData(highLayer);
                            DrawMicroViaPair(wrapper, pair, pairOffset, internalHoleWidth, holeWidth, lineStyle, highPad?.FillStyle ?? new Contracts.FillStyle { Color = Colors.Goldenrod }, fillStyleHole, stack);
                        }
                        break;
                    default:
                        {
                            if (pair.Kind == TDrillLayerPairType.Backdrill)
                            {
                                // The backdrill outline goes into the shared stream geometry
                                // instead of being drawn here.
                                DrawBackdrill(streamWrapper, pair, offset, internalHoleWidth, backdrillWidth, lineStyle, stack);
                                break;
                            }

                            var pairOffset = new Vector(offset.X + (backdrillWidth - holeWidth)/2, offset.Y);

                            var highLayer = currentStack.Stack.FirstOrDefault(x => x.Id == pair.HighLayerId);

                            var highPad = highLayer == null ? null : boardData.LayerStackLogic.GetPatternData(highLayer);
                                
                            DrawDrillPair(wrapper, pair, pairOffset, internalHoleWidth, holeWidth, lineStyle, highPad?.FillStyle ?? new Contracts.FillStyle { Color = Colors.Goldenrod }, fillStyleHole, stack);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Adds a six-point outline to the stream geometry. It is a full-width band that tapers at
        /// one end to the internal hole width. v1 to v4 are the sorted edges of the two end layers.
        /// Example: width 22.75 and hole 10 give gap 6.375, x0 = 0, x1 = 22.75, x2 = 6.375, x3 =
        /// 16.375. Nothing is added when a layer is missing.
        /// </summary>
        private bool DrawBackdrill(StreamGeometryWrapper streamWrapper, LayerPair pair, Vector offset, double internalHoleWidth, double backdrillWidth, Contracts.LineStyle lineStyle, BoardLayerStack stack)
        {
            var halfLine = lineStyle.Thickness/2;
            double v1, v2, v3, v4, v5, v6;
            if (!GetLayerDrawHeights(pair, offset.Y, halfLine, stack.Stack, out v1, out v2, out v3, out v4, out v5, out v6))
            {
                return false;
            }

            var highIndex = stack.Stack.FindIndex(x => x.Id == pair.HighLayerId);
            var lowIndex = stack.Stack.FindIndex(x => x.Id == pair.LowLayerId);

            if (highIndex == -1 || lowIndex == -1)
                return false;

            var gap = (backdrillWidth - internalHoleWidth)/2;

            var x0 = offset.X;
            var x1 = x0 + backdrillWidth;

            var x2 = x0 + gap;
            var x3 = x1 - gap;

            Vector[] points;
            // A high layer above the low layer in the stack means the band starts at the top edge
            // v1 and tapers down toward v3.
            if (highIndex < lowIndex) // Top side
            {
                // The taper starts one gap above v3 and is clamped at v1, so a span shorter than
                // the gap does not produce points above the top edge.
                var editV3 = v3 - gap;
                if (editV3 < v1)
                {
                    editV3 = v1;
                }

                points = new[]
                {
                    new Vector(x0, v1),
                    new Vector(x1, v1),
                    new Vector(x1, editV3),
                    new Vector(x3, v3),
                    new Vector(x2, v3),
                    new Vector(x0, editV3)
                };
            }
            else // Bottom side
            {
                // Mirror of the top-side case: the band starts at the bottom edge v4 and tapers up
                // toward v2, clamped at v4.
                var editV2 = v2 + gap;
                if (editV2 > v4)
                {
                    editV2 = v4;
                }

                points = new[]
                {
                    new Vector(x0, v4),
                    new Vector(x0, editV2),
                    new Vector(x2, v2),
                    new Vector(x3, v2),
                    new Vector(x1, editV2),
                    new Vector(x1, v4)
                };
            }
            
            streamWrapper.BeginFigure(points.First().ToWindowsPoint(), true, true);

            foreach (var item in points.Skip(1))
            {
                streamWrapper.LineTo(item.ToWindowsPoint(), true, false);
            }

            return true;
        }

        /// <summary>
        /// Draws a plated through-hole. Pad rectangles cover both end layers, a plating strip runs
        /// between them with walls, and a hole rectangle drawn last covers the middle. Example:
        /// width 17.5, hole 10, pad 1.5 at x 0 give plating from 2.25 to 15.25 and the hole from
        /// 3.75 to 13.75.
        /// </summary>
        private bool DrawDrillPair(DrawingContextWrapper wrapper, LayerPair pair, Vector offset, double internalHoleWidth, double width, Contracts.LineStyle lineStyle, Contracts.FillStyle fillStyle, Contracts.FillStyle fillStyleHole, BoardLayerStack stack)
        {
            var halfLine = lineStyle.Thickness/2;
            double v1, v2, v3, v4, v5, v6;
            if (!GetLayerDrawHeights(pair, offset.Y, halfLine, stack.Stack, out v1, out v2, out v3, out v4, out v5, out v6))
            {
                return false;
            }

            var pad = 1.5;
            var holeWidth = internalHoleWidth;

            var leftPlatingX = offset.X + (width - holeWidth) / 2 - pad;
            var leftHoleX = leftPlatingX + pad;
            var rightHoleX = offset.X + (width + holeWidth) / 2;
            var rightPlatingX = rightHoleX + pad;
            var rightX = offset.X + width;

            Rect rect;
            rect = new Rect(new Point(offset.X, v1), new Size(rightX - offset.X, v2 - v1));
            wrapper.DrawRectangle(rect, lineStyle, fillStyle);

            rect = new Rect(new Point(offset.X, v3), new Size(rightX - offset.X, v4 - v3));
            wrapper.DrawRectangle(rect, lineStyle, fillStyle);

            // Draw support clips
            rect = new Rect(new Point(leftPlatingX, v5), new Size(rightPlatingX - leftPlatingX, v6 - v5));
            // The plating strip has no outline; its edges come from the two vertical lines drawn
            // next.
            wrapper.DrawRectangle(rect, null, fillStyle);

            // The lines are pushed outward by half the stroke thickness so each stroke sits just
            // outside the plating fill.
            wrapper.DrawLine(new Point(leftPlatingX - halfLine, v2), new Point(leftPlatingX-halfLine, v3), lineStyle);
            wrapper.DrawLine(new Point(rightPlatingX + halfLine, v2), new Point(rightPlatingX + halfLine, v3), lineStyle);
            // Erase support clips zones
            rect = new Rect(new Point(leftHoleX, v1), new Size(rightHoleX - leftHoleX, v4 - v1));
            // Drawn last so the hole fill covers the inner part of both pads and the plating
            // strip.
            wrapper.DrawRectangle(rect, lineStyle, fillStyleHole);
            
            return true;
        }

        /// <summary>
        /// Fills, across the glyph's width, every signal layer strictly between the two end indexes
        /// with the hole fill, hiding those layers under a microvia that skips them.
        /// </summary>
        private void DrawSkipHoleBackground(DrawingContextWrapper wrapper, BoardLayerStack stack, int startindex, int endIndex, double startX, double endX, double offsetY, Contracts.FillStyle fillStyleHole)
        {
            for (int i = startindex + 1; i < endIndex; i++)
            {
                if (stack.Stack[i].IsSignalLayer())
                {
                    var data = viewLayerDrawData[i];

                    var rect = new Rect(startX, data.Item2 + offsetY, endX - startX, data.Item1.Y);
                    wrapper.DrawRectangle(rect, null, fillStyleHole);
                }
            }
        }

        /// <summary>
        /// Draws a microvia: pads on both end layers and two nested trapezoids between them. The
        /// outer one uses the pad fill and the inner one the hole fill, leaving a 1.5-unit wall.
        /// Example: width 35, hole 10: the outer shape runs from 6 to 29 at the high layer and from
        /// 11 to 24 at the low layer; the inner one from 7.5 to 27.5 and from 12.5 to 22.5.
        /// </summary>
        private bool DrawMicroViaPair(DrawingContextWrapper wrapper, LayerPair pair, Vector offset, double internalHoleWidth, double width, Contracts.LineStyle lineStyle, Contracts.FillStyle fillStyle, Contracts.FillStyle fillStyleHole, BoardLayerStack stack)
        {
            var halfLine = lineStyle.Thickness / 2;

            var pad = 1.5;

            var highIndex = stack.Stack.FindIndex(x => x.Id == pair.HighLayerId);
            var lowIndex = stack.Stack.FindIndex(x => x.Id == pair.LowLayerId);

            if (highIndex == -1 || lowIndex == -1)
                return false;

            var highData = viewLayerDrawData[highIndex];
            var lowData = viewLayerDrawData[lowIndex];

            // True when the high layer is below the low layer in the stack; the trapezoids then
            // run between the two layers' bottom edges, otherwise between their top edges.
            var direction = highIndex > lowIndex;

            // The trapezoid is twice the hole width at the high layer and exactly the hole width
            // at the low layer.
            var portLayerWidth = 2 * internalHoleWidth;

            var portTopGap = (width - portLayerWidth) / 2 - pad;
            var portBottomGap = (width - internalHoleWidth) / 2 - pad;

            var xLeftOutterTop = offset.X + portTopGap;
            var xLeftInnerTop = offset.X + portBottomGap;
            var xLeftInnerBottom = xLeftInnerTop + pad;
            var xLeftOutherBottom = xLeftOutterTop + pad;

            var xRightInnerTop = offset.X + (width + portLayerWidth) / 2;
            var xRightOutterTop = offset.X + (width + internalHoleWidth) / 2;
            var xRightInnerBottom = xRightInnerTop + pad;
            var xRightOutterBottom = xRightOutterTop + pad;

            var rightX1 = offset.X + width;

            // Skipped signal layers are covered before the pads are drawn, so the pads stay
            // visible on top.
            DrawSkipHoleBackground(wrapper, stack, Math.Min(highIndex, lowIndex), Math.Max(highIndex, lowIndex), offset.X, rightX1, offset.Y, fillStyleHole);

            var top = highData.Item2 + offset.Y;
            var bottom = top + highData.Item1.Y;
            var top1 = lowData.Item2 + offset.Y;
            var bottom1 = top1 + lowData.Item1.Y;

            Rect rect;
            rect = new Rect(new Point(offset.X, top), new Size(rightX1 - offset.X, bottom - top));
            wrapper.DrawRectangle(rect, lineStyle, fillStyle);

            rect = new Rect(new Point(offset.X, top1), new Size(rightX1 - offset.X, bottom1 - top1));
            wrapper.DrawRectangle(rect, lineStyle, fillStyle);

            if (direction)
            {
                var leftPortTopClip = wrapper.CreateStreamGeometry();
                leftPortTopClip.BeginFigure(new Point(xLeftOutterTop, bottom), true, true);
                leftPortTopClip.LineTo(new Point(xRightInnerBottom, bottom), true, false);
                leftPortTopClip.LineTo(new Point(xRightOutterBottom, bottom1), true, false);
                leftPortTopClip.LineTo(new Point(xLeftInnerTop, bottom1), true, false);
                leftPortTopClip.Draw(lineStyle, fillStyle);

                var leftPortBottomClip = wrapper.CreateStreamGeometry();
                leftPortBottomClip.BeginFigure(new Point(xLeftOutherBottom, bottom), true, true);
                leftPortBottomClip.LineTo(new Point(xRightInnerTop, bottom), true, false);
                leftPortBottomClip.LineTo(new Point(xRightOutterTop, bottom1), true, false);
                leftPortBottomClip.LineTo(new Point(xLeftInnerBottom, bottom1), true, false);
                leftPortBottomClip.Draw(lineStyle, fillStyleHole);
            }
            else
            {
                var leftPortTopClip = wrapper.CreateStreamGeometry();
                leftPortTopClip.BeginFigure(new Point(xLeftOutterTop, top), true, true);
                leftPortTopClip.LineTo(new Point(xRightInnerBottom, top), true, false);
                leftPortTopClip.LineTo(new Point(xRightOutterBottom, top1), true, false);
                leftPortTopClip.LineTo(new Point(xLeftInnerTop, top1), true, false);
                leftPortTopClip.Draw(lineStyle, fillStyle);

                var leftPortBottomClip = wrapper.CreateStreamGeometry();
                leftPortBottomClip.BeginFigure(new Point(xLeftOutherBottom, top), true, true);
                leftPortBottomClip.LineTo(new Point(xRightInnerTop, top), true, false);
                leftPortBottomClip.LineTo(new Point(xRightOutterTop, top1), true, false);
                leftPortBottomClip.LineTo(new Point(xLeftInnerBottom, top1), true, false);
                leftPortBottomClip.Draw(lineStyle, fillStyleHole);
            }

            return true;
        }

        private bool GetLayerDrawHeights(LayerPair pair, double offset, double halfLine, BoardLayer[] stack, out double v1, out double v2, out double v3, out double v4, out double v5, out double v6)
        {
            var heights = new List<double>();
            for (int i = 0; heights.Count < 4 && i < stack.Length; i++)
            {
                var layer = stack[i];
                var data = viewLayerDrawData[i];

                if (layer.Id == pair.LowLayerId)
                {
                    heights.Add(data.Item2);
                    heights.Add(data.Item2 + data.Item1.Y);
                }

                if (layer.Id == pair.HighLayerId)
                {
                    heights.Add(data.Item2);
                    heights.Add(data.Item2 + data.Item1.Y);
                }
            }

            // A pair whose two ids are equal adds its layer's edges twice and still counts as
            // found.
            if (heights.Count != 4)
            {
                v1 = v2 = v3 = v4 = v5 = v6 = 0;
                return false;
            }

            heights.Sort();
            heights.Add(heights[0] + halfLine);
            heights.Add(heights[3] - halfLine);

            v1 = heights[0] + offset;
            v2 = heights[1] + offset;
            v3 = heights[2] + offset;
            v4 = heights[3] + offset;
            v5 = heights[4] + offset;
            v6 = heights[5] + offset;
            return true;

        }

        /// <summary>
        /// Connects each layer's middle on the view's right edge to its table row's middle on the
        /// table's left edge. Row j skips the header row. Example: a layer at 8 that is 8 high
        /// inside a view offset by 4 starts at y 16; a row entry (30, 12) ends at y 24.
        /// </summary>
        private void DrawRelations(DrawingContextWrapper wrapper)
        {
            var layersCount = viewLayerDrawData.Length;
            var tableTextRow = 0;
            if (Item.IsShowHeader)
            {
                tableTextRow = 1;
            }

            var xStart = viewPosition.X + viewSize.X;
            var xEnd = tablePosition.X;

            for (int i = 0, j = tableTextRow; i < layersCount; i++, j++)
            {
                var layerData = viewLayerDrawData[i];
                var textData = tableTextPositions[j];

                var start = viewPosition.Y + layerData.Item2 + layerData.Item1.Y/2;
                var end = textData.Item1 - textData.Item2/2;

                wrapper.DrawLine(new Point(xStart, start), new Point(xEnd, end), Item.LineStyle);
            }
        }

        /// <summary>
        /// Text color by layer kind: signal, dielectric, or any other layer. A null layer, as in
        /// the header row, keeps the general text color.
        /// </summary>
        private Color GetLayerTextColor(BoardLayer layer)
        {
            var mainTextColor = Item.TextColor;
            if (layer != null)
            {
                if (layer.IsSignalLayer())
                {
                    mainTextColor = Item.SignalLayerTextColor;
                }
                else if (layer.IsDielectricLayer())
                {
                    mainTextColor = Item.DielectricLayerTextColor;
                }
                else
                {
                    mainTextColor = Item.UsualLayerTextColor;
                }
            }
            return mainTextColor;
        }

        /// <summary>
        /// Font by layer kind, using the same signal, dielectric and other split as
        /// GetLayerTextColor; a null layer keeps the general table font.
        /// </summary>
        private Contracts.FontStyle GetLayerFontStyle(BoardLayer layer)
        {
            var mainFont = TextFontStyle;
            if (layer != null)
            {
                if (layer.IsSignalLayer())
                {
                    mainFont = Item.SignalLayerTextFontStyle;
                }
                else if (layer.IsDielectricLayer())
                {
                    mainFont = Item.DielectricLayerTextFontStyle;
                }
                else
                {
                    mainFont = Item.UsualLayerTextFontStyle;
                }
            }
            return mainFont;
        }

        private void DrawLayer(DrawingContextWrapper wrapper, BoardLayer layer, Vector layerPosition, Vector layerSize)
        {
            // The drawer is created for this one rectangle and disposed by the using block after
            // it is drawn.
            using (var gr = new DrillTable.DrawingContextWrapperDrawer(wrapper, null, null))
            {
                // The fill comes from the layer's pattern in LayerStackLogic; the outline uses the
                // view line style, and the item's DrawBreakLine setting is passed on.
                var padStyle = boardData.LayerStackLogic.GetPatternData(layer);
                LayerDrawHelper.DrawLayerRectangle(gr, layerPosition, layerSize, padStyle.FillStyle, Item.ViewLineStyle, Item.DrawBreakLine, ComponentCompositionService);
            }
        }
    }
}

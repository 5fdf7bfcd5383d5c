/*
 * Renders a bill-of-materials table item on a drawing page: row backgrounds, grid lines and cell
 * text, all sized from table data that an imported page service computes. The Item setter connects
 * the renderer to the item's property changes, the document's option changes and the BOM view
 * controller's shown-components event. Each of these handlers clears the bound logic's cache and
 * calls OnGeometryChanged, which recalculates bounds and writes the size back to the item. Bound
 * size comes from OnGetBoundSize, which also stores the fetched table in tableData, so the Draw
 * methods need a bound calculation to have run before rendering. GetText exports the same table as
 * tab-separated lines.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.Standard;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.BillOfMaterials;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Page.Items.Board.BillOfMaterials;
using FontStyle = Melnotro.Designer.PcbDrawing.Contracts.FontStyle;
using VerticalAlignment = Melnotro.Designer.PcbDrawing.Contracts.VerticalAlignment;

namespace Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.BillOfMaterials
{
    class BillOfMaterialsViewRenderer : BoardDataRendererBase
    {
        #region Private members

        /// <summary>
        /// Filled by MEF composition through [Import]; it stays null until then, and OnGetBoundSize
        /// and GetText both call it.
        /// </summary>
        [Import]
        IBomPageService bomPageService = null;

        /// <summary>
        /// Padding between a cell's left border and its text; DrawContent also takes it off both
        /// sides of the cell when it limits text width.
        /// </summary>
        private const double CellSpace = 2;

        BillOfMaterialsView item;
        /// <summary>
        /// Kept apart from item.Document so the Item setter unsubscribes from the same document it
        /// subscribed to.
        /// </summary>
        DrawingDocument document;
        StandardBoundLogic boundLogic;

        #endregion

        #region Constructor

        /// <summary>
        /// Assigning through the properties, not the fields, runs their setters and so attaches the
        /// event handlers; the bound logic starts from the item's stored size.
        /// </summary>
        public BillOfMaterialsViewRenderer(BillOfMaterialsView item, IDrawingPageRenderer pageRenderer) : base(item, pageRenderer)
        {
            Item = item;
            BoundLogic = new StandardBoundLogic(this, this.Item, new Vector(item.Size.Width, item.Size.Height));
        }

        public class ColumnDescription 
        {
            public ColumnDescription(int columnId)
            {
                ColumnId = columnId;
            }

            public int ColumnId { get; private set; }
        }

        /// <summary>
        /// Document units apply only when the item asks for them and the document is a harness
        /// document.
        /// </summary>
        protected override bool UsesDocumentUnits => 
            Item.UseDocumentUnits && Item.Document.DocumentKind.IsHarnessDocument();

        /// <summary>
        /// A font change matters only when the item follows the document font. A line style
        /// settings change matters only when the item's line style refers to a dash or thickness
        /// preset, since only then can its look change. Other option names are ignored.
        /// </summary>
        private void DocumentDocumentOptionsChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(DrawingDocumentOptions.FontStyle):
                    if (Item.UseDocumentFont)
                    {
                        BoundLogic.ClearCache();
                        OnGeometryChanged(true);
                    }
                    break;
                case nameof(DrawingDocumentOptions.LineStyleSettings):
                    if (Item.LineStyle.DashPatternPresetId != null || Item.LineStyle.ThicknessPresetId != null)
                    {
                        BoundLogic.ClearCache();
                        OnGeometryChanged(true);
                    }

                    break;
            }
        }

        protected override void Dispose(bool disposing)
        {
            // Assigning null runs both setters, which detach every handler the setters attached,
            // before the base class disposes.
            BoundLogic = null;
            Item = null;
            base.Dispose(disposing);
        }

        #endregion

        #region Implementation of IBillOfMaterialsViewRenderer

        public BillOfMaterialsView Item
        {
            get => item;
            // Unsubscribes from the old item and its cached document before switching. It then
            // subscribes to the new item and, if it has one, its document. A null value also
            // clears the cached document.
            private set
            {
                if (item != null)
                {
                    if (document != null)
                    {
                        document.BomViewController.ShowedComponentsChanged -= BomViewControllerShowedComponentsChanged;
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
                        document.BomViewController.ShowedComponentsChanged += BomViewControllerShowedComponentsChanged;
                    }
                }
                else document = null;
            }
        }

        private StandardBoundLogic BoundLogic
        {
            get => boundLogic;
            // Moves the GetBoundSize handler to the new instance; assigning the same instance
            // returns early so the handler is not added twice.
            set
            {
                if (boundLogic == value)
                    return;

                if (boundLogic != null)
                    boundLogic.GetBoundSize -= OnGetBoundSize;

                boundLogic = value;

                if (boundLogic != null)
                    boundLogic.GetBoundSize += OnGetBoundSize;
            }
        }

        /// <summary>
        /// A Location change keeps the cached bounds, because moving does not change the table
        /// size; any other property clears them. Geometry is refreshed in both cases.
        /// </summary>
        void ItemPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName != nameof(BillOfMaterialsView.Location))
                BoundLogic.ClearCache();

            OnGeometryChanged(true);
        }

        /// <summary>
        /// Returns at once after Dispose has cleared BoundLogic. Otherwise it refreshes when no
        /// views are given, when the item's DataSource is negative, or when one of the changed
        /// views has the item's DataSource id.
        /// </summary>
        void BomViewControllerShowedComponentsChanged(BillOfMaterialsViewController controller, IEnumerable<DrawingDocumentPage> pages,
            IEnumerable<BoardAssemblyView> views)
        {
            if (BoundLogic == null)
                return;

            if (views == null || Item.DataSource < 0 || views.FirstOrDefault(i => i.Id == Item.DataSource) != null)
            {
                BoundLogic.ClearCache();
                OnGeometryChanged(true);
            }
        }

        public override DrawingDocumentItem DrawingItem => Item;

        public override ControlPointData[] ControlPoints => BoundLogic.ControlPoints;

        /// <summary>
        /// The last table fetched from the page service; OnGetBoundSize refills it and GetText
        /// fills it lazily, and all three Draw methods read it without a null check.
        /// </summary>
        private BomTableData tableData;

        public override void ApplyControlPointLocations(ControlPointData[] locations)
        {
            BoundLogic.ApplyControlPointLocations(locations);
        }

        public override Rect GetBounds()
        {
            return BoundLogic.CalculateBounds();
        }

        /// <summary>
        /// Picks the document-wide font when the item follows it, otherwise the item's own font.
        /// </summary>
        private FontStyle TextFontStyle =>
            (Item.UseDocumentFont ? Item.Document.DocumentOptions.FontStyle : Item.TextFontStyle);

        /// <summary>
        /// Returns a zero vector when there is no item or no bill of materials, leaving tableData
        /// unchanged. Otherwise it fetches fresh table data and returns its TableSize, so each
        /// bound calculation also refreshes what is drawn.
        /// </summary>
        Vector OnGetBoundSize(StandardBoundLogic arg)
        {
            // ReSharper disable once HeuristicUnreachableCode
            if (Item == null || Item.BoardData.BillOfMaterials == null)
                return new Vector();

            tableData = bomPageService.GetTableData(Item);
            return tableData.TableSize;
        }

        #endregion


        #region Implementation of IItemRenderer

        public override bool HasText => true;

        /// <summary>
        /// Copies the columns into a column-major array, then writes it row by row, with a tab
        /// between cells and a newline between rows. The row count comes from the first column:
        /// longer columns are cut short, and shorter ones leave null cells that append nothing.
        /// Example: columns [A,B] and [1] give "A\t1", a newline, then "B\t". No columns gives an
        /// empty string.
        /// </summary>
        public override string GetText()
        {
            if (tableData == null)
            {
                tableData = bomPageService.GetTableData(Item);
            }

            if (tableData == null)
                return string.Empty;

            var result = new StringBuilder();

            var columnsCount = tableData.TableValues.Count;
            var table = new string[columnsCount][];

            int rowsCount = 0; 
            for (var i = 0; i < columnsCount; i++)
            {
                var column = tableData.TableValues[i];
                if (i == 0)
                    rowsCount = column.Item2.Count;
                table[i] = new string[rowsCount];

                for (var j = 0; j < Math.Min(rowsCount, column.Item2.Count); j++)
                {
                    table[i][j] = column.Item2[j];
                }
            }


            for (var i = 0; i < rowsCount; i++)
            {
                if (i>0)
                    result.Append(Environment.NewLine);
                for (var j = 0; j < columnsCount; j++)
                {
                    if (j > 0)
                        result.Append("\t");
                    result.Append(table[j][i]);
                }
            }

            return result.ToString();
        }

        protected override void UpdateTransform()
        {
        }

        /// <summary>
        /// Keeps the calculated size but moves the bounds to the origin and uses an identity
        /// Matrix, so the Draw methods' coordinates start at 0,0.
        /// </summary>
        public override void UpdateBoundsAndMatrix()
        {
            var bounds = GetBounds();
            bounds.Location = new Point();
            Bounds = bounds;
            Matrix = Matrix.Identity;
        }

        /// <summary>
        /// Backgrounds come first so that grid lines and text paint over them.
        /// </summary>
        protected override void InternalRender(DrawingContextWrapper wrapper)
        {
            DrawRowsBackground(wrapper);
            DrawGrid(wrapper);
            DrawContent(wrapper);
        }

        /// <summary>
        /// Each row rectangle starts on the centre of the outer line, half a thickness in. Its
        /// height is the row height plus one thickness, so neighbouring fills meet under the grid
        /// lines. Example: thickness 2 and heights [10,12] give rows at y=1 with height 12 and y=13
        /// with height 14. Row 0 uses the even colour, and the colours then alternate.
        /// </summary>
        void DrawRowsBackground(DrawingContextWrapper wrapper)
        {
            var thickness = Item.LineStyle.Thickness;
            var t = thickness / 2;
            var x = t;
            var width = tableData.TableSize.X - thickness;
            var evenRowFillStyle = new FillStyle {Color = Item.EvenRowColor};
            var nonEvenRowFillStyle = new FillStyle {Color = Item.NonEvenRowColor };

            var y = t;
            var row = 0;
            foreach (var height in tableData.TableHeights)
            {
                wrapper.DrawRectangle(
                    new Rect(x, y, width, height + thickness), null, row % 2 == 0 ? evenRowFillStyle : nonEvenRowFillStyle);
                y += thickness + height;
                row++;
            }
        }

        /// <summary>
        /// Lines sit on the centre of each line thickness: the first at half a thickness, then one
        /// after each row height or column width plus a thickness. Example: thickness 2 and heights
        /// [10,12] give horizontal lines at y=1, 13 and 25. Right and bottom ends are the table
        /// size minus one thickness.
        /// </summary>
        void DrawGrid(DrawingContextWrapper wrapper)
        {
            var thickness = Item.LineStyle.Thickness;
            var t = thickness / 2;
            var leftOffset = t;
            var rightOffset = leftOffset + tableData.TableSize.X - thickness - t;
            var topOffset = t;
            var bottomOffset = topOffset + tableData.TableSize.Y - thickness - t;

            //horizontal lines
            var y = topOffset;
            wrapper.DrawLine(new Point(leftOffset, y), new Point(rightOffset, y), 
                Item.LineStyle, PenLineCap.Round, PenLineCap.Round);

            foreach (var height in tableData.TableHeights)
            {
                y += thickness + height;
                wrapper.DrawLine(new Point(leftOffset, y), new Point(rightOffset, y), 
                    Item.LineStyle, PenLineCap.Round, PenLineCap.Round);
            }

            //vertical lines
            var x = leftOffset;
            wrapper.DrawLine(new Point(x, topOffset), new Point(x, bottomOffset),
                Item.LineStyle, PenLineCap.Round, PenLineCap.Round);

            foreach (var width in tableData.TableWidths)
            {
                x += thickness + width;
                wrapper.DrawLine(new Point(x, topOffset), new Point(x, bottomOffset),
                    Item.LineStyle, PenLineCap.Round, PenLineCap.Round);
            }
        }

        /// <summary>
        /// Walks cells column by column, starting one thickness in from the left and top and
        /// stepping by cell size plus thickness. Text starts CellSpace right of the cell edge, and
        /// its width is limited to the cell width minus 2*CellSpace (width 50 gives 46). The anchor
        /// y is the cell top plus (row height + text height)/2: height 10 and text height 6 at y=2
        /// give 10. Row heights are shared by all columns, while text sizes come per column from
        /// TableSizes.
        /// </summary>
        void DrawContent(DrawingContextWrapper wrapper)
        {
            var thickness = Item.LineStyle.Thickness;
            var x = thickness;

            for (var colIndex = 0; colIndex < tableData.TableValues.Count; colIndex++)
            {
                var col = tableData.TableValues[colIndex];
                var size = tableData.TableSizes[colIndex];
                var width = tableData.TableWidths[colIndex];
                var align = col.Item1.Align;
                var y = thickness;

                for (var i = 0; i < col.Item2.Count; i++)
                {
                    var text = col.Item2[i];
                    var textSize = size.Item2[i];
                    var height = tableData.TableHeights[i];

                    var point = new Point(x + CellSpace, y + (height + textSize.Y) / 2);
                    double? maxSize = width - 2 * CellSpace;
                    wrapper.DrawText(text, point, TextFontStyle,Item.TextColor, 
                        align, Contracts.VerticalAlignment.Top, maxSize);

                    y += height + thickness;
                }

                x += width + thickness;
            }
        }

        /// <summary>
        /// Runs base first, then the bound logic, then writes the recalculated bounds size back to
        /// the item, which keeps the item's stored size in step with the table content.
        /// </summary>
        public override void OnGeometryChanged(bool invalidate)
        {
            base.OnGeometryChanged(invalidate);
            BoundLogic.OnGeometryChanged(true);
            Item.UpdateSize(GetBounds().Size);
        }

        /// <summary>
        /// Ignores board data changes that do not touch the bill of materials.
        /// </summary>
        protected override void BoardDataChanged(object sender, BoardDataChangedEventArgs e)
        {
            if (!e.HasChanged(BoardDataInformationType.BillOfMaterials))
                return;
            BoundLogic.ClearCache();
            OnGeometryChanged(true);
        }

        #endregion


    }
}

/*
 * Edits a layer stack legend table through a LayerStackLogic. It shows one grid row per board
 * layer and lets the user choose, order, rename and add columns, hide layers, set a fill pattern
 * per layer kind, and edit the total row name and value. The constructor fills the controls from
 * Logic. Grid, combo, text and fill events write changes back to Logic and then refresh the
 * affected controls from it. Every column carries an integer id in its Tag: -3 is Visible, -2 is
 * Pattern, -1 is the "create new column" combo entry, and other ids are LayerStackLogic columns. A
 * shared counter marks programmatic updates so the change handlers can ignore the events those
 * updates raise.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.DrillTable;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Implementation.Rendering.Items.Board.LayerStackLegend;
using Melnotro.Designer.PcbDrawing.Implementation.UI;
using Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;
using DevExpress.XtraGrid.Views.Grid;
using BoardLayer = Melnotro.Designer.PcbDrawing.Interfaces.Data.Document.Board.LayerStack.BoardLayer;

namespace Melnotro.Designer.PcbDrawing.Implementation.Editing.Properties.UI.Board.LayerStackLegend;

public partial class LayerStackConfigurations : BaseForm
{
    /// <summary>
    /// Guards against re-entrant updates. Blocks that change controls run inside a CounterLogic
    /// scope on it, and handlers that test IsCounting return early while such a scope is open.
    /// </summary>
    readonly Counter counter = new();

    public readonly static string VisibleColumnName = "Visible";
    public readonly static string PatternColumnName = "Pattern";
    /// <summary>
    /// Base name passed to GetUniqueName when a custom column is created.
    /// </summary>
    public readonly static string CustomColumnName = "Column";

    /// <summary>
    /// One empty menu is shared by every instance and assigned to each grid text editor, so
    /// right-clicking a cell editor shows no items.
    /// </summary>
    static readonly ContextMenuStrip emptyContextMenu = new ContextMenuStrip();

    /// <summary>
    /// Runs each time the grid opens an in-place editor. Only TextEdit-based editors get the empty
    /// menu.
    /// </summary>
    void DataGridView_ShownEditor(object sender, EventArgs e)
    {
        var editor = (sender as GridView)?.ActiveEditor as TextEdit;
        if (editor is not null)
        {
            editor.Properties.ContextMenuStrip = emptyContextMenu;
        }
    }

    /// <summary>
    /// Suppresses every popup menu the grid view would show, including column header and row menus.
    /// </summary>
    void DataGridView_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
    {
        e.Allow = false;
    }

    /// <summary>
    /// Sentinel combo entry with id -1. Checking it does not show a column with that id; it
    /// allocates a new custom column.
    /// </summary>
    readonly ColumnPresenter newColumn = new(-1, "Create New Column");

    /// <summary>
    /// Backing list bound as the grid's DataSource. FillDataGrid clears and refills it.
    /// </summary>
    readonly List<BoardLayerRowData> boardLayers = new();

    /// <summary>
    /// Falls back to a fresh LayerStackLogic when logic is null. The editor services are set only
    /// after InitializeComponent, because the designer code assigns null to them.
    /// </summary>
    public LayerStackConfigurations(IEnumerable<BoardLayer> layers
        , LayerStackLogic logic
        , Func<double, string?> convertDimensionFunc
        , ParseDimensionDelegate parseFnc
        , IMeasurementUnitConversionsProvider unitConversionsProvider
        , IComponentCompositionService componentCompositionService)
    {
        // Takes a snapshot of the layers so that every grid rebuild enumerates the same layers in
        // the same order.
        this.layers = layers.ToArray();
        ConvertDimensionFunc = convertDimensionFunc;
        ParseDimensionFunc = parseFnc;
        if (logic is not null)
        {
            Logic = logic;
        }
        else
        {
            Logic = new LayerStackLogic();
        }

        InitializeComponent();
        
        fillStyle.ComponentCompositionService = componentCompositionService;
        fillStyle.UnitConversionsProvider = unitConversionsProvider;

        // Must follow InitializeComponent, since it fills the controls the designer creates.
        InternalInitialize();
        ApplyStyle();

        dataGridView.Appearance.HideSelectionRow.ForeColor = Style.HighlightTextColor;

        dataGridView.ShownEditor += DataGridView_ShownEditor;
        dataGridView.PopupMenuShowing += DataGridView_PopupMenuShowing;

        checkedColumns.Properties.AppearanceDropDown.BackColor = Style.SystemEditBoxBack;

        Panel_Border.Paint += Style.DrawGrayBorder;

        groupBox1.Paint += GroupBox_Paint;
        groupBox2.Paint += GroupBox_Paint;
        groupBox3.Paint += GroupBox_Paint;

        // Supplies values for the columns FillDataGrid marks as unbound: Visible and non-default
        // columns.
        dataGridView.CustomUnboundColumnData += OnUnboundData;
    }

    /// <summary>
    /// Rows and columns are resolved by the row object and the int column id in Tag. Reads format
    /// the value through ConvertDimensionFunc. Writes store the value's string form and ignore null
    /// values.
    /// </summary>
    private void OnUnboundData(object sender, CustomColumnDataEventArgs e)
    {
        if (e.Row is BoardLayerRowData boardLayerRowData && e.Column.Tag is int columnId)
        { 
            if (e.IsGetData)
            {
                e.Value = Logic.GetTableStringValue(boardLayerRowData.Layer, columnId, ConvertDimensionFunc);
            }
            if (e.IsSetData &&  e.Value is not null)
            {
                Logic.SetTableValue(boardLayerRowData.Layer, columnId, e.Value.ToString());
            }
        }
    }

    /// <summary>
    /// The grid is filled before FillSelectedCaption, because the caption is read from the focused
    /// grid column.
    /// </summary>
    void InternalInitialize()
    {
        FillComboColumns();
        FillDataGrid();

        textTotalName.Text = Logic.TotalName;

        FillSelectedCaption();
        UpdateTotalThicknessValue();
    }

    /// <summary>
    /// Rebuilds all columns and rows from Logic. Default columns bind by FieldName to the
    /// BoardLayerRowData property named by GetGridColumnName. Non-default columns are unbound and
    /// are served by OnUnboundData.
    /// </summary>
    void FillDataGrid()
    {
        using (new CounterLogic(counter))
        {
            dataGrid.SuspendLayout();

            // Also discards the designer's columns, so only ids from GridColumnsInToShow remain.
            dataGridView.Columns.Clear();

            foreach (var column in GridColumnsInToShow)
            {
                var newGridColumn = new GridColumn();
                newGridColumn.Name = GetGridColumnName(column);
                newGridColumn.Caption = Logic.GetColumnName(column);
                newGridColumn.FieldName = GetGridColumnName(column);
                newGridColumn.OptionsColumn.AllowGroup = DevExpress.Utils.DefaultBoolean.False;
                newGridColumn.OptionsColumn.AllowMove = false;
                newGridColumn.OptionsFilter.AllowFilter = false;
                newGridColumn.Visible = true;

                // The Pattern column is drawn by GridView_CustomDrawCell and is never edited in
                // place.
                if (column is -2)
                {
                    newGridColumn.OptionsColumn.AllowEdit = false;
                }
                else if (column is -3)
                {
                    newGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.Boolean;
                }
                else
                {
                    if (!Logic.IsDefault(column))
                    {
                        newGridColumn.UnboundType = DevExpress.Data.UnboundColumnType.String;
                    }
                }
                // Every handler recovers the column id from this Tag.
                newGridColumn.Tag = column;
                      
                dataGridView.Columns.Add(newGridColumn);
            }

            boardLayers.Clear();
            foreach (var layer in layers)
            {
                var row = new BoardLayerRowData();
                // A layer is shown as visible unless it appears in Logic.HidedBoardLayers.
                row.Visible = Logic.HidedBoardLayers.All(i => i != layer);
                row.Pattern = new LegendPresenter(layer);
                // The ids passed here follow the same id-to-property mapping as GetGridColumnName,
                // so each bound column finds its snapshot text.
                row.Name = Logic.GetTableStringValue(layer, 0, ConvertDimensionFunc);
                row.GoalDescription = Logic.GetTableStringValue(layer, 4, ConvertDimensionFunc);
                row.Dielectric = Logic.GetTableStringValue(layer, 3, ConvertDimensionFunc);
                row.Gerber = Logic.GetTableStringValue(layer, 5, ConvertDimensionFunc);
                row.Material = Logic.GetTableStringValue(layer, 1, ConvertDimensionFunc);
                row.Thickness = Logic.GetTableStringValue(layer, 2, ConvertDimensionFunc);
                row.Df = Logic.GetTableStringValue(layer, 6, ConvertDimensionFunc);
                row.Dk = Logic.GetTableStringValue(layer, 7, ConvertDimensionFunc);
                row.Process = Logic.GetTableStringValue(layer, 8, ConvertDimensionFunc);
                row.Manufacturer = Logic.GetTableStringValue(layer, 9, ConvertDimensionFunc);
                row.Frequency = Logic.GetTableStringValue(layer, 10, ConvertDimensionFunc);
                row.GlassTransTemp = Logic.GetTableStringValue(layer, 11, ConvertDimensionFunc);
                row.Comment = Logic.GetTableStringValue(layer, 12, ConvertDimensionFunc);
                row.Note = Logic.GetTableStringValue(layer, 13, ConvertDimensionFunc);
                row.Weight = Logic.GetTableStringValue(layer, 14, ConvertDimensionFunc);
                row.Description = Logic.GetTableStringValue(layer, 15, ConvertDimensionFunc);
                row.Constructions = Logic.GetTableStringValue(layer, 16, ConvertDimensionFunc);
                row.Solid = Logic.GetTableStringValue(layer, 17, ConvertDimensionFunc);
                row.Resin = Logic.GetTableStringValue(layer, 18, ConvertDimensionFunc);
                row.ElectricLayerNumber = Logic.GetTableStringValue(layer, 19, ConvertDimensionFunc);
                row.Layer = layer;
                boardLayers.Add(row);
            }
            
            // Rebinding to the refilled list makes the grid show the rebuilt rows.
            dataGrid.DataSource = boardLayers;
            dataGrid.ResumeLayout();
        }
    }

    /// <summary>
    /// Maps a column id to the BoardLayerRowData property it binds to, and also to the grid column
    /// Name. Any other id becomes its decimal text; for example, custom id 22 yields "22".
    /// </summary>
    string GetGridColumnName(int columnIndex)
    {
        return columnIndex switch
        {
            -3 => "Visible",
            -2 => "Pattern",
            0 => "Name",
            1 => "Material",
            2 => "Thickness",
            3 => "Dielectric",
            4 => "GoalDescription",
            5 => "Gerber",
            6 => "Df",
            7 => "Dk",
            8 => "Process",
            9 => "Manufacturer",
            10 => "Frequency",
            11 => "GlassTransTemp",
            12 => "Comment",
            13 => "Note",
            14 => "Weight",
            15 => "Description",
            16 => "Constructions",
            17 => "Solid",
            18 => "Resin",
            19 => "ElectricLayerNumber",
            _ => columnIndex.ToString(),
        };
    }

    /// <summary>
    /// Updates only the headers of the columns already in the grid, looked up by the Name that
    /// GetGridColumnName produced. Columns are not rebuilt.
    /// </summary>
    void UpdateDataGridCaptions()
    {
        using (new CounterLogic(counter))
        {
            foreach (var column in GridColumnsInToShow)
            {
                var gridColumn = dataGridView.Columns[GetGridColumnName(column)];
                if (gridColumn is not null)
                {
                    gridColumn.Caption = Logic.GetColumnName(column);
                }
            }
        }
    }

    /// <summary>
    /// Repaints the whole grid so the Pattern cells redraw with the current fill data.
    /// </summary>
    void UpdateDataGridColor()
    {
        using (new CounterLogic(counter))
        {
            // With Invaldate() method we refresh all grid instead of one required cell
            dataGridView.Invalidate();
        }
    }

    /// <summary>
    /// Keeps the checked combo in step with Logic. An item is checked when its id is in
    /// ShowedColumns.
    /// </summary>
    void FillComboColumns()
    {
        using (new CounterLogic(counter))
        {
            // Materialized once so that each Contains check below tests the same set.
            var showedColumns = Logic.ShowedColumns.ToArray();
            var indicesToShowInCombo = IndicesToShowInCombo.ToArray();
            var indicesInCombo = checkedColumns.Properties.Items.OfType<CheckedListBoxItem>()
                .Select(i => (i.Value as ColumnPresenter).ColumnIndex).ToArray();
            var namesInCombo = checkedColumns.Properties.Items.OfType<CheckedListBoxItem>()
                .Select(i => (i.Value as ColumnPresenter).Name).ToArray();
            var namesToShowInCombo = indicesToShowInCombo
                .Select(i => i == newColumn.ColumnIndex ? newColumn.Name : Logic.GetColumnName(i)).ToArray();

            // Items are rebuilt only when the id order or the names differ from the current items;
            // otherwise the method returns with the items untouched.
            if (indicesToShowInCombo.SequenceEqual(indicesInCombo) && namesToShowInCombo.SequenceEqual(namesInCombo))
                return;

            checkedColumns.SuspendLayout();
            checkedColumns.Properties.Items.Clear();
            foreach (var index in indicesToShowInCombo)
            {
                // Reuses the sentinel instance for -1, so newColumn.ColumnIndex comparisons keep
                // working. All other ids get a presenter carrying their current name.
                ColumnPresenter presenter = index == newColumn.ColumnIndex ? newColumn : new ColumnPresenter(index, Logic.GetColumnName(index));
                checkedColumns.Properties.Items.Add(presenter, showedColumns.Contains(index));
            }
            checkedColumns.ResumeLayout();
        }
    }

    /// <summary>
    /// Union puts -3 and -2 first and drops any duplicate ids, so Visible and Pattern always lead
    /// the grid columns.
    /// </summary>
    IEnumerable<int> GridColumnsInToShow => new[] { -3, -2 }.Union(Logic.ShowedColumns);

    /// <summary>
    /// Produces the shown columns in their current order, then the unshown default columns in
    /// ascending order, then -1. For example, showed {2, 0} and four default columns give 2, 0, 1,
    /// 3, -1. Custom ids appear only while shown.
    /// </summary>
    IEnumerable<int> IndicesToShowInCombo
    {
        get
        {
            var showed = Logic.ShowedColumns.ToArray();
            return showed
                .Union(LayerStackLogic.AllColumns.Select((s, i) => i).Except(showed))
                .Union(new[] { newColumn.ColumnIndex });
        }
    }

    /// <summary>
    /// Copies the focused column's name into the caption box. The guard and the equality check keep
    /// TextCaptionNameTextChanged from renaming anything.
    /// </summary>
    void FillSelectedCaption()
    {
        using (new CounterLogic(counter))
        {
            var column = SelectedDataGridColumn;
            if (column is not null)
            {
                var index = (int)column.Tag;
                var caption = Logic.GetColumnName(index);
                if (textCaptionName.Text != caption)
                {
                    textCaptionName.Text = caption;
                }
            }
        }
    }

    void UpdateColumnReadOnlyState()
    {
        var selected = SelectedBoardLayer;
        if (selected != null && IsCanHide(selected))
        { 
            var column = SelectedDataGridColumn;
            if (column is not null)
            {
                var index = (int)column.Tag;
            }
        }
    }

    /// <summary>
    /// Loads the selected layer's fill into the fill editor. The clone means later edits in the
    /// editor do not alter the object held by Logic.
    /// </summary>
    void UpdateFillPattern()
    {
        using (new CounterLogic(counter))
        {
            var layer = SelectedBoardLayer;
            if (layer != null)
            {
	            var fill = Logic.GetPatternData(layer).FillStyle;
	            if (!fill.Equals(fillStyle.FillStyle))
                {
                    fillStyle.FillStyle = fill.Clone();
	            }
            }
        }
    }

    /// <summary>
    /// Assigning Text raises TextTotalValueTextChanged, which writes the same value back to Logic.
    /// </summary>
    void UpdateTotalThicknessValue()
    {
        textTotalValue.Text = Logic.TotalValue;
    }

    DevExpress.XtraGrid.Columns.GridColumn SelectedDataGridColumn => dataGridView.FocusedColumn;

    /// <summary>
    /// Null when the focused handle is not a data row.
    /// </summary>
    BoardLayerRowData? SelectedDataGridRow => dataGridView.GetRow(dataGridView.FocusedRowHandle) as BoardLayerRowData;
    BoardLayer? SelectedBoardLayer { 
        get
        {
            BoardLayer selected = null;
            var row = SelectedDataGridRow;
            if (row is not null)
            {
                selected = row.Layer;
            }
            return selected;
        }
    }

    /// <summary>
    /// Takes a position in the grid's Columns collection and returns that column's id. A negative
    /// position gives null.
    /// </summary>
    public int? GetLayerStackColumnIndex(int columnIndex)
    {
        int? result = null;
        if (columnIndex >= 0)
        {
            result = (int)dataGridView.Columns[columnIndex].Tag;
        }
        return result;
    }

    /// <summary>
    /// Converts a visible row index to a row handle and then to that row's layer. A negative index
    /// gives null.
    /// </summary>
    public BoardLayer? GetBoardLayer(int rowIndex)
    {
        BoardLayer? result = null;
        if (rowIndex >= 0)
        {
            result = (dataGridView.GetRow(dataGridView.GetRowHandle(rowIndex)) as BoardLayerRowData)?.Layer;
        }
        return result;
    }

    /// <summary>
    /// True only for layers that are neither signal nor dielectric layers.
    /// </summary>
    public bool IsCanHide(BoardLayer layer) => !layer.IsSignalLayer() && !layer.IsDielectricLayer();

    readonly BoardLayer[] layers;
    public Func<double, string?> ConvertDimensionFunc { get; private set; }
    /// <summary>
    /// Returns false when the text is not a dimension. On success, value holds the parsed number.
    /// </summary>
    public delegate bool ParseDimensionDelegate(string? source, out double value);

    public ParseDimensionDelegate ParseDimensionFunc { get; private set; }

    

    /// <summary>
    /// Gets layer stack logic from its properties.
    /// </summary>
    /// <value>The layer stack logic.</value>
    public LayerStackLogic Logic { get; private set; }

    #region DataGrid handlers...

    /// <summary>
    /// Row focus changes which layer the fill editor shows. Column focus only changes the caption
    /// box.
    /// </summary>
    void DataGridView_FocusedRowChanged(object sender, FocusedRowChangedEventArgs e)
    {
        FillSelectedCaption();
        UpdateFillPattern();
        UpdateColumnReadOnlyState();
    }

    void DataGridView_FocusedColumnChanged(object sender, FocusedColumnChangedEventArgs e)
    {
        FillSelectedCaption();
        UpdateColumnReadOnlyState();
    }

    /// <summary>
    /// Writes a cell edit back to Logic, then replaces the cell with the text Logic reports. That
    /// SetRowCellValue raises this event again, and the IsCounting check at the top makes the
    /// second call return.
    /// </summary>
    void DataGridView_CellValueChanged(object sender, CellValueChangedEventArgs e)
    {
        if (counter.IsCounting)
            return;

        if (dataGridView.GetDataSourceRowIndex(e.RowHandle) < 0)
        {
            // reaction on close editor
            // during editing, user can select another row, while current edit isn't finished
            // Also, during setting new value via dev ex code, the rows are also changed
            return;
        }

        // Ignores columns that are hidden or have no column object.
        if (e.Column is null || e.Column.VisibleIndex < 0)
        {
            return;
        }

        using (new CounterLogic(counter))
        {
            var value = dataGridView.GetRowCellValue(e.RowHandle, e.Column);

            var column = (int)e.Column.Tag;
            var layer = (dataGridView.GetRow(e.RowHandle) as BoardLayerRowData).Layer;
            if (layer == null)
            {
                //to avoid late changes
                return;
            }

            // The Visible column: checking it removes the layer from the hidden list, and
            // unchecking it adds the layer. Distinct keeps a layer from being listed twice.
            if (column == -3)
            {
                var hidLayers = Logic.HidedBoardLayers.ToList();
                if ((bool)value)
                {
                    hidLayers.Remove(layer);
                }
                else
                {
                    hidLayers.Add(layer);
                }
                Logic.HidedBoardLayers = hidLayers.Distinct();

                return;
            }

            // Blank or whitespace-only input is stored as null, for example a single space.
            var str = value as string;
            if (string.IsNullOrWhiteSpace(str))
                str = null;


            // Thickness (id 2) is parsed as a dimension. Text that fails to parse clears the
            // thickness instead of being stored as text.
            if (column == 2)
            {
                if (ParseDimensionFunc(str, out var d))
                    Logic.SetLayerThickness(layer.Id, d);
                else
                    Logic.SetLayerThickness(layer.Id, null);
            }
            else
            {
                Logic.SetTableValue(layer, column, str);
            }

            str = Logic.GetTableStringValue(layer, column, ConvertDimensionFunc);
            dataGridView.SetRowCellValue(e.RowHandle, e.Column, str);
        }
    }

    #endregion

    #region Columns handlers...

    void DataGridViewColumnDisplayIndexChanged(object sender, DataGridViewColumnEventArgs e)
    {
        if (counter.IsCounting)
            return;

        var columnIndices = dataGridView.Columns.OfType<System.Windows.Forms.DataGridViewColumn>()
            .OrderBy(i => i.DisplayIndex).Where(i => i.Tag != null && (int)i.Tag != -2 && (int)i.Tag != -3)
            .Select(i => (int)i.Tag).ToArray()
        ;

        if (Logic.ShowedColumns.Count() != columnIndices.Length)
            return;

        if (Helper.SequenceEqual(Logic.ShowedColumns, columnIndices))
            return;

        Logic.ShowedColumns = columnIndices;

        if (!counter.IsCounting)
            FillComboColumns();
    }

    /// <summary>
    /// Applies the user's check changes to ShowedColumns. Unchecked columns are removed, and
    /// non-default ones also have their data cleared through ClearColumn. Newly checked columns are
    /// appended at the end in combo order. Both controls are then rebuilt.
    /// </summary>
    void CheckedColumnsEditValueChanged(object sender, EventArgs e)
    {
        if (counter.IsCounting)
        {
            return;
        }


        using (new CounterLogic(counter))
        {
            // The concrete List is what the later casts rely on to edit the collection in place.
            IEnumerable<int> oldChecked = Logic.ShowedColumns.ToList();
            var newChecked = checkedColumns.Properties.Items.OfType<CheckedListBoxItem>()
                .Where(i => i.CheckState == System.Windows.Forms.CheckState.Checked)
                .Select(i => (i.Value as ColumnPresenter).ColumnIndex).ToArray();

            foreach (var i in oldChecked.Except(newChecked).ToArray())
            {
                (oldChecked as List<int>).Remove(i);
                if (!Logic.IsDefault(i))
                {
                    Logic.ClearColumn(i);
                }
            }

            var newColumnSpecialNotated = false;
            // Checking the sentinel only raises a flag. The sentinel id itself never enters
            // ShowedColumns.
            foreach (var i in newChecked.Except(oldChecked).ToArray())
            {
                if (i == newColumn.ColumnIndex)
                    newColumnSpecialNotated = true;
                else
                    (oldChecked as List<int>).Add(i);
            }
            Logic.ShowedColumns = oldChecked;
            if (newColumnSpecialNotated)
            {
                // The free id is searched among the columns kept above, so an id whose column was
                // just removed can be handed out again.
                GetFreeNonDefaultColumn(oldChecked, out var index, out var name);
                AddNewColumn(index, name);
            }

            // Also drops the sentinel's check, since -1 is not in ShowedColumns.
            FillComboColumns();
            FillDataGrid();
        }
    }

    /// <summary>
    /// Scans upward from the first id past the default columns. For example, with 20 default
    /// columns and exists holding 20 and 21, the result is 22. The name is made unique against the
    /// names of the existing columns.
    /// </summary>
    public void GetFreeNonDefaultColumn(IEnumerable<int> exists, out int columnIndex, out string columnName)
    {
        int index = LayerStackLogic.AllColumns.Length;
        while (true)
        {
            if (exists.All(i => i != index))
            {
                columnIndex = index;
                columnName = CustomColumnName.GetUniqueName(exists.Select(i => Logic.GetColumnName(i)));
                return;
            }

            index++;
        }
    }

    /// <summary>
    /// Appends the id to the shown columns, skipping it if already present, and registers its name.
    /// </summary>
    void AddNewColumn(int newColumnIndex, string newColumnName)
    {
        Logic.ShowedColumns = Logic.ShowedColumns.Union(new[] { newColumnIndex });
        Logic.SetColumnName(newColumnIndex, newColumnName);
    }

    #endregion

    #region Edit handlers...

    void TextTotalNameTextChanged(object sender, EventArgs e)
    {
        Logic.TotalName = textTotalName.Text;
    }

    /// <summary>
    /// Renames the focused column in Logic. The combo and headers are refreshed only when the
    /// change comes from the user, not from a guarded update.
    /// </summary>
    void TextCaptionNameTextChanged(object sender, EventArgs e)
    {
        var column = SelectedDataGridColumn;
        if (column is not null)
        {
            var index = (int)column.Tag;
            if (Logic.GetColumnName(index) != textCaptionName.Text)
            {
                Logic.SetColumnName(index, textCaptionName.Text);
                if (!counter.IsCounting)
                {
                    FillComboColumns();
                    UpdateDataGridCaptions();
                }
            }
        }
    }

    /// <summary>
    /// Whitespace-only text clears the total value in Logic.
    /// </summary>
    void TextTotalValueTextChanged(object sender, EventArgs e)
    {
        string? newValue = textTotalValue.Text;
        if (string.IsNullOrWhiteSpace(newValue))
            newValue = null;
        Logic.TotalValue = newValue;
    }

    /// <summary>
    /// SetColor runs first so Logic holds the new choice. The fill editor is then reloaded inside
    /// the guard, so its FillStyleChanged does not call SetColor again.
    /// </summary>
    void CheckUseBoardColorCheckedChanged(object sender, EventArgs e)
    {
        SetColor();

        using (new CounterLogic(counter))
        {
            var layer = SelectedBoardLayer;
            if (layer == null)
            {
                return;
            }
            var data = Logic.GetPatternData(layer);
            if (!data.FillStyle.Equals(fillStyle.FillStyle))
            {
                fillStyle.FillStyle = data.FillStyle.Clone();
            }
        }
    }

    void FillStyleFillStyleChanged(object sender, EventArgs e)
    {
        SetColor();
    }

    /// <summary>
    /// Writes the fill choice for the selected layer's kind to Logic. Nothing happens during
    /// guarded updates, when no row is selected, or when the stored data already matches.
    /// </summary>
    void SetColor()
    {
        if (counter.IsCounting)
        {
            return;
        }

        var layer = SelectedBoardLayer;
        if (layer is null)
            return;

        LayerStackLogic.PatternData pattern;
        // Checked means the default color. A null pattern is written only when the layer currently
        // has filled pattern data.
        if (checkUseBoardColor.Checked)
        {
            pattern = null;
            if (!Logic.IsFilledPatternData(layer))
                return;
        }
        else
        {
            // Cloned so that later editor changes do not alter the stored pattern.
            pattern = new(fillStyle.FillStyle.Clone());
            if (Logic.IsFilledPatternData(layer) && Logic.GetPatternData(layer).FillStyle.Equals(pattern.FillStyle))
                return;
        }

        // The pattern is keyed by the layer's GoalType and DielectricType rather than by the layer
        // object.
        Logic.SetPatternData(layer.GoalType, layer.DielectricType, pattern);
        UpdateDataGridColor();
    }

    #endregion

    #region Buttons handlers...

    /// <summary>
    /// Setting DialogResult closes a modal form with OK. Applying the edits is left to the caller
    /// through Logic.
    /// </summary>
    void Apply(object sender, EventArgs e)
    {
        DialogResult = System.Windows.Forms.DialogResult.OK;
    }

    void Cancel(object sender, EventArgs e)
    {
        DialogResult = System.Windows.Forms.DialogResult.Cancel;
    }
    #endregion

    /// <summary>
    /// Custom-paints only Pattern cells (Tag -2). All other cells use the default drawing.
    /// </summary>
    void GridView_CustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
    {
        var layer = (dataGridView.GetRow(e.RowHandle) as BoardLayerRowData).Layer;
        if (layer == null)
        {
            return;
        }

        if (((int?)e.Column.Tag) == (-2))
        {
            var rect = e.Bounds;
            // Shrinks the cell by a fifth of its width and height on each side. For example, a
            // 100x20 cell gives Inflate(-20, -4), leaving a 60x12 swatch.
            rect.Inflate(-rect.Width / 5, -rect.Height / 5);
            var data = Logic.GetPatternData(layer);
            LineStyle outlineStyle = new()
            {
                Color = Colors.Black,
                Thickness = 0.5,
            };

            using(GraphicsDrawer drawer = new(e.Graphics, false))
            {
                LayerDrawHelper.DrawLayerRectangle(
                    drawer,
                    rect.Location.ToVector(),
                    rect.Size.ToVector(),
                    data.FillStyle,
                    outlineStyle);
            }
            // Stops the grid from also drawing the LegendPresenter text over the swatch.
            e.Handled = true;
        }
    }

    /// <summary>
    /// Repaints the panel so the border drawn by Style.DrawGrayBorder follows the new size.
    /// </summary>
    void Panel_Border_Resize(object? sender, EventArgs e)
    {
        Panel_Border.Refresh();
    }

    #region Group boxs

    void GroupBox_Paint(object? sender, PaintEventArgs e)
    {
        var box = sender as System.Windows.Forms.GroupBox;
        DrawGroupBox(box, e.Graphics, Style.DefaultTextColor, this.BackColor);
    }

    /// <summary>
    /// Replaces the group box's standard frame. It clears the whole box to the panel color, fills a
    /// header strip with headerBackgroundColor, and draws the caption vertically centred in that
    /// strip.
    /// </summary>
    private void DrawGroupBox(System.Windows.Forms.GroupBox? box, System.Drawing.Graphics g, System.Drawing.Color textColor, System.Drawing.Color headerBackgroundColor)
    {
        if (box is not null)
        {
            // Get the text's size.
            System.Drawing.Brush text_brush = new SolidBrush(textColor);
            System.Drawing.Brush back_brush = new SolidBrush(headerBackgroundColor);

            var text_size = g.MeasureString(box.Text, box.Font);

            // Fixed header height in pixels. A 13-pixel-high caption is drawn at y = (22 - 13) / 2
            // = 4.5.
            int backgroundHeight = 22;

            g.Clear(Panel_Border.BackColor);
            g.FillRectangle(back_brush, box.ClientRectangle.X, box.ClientRectangle.Y,
                box.ClientRectangle.Width, backgroundHeight);
            g.DrawString(box.Text, box.Font, text_brush, box.Padding.Left, (backgroundHeight - text_size.Height) / 2);
        }
    }

    #endregion

    /// <summary>
    /// One grid row. For default columns, property names must match the strings from
    /// GetGridColumnName, because bound columns use them as FieldName. Layer links the row back to
    /// its board layer.
    /// </summary>
    public class BoardLayerRowData
    {
        public bool Visible { get; set; }
        public LegendPresenter Pattern { get; set; }
        public string Name { get; set; }
        public string Material { get; set; }
        public string Thickness { get; set; }
        public string Dielectric { get; set; }
        public string GoalDescription { get; set; }
        public string Gerber { get; set; }
        public string Df { get; set; }
        public string Dk { get; set; }
        public string Process { get; set; }
        public string Manufacturer { get; set; }
        public string Frequency { get; set; }
        public string GlassTransTemp { get; set; }
        public string Comment { get; set; }
        public string Note { get; set; }
        public string Weight { get; set; }
        public string Description { get; set; }
        public string Constructions { get; set; }
        public string Solid { get; set; }
        public string Resin { get; set; }
        public string ElectricLayerNumber { get; set; }
        public BoardLayer Layer { get; set; }
    }

    /// <summary>
    /// Value of the Pattern cell. The cell is custom-drawn, so ToString supplies text only where
    /// the default drawing is used.
    /// </summary>
    public class LegendPresenter
    {
        public LegendPresenter(BoardLayer layer)
        {
            Layer = layer;
        }

        public BoardLayer Layer { get; private set; }

        public override string ToString()
        {
            return Layer.LayerType.ToString();
        }
    }

    /// <summary>
    /// Value stored in each checked combo item. ColumnIndex carries the column id, and ToString
    /// gives the text the combo displays.
    /// </summary>
    public class ColumnPresenter
    {
        public ColumnPresenter(int columnIndex, string name)
        {
            ColumnIndex = columnIndex;
            Name = name;
        }

        public int ColumnIndex { get; private set; }
        public string Name { get; private set; }

        public override string ToString()
        {
            return Name;
        }
    }
}

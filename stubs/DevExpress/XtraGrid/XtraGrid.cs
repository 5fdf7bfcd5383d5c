// Plain stand-in for the DevExpress WinForms grid (DevExpress.XtraGrid), which no registry serves. The grid
// control hands its DataSource (a list) to its view; the view's rows are the list's items (row handle = list
// index), bound columns read and write the row's property named FieldName, unbound columns go through
// CustomUnboundColumnData, and focus and cell changes raise the view's events. It draws nothing. Only the
// members the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Data;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Base;

namespace DevExpress.XtraGrid
{
    public class GridControl : Control, ISupportInitialize
    {
        private object dataSource;
        private BaseView mainView;

        public List<BaseView> ViewCollection { get; } = new List<BaseView>();

        /// <summary>The editors its columns use.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItemCollection RepositoryItems { get; } = new DevExpress.XtraEditors.Repository.RepositoryItemCollection();

        public ControlNavigator EmbeddedNavigator { get; } = new ControlNavigator();

        public GridLevelNode LevelTree { get; } = new GridLevelNode();

        /// <summary>The view that has the focus: the main view.</summary>
        public BaseView FocusedView => MainView;

        /// <summary>A key pressed in the grid, before the view handles it.</summary>
        public event KeyEventHandler ProcessGridKey;

        protected override void OnKeyDown(KeyEventArgs e)
        {
            ProcessGridKey?.Invoke(this, e);
            base.OnKeyDown(e);
        }

        /// <summary>Reads the rows of the data source again.</summary>
        public void RefreshDataSource()
        {
            MainView?.OnDataSourceChanged();
            Invalidate();
        }

        public BaseView MainView
        {
            get => mainView;
            set
            {
                mainView = value;
                if (value != null)
                    value.GridControl = this;
            }
        }

        public object DataSource
        {
            get => dataSource;
            set
            {
                dataSource = value;
                MainView?.OnDataSourceChanged();
            }
        }

        internal IList Rows => dataSource as IList ?? (dataSource as IListSource)?.GetList() ?? (dataSource is IEnumerable e ? e.Cast<object>().ToList() : null);

        /// <summary>Sets the paint style of every view of the grid.</summary>
        public void SwitchPaintStyle(string paintStyleName)
        {
            foreach (var view in ViewCollection)
                view.PaintStyleName = paintStyleName;
            if (MainView != null)
                MainView.PaintStyleName = paintStyleName;
        }

        /// <summary>
        /// BeginInit and EndInit do nothing in this stub. In DevExpress, BeginInit starts a batch
        /// of initialization that EndInit completes, and the grid defers applying its settings
        /// until then.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }
}

namespace DevExpress.XtraGrid
{
    public class ControlNavigator
    {
        public Padding Margin { get; set; }
    }

    /// <summary>A level of the grid's detail views: the relation it shows and its child levels.</summary>
    public class GridLevelNode
    {
        public string RelationName { get; set; }

        public GridLevelNodeCollection Nodes { get; } = new GridLevelNodeCollection();
    }

    public class GridLevelNodeCollection : System.Collections.ObjectModel.Collection<GridLevelNode>
    {
        public void AddRange(GridLevelNode[] nodes)
        {
            foreach (var node in nodes)
                Add(node);
        }
    }
}

namespace DevExpress.XtraGrid.Columns
{
    public class OptionsColumn
    {
        public DefaultBoolean AllowGroup { get; set; } = DefaultBoolean.Default;
        public bool AllowMove { get; set; } = true;
        public bool AllowEdit { get; set; } = true;
        public bool ReadOnly { get; set; }
        public DefaultBoolean AllowSort { get; set; } = DefaultBoolean.Default;
        public bool FixedWidth { get; set; }
    }

    public class OptionsColumnFilter
    {
        public bool AllowFilter { get; set; } = true;
        public bool AllowAutoFilter { get; set; } = true;
    }

    public class GridColumn
    {
        private bool visible;

        internal GridColumnCollection Collection { get; set; }

        public string Name { get; set; }
        public string Caption { get; set; }
        public string FieldName { get; set; }
        public object Tag { get; set; }
        public int Width { get; set; }
        public UnboundColumnType UnboundType { get; set; }
        public OptionsColumn OptionsColumn { get; } = new OptionsColumn();
        public OptionsColumnFilter OptionsFilter { get; } = new OptionsColumnFilter();
        public AppearanceObject AppearanceCell { get; } = new AppearanceObject();

        /// <summary>The editor of the column's cells; null for a plain text editor.</summary>
        public DevExpress.XtraEditors.Repository.RepositoryItem ColumnEdit { get; set; }

        public bool Visible
        {
            get => visible;
            set => visible = value;
        }

        /// <summary>Position among the visible columns; -1 when hidden or not in a view.</summary>
        public int VisibleIndex
        {
            get => visible && Collection != null ? Collection.Where(c => c.Visible).ToList().IndexOf(this) : -1;
            // Setting a position only shows or hides the column in this stub, and the number
            // itself is dropped, so columns keep their collection order. In DevExpress, the column
            // also moves to that place among the visible columns.
            set => Visible = value >= 0;
        }
    }

    public class GridColumnCollection : System.Collections.ObjectModel.Collection<GridColumn>
    {
        public GridColumn this[string name] => this.FirstOrDefault(c => c.Name == name || c.FieldName == name);

        public void AddRange(GridColumn[] columns)
        {
            foreach (var column in columns)
                Add(column);
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            item.Collection = this;
            base.InsertItem(index, item);
        }

        protected override void ClearItems()
        {
            foreach (var column in this)
                column.Collection = null;
            base.ClearItems();
        }
    }
}

namespace DevExpress.XtraGrid.Views.Base
{
    public class BaseView : Component, ISupportInitialize
    {
        public GridControl GridControl { get; set; }

        public string Name { get; set; }

        public string PaintStyleName { get; set; }

        protected internal virtual void OnDataSourceChanged()
        {
        }

        public virtual void Invalidate()
        {
            GridControl?.Invalidate();
        }

        /// <summary>
        /// This BeginInit and the EndInit below do nothing for the view in this stub. In
        /// DevExpress, they bracket the view's initialization.
        /// </summary>
        public void BeginInit()
        {
        }

        public void EndInit()
        {
        }
    }

    public class CustomColumnDataEventArgs : EventArgs
    {
        internal CustomColumnDataEventArgs(GridColumn column, int listSourceRowIndex, object row, object value, bool isGetData)
        {
            Column = column;
            ListSourceRowIndex = listSourceRowIndex;
            Row = row;
            Value = value;
            IsGetData = isGetData;
        }

        public GridColumn Column { get; }
        public int ListSourceRowIndex { get; }
        public object Row { get; }
        public object Value { get; set; }
        public bool IsGetData { get; }
        public bool IsSetData => !IsGetData;
    }

    public delegate void CustomColumnDataEventHandler(object sender, CustomColumnDataEventArgs e);

    public class FocusedRowChangedEventArgs : EventArgs
    {
        public FocusedRowChangedEventArgs(int prevFocusedRowHandle, int focusedRowHandle)
        {
            PrevFocusedRowHandle = prevFocusedRowHandle;
            FocusedRowHandle = focusedRowHandle;
        }

        public int PrevFocusedRowHandle { get; }
        public int FocusedRowHandle { get; }
    }

    public delegate void FocusedRowChangedEventHandler(object sender, FocusedRowChangedEventArgs e);

    public class FocusedColumnChangedEventArgs : EventArgs
    {
        public FocusedColumnChangedEventArgs(GridColumn prevFocusedColumn, GridColumn focusedColumn)
        {
            PrevFocusedColumn = prevFocusedColumn;
            FocusedColumn = focusedColumn;
        }

        public GridColumn PrevFocusedColumn { get; }
        public GridColumn FocusedColumn { get; }
    }

    public delegate void FocusedColumnChangedEventHandler(object sender, FocusedColumnChangedEventArgs e);

    public class CellValueChangedEventArgs : EventArgs
    {
        public CellValueChangedEventArgs(int rowHandle, GridColumn column, object value)
        {
            RowHandle = rowHandle;
            Column = column;
            Value = value;
        }

        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object Value { get; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class RowCellCustomDrawEventArgs : EventArgs
    {
        public RowCellCustomDrawEventArgs(Graphics graphics, Rectangle bounds, int rowHandle, GridColumn column, object cellValue)
        {
            Graphics = graphics;
            Bounds = bounds;
            RowHandle = rowHandle;
            Column = column;
            CellValue = cellValue;
        }

        public Graphics Graphics { get; }
        public Rectangle Bounds { get; }
        public int RowHandle { get; }
        public GridColumn Column { get; }
        public object CellValue { get; }
        public bool Handled { get; set; }
    }

    public delegate void RowCellCustomDrawEventHandler(object sender, RowCellCustomDrawEventArgs e);

    /// <summary>The text a cell shows for its value; handlers may replace DisplayText.</summary>
    public class CustomColumnDisplayTextEventArgs : EventArgs
    {
        public CustomColumnDisplayTextEventArgs(GridColumn column, object value, string displayText)
        {
            Column = column;
            Value = value;
            DisplayText = displayText;
        }

        public GridColumn Column { get; }
        public object Value { get; }
        public string DisplayText { get; set; }
    }

    public delegate void CustomColumnDisplayTextEventHandler(object sender, CustomColumnDisplayTextEventArgs e);

    public class RowObjectEventArgs : EventArgs
    {
        public RowObjectEventArgs(int rowHandle, object row)
        {
            RowHandle = rowHandle;
            Row = row;
        }

        public int RowHandle { get; }
        public object Row { get; }
    }

    public delegate void RowObjectEventHandler(object sender, RowObjectEventArgs e);
}

namespace DevExpress.XtraGrid.Views.Grid
{
    public class GridOptionsCustomization
    {
        public bool AllowGroup { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowFilter { get; set; } = true;
    }

    public class GridOptionsSelection
    {
        public bool EnableAppearanceFocusedCell { get; set; } = true;
        public bool MultiSelect { get; set; }
    }

    public class GridOptionsBehavior
    {
        public bool KeepFocusedRowOnUpdate { get; set; } = true;
    }

    public class GridOptionsFilter
    {
        public bool AllowColumnMRUFilterList { get; set; } = true;
        public bool AllowFilterEditor { get; set; } = true;
        public bool AllowMRUFilterList { get; set; } = true;
    }

    public class GridOptionsFind
    {
        public bool ShowFindButton { get; set; } = true;
        public bool AllowFindPanel { get; set; } = true;
    }

    public class GridOptionsView
    {
        public bool ShowGroupPanel { get; set; } = true;
        public bool EnableAppearanceEvenRow { get; set; }
        public bool EnableAppearanceOddRow { get; set; }
        public DefaultBoolean ShowHorizontalLines { get; set; } = DefaultBoolean.Default;
        public DefaultBoolean ShowVerticalLines { get; set; } = DefaultBoolean.Default;
        public bool ShowIndicator { get; set; } = true;
        public DefaultBoolean ColumnHeaderAutoHeight { get; set; } = DefaultBoolean.Default;
        public bool RowAutoHeight { get; set; }
    }

    public class GridOptionsMenu
    {
        public bool EnableColumnMenu { get; set; } = true;
        public bool EnableGroupPanelMenu { get; set; } = true;
    }

    public class GridViewAppearances
    {
        public AppearanceObject HideSelectionRow { get; } = new AppearanceObject();
        public AppearanceObject Row { get; } = new AppearanceObject();
        public AppearanceObject FocusedRow { get; } = new AppearanceObject();
        public AppearanceObject SelectedRow { get; } = new AppearanceObject();
        public AppearanceObject GroupPanel { get; } = new AppearanceObject();

        public void Reset()
        {
            HideSelectionRow.Reset();
            Row.Reset();
            FocusedRow.Reset();
            SelectedRow.Reset();
            GroupPanel.Reset();
        }
    }

    public class PopupMenuShowingEventArgs : EventArgs
    {
        public bool Allow { get; set; } = true;
    }

    public delegate void PopupMenuShowingEventHandler(object sender, PopupMenuShowingEventArgs e);

    /// <summary>A table view over the grid's rows: columns, focus, cell values and their events.</summary>
    public class GridView : BaseView
    {
        public const int InvalidRowHandle = int.MinValue + 1;

        private int focusedRowHandle = InvalidRowHandle;
        private GridColumn focusedColumn;

        public GridView()
        {
        }

        public GridView(GridControl grid)
        {
            GridControl = grid;
        }

        public GridColumnCollection Columns { get; } = new GridColumnCollection();
        public GridOptionsCustomization OptionsCustomization { get; } = new GridOptionsCustomization();
        public GridOptionsFilter OptionsFilter { get; } = new GridOptionsFilter();
        public GridOptionsFind OptionsFind { get; } = new GridOptionsFind();
        public GridOptionsView OptionsView { get; } = new GridOptionsView();
        public GridOptionsMenu OptionsMenu { get; } = new GridOptionsMenu();
        public GridViewAppearances Appearance { get; } = new GridViewAppearances();
        public GridOptionsSelection OptionsSelection { get; } = new GridOptionsSelection();
        public GridOptionsBehavior OptionsBehavior { get; } = new GridOptionsBehavior();

        /// <summary>The in-place editor while a cell is edited; null otherwise.</summary>
        public BaseEdit ActiveEditor { get; private set; }

        public event RowCellCustomDrawEventHandler CustomDrawCell;
        public event FocusedRowChangedEventHandler FocusedRowChanged;
        public event FocusedColumnChangedEventHandler FocusedColumnChanged;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler ShownEditor;
        public event PopupMenuShowingEventHandler PopupMenuShowing;
        public event CustomColumnDataEventHandler CustomUnboundColumnData;
        public event CancelEventHandler ShowingEditor;
        public event DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventHandler ValidatingEditor;
        public event RowObjectEventHandler RowUpdated;
        public event KeyEventHandler KeyDown;

        private readonly List<int> selectedRows = new List<int>();

        private IList Rows => GridControl?.Rows;

        public int RowCount => Rows?.Count ?? 0;

        public int DataRowCount => RowCount;

        public int SelectedRowsCount => GetSelectedRows().Length;

        /// <summary>The selected rows; without a selection of its own, the focused row.</summary>
        public int[] GetSelectedRows()
        {
            var rows = selectedRows.Where(IsValidRowHandle).ToArray();
            return rows.Length > 0 || !IsValidRowHandle(FocusedRowHandle) ? rows : new[] { FocusedRowHandle };
        }

        public void SelectRow(int rowHandle)
        {
            if (IsValidRowHandle(rowHandle) && !selectedRows.Contains(rowHandle))
                selectedRows.Add(rowHandle);
        }

        public void ClearSelection()
        {
            selectedRows.Clear();
        }

        /// <summary>Reads the rows again, keeping the focus on a valid row.</summary>
        public void RefreshData()
        {
            selectedRows.RemoveAll(row => !IsValidRowHandle(row));
            if (!IsValidRowHandle(FocusedRowHandle))
                FocusedRowHandle = RowCount > 0 ? RowCount - 1 : InvalidRowHandle;
            Invalidate();
        }

        /// <summary>Passes a key pressed in the view to its handlers.</summary>
        public void RaiseKeyDown(KeyEventArgs e)
        {
            KeyDown?.Invoke(this, e);
        }

        public int FocusedRowHandle
        {
            get => focusedRowHandle;
            set
            {
                if (focusedRowHandle == value)
                    return;
                var previous = focusedRowHandle;
                focusedRowHandle = value;
                FocusedRowChanged?.Invoke(this, new FocusedRowChangedEventArgs(previous, value));
            }
        }

        public GridColumn FocusedColumn
        {
            get => focusedColumn;
            set
            {
                if (focusedColumn == value)
                    return;
                var previous = focusedColumn;
                focusedColumn = value;
                FocusedColumnChanged?.Invoke(this, new FocusedColumnChangedEventArgs(previous, value));
            }
        }

        protected internal override void OnDataSourceChanged()
        {
            FocusedRowHandle = RowCount > 0 ? 0 : InvalidRowHandle;
        }

        public bool IsValidRowHandle(int rowHandle) => rowHandle >= 0 && rowHandle < RowCount;

        /// <summary>
        /// Row handles equal list indexes in this stub, because it never sorts, filters or groups
        /// rows. In DevExpress, a handle can differ from the data source index once rows are sorted
        /// or filtered, and group rows get negative handles.
        /// </summary>
        public int GetRowHandle(int dataSourceIndex) => IsValidRowHandle(dataSourceIndex) ? dataSourceIndex : InvalidRowHandle;

        public int GetDataSourceRowIndex(int rowHandle) => IsValidRowHandle(rowHandle) ? rowHandle : -1;

        public object GetRow(int rowHandle) => IsValidRowHandle(rowHandle) ? Rows[rowHandle] : null;

        public object GetRowCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null)
                return null;
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                var e = new CustomColumnDataEventArgs(column, rowHandle, row, null, true);
                CustomUnboundColumnData?.Invoke(this, e);
                return e.Value;
            }

            return TypeDescriptor.GetProperties(row)[column.FieldName ?? string.Empty]?.GetValue(row);
        }

        public void SetRowCellValue(int rowHandle, GridColumn column, object value)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null)
                return;
            if (column.UnboundType != UnboundColumnType.Bound)
            {
                CustomUnboundColumnData?.Invoke(this, new CustomColumnDataEventArgs(column, rowHandle, row, value, false));
            }
            else
            {
                var property = TypeDescriptor.GetProperties(row)[column.FieldName ?? string.Empty];
                if (property == null || property.IsReadOnly)
                    return;
                property.SetValue(row, value);
            }

            CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(rowHandle, column, value));
        }

        /// <summary>Starts editing the focused cell in a text editor holding its value.</summary>
        public void ShowEditor()
        {
            if (FocusedColumn == null || !FocusedColumn.OptionsColumn.AllowEdit || FocusedColumn.OptionsColumn.ReadOnly || !IsValidRowHandle(FocusedRowHandle))
                return;
            var showing = new CancelEventArgs();
            ShowingEditor?.Invoke(this, showing);
            if (showing.Cancel)
                return;
            // The editor is always a TextEdit in this stub, whatever ColumnEdit holds. DevExpress
            // builds the in-place editor from the column's repository item.
            ActiveEditor = new TextEdit { EditValue = GetRowCellValue(FocusedRowHandle, FocusedColumn) };
            ShownEditor?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Ends editing, storing the editor's value in the focused cell.</summary>
        public void CloseEditor()
        {
            var editor = ActiveEditor;
            if (editor == null)
                return;
            // ActiveEditor is cleared before validation runs, so a value that a ValidatingEditor
            // handler marks invalid throws the edit away in this stub. In DevExpress, an invalid
            // value keeps the editor open.
            ActiveEditor = null;
            var validate = new DevExpress.XtraEditors.Controls.BaseContainerValidateEditorEventArgs(editor.EditValue);
            ValidatingEditor?.Invoke(this, validate);
            if (!validate.Valid)
                return;
            SetRowCellValue(FocusedRowHandle, FocusedColumn, validate.Value);
            RowUpdated?.Invoke(this, new RowObjectEventArgs(FocusedRowHandle, GetRow(FocusedRowHandle)));
        }

        /// <summary>Asks whether the grid's context menu may open.</summary>
        public bool RaisePopupMenuShowing()
        {
            var e = new PopupMenuShowingEventArgs();
            PopupMenuShowing?.Invoke(this, e);
            return e.Allow;
        }

        /// <summary>Lets the handlers paint a cell; true when one of them did.</summary>
        public bool RaiseCustomDrawCell(Graphics graphics, Rectangle bounds, int rowHandle, GridColumn column)
        {
            var e = new RowCellCustomDrawEventArgs(graphics, bounds, rowHandle, column, GetRowCellValue(rowHandle, column));
            CustomDrawCell?.Invoke(this, e);
            return e.Handled;
        }
    }
}

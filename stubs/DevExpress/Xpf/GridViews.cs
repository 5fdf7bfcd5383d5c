// Plain stand-in for the DevExpress control library (DevExpress.Xpf.Grid views), which no registry
// serves. A view keeps the grid's focus, search and editing state; it draws nothing. Only the types
// and members the parts call.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using DevExpress.Xpf.Editors;

namespace DevExpress.Xpf.Grid
{
    public enum SearchPanelParseMode
    {
        Mixed,
        Exact,
        And,
        Or
    }

    public class FilterPopupEventArgs : RoutedEventArgs
    {
        public ColumnBase Column { get; set; }

        public ComboBoxEdit ComboBoxEdit { get; set; }
    }

    public delegate void FilterPopupEventHandler(object sender, FilterPopupEventArgs e);

    public class GridMenuInfo
    {
        public GridMenuType MenuType { get; set; }
    }

    public class GridMenuEventArgs : RoutedEventArgs
    {
        public GridMenuType? MenuType { get; set; }

        public GridMenuInfo MenuInfo { get; set; }

        public List<object> Customizations { get; } = new List<object>();
    }

    public delegate void GridMenuEventHandler(object sender, GridMenuEventArgs e);

    public class CellValueChangedEventArgs : RoutedEventArgs
    {
        public GridColumn Column { get; set; }

        public int RowHandle { get; set; }

        public object Value { get; set; }

        public object OldValue { get; set; }

        public object Row { get; set; }
    }

    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class GridCellValidationEventArgs : RoutedEventArgs
    {
        public object Value { get; set; }

        public object Row { get; set; }

        public int RowHandle { get; set; }

        public GridColumn Column { get; set; }

        public bool IsValid { get; set; } = true;

        public object ErrorContent { get; set; }
    }

    public delegate void GridCellValidationEventHandler(object sender, GridCellValidationEventArgs e);

    public class ShowingEditorEventArgs : CancelEventArgs
    {
        public int RowHandle { get; set; }

        public GridColumn Column { get; set; }
    }

    public delegate void ShowingEditorEventHandler(object sender, ShowingEditorEventArgs e);

    public class GridViewHitInfoBase
    {
        public int RowHandle { get; set; } = int.MinValue;

        public GridColumn Column { get; set; }

        public bool InRow => RowHandle != int.MinValue;
    }

    public class TableViewHitInfo : GridViewHitInfoBase
    {
        public BaseColumn Band { get; set; }

        public TableViewHitTest HitTest { get; set; }
    }

    public class TreeListViewHitInfo : GridViewHitInfoBase
    {
    }

    public class RowData
    {
        public object Row { get; set; }

        public int RowHandle { get; set; }
    }

    public interface IGridDataRow
    {
        RowData RowData { get; }
    }

    /// <summary>
    /// Base of every view. FocusedRowHandle follows the grid's current item.
    /// </summary>
    public class DataViewBase : Control
    {
        public static readonly DependencyProperty FocusedRowHandleProperty = DependencyProperty.Register(nameof(FocusedRowHandle), typeof(int), typeof(DataViewBase), new FrameworkPropertyMetadata(int.MinValue, OnFocusedRowHandleChanged));
        public static readonly DependencyProperty SearchStringProperty = DependencyProperty.Register(nameof(SearchString), typeof(string), typeof(DataViewBase), new PropertyMetadata(null));
        public static readonly DependencyProperty AllowEditingProperty = DependencyProperty.Register(nameof(AllowEditing), typeof(bool), typeof(DataViewBase), new PropertyMetadata(true));
        public static readonly DependencyProperty NavigationStyleProperty = DependencyProperty.Register(nameof(NavigationStyle), typeof(GridViewNavigationStyle), typeof(DataViewBase), new PropertyMetadata(GridViewNavigationStyle.Cell));

        public GridControl DataControl { get; internal set; }

        public GridControl Grid => DataControl;

        public int FocusedRowHandle
        {
            get => (int)GetValue(FocusedRowHandleProperty);
            set => SetValue(FocusedRowHandleProperty, value);
        }

        public string SearchString
        {
            get => (string)GetValue(SearchStringProperty);
            set => SetValue(SearchStringProperty, value);
        }

        public bool AllowEditing
        {
            get => (bool)GetValue(AllowEditingProperty);
            set => SetValue(AllowEditingProperty, value);
        }

        public GridViewNavigationStyle NavigationStyle
        {
            get => (GridViewNavigationStyle)GetValue(NavigationStyleProperty);
            set => SetValue(NavigationStyleProperty, value);
        }

        public SearchPanelParseMode SearchPanelParseMode { get; set; }

        public bool SearchPanelAllowFilter { get; set; } = true;

        public bool SearchPanelHighlightResults { get; set; } = true;

        public int SearchDelay { get; set; }

        public DevExpress.Xpf.Editors.FindMode SearchPanelFindMode { get; set; }

        public bool IsEditFormVisible { get; set; }

        public int TopRowIndex { get; set; }

        public IList<GridColumn> VisibleColumns => DataControl?.Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList() ?? new List<GridColumn>();

        public BaseEditSettingsHolder ActiveEditor { get; } = new BaseEditSettingsHolder();

        /// <summary>
        /// Does nothing in this stub; in DevExpress, CommitEditing validates the active editor and
        /// posts its value to the data source.
        /// </summary>
        public virtual void CommitEditing()
        {
        }

        /// <summary>
        /// Empty here, so no edited value is ever posted; DevExpress posts the value of the active
        /// in-place editor to the data source.
        /// </summary>
        public void PostEditor()
        {
        }

        /// <summary>
        /// ShowEditor and HideEditor do nothing here; in DevExpress they open the focused cell's
        /// in-place editor and close the active one.
        /// </summary>
        public void ShowEditor()
        {
        }

        public void HideEditor()
        {
        }

        /// <summary>
        /// Only records the handle as TopRowIndex and ignores negative handles, which DevExpress
        /// gives to group rows; the real view scrolls the row into sight.
        /// </summary>
        public void ScrollIntoView(int rowHandle)
        {
            if (rowHandle >= 0)
                TopRowIndex = rowHandle;
        }

        public void ScrollIntoView(object row)
        {
            var index = DataControl?.Rows.IndexOf(row) ?? -1;
            ScrollIntoView(index);
        }

        public void MoveNextRow()
        {
            if (DataControl != null && FocusedRowHandle + 1 < DataControl.VisibleRowCount)
                FocusedRowHandle++;
        }

        public void MovePrevRow()
        {
            if (FocusedRowHandle > 0)
                FocusedRowHandle--;
        }

        public void MoveFirstRow()
        {
            if (DataControl?.VisibleRowCount > 0)
                FocusedRowHandle = 0;
        }

        public void MoveLastRow()
        {
            if (DataControl?.VisibleRowCount > 0)
                FocusedRowHandle = DataControl.VisibleRowCount - 1;
        }

        /// <summary>
        /// The stand-in draws no cells, so there is no cell element to give.
        /// </summary>
        public FrameworkElement GetCellElementByRowHandleAndColumn(int rowHandle, ColumnBase column) => null;

        public FrameworkElement GetRowElementByRowHandle(int rowHandle)
        {
            var row = DataControl?.GetRow(rowHandle);
            return row == null ? null : new RowElement(new RowData { Row = row, RowHandle = rowHandle });
        }

        private static void OnFocusedRowHandleChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var view = (DataViewBase)d;
            if (view.DataControl != null)
                view.DataControl.CurrentItem = view.DataControl.GetRow((int)e.NewValue);
        }

        private class RowElement : FrameworkElement, IGridDataRow
        {
            public RowElement(RowData rowData)
            {
                RowData = rowData;
            }

            public RowData RowData { get; }
        }
    }

    /// <summary>
    /// Placeholder for the editor a view has open.
    /// </summary>
    public class BaseEditSettingsHolder
    {
        public object EditValue { get; set; }
    }

    public class GridDataViewBase : DataViewBase
    {
        public event GridMenuEventHandler ShowGridMenu;

        public event FilterPopupEventHandler ShowFilterPopup;

        public event CellValueChangedEventHandler CellValueChanging;

        public event CellValueChangedEventHandler CellValueChanged;

        public event ShowingEditorEventHandler ShowingEditor;

        public bool ShowGroupPanel { get; set; } = true;

        /// <summary>
        /// ShowFilterEditor, BestFitColumn and BestFitColumns are empty here; in DevExpress they
        /// open the filter editor dialog and resize columns to fit their content.
        /// </summary>
        public void ShowFilterEditor(ColumnBase defaultColumn)
        {
        }

        public void BestFitColumn(GridColumn column)
        {
        }

        public void BestFitColumns()
        {
        }

        protected virtual bool CanStartDrag(GridColumnHeaderBase header) => true;

        protected void RaiseCellValueChanging(CellValueChangedEventArgs e) => CellValueChanging?.Invoke(this, e);

        protected void RaiseCellValueChanged(CellValueChangedEventArgs e) => CellValueChanged?.Invoke(this, e);

        protected void RaiseShowingEditor(ShowingEditorEventArgs e) => ShowingEditor?.Invoke(this, e);

        protected void RaiseShowGridMenu(GridMenuEventArgs e) => ShowGridMenu?.Invoke(this, e);

        protected void RaiseShowFilterPopup(FilterPopupEventArgs e) => ShowFilterPopup?.Invoke(this, e);
    }

    public class GridViewBase : GridDataViewBase
    {
    }

    public class TableView : GridViewBase
    {
        /// <summary>
        /// Resolves only the row: it takes the handle of the nearest IGridDataRow ancestor and sets
        /// HitTest to Row or None, leaving Column and Band unset; DevExpress also works out the
        /// column, the header and the other zones.
        /// </summary>
        public TableViewHitInfo CalcHitInfo(DependencyObject d)
        {
            var handle = RowHandleOf(d);
            return new TableViewHitInfo { RowHandle = handle, HitTest = handle == int.MinValue ? TableViewHitTest.None : TableViewHitTest.Row };
        }

        public TableViewHitInfo CalcHitInfo(Point point)
        {
            return CalcHitInfo(InputHitTest(point) as DependencyObject);
        }

        internal static int RowHandleOf(DependencyObject d)
        {
            while (d != null)
            {
                if (d is IGridDataRow row)
                    return row.RowData.RowHandle;
                d = VisualTreeHelper.GetParent(d);
            }
            return int.MinValue;
        }
    }

    /// <summary>
    /// A node of a TreeListView: one item of the source and its child nodes.
    /// </summary>
    public class TreeListNode
    {
        public TreeListNode(object content, int rowHandle) : this(content, rowHandle, null)
        {
        }

        public TreeListNode(object content, int rowHandle, TreeListNode parentNode)
        {
            Content = content;
            RowHandle = rowHandle;
            ParentNode = parentNode;
        }

        public TreeListNode ParentNode { get; }

        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;

        public void ExpandAll()
        {
            IsExpanded = true;
            foreach (var node in Nodes)
                node.ExpandAll();
        }

        public object Content { get; }

        public int RowHandle { get; }

        public bool IsExpanded { get; set; }

        public TreeListNodeCollection Nodes { get; } = new TreeListNodeCollection();
    }

    public class TreeListNodeCollection : Collection<TreeListNode>
    {
    }

    /// <summary>
    /// A view that shows the rows as a tree; its nodes are built from the grid's items source
    /// through ChildNodesPath, handles numbered depth first.
    /// </summary>
    public class TreeListView : GridDataViewBase
    {
        public string ChildNodesPath { get; set; }

        /// <summary>
        /// Each read builds a new tree from the items source, so IsExpanded or ExpandAll set on
        /// nodes from one read is lost on the next. GetNodeByContent and GetNodeByRowHandle rebuild
        /// the tree as well, while DevExpress keeps one node collection for the view.
        /// </summary>
        public TreeListNodeCollection Nodes
        {
            get
            {
                var nodes = new TreeListNodeCollection();
                int handle = 0;
                foreach (var item in DataControl?.Rows ?? new object[0])
                    nodes.Add(Build(item, null, ref handle));
                return nodes;
            }
        }

        public TreeListNode GetNodeByContent(object content) => AllNodes().FirstOrDefault(n => Equals(n.Content, content));

        public TreeListNode GetNodeByRowHandle(int rowHandle) => AllNodes().FirstOrDefault(n => n.RowHandle == rowHandle);

        public TreeListViewHitInfo CalcHitInfo(DependencyObject d)
        {
            return new TreeListViewHitInfo { RowHandle = TableView.RowHandleOf(d) };
        }

        private IEnumerable<TreeListNode> AllNodes()
        {
            var stack = new Stack<TreeListNode>(Nodes.Reverse());
            while (stack.Count > 0)
            {
                var node = stack.Pop();
                yield return node;
                foreach (var child in node.Nodes.Reverse())
                    stack.Push(child);
            }
        }

        private TreeListNode Build(object item, TreeListNode parent, ref int handle)
        {
            var node = new TreeListNode(item, handle++, parent);
            if (!string.IsNullOrEmpty(ChildNodesPath) && item?.GetType().GetProperty(ChildNodesPath)?.GetValue(item, null) is System.Collections.IEnumerable children)
            {
                foreach (var child in children)
                    node.Nodes.Add(Build(child, node, ref handle));
            }
            return node;
        }
    }
}

namespace DevExpress.Xpf.Grid.DragDrop
{
    public enum DropTargetType
    {
        None,
        InsertRowsBefore,
        InsertRowsAfter,
        InsertRowsIntoNode,
        DataArea
    }

    public class GridStartDragEventArgs : RoutedEventArgs
    {
        public object Row { get; set; }

        public bool CanDrag { get; set; } = true;
    }

    public class GridDragOverEventArgs : RoutedEventArgs
    {
        public object TargetRow { get; set; }

        public DropTargetType DropTargetType { get; set; }

        public bool ShowDragInfo { get; set; } = true;

        public bool AllowDrop { get; set; } = true;
    }

    /// <summary>
    /// Drag and drop of grid rows; the handlers decide whether a drag may start and where a drop
    /// is allowed.
    /// </summary>
    public class GridDragDropManager : System.Windows.Interactivity.Behavior<GridControl>
    {
        public event EventHandler<GridStartDragEventArgs> StartDrag;

        public event EventHandler<GridDragOverEventArgs> DragOver;

        public bool CanStartDrag(object row)
        {
            var e = new GridStartDragEventArgs { Row = row };
            StartDrag?.Invoke(this, e);
            return e.CanDrag;
        }

        public bool CanDrop(object targetRow, DropTargetType dropTargetType)
        {
            var e = new GridDragOverEventArgs { TargetRow = targetRow, DropTargetType = dropTargetType };
            DragOver?.Invoke(this, e);
            return e.AllowDrop;
        }
    }
}

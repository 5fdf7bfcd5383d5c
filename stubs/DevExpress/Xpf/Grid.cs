// Plain stand-in for the DevExpress control library (DevExpress.Xpf.Grid), which no registry
// serves. A GridControl here holds its items, columns, bands and view and answers row questions
// from its items source; it draws nothing of its own. Only the types and members the parts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using DevExpress.Data;
using DevExpress.Data.Filtering;
using DevExpress.Utils;
using DevExpress.Xpf.Editors.Settings;

[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid")]
[assembly: XmlnsDefinition("http://schemas.devexpress.com/winfx/2008/xaml/grid", "DevExpress.Xpf.Grid.DragDrop")]

namespace DevExpress.Xpf.Grid
{
    public enum ClipboardCopyMode
    {
        Default,
        None,
        ExcludeHeader,
        IncludeHeader
    }

    public enum GridViewNavigationStyle
    {
        Row,
        Cell,
        None
    }

    public enum GridMenuType
    {
        Column,
        GroupPanel,
        TotalSummary,
        RowCell,
        GroupFooter,
        FixedTotalSummary,
        Band,
        GroupRow
    }

    public enum TableViewHitTest
    {
        None,
        Row,
        RowCell,
        ColumnHeader,
        BandHeader,
        GroupPanel
    }

    public enum MultiSelectMode
    {
        None,
        Row,
        Cell
    }

    /// <summary>
    /// A column width in device-independent units.
    /// </summary>
    public struct GridColumnWidth
    {
        public GridColumnWidth(double value)
        {
            Value = value;
        }

        public double Value { get; }

        public static implicit operator GridColumnWidth(double value) => new GridColumnWidth(value);

        public static explicit operator double(GridColumnWidth width) => width.Value;
    }

    /// <summary>
    /// Column base: field, header, visibility and order, sorting and grouping.
    /// </summary>
    public class BaseColumn : FrameworkContentElement
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(nameof(Header), typeof(object), typeof(BaseColumn));
        public static readonly DependencyProperty VisibleProperty = DependencyProperty.Register(nameof(Visible), typeof(bool), typeof(BaseColumn), new PropertyMetadata(true, (d, e) => ((BaseColumn)d).VisibilityChanged?.Invoke(d, EventArgs.Empty)));
        public static readonly DependencyProperty VisibleIndexProperty = DependencyProperty.Register(nameof(VisibleIndex), typeof(int), typeof(BaseColumn), new PropertyMetadata(-1));
        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register(nameof(Width), typeof(GridColumnWidth), typeof(BaseColumn), new PropertyMetadata(new GridColumnWidth(100d)));
        /// <summary>
        /// ActualWidth is never measured from layout in this stub and stays 0 unless set, while the
        /// library computes it from the drawn column.
        /// </summary>
        public static readonly DependencyProperty ActualWidthProperty = DependencyProperty.Register(nameof(ActualWidth), typeof(double), typeof(BaseColumn), new PropertyMetadata(0d));
        public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register(nameof(MinWidth), typeof(double), typeof(BaseColumn), new PropertyMetadata(0d));
        public static readonly DependencyProperty FixedWidthProperty = DependencyProperty.Register(nameof(FixedWidth), typeof(bool), typeof(BaseColumn), new PropertyMetadata(false));

        public event EventHandler VisibilityChanged;

        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        public bool Visible
        {
            get => (bool)GetValue(VisibleProperty);
            set => SetValue(VisibleProperty, value);
        }

        public bool IsVisible => Visible;

        public int VisibleIndex
        {
            get => (int)GetValue(VisibleIndexProperty);
            set => SetValue(VisibleIndexProperty, value);
        }

        public GridColumnWidth Width
        {
            get => (GridColumnWidth)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }

        public double ActualWidth
        {
            get => (double)GetValue(ActualWidthProperty);
            set => SetValue(ActualWidthProperty, value);
        }

        public double MinWidth
        {
            get => (double)GetValue(MinWidthProperty);
            set => SetValue(MinWidthProperty, value);
        }

        public bool FixedWidth
        {
            get => (bool)GetValue(FixedWidthProperty);
            set => SetValue(FixedWidthProperty, value);
        }

        public HorizontalAlignment ActualHorizontalContentAlignment { get; set; } = HorizontalAlignment.Left;

        public object ParentBand { get; internal set; }

        public DataViewBase View { get; internal set; }

        internal GridControl Owner { get; set; }

        /// <summary>
        /// The grid for a column, the bands layout for a band.
        /// </summary>
        public new DependencyObject Parent => this is GridControlBand ? (DependencyObject)Owner?.BandsLayout : Owner;
    }

    public class ColumnBase : BaseColumn
    {
        public static readonly DependencyProperty FieldNameProperty = DependencyProperty.Register(nameof(FieldName), typeof(string), typeof(ColumnBase));

        public string FieldName
        {
            get => (string)GetValue(FieldNameProperty);
            set => SetValue(FieldNameProperty, value);
        }

        public BindingBase Binding { get; set; }

        public ControlTemplate DisplayTemplate { get; set; }

        public ControlTemplate EditTemplate { get; set; }

        public BaseEditSettings EditSettings { get; set; }

        public UnboundColumnType UnboundType { get; set; }

        public Type FieldType { get; set; } = typeof(object);

        public DefaultBoolean AllowSearchPanel { get; set; } = DefaultBoolean.Default;

        public bool AllowEditing { get; set; } = true;

        public bool ReadOnly { get; set; }

        /// <summary>
        /// SortOrder here only puts the column in SortInfo; rows keep their items-source order in
        /// this stub, while the library's grid sorts them.
        /// </summary>
        public ColumnSortOrder SortOrder { get; set; }

        protected virtual bool CanStartDragSingleColumn => true;
    }

    public class GridColumnBase : ColumnBase
    {
        /// <summary>
        /// No rows are grouped in this stub, whatever GroupIndex holds, unlike the library's grid.
        /// </summary>
        public int GroupIndex { get; set; } = -1;

        public bool IsGrouped => GroupIndex >= 0;

        public event GridCellValidationEventHandler Validate;

        /// <summary>
        /// Asks the Validate handlers about a value typed into the column; false when one refused it.
        /// </summary>
        public bool ValidateValue(GridCellValidationEventArgs e)
        {
            e.Column = this as GridColumn;
            Validate?.Invoke(this, e);
            return e.IsValid;
        }
    }

    public class GridColumn : GridColumnBase
    {
    }

    public class GridColumnHeaderBase : Control
    {
    }

    /// <summary>
    /// The columns of a grid or band; a column added learns its owner.
    /// </summary>
    public class GridColumnCollection : ObservableCollection<GridColumn>
    {
        private readonly Action<GridColumn> attach;
        private int updateCount;

        public GridColumnCollection() : this(null)
        {
        }

        internal GridColumnCollection(Action<GridColumn> attach)
        {
            this.attach = attach;
        }

        protected override void InsertItem(int index, GridColumn item)
        {
            base.InsertItem(index, item);
            attach?.Invoke(item);
        }

        public GridColumn GetColumnByName(string name) => this.FirstOrDefault(c => c.Name == name);

        public GridColumn this[string fieldName] => this.FirstOrDefault(c => c.FieldName == fieldName);

        public bool IsUpdateLocked => updateCount > 0;

        public void BeginUpdate() => updateCount++;

        public void EndUpdate() => updateCount = Math.Max(0, updateCount - 1);
    }

    public class GridControlBand : BaseColumn
    {
        public GridControlBand()
        {
            Columns = new GridColumnCollection(c => c.ParentBand = this);
        }

        public GridColumnCollection Columns { get; }
    }

    public class GridControlBandsLayout : DependencyObject
    {
        public ObservableCollection<GridControlBand> Bands { get; } = new ObservableCollection<GridControlBand>();
    }

    public class ItemsSourceChangedEventArgs : EventArgs
    {
        public ItemsSourceChangedEventArgs(object oldItemsSource, object newItemsSource)
        {
            OldItemsSource = oldItemsSource;
            NewItemsSource = newItemsSource;
        }

        public object OldItemsSource { get; }

        public object NewItemsSource { get; }
    }

    public delegate void ItemsSourceChangedEventHandler(object sender, ItemsSourceChangedEventArgs e);

    public class CurrentItemChangedEventArgs : EventArgs
    {
        public CurrentItemChangedEventArgs(object oldItem, object newItem)
        {
            OldItem = oldItem;
            NewItem = newItem;
        }

        public object OldItem { get; }

        public object NewItem { get; }
    }

    public class SelectedItemChangedEventArgs : CurrentItemChangedEventArgs
    {
        public SelectedItemChangedEventArgs(object oldItem, object newItem) : base(oldItem, newItem)
        {
        }
    }

    public class GridSelectionChangedEventArgs : EventArgs
    {
        public GridSelectionChangedEventArgs(int controllerRow)
        {
            ControllerRow = controllerRow;
        }

        public int ControllerRow { get; }
    }

    public delegate void GridSelectionChangedEventHandler(object sender, GridSelectionChangedEventArgs e);

    /// <summary>
    /// Rows of a grid over an IList items source. Row handles are list indexes.
    /// </summary>
    public class GridControl : Control
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(nameof(ItemsSource), typeof(object), typeof(GridControl), new PropertyMetadata(null, OnItemsSourceChanged));
        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(nameof(SelectedItem), typeof(object), typeof(GridControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnSelectedItemChanged));
        public static readonly DependencyProperty SelectedItemsProperty = DependencyProperty.Register(nameof(SelectedItems), typeof(IList), typeof(GridControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));
        public static readonly DependencyProperty CurrentItemProperty = DependencyProperty.Register(nameof(CurrentItem), typeof(object), typeof(GridControl), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, OnCurrentItemChanged));
        public static readonly DependencyProperty ViewProperty = DependencyProperty.Register(nameof(View), typeof(DataViewBase), typeof(GridControl), new PropertyMetadata(null, OnViewChanged));
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register(nameof(SelectionMode), typeof(MultiSelectMode), typeof(GridControl), new PropertyMetadata(MultiSelectMode.None));

        private readonly List<int> selectedRowHandles = new List<int>();
        private int selectionLock;

        public GridControl()
        {
            Columns = new GridColumnCollection(AttachColumn);
            BandsLayout = new GridControlBandsLayout();
            Bands.CollectionChanged += (s, e) =>
            {
                foreach (GridControlBand band in e.NewItems ?? new GridControlBand[0])
                {
                    band.Owner = this;
                    foreach (var column in band.Columns)
                        AttachColumn(column);
                    band.Columns.CollectionChanged += (bs, be) =>
                    {
                        foreach (GridColumn column in be.NewItems ?? new GridColumn[0])
                        {
                            if (!Columns.Contains(column))
                                Columns.Add(column);
                        }
                        foreach (GridColumn column in be.OldItems ?? new GridColumn[0])
                            Columns.Remove(column);
                    };
                }
            };
            DataController = new DXGridDataController(this);
        }

        public event ItemsSourceChangedEventHandler ItemsSourceChanged;

        public event EventHandler<SelectedItemChangedEventArgs> SelectedItemChanged;

        public event EventHandler<CurrentItemChangedEventArgs> CurrentItemChanged;

        public event GridSelectionChangedEventHandler SelectionChanged;

        public event RoutedEventHandler EndGrouping;

        public event PropertyChangedEventHandler PropertyChanged;

        public GridColumnCollection Columns { get; }

        public ObservableCollection<GridControlBand> Bands => BandsLayout.Bands;

        public GridControlBandsLayout BandsLayout { get; }

        public object ItemsSource
        {
            get => GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public IList SelectedItems
        {
            get => (IList)GetValue(SelectedItemsProperty);
            set => SetValue(SelectedItemsProperty, value);
        }

        public object CurrentItem
        {
            get => GetValue(CurrentItemProperty);
            set => SetValue(CurrentItemProperty, value);
        }

        public DataViewBase View
        {
            get => (DataViewBase)GetValue(ViewProperty);
            set => SetValue(ViewProperty, value);
        }

        public MultiSelectMode SelectionMode
        {
            get => (MultiSelectMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public ClipboardCopyMode ClipboardCopyMode { get; set; }

        public ColumnBase CurrentColumn { get; set; }

        /// <summary>
        /// The columns the rows are sorted by.
        /// </summary>
        public IList<GridColumn> SortInfo => Columns.Where(c => c.SortOrder != ColumnSortOrder.None).ToList();

        public void ClearSorting()
        {
            foreach (var column in Columns)
                column.SortOrder = ColumnSortOrder.None;
        }

        /// <summary>
        /// Copies the selected rows (or the focused one) as tab-separated text of the visible
        /// columns, with a header line unless ExcludeHeader.
        /// </summary>
        public void CopyToClipboard()
        {
            var columns = Columns.Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();
            var handles = selectedRowHandles.Count > 0 ? selectedRowHandles.OrderBy(h => h).ToList() : new List<int> { View?.FocusedRowHandle ?? -1 };
            var lines = new List<string>();
            if (ClipboardCopyMode == ClipboardCopyMode.IncludeHeader || ClipboardCopyMode == ClipboardCopyMode.Default)
                lines.Add(string.Join("\t", columns.Select(c => Convert.ToString(c.Header))));
            lines.AddRange(handles.Where(h => GetRow(h) != null).Select(h => string.Join("\t", columns.Select(c => GetCellDisplayText(h, c)))));
            if (ClipboardCopyMode != ClipboardCopyMode.None)
                Clipboard.SetText(string.Join(Environment.NewLine, lines));
        }

        /// <summary>
        /// Puts the clipboard text into the current column of the focused row.
        /// </summary>
        public void Paste()
        {
            var row = GetRow(View?.FocusedRowHandle ?? -1);
            var field = (CurrentColumn as ColumnBase)?.FieldName;
            var property = string.IsNullOrEmpty(field) ? null : row?.GetType().GetProperty(field);
            if (property == null || !property.CanWrite || !Clipboard.ContainsText()) return;
            property.SetValue(row, Convert.ChangeType(Clipboard.GetText(), property.PropertyType, System.Globalization.CultureInfo.CurrentCulture), null);
        }

        public DXGridDataController DataController { get; }

        internal IList Rows => ItemsSource as IList ?? (ItemsSource as IEnumerable)?.Cast<object>().ToList() ?? (IList)Array.Empty<object>();

        public int VisibleRowCount => Rows.Count;

        public object GetRow(int rowHandle) => rowHandle >= 0 && rowHandle < Rows.Count ? Rows[rowHandle] : null;

        /// <summary>
        /// Row handles equal list indexes in this stub for every row; in the library, sorting and
        /// grouping make them differ, and group rows get negative handles.
        /// </summary>
        public int GetRowHandleByListIndex(int listIndex) => listIndex;

        public int GetRowHandleByVisibleIndex(int visibleIndex) => visibleIndex;

        public int GetListIndexByRowHandle(int rowHandle) => rowHandle;

        public object GetCellValue(int rowHandle, GridColumn column)
        {
            var row = GetRow(rowHandle);
            if (row == null || column == null || string.IsNullOrEmpty(column.FieldName)) return null;
            // Only a property named exactly by FieldName on the row's own type is read here, and
            // Binding and unbound columns give null; the library also resolves nested field paths,
            // bindings and unbound columns.
            return row.GetType().GetProperty(column.FieldName)?.GetValue(row, null);
        }

        /// <summary>
        /// Display text here is Convert.ToString of the value in the current culture, with no
        /// EditSettings display format applied as the library does.
        /// </summary>
        public string GetCellDisplayText(int rowHandle, GridColumn column) => Convert.ToString(GetCellValue(rowHandle, column)) ?? string.Empty;

        public string GetCellDisplayTextByListIndex(int listIndex, GridColumn column) => GetCellDisplayText(GetRowHandleByListIndex(listIndex), column);

        public int[] GetSelectedRowHandles() => selectedRowHandles.ToArray();

        public void SelectItem(int rowHandle)
        {
            if (rowHandle < 0 || rowHandle >= Rows.Count || selectedRowHandles.Contains(rowHandle)) return;
            selectedRowHandles.Add(rowHandle);
            SelectedItems?.Add(Rows[rowHandle]);
            RaiseSelectionChanged(rowHandle);
        }

        public void UnselectItem(int rowHandle)
        {
            if (!selectedRowHandles.Remove(rowHandle)) return;
            SelectedItems?.Remove(GetRow(rowHandle));
            RaiseSelectionChanged(rowHandle);
        }

        public void UnselectAll()
        {
            selectedRowHandles.Clear();
            SelectedItems?.Clear();
            RaiseSelectionChanged(int.MinValue);
        }

        public void BeginSelection() => selectionLock++;

        public void EndSelection()
        {
            selectionLock = Math.Max(0, selectionLock - 1);
            if (selectionLock == 0)
                SelectionChanged?.Invoke(this, new GridSelectionChangedEventArgs(int.MinValue));
        }

        /// <summary>
        /// Begin and EndDataUpdate only move a counter on the column collection here; no data
        /// change is deferred or applied when it returns to zero, unlike the library's grid.
        /// </summary>
        public void BeginDataUpdate() => Columns.BeginUpdate();

        public void EndDataUpdate() => Columns.EndUpdate();

        /// <summary>
        /// Only a VisibleRowCount change notice is raised; rows are not re-read from the source as
        /// the library's RefreshData does.
        /// </summary>
        public void RefreshData() => NotifyPropertyChanged(nameof(VisibleRowCount));

        /// <summary>
        /// The layout here is one tab-separated line per column (name, field, visibility, index,
        /// width), not the XML layout the library writes, and RestoreLayoutFromStream reads only
        /// this form.
        /// </summary>
        public void SaveLayoutToStream(Stream stream)
        {
            using (var writer = new StreamWriter(stream, System.Text.Encoding.UTF8, 1024, true))
            {
                foreach (var column in Columns)
                    writer.WriteLine(string.Join("\t", column.Name, column.FieldName, column.Visible, column.VisibleIndex, column.Width.Value.ToString(System.Globalization.CultureInfo.InvariantCulture)));
            }
        }

        public void RestoreLayoutFromStream(Stream stream)
        {
            using (var reader = new StreamReader(stream, System.Text.Encoding.UTF8, false, 1024, true))
            {
                string line;
                while ((line = reader.ReadLine()) != null)
                {
                    var parts = line.Split('\t');
                    if (parts.Length != 5) continue;
                    var column = Columns.FirstOrDefault(c => c.Name == parts[0] && c.FieldName == (parts[1].Length == 0 ? c.FieldName : parts[1]));
                    if (column == null) continue;
                    column.Visible = bool.Parse(parts[2]);
                    column.VisibleIndex = int.Parse(parts[3], System.Globalization.CultureInfo.InvariantCulture);
                    column.Width = double.Parse(parts[4], System.Globalization.CultureInfo.InvariantCulture);
                }
            }
        }

        protected virtual void OnSynchronizeDataProviderException(Exception e)
        {
        }

        protected void NotifyPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

        protected void RaiseEndGrouping() => EndGrouping?.Invoke(this, new RoutedEventArgs());

        private void RaiseSelectionChanged(int rowHandle)
        {
            if (selectionLock == 0)
                SelectionChanged?.Invoke(this, new GridSelectionChangedEventArgs(rowHandle));
        }

        private void AttachColumn(GridColumn column)
        {
            column.Owner = this;
            column.View = View;
        }

        private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GridControl)d;
            grid.selectedRowHandles.Clear();
            grid.ItemsSourceChanged?.Invoke(grid, new ItemsSourceChangedEventArgs(e.OldValue, e.NewValue));
            grid.NotifyPropertyChanged(nameof(VisibleRowCount));
        }

        private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GridControl)d;
            grid.SelectedItemChanged?.Invoke(grid, new SelectedItemChangedEventArgs(e.OldValue, e.NewValue));
        }

        private static void OnCurrentItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GridControl)d;
            grid.CurrentItemChanged?.Invoke(grid, new CurrentItemChangedEventArgs(e.OldValue, e.NewValue));
        }

        private static void OnViewChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var grid = (GridControl)d;
            if (e.OldValue is DataViewBase oldView) oldView.DataControl = null;
            if (e.NewValue is DataViewBase newView) newView.DataControl = grid;
            foreach (var column in grid.Columns)
                column.View = e.NewValue as DataViewBase;
        }
    }

    /// <summary>
    /// The data side of a grid: its items source as a list, with the filter the grid applies.
    /// </summary>
    public class DXGridDataController
    {
        private readonly GridControl grid;

        /// <summary>
        /// Nothing in this stub detects cross-thread access, so this flag changes nothing, unlike
        /// the library, where it turns that detection off.
        /// </summary>
        public static bool DisableThreadingProblemsDetection { get; set; }

        internal DXGridDataController(GridControl grid)
        {
            this.grid = grid;
        }

        public event EventHandler Refreshed;

        public IList ListSource => grid.ItemsSource is ICollectionView view ? new CollectionViewHelper(view) : grid.Rows;

        /// <summary>
        /// FilterCriteria is stored but never applied: VisibleListSourceRowCount and the rows count
        /// every item, unlike the library, which filters them.
        /// </summary>
        public CriteriaOperator FilterCriteria { get; set; }

        public bool IsFiltered => !ReferenceEquals(FilterCriteria, null);

        public int VisibleListSourceRowCount => grid.Rows.Count;

        public DataControllerHelper Helper { get; } = new DataControllerHelper();

        public void Refresh() => Refreshed?.Invoke(this, EventArgs.Empty);
    }

    public class DataControllerHelper
    {
        public PropertyDescriptorCollection DescriptorCollection { get; set; } = new PropertyDescriptorCollection(new PropertyDescriptor[0]);
    }

    public interface ICollectionViewHelper
    {
        ICollectionView Collection { get; }
    }

    /// <summary>
    /// A collection view read as a list.
    /// </summary>
    public class CollectionViewHelper : List<object>, ICollectionViewHelper
    {
        public CollectionViewHelper(ICollectionView view) : base(view.Cast<object>())
        {
            Collection = view;
        }

        public ICollectionView Collection { get; }
    }
}

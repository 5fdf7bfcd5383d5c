/*
 * Wraps a grid control in a flat, interface-driven API (ITreeList) where rows are TreeListNode
 * objects and cells are read by column position. The root nodes live in an observable collection
 * that serves as ItemsSource. Each node keeps a Values list whose slot i backs column i through a
 * binding path "Values[i]", or "Values[i].Callback" when a string-value callback is set. Adding,
 * inserting or removing a column therefore resizes every root node's Values and rebinds the
 * columns that shift. Grid events are forwarded to handler objects stored by the Set*Handler
 * methods, which are wired once in Initialized. Most methods branch on whether View is a
 * TreeListView or a TableView, and some throw UnknownTreeListViewType for any other view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Markup;
using System.Windows.Shapes;
using System.Xaml;
using System.Collections;
using System.Collections.ObjectModel;
using System.Runtime.InteropServices;

using DevExpress.Xpf.Grid;

using Melnotro.Controls.Wpf.Delphi.Interfaces.Controls;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Events;
using Melnotro.Controls.Wpf.Delphi.Common;
using Melnotro.Controls.Wpf.Delphi.Interfaces.Base;


namespace Melnotro.Controls.Wpf.Delphi
{    
    public class TreeList : Grid, ITreeList
    {
        #region Properties section
        /// <summary>
        /// Random GUID string, fixed for the life of this instance and returned by Id().
        /// </summary>
        private String id = Guid.NewGuid().ToString();

        /// <summary>
        /// When non-null, columns created afterwards bind through "Values[i].Callback" and get
        /// NodeValueCallbackWrapper slots, and EndUpdate forces nodes to refresh. It is read when a
        /// column is built, so setting it after columns exist leaves their bindings unchanged.
        /// </summary>
        public IGetStringValueCallback OnGetStringValue { get; private set; }

        public ISetStringValueCallback OnSetStringValue { get; private set; }

        public INavigateColumnDelegate OnNavigateColumn { get; private set; }

        public ImageList DefaultImageList { get; set; }

        /// <summary>
        /// Handler slots filled by the Set*Handler methods. Each starts null, and every forwarding
        /// lambda checks for null, so an unset handler means the grid event is simply not passed
        /// on.
        /// </summary>
        private ISelectionChangedDelegate onSelectionChanged;        
        private ISenderDelegate onClick;        
        private ISenderDelegate onDblClick;        
        private IKeyDelegate onKeyUp;        
        private IKeyDelegate onKeyDown;        
        private IKeyPressDelegate onKeyPress;        
        private IMouseButtonDelegate onMouseDown;        
        private IMouseButtonDelegate onMouseUp;
        private IChangeNodeDelegate onChangeNode;
        private IEditingNodeDelegate onEditing;

        public IEnumerable<String> ComboItems { get; set; }
        #endregion

        /// <summary>
        /// Holds only the root-level nodes; AddChild puts children into the parent's Children
        /// collection, so each loop over items here visits roots only.
        /// </summary>
        private ObservableCollection<TreeListNode> items = new ObservableCollection<TreeListNode>();

        /// <summary>
        /// ItemsSource is pointed at the live collection first, so Add and ClearNodes show up in
        /// the grid without rebinding.
        /// </summary>
        public TreeList() : base()
        {
            this.ItemsSource = items;
            // The check-box and pick-list cell templates that CreateColumn looks up in this tree's resources.
            Resources.MergedDictionaries.Add(new TreeListTemplates());
            this.ContextMenu = new PopupMenu();
            DefaultImageList = new ImageList();

            // разрешаем копирование только ячеек, без заголовков,
            // т.к. копирование узлов вызывает исключения, блокирующего процесса
            // внутри dev-экспресса
            ClipboardCopyMode = ClipboardCopyMode.ExcludeHeader;

            // Forwarding is attached once, when initialization finishes, to whatever View is set
            // at that moment; if View is null then, no handler is attached at all and a view
            // assigned later gets no forwarding.
            Initialized += (s,e) =>
                {
                // определяем обработчики событий
                if (View != null)
                {
                    // The new item is passed as ITreeListNode; anything that is not a node arrives
                    // as null.
                    View.DataControl.SelectedItemChanged += (o, d) =>
                    {
                        if (onSelectionChanged != null)
                        {                            
                            onSelectionChanged.Invoke(this, d.NewItem as ITreeListNode);
                        }                        
                    };
                    // Left clicks are filtered by a hit test so that clicks on headers or empty
                    // space do not reach the click handler.
                    View.DataControl.MouseLeftButtonUp += (o, d) =>
                    {
                        if (onClick != null)
                        {
                            GridViewHitInfoBase hitInfo = null;

                            if (View is TreeListView)
                            {
                                // Only the two known view types are hit-tested; for any other view
                                // hitInfo stays null and the click is dropped.
                                hitInfo = (View as TreeListView).CalcHitInfo(d.OriginalSource as DependencyObject);
                            }
                            else if (View is TableView)
                            {
                                hitInfo = (View as TableView).CalcHitInfo(d.OriginalSource as DependencyObject);
                            }

                            // вызываем только, если клик был в области строки
                            if (hitInfo != null && hitInfo.InRow)
                            {
                                onClick.Invoke(this);
                            }
                        } 
                    };
                    View.DataControl.MouseDown += (o, d) =>
                    {
                        if (onMouseDown != null)
                        {
                            // Button and modifier state are translated by DelphiHelper into the
                            // numeric codes the handler expects; the position is relative to this
                            // control and truncated, e.g. X = 12.7 becomes 12.
                            int button = DelphiHelper.GetTMouseButton(d.ChangedButton);
                            UInt16 keys = DelphiHelper.GetTShiftState(Keyboard.Modifiers, d.ChangedButton);
                            Point point = d.GetPosition(this);

                            onMouseDown.Invoke(this, button, keys, (Int32)point.X, (Int32)point.Y);
                        }
                    };
                    View.DataControl.MouseUp += (o, d) =>
                    {
                        if (onMouseUp != null)
                        {
                            int button = DelphiHelper.GetTMouseButton(d.ChangedButton);
                            UInt16 keys = DelphiHelper.GetTShiftState(Keyboard.Modifiers, d.ChangedButton);
                            Point point = d.GetPosition(this);

                            onMouseUp.Invoke(this, button, keys, (Int32)point.X, (Int32)point.Y);
                        }
                    };
                    // Same row-only filtering as the single click, so a double click on a header
                    // does not reach the handler.
                    View.DataControl.MouseDoubleClick += (o, d) =>
                    {
                        if (onDblClick != null)
                        {
                            GridViewHitInfoBase hitInfo = null;

                            if (View is TreeListView)
                            {
                                hitInfo = (View as TreeListView).CalcHitInfo(d.OriginalSource as DependencyObject);
                            }
                            else if (View is TableView)
                            {
                                hitInfo = (View as TableView).CalcHitInfo(d.OriginalSource as DependencyObject);
                            }

                            // вызываем только, если клик был в области строки
                            if (hitInfo != null && hitInfo.InRow)
                            {
                                onDblClick.Invoke(this);
                            }
                        }
                    };
                    View.DataControl.KeyUp += (o, d) =>
                    {
                        // The value passed is the numeric WPF Key enum value narrowed to 16 bits.
                        UInt16 key = (UInt16)d.Key;
                        if (onKeyUp != null)
                        {
                            onKeyUp.Invoke(this, ref key, DelphiHelper.GetTShiftState(Keyboard.Modifiers));
                        }

                    };
                    View.DataControl.KeyDown += (o, d) =>
                    {                        
                        // Both handlers share this one local, and it is passed by ref, so a change
                        // onKeyDown makes to key is what onKeyPress receives.
                        UInt16 key = (UInt16)d.Key;
                        if (onKeyDown != null)
                        {
                            onKeyDown.Invoke(this, ref key, DelphiHelper.GetTShiftState(Keyboard.Modifiers));
                        }

                        if (onKeyPress != null)
                        {
                            onKeyPress.Invoke(this, ref key);
                        }
                    };
                    // Subscribed on the grid itself rather than on the view; both the old and new
                    // items are cast to ITreeListNode and become null if they are not nodes.
                    CurrentItemChanged += (o, d) =>
                    {
                        if (onChangeNode != null)
                        {
                            onChangeNode.Invoke(this, d.OldItem as ITreeListNode, d.NewItem as ITreeListNode);
                        }
                    };
                    // The opening event is raised again on the popup menu so it can react before
                    // it is shown.
                    ContextMenuOpening += (o, d) =>
                    {
                        if (this.ContextMenu != null)
                        {                            
                            // сразу вызываем event у нашего контекстного меню
                            this.ContextMenu.RaiseEvent(d);
                        }
                    };
                    // The editing veto exists only for TableView. The handler receives the node
                    // for the edited row and may set mayShow to false, which cancels opening the
                    // editor.
                    if (View is TableView)
                    {
                        (View as TableView).ShowingEditor += (object o, ShowingEditorEventArgs d) =>
                        {
                            if (onEditing != null)
                            {
                                Boolean mayShow = true;
                                ITreeListNode node = GetNodeByAbsoluteIndex(d.RowHandle);

                                onEditing.Invoke(this, node, ref mayShow);

                                d.Cancel = !mayShow;
                            }
                        };
                    }
                }
            };            
        }

        /// <summary>
        /// Maps a node object to the tree view's own node wrapper; with a table view there is no
        /// such wrapper and null is returned.
        /// </summary>
        public DevExpress.Xpf.Grid.TreeListNode GetNodeByContent(ITreeListNode item)
        {
            var view = View as TreeListView;
            if (view == null)
            {
                return null;
            }
            return view.GetNodeByContent(item);
        }

        public DevExpress.Xpf.Grid.TreeListNodeCollection GetNodes()
        {
            var view = View as TreeListView;
            if (view == null)
            {
                return null;
            }
            return view.Nodes;
        }

        /// <summary>
        /// Returns false both when the node is collapsed and when it cannot be found, including
        /// whenever the view is not a tree view.
        /// </summary>
        public Boolean GetIsNodeExpanded(TreeListNode item)
        {
            var node = GetNodeByContent(item);
            if (node == null)
            {
                return false;
            }
            return node.IsExpanded;
        }

        public void SetIsNodeExpanded(TreeListNode item, Boolean value) {
            var node = GetNodeByContent(item);
            if (node != null)
            {
                node.IsExpanded = value;
            }            
        }

        /// <summary>
        /// Calls must pair with EndUpdate, which closes the two scopes in the reverse order.
        /// </summary>
        public void BeginUpdate()
        {
            BeginDataUpdate();
            Columns.BeginUpdate();
        }
        
        public void EndUpdate()
        {
            // при определении обработчика, получающего строковые представления
            // мы не используем binding и мы требуем обновить значения
            if (OnGetStringValue != null && items != null)
            {
                foreach (TreeListNode node in items)
                {
                    node.ForceDataUpdate();
                }
            }

            Columns.EndUpdate();            
            EndDataUpdate();
        }        

        public void ClearNodes()
        {
            items.Clear();
        }        
        
        /// <summary>
        /// Добавляет новый узел в конец списка
        /// </summary>
        /// <returns>Новый узел</returns>
        public ITreeListNode Add()
        {            
            // The new node is sized with one value slot per current column, so it lines up with
            // the existing bindings; it is appended as a root.
            TreeListNode node = new TreeListNode(Columns.Count, this);
            items.Add(node);
            
            return node;
        }

        public ITreeListNode AddChild(ITreeListNode parentItem)
        {            
            // parentItem must be a TreeListNode; for any other object the cast gives null and
            // adding the child throws.
            TreeListNode node = new TreeListNode(Columns.Count, this);
            ((parentItem as TreeListNode).Children as IList).Add(node);
            
            return node;
        }

        public Boolean GetVisible()
        {
            return this.Visibility == Visibility.Visible;
        }

        public void SetVisible(Boolean value)
        {
            this.Visibility = value ? Visibility.Visible : Visibility.Collapsed;
        }

        public ITreeListNode GetSelectedNode()
        {            
            return View.DataControl.SelectedItem as ITreeListNode;
        }

        public Int32 SelectedCount()
        {            
            return View.DataControl.SelectedItems.Count;
        }

        /// <summary>
        /// Returns null instead of throwing when index is outside the current selection, e.g. index
        /// 0 with nothing selected.
        /// </summary>
        public ITreeListNode GetSelectedNode(Int32 index)
        {      
            if (index < 0 || index >= View.DataControl.SelectedItems.Count)
            {
                return null;
            }      
            return View.DataControl.SelectedItems[index] as ITreeListNode;
        }

        /// <summary>
        /// handle is a grid row handle, not a position in items; an unknown handle does nothing.
        /// </summary>
        public void SetSelectedNode(Int32 handle)
        {
            ITreeListNode node = GetNodeByAbsoluteIndex(handle);
            if (node != null)
            {
                node.SetSelected(true); 
            }
        }

        /// <summary>
        /// A tree view reports its root node count, and a table view reports the count of root
        /// items.
        /// </summary>
        public Int32 GetNodeCount()
        {
            if (View is TreeListView) {
                return (View as TreeListView).Nodes.Count;
            }
            if (View is TableView) {
                return items.Count;
            }

            throw new UnknownTreeListViewType();
        }

        /// <summary>
        /// Позволяет получить узел по его индексу среди корневых узлов
        /// Для получения узла по абсолютному индексу используется метод GetNodeByAbsoluteIndex
        /// </summary>
        public ITreeListNode GetNode(Int32 index)
        {            
            // ElementAtOrDefault turns an out-of-range index, e.g. -1 or items.Count, into null.
            return items.ElementAtOrDefault(index);
        }

        public Int32 GetColumnCount()
        {
            return Columns.Count;
        }

        /// <summary>
        /// The switch returns the same column object in every case, only typed as the narrower
        /// interface. Columns[index] throws for a bad index, and a column that is not a
        /// TreeListColumn makes the ColumnType read throw.
        /// </summary>
        public ITreeListColumn GetColumn(int index)
        {
            GridColumn column = Columns[index];

            switch ((column as TreeListColumn).ColumnType)
            {
                case EnumColumnType.Bool:
                    return column as ITreeListCheckColumn;
                case EnumColumnType.List:
                    return column as ITreeListPickColumn;
                default:
                    return column as ITreeListColumn;
            }
            
        }

        public ITreeListColumn GetColumnByName(String name)
        {
            return Columns.GetColumnByName(name) as ITreeListColumn;
        }

        public String GetValue(Int32 rowIndex, Int32 columnIndex)
        {
            // rowIndex counts root nodes only. ToString is called on whatever object occupies the
            // slot: a string, or a NodeValueCallbackWrapper when a string-value callback was set
            // when the column was created.
            return GetNode(rowIndex).GetValue(columnIndex).ToString();
        }

        public String Id()
        {
            return id;
        }

        /// <summary>
        /// Returns the first root in data order, regardless of scrolling; GetTopVisibleNode uses
        /// the scroll position instead.
        /// </summary>
        public ITreeListNode GetTopNode()
        {
            if (items == null || items.Count == 0)
            {
                return null;
            }
            return items[0];            
        }
        
        public ITreeListNode GetTopVisibleNode()
        {
            // The view's top row index is a visible index, so it is first mapped to a row handle
            // and then to a node.
            return GetNodeByAbsoluteIndex(GetRowHandleByVisibleIndex(View.TopRowIndex));
        }

        public Int32 GetBandCount()
        {
            return Bands.Count;
        }

        public ITreeListBand GetBand(Int32 index)
        {
            return Bands[index] as ITreeListBand;
        }

        public void ClearSelection()
        {
            // Sets the focused row handle to -1; the selected-items list is not touched here.
            View.FocusedRowHandle = -1;
        }

        public void SetTopVisibleNode(ITreeListNode item)
        {
        }

        /// <summary>
        /// Tree views return Int32.MinValue for a node they cannot find. Table views derive the
        /// handle from the node's position among the roots, and IndexOf gives -1 for a node that is
        /// not a root.
        /// </summary>
        public int GetRowHandleForNode(TreeListNode item)
        {
            if (View is TreeListView)
            {
                var node = GetNodeByContent(item);
                if (node == null)
                {
                    return Int32.MinValue;
                }
                return node.RowHandle;
            }
            if (View is TableView)
            {
                var absoluteIndex = items.IndexOf(item);
                return GetRowHandleByListIndex(absoluteIndex);
            }

            throw new UnknownTreeListViewType();
        }

        /// <summary>
        /// Selection is tested by comparing row handles, so the node must be resolvable by
        /// GetRowHandleForNode.
        /// </summary>
        public Boolean IsNodeSelected(TreeListNode item)
        {
            return GetSelectedRowHandles().Contains(GetRowHandleForNode(item));
        }

        public void SetSelectedState(TreeListNode node, Boolean value)
        {
            if (value)
            {
                SelectItem(GetRowHandleForNode(node));
            }
            else
            {
                UnselectItem(GetRowHandleForNode(node));                
            }            
        }

        public Boolean IsNodeFocused(TreeListNode item)
        {
            return GetRowHandleForNode(item) == View.FocusedRowHandle;
        }

        /// <summary>
        /// Only true has an effect; passing false leaves the focused row unchanged.
        /// </summary>
        public void SetFocusedState(TreeListNode item, Boolean value)
        {
            if (value)
            {
                View.FocusedRowHandle = GetRowHandleForNode(item);
            }
        }

        public Boolean GetIsVisible(TreeListNode item)
        {
            return true;
        }

        public void SetIsVisible(TreeListNode item, Boolean value)
        {
        }

        public ITreeListColumn AddColumn()
        {            
            // The interface GUID selects the plain text column kind in CreateColumn.
            return CreateColumn(typeof(ITreeListColumn).GUID);
        }

        /// <summary>
        /// Order of classes 
        /// ITreeListColumn -> ITreeListCheckColumn -> ITreeListPickColumn
        /// </summary>
        public ITreeListColumn CreateColumn(Guid сolumnClass)
        {
            // The column kind is chosen by comparing the given GUID with the GUIDs of the three
            // column interfaces; any other GUID throws before anything is added.
            TreeListColumn column = null;
            if(сolumnClass == typeof(ITreeListColumn).GUID) {
                column = new TreeListColumn();
            }
            else if (сolumnClass == typeof(ITreeListCheckColumn).GUID)
            {
                column = new TreeListCheckColumn();
            }
            else if (сolumnClass == typeof(ITreeListPickColumn).GUID)
            {
                column = new TreeListPickColumn();
            }
            else
                throw new ArgumentException("Unknown column class");

            // When bands exist, every new column goes into the first band, which also places it in
            // the grid's flat Columns collection.
            if (Bands.Any())
            {
                Bands[0].Columns.Add(column);
            }
            else
            {
                Columns.Add(column);
            }

            // добавляем значение в каждый узел
            int columnIndex = Columns.IndexOf(column);
            // Each root node gets one new slot appended, so the slot lines up with columnIndex
            // only when the new column lands at the end of Columns.
            foreach (TreeListNode node in items)
            {
                if (OnGetStringValue != null)
                {
                    // The wrapper remembers its node and column position, so it is the callback
                    // that supplies the text rather than a stored string.
                    node.Values.Add(new NodeValueCallbackWrapper(node, columnIndex));
                }
                else
                {
                    node.Values.Add(String.Empty);
                }
            }

            // Every kind binds the same way. For example, columnIndex 2 gives the path
            // "Values[2].Callback" with a string-value callback set and "Values[2]" without one,
            // and TwoWay lets edits flow back into the slot.
            switch (column.ColumnType)
            {
                case EnumColumnType.Default:
                    column.Binding = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(
                            String.Format("Values[{0}]{1}", columnIndex,
                                OnGetStringValue != null ? ".Callback" : String.Empty
                            )
                        ),
                        Mode = System.Windows.Data.BindingMode.TwoWay
                    };
                    break;
                case EnumColumnType.Bool:
                    column.Binding = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(
                            String.Format("Values[{0}]{1}", columnIndex,
                                OnGetStringValue != null ? ".Callback" : String.Empty
                            )
                        ),
                        Mode = System.Windows.Data.BindingMode.TwoWay
                    };

                    // Check-box display and edit templates come from the TreeListTemplates
                    // dictionary merged in the constructor, so these keys must exist there.
                    column.DisplayTemplate = (ControlTemplate)Resources["BoolDisplayTemplate"];
                    column.EditTemplate = (ControlTemplate)Resources["BoolEditTemplate"];
                    break;
                case EnumColumnType.List:
                    column.Binding = new System.Windows.Data.Binding()
                    {
                        Path = new System.Windows.PropertyPath(
                            String.Format("Values[{0}]{1}", columnIndex,
                                OnGetStringValue != null ? ".Callback" : String.Empty
                            )
                        ),
                        Mode = System.Windows.Data.BindingMode.TwoWay
                    };

                    // Pick-list columns replace only the edit template and keep the default
                    // display.
                    column.EditTemplate = (ControlTemplate)Resources["ListEditTemplate"];
                    break;
            }
            column.UnboundType = DevExpress.Data.UnboundColumnType.String;

            return column;
        }

        /// <summary>
        /// Вставляет колонку в положение с индексом index
        /// </summary>
        public ITreeListColumn InsertColumn(Int32 index, Int32 bandIndex)
        {
            // index must name an existing column, so inserting at Columns.Count, i.e. appending,
            // is rejected here; bandIndex -1 means the column is not placed in a band.
            if (!Columns.IsValidIndex(index))
            {
                throw new ArgumentOutOfRangeException(String.Format("column index = {0}", index));
            }
            if (bandIndex != -1 && !Bands.IsValidIndex(bandIndex))
            {
                throw new ArgumentOutOfRangeException(String.Format("band index = {0}", bandIndex));
            }

            TreeListColumn column = new TreeListColumn();
            if (bandIndex == -1)
            {
                Columns.Insert(index, column);
            }
            else
            {
                // Adding to a band appends the column to the flat Columns collection, so it is
                // then moved to the requested position.
                Bands[bandIndex].Columns.Add(column);
                Columns.Move(Columns.IndexOf(column), index);
            }
            // Visible order is reset to match the collection order after the move.
            RefreshVisibleIndex();

            // добавляем значение в каждый узел
            foreach (TreeListNode node in items)
            {                
                // The new slot is inserted at index, and with a callback set every wrapper from
                // index onward is rebuilt so its stored position matches its slot. For example,
                // inserting at 1 with three columns gives slots 1, 2 and 3 new wrappers for
                // positions 1, 2 and 3.
                node.Values.Insert(index, String.Empty);                
                if (OnGetStringValue != null)
                {
                    for (int j = index; j < node.Values.Count; j++)
                        node.Values[j] = new NodeValueCallbackWrapper(node, j);
                }
            }

            // последующие колонки отдвигаются
            // для всех них необходимо обновить binding
            for (int i = index; i < Columns.Count; i++)
            {
                // Columns that shifted right are rebound to their new slot; a column that was
                // bound to Values[1] and now sits at position 2 gets Values[2].
                GridColumn col = Columns[i];
                col.Binding = new System.Windows.Data.Binding
                {
                    Path = new System.Windows.PropertyPath
                        (String.Format("Values[{0}]{1}", i,
                            OnGetStringValue != null ? ".Callback" : String.Empty)),
                    Mode = System.Windows.Data.BindingMode.TwoWay
                };
            }

            return column;
        }

        /// <summary>
        /// Makes each column's VisibleIndex equal its position in Columns, e.g. the third column
        /// gets 2.
        /// </summary>
        private void RefreshVisibleIndex()
        {
            for (int i = 0; i < Columns.Count; i++)            
                Columns[i].VisibleIndex = i;
        }

        /// <summary>
        /// Удаляет колонку в положении index
        /// </summary>
        public void RemoveColumn(Int32 index)
        {
            // ElementAtOrDefault returns null for an invalid index, which is turned into an
            // out-of-range exception.
            GridColumn column = Columns.ElementAtOrDefault(index);
            if (column == null)
            {
                throw new ArgumentOutOfRangeException(String.Format("column index = {0}", index));
            }

            // A banded column is removed through its band, which also removes it from the flat
            // Columns; otherwise it is removed from Columns directly.
            var parentBand = column.ParentBand as TreeListBand;
            if (parentBand != null)
            {
                parentBand.Columns.RemoveAt(parentBand.Columns.IndexOf(column));
            }
            else
            {
                Columns.RemoveAt(index);
            }

            foreach (TreeListNode node in items)
            {
                // Removing the slot shifts later values left, so with a callback set their
                // wrappers are rebuilt with the lowered positions.
                node.Values.RemoveAt(index);
                if (OnGetStringValue != null)
                {
                    for (int j = index; j < node.Values.Count; j++)
                        node.Values[j] = new NodeValueCallbackWrapper(node, j);
                }
            }

            // Mirror of InsertColumn: after removing column 1, the column formerly at position 2
            // is rebound from Values[2] to Values[1].
            for (int i = index; i < Columns.Count; i++) {
                GridColumn col = Columns[i];
                col.Binding = new System.Windows.Data.Binding
                {
                    Path = new System.Windows.PropertyPath(String.Format("Values[{0}]{1}", i,
                        OnGetStringValue != null ? ".Callback" : String.Empty)),
                    Mode = System.Windows.Data.BindingMode.TwoWay
                };
            }
        }        

        public IPopupMenu GetPopupMenu()
        {
            return ContextMenu as PopupMenu;
        }

        public void DeleteTopLevelNode(ITreeListNode item)
        {
            // Only root nodes can be removed this way; a child node, a node not in the list, or a
            // non-TreeListNode makes the call do nothing.
            items.Remove(item as TreeListNode);
        }

        public Boolean GetEnabled()
        {
            return IsEnabled;
        }

        public void SetEnabled(Boolean value)
        {
            IsEnabled = value;
        }

        /// <summary>
        /// handle is a grid row handle. The tree view resolves it through its node wrapper, and the
        /// table view through the row's visual element; either returns null when nothing is found
        /// for that handle.
        /// </summary>
        public ITreeListNode GetNodeByAbsoluteIndex(int handle)
        {
            if (View is TreeListView)
            {
                var node = (View as TreeListView).GetNodeByRowHandle(handle);
                if (node == null)
                {
                    return null;
                }
                return node.Content as ITreeListNode;
            }
            if (View is TableView) {
                var row = (View as TableView).GetRowElementByRowHandle(handle) as IGridDataRow;
                if (row == null)
                {
                    return null;
                }
                return row.RowData.Row as ITreeListNode;
            }

            throw new UnknownTreeListViewType();
        }

        public void SetFocusedNode(int handle)
        {
            View.FocusedRowHandle = handle;
        }

        public IImageList GetImageList()
        {
            return DefaultImageList;
        }

        /// <summary>
        /// The hit test runs only for a table view; for any other view the default-constructed info
        /// is returned. Band and Column become -1 when the hit is not on a band or a column, and
        /// HitType is always set to htNowhere.
        /// </summary>
        public TdxTreeListHitInfo GetHitInfo(Common.TPoint point)
        {
            TdxTreeListHitInfo hitInfo = new TdxTreeListHitInfo();

            if (View is TableView)
            {
                var p = View as TableView;
                TableViewHitInfo info = p.CalcHitInfo(
                    new Point(point.X, point.Y)
                );
                hitInfo.X = point.X;
                hitInfo.Y = point.Y;
                hitInfo.Band = Bands.IndexOf(info.Band as GridControlBand);
                hitInfo.Column = Columns.IndexOf(info.Column);
                hitInfo.Node = GetNodeByAbsoluteIndex(info.RowHandle);
                hitInfo.Row = info.RowHandle;
                hitInfo.HitType = TdxTreeListHitTest.htNowhere;
            }

            return hitInfo;
        }

        public Int32 GetHeight()
        {
            return (Int32)ActualHeight;
        }

        public Int32 GetWidth()
        {
            return (Int32)ActualWidth;
        }

        /// <summary>
        /// Columns are cleared band by band when bands exist, and every root node's value slots are
        /// emptied to match zero columns.
        /// </summary>
        public void DestroyColumns()
        {
            if (Bands.Any())
            {
                foreach (GridControlBand band in Bands)
                {
                    band.Columns.Clear();   
                } 
            }
            else
            {
                Columns.Clear();
            }

            foreach (TreeListNode node in items)
            {
                node.Values.Clear();
            }
        }

        public Int32 GetTopIndex()
        {
            if (View is TreeListView) {
                return (View as TreeListView).TopRowIndex;
            }
            if (View is TableView) {
                return (View as TableView).TopRowIndex;
            }

            throw new UnknownTreeListViewType();
        }

        /// <summary>
        /// Unlike GetTopIndex, an unknown view type is ignored here instead of throwing.
        /// </summary>
        public void SetTopIndex(Int32 index) {
            if (View is TreeListView) {
                (View as TreeListView).TopRowIndex = index;
            }
            if (View is TableView) {
                (View as TableView).TopRowIndex = index;
            }
        }

        /// <summary>
        /// Returns the first selected item rather than the focused row, so it is null whenever
        /// nothing is selected even if a row has focus.
        /// </summary>
        public ITreeListNode GetFocusedNode()
        {
            if (SelectedCount() > 0)
            {
                return GetSelectedNode(0);
            }
            else
            {
                return null;
            }            
        }

        public void Repaint() {
        }
        
        public void Invalidate()
        {
        }
        
        public void SetImageList(IImageList list)
        {
        }

        /// <summary>
        /// The state is derived from the view settings, not from an editor being open: editing
        /// allowed together with cell navigation reports tsEditing.
        /// </summary>
        public TdxTreeListState GetState()
        {
            if (View.AllowEditing &&
                View.NavigationStyle == GridViewNavigationStyle.Cell)
            {
                return TdxTreeListState.tsEditing;
            }
            else
            {
                return TdxTreeListState.tsNormal;
            }
        }        

        public void BestFitColumns()
        {
            if (View is TreeListView)
            {
                (View as TreeListView).BestFitColumns();
            }
            if (View is TableView)
            {
                (View as TableView).BestFitColumns();
            }
        }

        /// <summary>
        /// Each setter replaces the previous handler, and passing null stops forwarding for that
        /// event; the parameter is marshaled as an interface pointer for unmanaged callers.
        /// </summary>
        public void SetClickHandler([In, MarshalAs(UnmanagedType.Interface)] ISenderDelegate handler)
        {
            onClick = handler;
        }
        public void SetDblClickHandler([In, MarshalAs(UnmanagedType.Interface)] ISenderDelegate handler)
        {
            onDblClick = handler;
        }
        public void SetKeyUpHandler([In, MarshalAs(UnmanagedType.Interface)] IKeyDelegate handler)
        {
            onKeyUp = handler;
        }
        public void SetMouseDownHandler([In, MarshalAs(UnmanagedType.Interface)] IMouseButtonDelegate handler)
        {
            onMouseDown = handler;
        }
        public void SetChangeNodeHandler([In, MarshalAs(UnmanagedType.Interface)] IChangeNodeDelegate handler)
        {
            onChangeNode = handler;
        }
        public void SetMouseUpHandler([In, MarshalAs(UnmanagedType.Interface)] IMouseButtonDelegate handler)
        {
            onMouseUp = handler;
        }
        public void SetNavigateColumnHandler([In, MarshalAs(UnmanagedType.Interface)] INavigateColumnDelegate handler)
        {
            // Stored in a public property; nothing in this class reads it.
            OnNavigateColumn = handler;
        }

        public void SetSelectionChangeEventHandler(ISelectionChangedDelegate handler)
        {
            onSelectionChanged = handler;
        }


        public void SetKeyDownHandler([In, MarshalAs(UnmanagedType.Interface)] IKeyDelegate handler)
        {
            onKeyDown = handler;
        }
        public void SetKeyPressHandler([In, MarshalAs(UnmanagedType.Interface)] IKeyPressDelegate handler)
        {
            onKeyPress = handler;
        }
        /// <summary>
        /// Call this before creating columns, because binding paths and slot types are decided when
        /// a column is created.
        /// </summary>
        public void SetGetStringValueCallback([In, MarshalAs(UnmanagedType.Interface)] IGetStringValueCallback handler)
        {
            OnGetStringValue = handler;
        }
        public void SetSetStringValueCallback([In, MarshalAs(UnmanagedType.Interface)] ISetStringValueCallback handler)
        {
            OnSetStringValue = handler;
        }
        public void SetEditingHandler([In, MarshalAs(UnmanagedType.Interface)] IEditingNodeDelegate handler)
        {
            onEditing = handler;
        }

        public void UpdateStringValues()
        {
        }

        public void CopyToClipboard()
        {            
            // With the copy mode set in the constructor, the copied text has cell values without
            // column headers.
            base.CopyToClipboard();
        }

        public void PasteFromClipboard()
        {
            Paste();
        }

        public int GetFocusedColumn()
        {
            // Returns -1 when there is no current column or it is not in Columns.
            return Columns.IndexOf(CurrentColumn as GridColumn);
        }

        public void SetFocusedColumn(int index)
        {
            // An invalid index is ignored and the current column stays as it was.
            if (Columns.IsValidIndex(index))
            {
                CurrentColumn = Columns[index];
            }
        }

        public void SetAllowEditing(bool value)
        {
            if (View is TreeListView)
            {
                (View as TreeListView).AllowEditing = value;
            }
            if (View is TableView)
            {
                (View as TableView).AllowEditing = value;
            }
        }

        /// <summary>
        /// Explicit interface members that forward to the grid's own BeginSelection and
        /// EndSelection; calls are expected to be paired.
        /// </summary>
        void ITreeList.BeginSelection()
        {
            BeginSelection();
        }

        void ITreeList.EndSelection()
        {
            EndSelection();
        }
    }
}

/*
 * Code-behind for a bookmark tree with a search box. It passes selection, double-click and
 * search-text changes on to public events, and it handles drag-and-drop of page entries. A left
 * press records the pressed element, and a later move with the button held starts a Move drag. On
 * drop, the target is found by hit-testing the drop point, or over empty space by searching for
 * the nearest item above it. OnItemMoved then reports both bookmarks.
 */
using System;
using System.Diagnostics.Tracing;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using Melnotro.Designer.PcbDrawing.Implementation.UI.BookmarksPanel;


namespace Melnotro.Designer.PcbDrawing
{
    /// <summary>
    /// Interaction logic for BookmarksPanelWpf.xaml
    /// </summary>
    public partial class BookmarksPanelWpf : UserControl
    {
        /// <summary>
        /// Element that got the latest left press, compared with the sender in MouseMove to decide
        /// on a drag; nothing here clears it.
        /// </summary>
        private object _pressedItem;

        public BookmarksPanelWpf()
        {
            InitializeComponent();
            // Each edit passes the whole current text, not just the change, to
            // OnSearachTextChanged.
            SearchTextBox.TextChanged += SearchTextBoxTextChanged;
        }


        public event RoutedPropertyChangedEventHandler<Object> OnSelectedItemChanged;
        public event SearchTextChanged OnSearachTextChanged;
        public event MouseButtonEventHandler OnTreeMouseDoubleClick;
        public event ItemMoved OnItemMoved;

        private void TreeView_SelectedItemChanged(object sender, RoutedPropertyChangedEventArgs<object> e)
        {
            OnSelectedItemChanged?.Invoke(sender, e);
        }

        private void TreeView_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            OnTreeMouseDoubleClick?.Invoke(sender, e);
            // Marked handled after subscribers run so the event goes no further along its route.
            e.Handled = true;
        }

        private void SearchTextBoxTextChanged(object sender, TextChangedEventArgs e)
        {
            OnSearachTextChanged?.Invoke(SearchTextBox.Text);
        }

        private void TreeViewSelectedItemChanged(object sender, RoutedEventArgs e)
        {
            // Marking it handled keeps enclosing tree items from also reacting to the bubbled
            // event.
            if(sender is TreeViewItem tv)
            {
                tv.BringIntoView();
                e.Handled = true;
            }
          
        }

        private void TreeView_LeftMouseDown(object sender, MouseButtonEventArgs e)
        {
            _pressedItem = sender;          
        }

        private void TreeView_RightMouseDown(object sender, MouseButtonEventArgs e)
        {
            if (sender is TreeViewItem tvi)
            {
                // A right click moves the selection to the clicked item, which raises
                // SelectedItemChanged.
                tvi.IsSelected = true;
            }
        }

        private void TreeView_MouseMove(object sender, MouseEventArgs e)
        {
            // A drag starts only while the left button is held and the pointer is over an element
            // other than the one pressed.
            if (e.LeftButton == MouseButtonState.Pressed)
            {
                //after mousedown item will be sender element
                //and on mouse move current item will be  TreeViewItem or treeView
                if (_pressedItem != sender)
                {
                    if (_pressedItem != null)
                    {
                        if (_pressedItem is TreeViewItem tvi)
                        {
                            if (tvi.DataContext is BookmarkTreeItem packview)
                            {
                                if (packview?.Page != null)
                                {
                                    //allow drag only page object
                                    if (packview?.Item == null)
                                    {
                                        // Only page entries can be dragged: Page must be set and
                                        // Item null. DoDragDrop blocks until the drop completes.
                                        DragDrop.DoDragDrop(TreeView, packview, DragDropEffects.Move);
                                    }
                                }
                                
                            }
                                
                        }
                       
                    }
                }

            }
            
        }

        private void TreeView_DragOver(object sender, DragEventArgs e)
        {
            // Only a BookmarkTreeItem payload gets the Move cursor; anything else is refused.
            if (e.Data.GetDataPresent(typeof(BookmarkTreeItem)))
            {
                e.Effects = DragDropEffects.Move;
            }
            else
            {
                e.Effects = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Walks the visual tree from last child to first, recursing before testing each child
        /// itself. It looks for the TreeViewItem whose top edge is the smallest positive distance
        /// above the drop point, and minY carries that distance through every level. Example: a
        /// drop 30 px below the last item's top and 80 px below the previous item's top picks the
        /// last item, with minY 30. A zero or negative minY ends the loop.
        /// </summary>
        public FrameworkElement GetLastItem(FrameworkElement start, DragEventArgs e, ref double minY)
        {
            int n = VisualTreeHelper.GetChildrenCount(start);
            FrameworkElement item = null;

            for (int j = n - 1; j >= 0 && minY > 0; j--)
            {
                FrameworkElement frameworkElement = null;
                frameworkElement = VisualTreeHelper.GetChild(start, j) as FrameworkElement;

                if (frameworkElement != null)
                {
                    var last = GetLastItem(frameworkElement, e, ref minY);
                    // The Y position is measured from the element's top edge, so a positive value
                    // means the drop point lies below it.
                    var newY = e.GetPosition(frameworkElement).Y;

                    if (frameworkElement is TreeViewItem && newY < minY)
                    {
                        minY = newY;
                        item = frameworkElement;
                    }
                    else if(last != null)
                    {
                        item = last;
                    }
                }


            }

            return item;
        }

        private void TreeView_Drop(object sender, DragEventArgs e)
        {
            if (e.Data.GetDataPresent(typeof(BookmarkTreeItem)))
            {
                e.Effects = DragDropEffects.Move;

                //push item on drop for unwrap info
                var dragItem = (BookmarkTreeItem)e.Data.GetData(typeof(BookmarkTreeItem));
               

                // Verify that this is a valid drop and then store the drop target

                HitTestResult hitTest = VisualTreeHelper.HitTest(TreeView, e.GetPosition(TreeView));

                var visualFrameworkElemnt = hitTest.VisualHit as FrameworkElement;

                BookmarkTreeItem item = visualFrameworkElemnt?.DataContext as BookmarkTreeItem;

                // Nothing under the cursor carries a bookmark, as on empty space below the last
                // item, so the nearest item above is used instead.
                if (item == null)
                {
                    //we here if we try drag element to expanded space - we can collect not visual item and droped item 
                    double minY = Double.MaxValue;


                    FrameworkElement closestElement = GetLastItem(TreeView, e, ref minY);

                    // A minY that is not positive means the drop point is not below any item, so
                    // there is no target.
                    if (closestElement != null && minY > 0)
                    {
                        if (closestElement.DataContext is BookmarkTreeItem ti)
                        {
                            item = ti;
                        }
                        else
                        {
                            item = null;
                        }
                    }

                }

                if (item != null)
                {
                    // Reports the dragged bookmark and its target; this control reorders nothing
                    // itself.
                    OnItemMoved?.Invoke(dragItem, item);
                    e.Handled = true;
                    return;
                }
            }
        }
    }
}

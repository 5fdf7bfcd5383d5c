/*
 * Type-to-search that scans one column, chosen by SearchColumnVisibleIndex, for the first row
 * whose display text starts with the typed prefix, ignoring case. It then selects, focuses and
 * scrolls to that row and highlights the matched text through HighlightHelper. The first SelectRow
 * of a search saves the previously focused row so Escape can return to it, and ResetSearch forgets
 * that row. selectedRowHandle remembers the row this behaviour selected, so the SelectionChanged
 * handler can tell its own selections from the user's, which end the search. Both highlighting and
 * clearing are queued on the dispatcher at ContextIdle priority.
 */
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Melnotro.Controls.Wpf.Extensions;

namespace Melnotro.Controls.Wpf.Behaviors
{
    public class GridIncrementalSearchDelphiCompatibleBehavior : Behavior<Grid>
    {
        string searchString;
        /// <summary>
        /// Null until a search first moves the focus.
        /// </summary>
        int? savedFocusRowHandle = null;
        /// <summary>
        /// -1 until this behaviour selects a row.
        /// </summary>
        int selectedRowHandle = -1;

        public Grid Grid => this.AssociatedObject;
        /// <summary>
        /// Matched against GridColumn.VisibleIndex; the default 0 is the first visible column.
        /// </summary>
        public int SearchColumnVisibleIndex { get; set; }

        /// <summary>
        /// Elements returned by the last HighlightKeywords call; they are passed back in on the
        /// next call and cleared on reset.
        /// </summary>
        private IList<FrameworkElement> highlightedItems;

        protected override void OnAttached()
        {
            this.Grid.PreviewTextInput += this.Grid_PreviewTextInput;
            this.Grid.PreviewKeyDown += this.Grid_PreviewKeyDown;
            this.Grid.LostFocus += this.Grid_LostFocus;
            this.Grid.SelectionChanged += this.Grid_SelectionChanged;
        }

        protected override void OnDetaching()
        {
            this.Grid.PreviewTextInput -= this.Grid_PreviewTextInput;
            this.Grid.PreviewKeyDown -= this.Grid_PreviewKeyDown;
            this.Grid.LostFocus -= this.Grid_LostFocus;
            this.Grid.SelectionChanged -= this.Grid_SelectionChanged;
        }

        private void Grid_SelectionChanged(object sender, GridSelectionChangedEventArgs e)
        {
            int[] selectedRowHandleIndex = this.Grid.GetSelectedRowHandles();
            // Empty selections and selections that start at the row this behaviour chose are
            // ignored; any other change, such as a user's click, resets the search.
            if (selectedRowHandleIndex.Length < 1 || selectedRowHandleIndex.First() == this.selectedRowHandle)
                return;

            this.ResetSearch();
        }

        private void Grid_LostFocus(object sender, RoutedEventArgs e)
        {
            if (!this.Grid.IsKeyboardFocusWithin)
            {
                this.ResetSearch();
            }
        }

        private void Grid_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Escape)
            {
                if (!string.IsNullOrEmpty(this.SearchString))
                {
                    e.Handled = true;
                }

                // Escape resets and also restores the row that was focused before the search
                // began.
                this.ResetSearch(true);
            }
        }

        private void Grid_PreviewTextInput(object sender, TextCompositionEventArgs e)
        {
            switch (e.Text)
            {
                case "\b": // Backspace
                    if (!string.IsNullOrEmpty(this.SearchString))
                    {
                        this.SearchString = this.SearchString.Remove(this.SearchString.Length - 1);
                        e.Handled = true;
                    }

                    break;
                case "\r": // Return
                    break;
                default:
                    // If the longer string matches no row, the stored string is not updated, so
                    // the character is dropped but still consumed.
                    this.SearchString += e.Text;
                    e.Handled = true;
                    break;
            }
        }

        private string SearchString
        {
            get => this.searchString;
            // The setter never stores value itself; the field changes only on a match or through
            // ResetSearch.
            set
            {
                this.IncrementalSearchSelectMatchItemBehavior(value);
            }
        }

        private bool TryFindRowWithText(GridColumn searchColumn, string searchText, out int rowHandle)
        {
            // If nothing matches, rowHandle is left holding the last row's handle, so only the
            // return value tells a match from a miss.
            rowHandle = -1;
            // This is a linear scan in visible order, and the first match wins. For example, the
            // prefix "ab" skips "Apple" ("APPLE") and matches "ABC"; null cell text never matches.
            for (int i = 0; i < this.Grid.VisibleRowCount; i++)
            {
                rowHandle = this.Grid.GetRowHandleByVisibleIndex(i);
                if (this.Grid.GetCellDisplayText(rowHandle, searchColumn)?.ToUpper().StartsWith(searchText.ToUpper()) ?? false)
                {
                    return true;
                }
            }
            return false;
        }

        private void ResetSearch(bool restoreStateBeforeSearch = false)
        {
            if (restoreStateBeforeSearch && savedFocusRowHandle.HasValue)
            {
                // SelectRow keeps the saved handle here because ??= does not overwrite it, and the
                // next line clears it.
                this.SelectRow(savedFocusRowHandle.Value);
            }
            this.savedFocusRowHandle = null;
            searchString = "";
            // Clearing is queued at ContextIdle, behind higher-priority dispatcher work.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle, new Action(this.ClearAllHighlights));
        }

        private void IncrementalSearchSelectMatchItemBehavior(string value)
        {
            // If no column has that visible index, all input is ignored, although typing and
            // Backspace are still consumed.
            var firstColumn = this.Grid.Columns.FirstOrDefault(c => c.VisibleIndex == this.SearchColumnVisibleIndex);
            if (firstColumn == null)
                return;

            // An empty value, such as a backspace that removes the last character, resets the
            // search and selects the first visible row. Because ResetSearch has just cleared
            // savedFocusRowHandle, that SelectRow records the current focus again.
            if (string.IsNullOrEmpty(value))
            {
                this.ResetSearch();
                this.SelectRow(this.Grid.GetRowHandleByVisibleIndex(0));
                return;
            }

            // On a miss nothing changes, and searchString keeps the previous prefix.
            if (this.TryFindRowWithText(firstColumn, value, out int rowHandle))
            {
                this.searchString = value;
                this.SelectRow(rowHandle);
                void UpdateVisualizationOfFoundItems()
                {
                    this.HighlightCellText(this.Grid.View.GetCellElementByRowHandleAndColumn(rowHandle, firstColumn), this.searchString);
                }
                // The cell element is looked up only when this queued action runs at ContextIdle,
                // after the selection and scroll requests have been made.
                Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.ContextIdle, new Action(UpdateVisualizationOfFoundItems));
            }
        }

        private void SelectRow(int rowHandle)
        {
            this.Grid.BeginSelection();
            try
            {
                // ??= keeps only the focus from before the first selection of a search.
                this.savedFocusRowHandle ??= this.Grid.View.FocusedRowHandle;
                // This is set before the selection changes, so the SelectionChanged that follows
                // recognises the row as this behaviour's own and does not reset.
                this.selectedRowHandle = rowHandle;
                this.Grid.View.DataControl.UnselectAll();
                this.Grid.View.DataControl.SelectItem(rowHandle);
                this.Grid.View.FocusedRowHandle = rowHandle;
                this.Grid.View.ScrollIntoView(rowHandle);
            }
            finally
            {
                this.Grid.EndSelection();
            }
        }

        private void HighlightCellText(FrameworkElement element, string text)
        {
            this.highlightedItems = HighlightHelper.HighlightKeywords(element, text, highlightedItems).ToList();
        }

        private void ClearAllHighlights()
        {
            if (highlightedItems == null)
                return;

            HighlightHelper.ClearHighlighting(highlightedItems);
        }
    }
}

/*
 * Backs a two-list column chooser: columns shown in the grid sit in SelectedColumns, hidden ones
 * in AvailableColumns, and commands move the columns picked in the matching selection collections
 * from one list to the other. SetState fills the lists from each column's Visible flag and sorts
 * them, and GetState returns both lists merged and ordered by VisibleIndex. After each move the
 * receiving list is re-sorted and renumbered, selected columns by position from 0 and available
 * columns all to -1, so VisibleIndex carries the result back. Focus is moved so the list the
 * columns left keeps a current item.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.ColumnSettings
{
    public class SelectColumnsWindowModel : NotifyPropertyChangedBase
    {
        private ColumnVisibilityViewModel focusedAvailableColumn;
        private ColumnVisibilityViewModel focusedSelectedColumn;
        public ColumnVisibilityViewModel FocusedAvailableColumn
        {
            get => focusedAvailableColumn;
            set => Set(ref focusedAvailableColumn, value);
        }
        public ColumnVisibilityViewModel FocusedSelectedColumn
        {
            get => focusedSelectedColumn;
            set => Set(ref focusedSelectedColumn, value);
        }
        public ICommand ApplyCommand { get; }
        public ICommand LoadedCommand { get; }
        public ICommand AddColumnsCommand { get; }
        public ICommand RemoveColumnsCommand { get; }
        public ICommand RemoveAllColumnsCommand { get; }
        public ICommand ChangeColumnsVisibilityCommand { get; }
        public ObservableCollectionEx<ColumnVisibilityViewModel> AvailableColumns { get; } = new();
        public System.Collections.ObjectModel.ObservableCollection<ColumnVisibilityViewModel> AvailableColumnsSelection { get; } = new();
        public ObservableCollectionEx<ColumnVisibilityViewModel> SelectedColumns { get; } = new();
        public System.Collections.ObjectModel.ObservableCollection<ColumnVisibilityViewModel> SelectedColumnsSelection { get; } = new();

        public SelectColumnsWindowModel()
        {
            // Apply does no work itself; it is enabled only while at least one column is selected.
            ApplyCommand = new RelayCommand<object>(o => { }, o => SelectedColumns.Any());
            LoadedCommand = new RelayCommand<object>(DoLoaded);

            AddColumnsCommand = new RelayCommand<object>(DoAddColumns, CanAddColumns);
            RemoveColumnsCommand = new RelayCommand<object>(DoRemoveColumns, CanRemoveColumns);
            RemoveAllColumnsCommand = new RelayCommand<object>(DoRemoveAllColumns, CanRemoveAllColumns);
            ChangeColumnsVisibilityCommand = new RelayCommand<object>(DoChangeColumnsVisibility, CanChangeColumnsVisibility);
        }
        /// <summary>
        /// Adds to whatever the lists already hold; selected columns are then ordered by their
        /// VisibleIndex and available ones by Header using the current culture.
        /// </summary>
        public void SetState(IEnumerable<ColumnVisibilityViewModel> columns)
        {
            foreach (var c in columns)
            {
                if (c.Visible) SelectedColumns.Add(c);
                else AvailableColumns.Add(c);
            }

            SortSelectedColumns();
            SortAvailableColumns();
        }
        public IEnumerable<ColumnVisibilityViewModel> GetState()
        {
            var concat = SelectedColumns.Concat(AvailableColumns);
            return concat.OrderBy(c => c.VisibleIndex, ColumnVisibleIndexComparer.Default);
        }
        private void DoLoaded(object obj)
        {
            FocusedAvailableColumn = AvailableColumns.FirstOrDefault();
            FocusedSelectedColumn = SelectedColumns.FirstOrDefault();
        }
        private bool CanAddColumns(object obj) => AvailableColumnsSelection.Any();
        private void DoAddColumns(object obj)
        {
            // Position of the last column in the selection, taken before the move; focus then goes
            // to whichever column ends up at that position, clamped to the list. E.g.
            // AvailableColumns [A, B, C, D] with B and C selected: C is at 2, the list becomes [A,
            // D], and Min(2, 1) = 1 picks D. A list left empty gives index 0 and a null focus.
            var firstVisibleSelectionIndex = AvailableColumns.IndexOf(AvailableColumnsSelection.Last());
            MoveColumns(AvailableColumnsSelection, AvailableColumns, SelectedColumns);
            FocusedAvailableColumn = AvailableColumns.ElementAtOrDefault(Math.Max(0, Math.Min(firstVisibleSelectionIndex, AvailableColumns.Count - 1)));
            ResetSelectedColumns();
        }
        private bool CanRemoveColumns(object obj) => SelectedColumnsSelection.Any();
        private void DoRemoveColumns(object obj)
        {
            var firstVisibleSelectionIndex = SelectedColumns.IndexOf(SelectedColumnsSelection.Last());
            MoveColumns(SelectedColumnsSelection, SelectedColumns, AvailableColumns);
            FocusedSelectedColumn = SelectedColumns.ElementAtOrDefault(Math.Max(0, Math.Min(firstVisibleSelectionIndex, SelectedColumns.Count - 1)));
            ResetAvailableColumns();
        }
        private bool CanRemoveAllColumns(object obj) => SelectedColumns.Any();
        private void DoRemoveAllColumns(object obj)
        {
            // The selected list is both the set of items to move and the source; MoveColumns
            // copies the items to an array first, so removing from that list while moving works.
            MoveColumns(SelectedColumns, SelectedColumns, AvailableColumns);
            ResetAvailableColumns();
        }
        private bool CanChangeColumnsVisibility(object obj) => obj is ColumnVisibilityViewModel;
        /// <summary>
        /// The column only decides the direction, through its Visible flag; what moves is the
        /// current selection of the matching list, as with the add and remove commands.
        /// </summary>
        private void DoChangeColumnsVisibility(object obj)
        {
            if (obj is not ColumnVisibilityViewModel column) return;
            if (column.Visible) DoRemoveColumns(null);
            else DoAddColumns(null);
        }

        private void MoveColumns(IEnumerable<ColumnVisibilityViewModel> movingItems, ObservableCollectionEx<ColumnVisibilityViewModel> source, ObservableCollectionEx<ColumnVisibilityViewModel> destination)
        {
            var items = movingItems.ToArray();  //необходимо, чтобы не было Collection modified при обходе
            // Both lists are changed inside DeclareSuppressChangeEventsBlock scopes, which end
            // when the using blocks are left after the last column has moved.
            using (source.DeclareSuppressChangeEventsBlock())
            using (destination.DeclareSuppressChangeEventsBlock())
            {
                foreach (var column in items)
                {
                    source.Remove(column);
                    destination.Add(column);
                }
            }
        }
        /// <summary>
        /// Numbers columns starting at index in steps of indexShift; the defaults give 0, 1, 2, and
        /// so on, while (-1, 0) gives every column -1.
        /// </summary>
        private void ResetVisibility(IEnumerable<ColumnVisibilityViewModel> columns, int index = 0, int indexShift = 1)
        {
            foreach (var it in columns)
            {
                it.VisibleIndex = index;
                index += indexShift;
            }
        }
        private void SortSelectedColumns()
        {
            using (SelectedColumns.DeclareSuppressChangeEventsBlock())
            {
                SelectedColumns.Sort(x => x.VisibleIndex, ColumnVisibleIndexComparer.Default);
            }
        }
        private void SortAvailableColumns()
        {
            using (AvailableColumns.DeclareSuppressChangeEventsBlock())
            {
                AvailableColumns.Sort(x => x.Header, StringComparer.CurrentCulture);
            }
        }
        private void ResetAvailableColumns()
        {
            SortAvailableColumns();
            ResetVisibility(AvailableColumns, -1, 0);
            if (FocusedAvailableColumn == null) FocusedAvailableColumn = AvailableColumns.FirstOrDefault();
        }
        private void ResetSelectedColumns()
        {
            SortSelectedColumns();
            ResetVisibility(SelectedColumns);
            if (FocusedSelectedColumn == null) FocusedSelectedColumn = SelectedColumns.FirstOrDefault();
        }
    }
}

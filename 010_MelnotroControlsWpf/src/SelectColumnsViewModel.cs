/*
 * Holds the column list for the select-columns dialog, keeping visible columns ahead of hidden
 * ones and backing a tri-state select-all box, multi-row checking and moving the selected column.
 * Each column's VisibilityChanged event feeds ColumnVisibilityChanged, which spreads a toggle to
 * the selected rows and refreshes SelectAllState. Bulk updates set ignoreColumnsVisibilityChange
 * so their own writes do not re-enter that handler. The select-all and multi-row paths keep one
 * column visible unless GridDataInitializedCommand has set allowUnselectLastVisibleColumn.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Melnotro.Controls.Wpf.ColumnSettings;
using DevExpress.Data;
using DevExpress.Mvvm;
using DevExpress.Xpf.Editors;
using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf
{
    public class SelectColumnsViewModel : NotifyPropertyChangedBase
    {
        private ObservableCollection<ColumnDisplayViewModel> selectedItems = new ObservableCollection<ColumnDisplayViewModel>();
        private ObservableCollection<ColumnDisplayViewModel> columnsSource;
        private ColumnDisplayViewModel selectedItem;
        private bool? selectAllState;
        /// <summary>
        /// False until GridDataInitializedCommand runs with true.
        /// </summary>
        private bool allowUnselectLastVisibleColumn;
        private bool isReorderAllowed = true;
        /// <summary>
        /// Set while this class changes IsVisible itself, so ColumnVisibilityChanged skips those
        /// writes.
        /// </summary>
        private bool ignoreColumnsVisibilityChange;

        public ObservableCollection<ColumnDisplayViewModel> ColumnsSource
        {
            get { return columnsSource; }
            set { columnsSource = value; }
        }

        public ObservableCollection<ColumnDisplayViewModel> SelectedItems
        {
            get { return selectedItems; }
            set { selectedItems = value; }
        }

        public ColumnDisplayViewModel SelectedItem
        {
            get { return selectedItem; }
            set { selectedItem = value; }
        }

        public bool? SelectAllState
        {
            get
            {
                return selectAllState;
            }
            set
            {
                Set(ref selectAllState, value, "SelectAllState");

                // Null, the mixed state, only stores the value; true or false rewrites every
                // column.
                if (value.HasValue)
                {
                    ignoreColumnsVisibilityChange = true;
                    // Walking from the end hides lower visible columns first, so the one kept is
                    // the topmost. With A,B,C visible, D hidden and the last column protected, D,
                    // C and B end up hidden and A is set back to visible.
                    for (int i = ColumnsSource.Count - 1; i >= 0; i--)
                    {
                        if (!value.Value)
                        {
                            if (allowUnselectLastVisibleColumn || MultipleVisibleColumnsRemaininng || !ColumnsSource[i].IsVisible)
                            {
                                ColumnsSource[i].IsVisible = false;
                                continue;
                            }
                        }

                        ColumnsSource[i].IsVisible = true;
                    }

                    // The handler was muted during the loop, so the count change is raised once
                    // here.
                    ignoreColumnsVisibilityChange = false;
                    OnPropertyChanged(nameof(MultipleVisibleColumnsRemaininng));
                }
            }
        }

        public ICommand MoveUpCommand { get; set; }
        public ICommand MoveDownCommand { get; set; }

        public ICommand GridDataInitializedCommand { get; set; }

        public string ServerName { get; set; }
        public string RegSettingsName { get; set; }

        /// <summary>
        /// Returns if any column has source or not
        /// </summary>
        public bool HasSource =>ColumnsSource.Any(c => c.HasSource);

        /// <summary>
        /// Allows graphical reodering
        /// </summary>
        public bool IsReorderAllowed
        {
            get => isReorderAllowed;
            set => isReorderAllowed = value;
        }

        public bool MultipleVisibleColumnsRemaininng
        {
            get
            {
               return ColumnsSource.Count(col => col.IsVisible) > 1;
            }
        }

        public SelectColumnsViewModel(IEnumerable<ColumnDisplayViewModel> source)
        {
            // A stable split puts visible columns first, then hidden ones, each group keeping its
            // input order; the move and drop rules rely on this grouping.
            var list = source.ToList();
            columnsSource = new ObservableCollection<ColumnDisplayViewModel>(
                list.Where(col => col.IsVisible).Concat(list.Where(col => !col.IsVisible)));
            UpdateSelectAllButtonState();
            foreach (var column in columnsSource)
            {
                column.VisibilityChanged += ColumnVisibilityChanged;
            }

            // Handle move up/down
            MoveUpCommand = new DelegateCommand(() => ChangePosition(true),
                () => CanExecuteMove(true));
            MoveDownCommand = new DelegateCommand(() => ChangePosition(false),
                () => CanExecuteMove(false));
            // The command's bool parameter becomes allowUnselectLastVisibleColumn, and canExecute
            // always returns true.
            Action<bool> onGridDataInitialized = allowUnselectLast =>
            {
                allowUnselectLastVisibleColumn = allowUnselectLast;
            };
            Func<bool, bool> canExecute = allowUnselectLast => true;
            GridDataInitializedCommand = new DelegateCommand<bool>(onGridDataInitialized, canExecute);
        }

        private void ColumnVisibilityChanged(object sender, EventArgs e)
        {
            if (!ignoreColumnsVisibilityChange)
            {
                // With several rows selected, toggling one copies its new state to every selected
                // row under the ignore flag, so the copies do not fan out again.
                if (sender is ColumnDisplayViewModel column && selectedItems.Count > 1)
                {
                    ignoreColumnsVisibilityChange = true;
                    ApplyCheckedValueToAllSelectedItems(column.IsVisible);
                    ignoreColumnsVisibilityChange = false;
                }

                UpdateSelectAllButtonState();
                OnPropertyChanged(nameof(MultipleVisibleColumnsRemaininng));
            }
        }

        private bool CanExecuteMove(bool up)
        {
            // Only a selected visible row may move, and only while reordering is allowed. Up is
            // refused at index 0; down needs a visible row somewhere below, so a visible column
            // cannot move into the hidden block.
            if (IsReorderAllowed && selectedItem != null && selectedItem.IsVisible)
            {
                var currentIndex = columnsSource.IndexOf(selectedItem);

                if(up)
                {
                    return currentIndex != 0;
                }
                else
                {
                    return CanMoveItemDown(currentIndex);
                }
            }

            return false;
        }

        private bool CanMoveItemDown(int currentIndex)
        {
            if (currentIndex != columnsSource.Count - 1)
            {
                return columnsSource.Skip(currentIndex + 1).Any(c => c.IsVisible);
            }

            return false;
        }

        /// <summary>
        /// Shifts the row by one place; ObservableCollection.Move raises a Move change so bound
        /// views follow.
        /// </summary>
        private void ChangePosition(bool up)
        {
            var currentIndex = columnsSource.IndexOf(selectedItem);
            var newIndex = up ? currentIndex - 1 : currentIndex + 1;

            columnsSource.Move(currentIndex, newIndex);
        }

        public void UpdateColumnVisibilitySettings(
            IEnumerable<ColumnVisibilityViewModel> columnsVisibility)
        {
            // Visible columns are snapshotted in display order, so each VisibleIndex becomes a
            // zero-based rank: with visible B,A, B gets 0 and A gets 1. Hidden columns keep their
            // old VisibleIndex, and a source with no row whose Origin equals it is left unchanged.
            var visibleColumnsSorted = columnsSource.Where(c => c.IsVisible).ToList();
            foreach (var columnVisibilityModel in columnsVisibility)
            {
                var columnDiplayViewModel =
                    columnsSource.FirstOrDefault(columnDisplayVm => 
                        columnDisplayVm.Origin.Equals(columnVisibilityModel));
                if (columnDiplayViewModel != null)
                {
                    columnVisibilityModel.Visible = columnDiplayViewModel.IsVisible;
                    if (columnVisibilityModel.Visible)
                    {
                        columnVisibilityModel.VisibleIndex =
                            visibleColumnsSorted.IndexOf(columnDiplayViewModel);
                    }
                }
            }
        }

        private void ApplyCheckedValueToAllSelectedItems(bool value)
        {
            foreach (var item in SelectedItems)
            {
                // Checking always applies; unchecking applies only while more than one column is
                // visible, recounted for each item. With A and B selected and the only visible
                // columns, unchecking A leaves B visible.
                if (value || allowUnselectLastVisibleColumn || MultipleVisibleColumnsRemaininng)
                {
                    item.IsVisible = value;
                }
            }
        }

        private void UpdateSelectAllButtonState()
        {
            // Writes the field rather than the property, so no column is changed; an empty list
            // counts as all visible and gives true.
            if (ColumnsSource.All(c => c.IsVisible))
            {
                selectAllState = true;
            }
            else if (ColumnsSource.All(c => !c.IsVisible))
            {
                selectAllState = false;
            }
            else
            {
                selectAllState = null;
            }

            OnPropertyChanged(nameof(SelectAllState));
        }
    }
}

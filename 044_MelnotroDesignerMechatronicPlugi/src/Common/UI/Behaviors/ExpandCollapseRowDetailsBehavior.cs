/*
 * Makes a DataGrid show row details only for the selected row, and lets a click on the selected
 * row toggle its details. LoadingRow and UnloadingRow keep a set of realized rows. Each row in the
 * set carries a PreviewMouseDown handler. SelectionChanged walks the set and shows details only
 * where a row's index equals SelectedIndex. OnDetaching unhooks the grid events and every tracked
 * row's handler.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;
using System.Windows.Interactivity;

// ReSharper disable RedundantNameQualifier

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.Behaviors
{
    public class ExpandCollapseRowDetailsBehavior : Behavior<System.Windows.Controls.DataGrid>
    {
        // We are not interesting on all rows, just those that we have seen.
        private HashSet<DataGridRow> loadedRows;

        /// <summary>
        /// The set is created before the handlers are attached, since every handler reads it.
        /// </summary>
        protected override void OnAttached()
        {
            base.OnAttached();
            loadedRows = new HashSet<DataGridRow>();

            this.AssociatedObject.SelectionChanged += AssociatedObject_SelectionChanged;
            this.AssociatedObject.LoadingRow += AssociatedObject_LoadingRow;
            this.AssociatedObject.UnloadingRow += AssociatedObject_UnloadingRow;
        }

        private void AssociatedObject_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only realized rows are visited; with no selection, SelectedIndex is -1, so every
            // tracked row collapses.
            foreach (DataGridRow dataGridRow in loadedRows)
                dataGridRow.DetailsVisibility = dataGridRow.GetIndex() == this.AssociatedObject.SelectedIndex ? Visibility.Visible : Visibility.Collapsed;
        }

        private void AssociatedObject_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            DataGridRow row = e.Row;
            // The guard keeps a row from getting a second PreviewMouseDown handler if it is loaded
            // again while still tracked.
            if (loadedRows.Contains(row))
                return;

            loadedRows.Add(row);
            row.PreviewMouseDown += Row_PreviewMouseDown;
        }

        private void Row_PreviewMouseDown(object sender, MouseButtonEventArgs e)
        {
            System.Windows.Controls.DataGridRow row = (System.Windows.Controls.DataGridRow)sender;

            // Clicks inside the details area itself do not toggle it, so its content can be used
            // without it collapsing.
            if (e.Source is DataGridDetailsPresenter)
                return;

            // The preview event runs before the grid handles the click, so a first click on an
            // unselected row stops here and SelectionChanged shows its details; a later click on
            // the same row collapses them.
            if (!row.IsSelected)
                return;

            row.DetailsVisibility = row.DetailsVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;


        }

        private void AssociatedObject_UnloadingRow(object sender, DataGridRowEventArgs e)
        {
            DataGridRow row = e.Row;
            // Rows never tracked have no handler to remove.
            if (!loadedRows.Contains(row))
                return;

            loadedRows.Remove(row);
            row.PreviewMouseDown -= Row_PreviewMouseDown;
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.SelectionChanged -= AssociatedObject_SelectionChanged;
            this.AssociatedObject.LoadingRow -= AssociatedObject_LoadingRow;
            this.AssociatedObject.UnloadingRow -= AssociatedObject_UnloadingRow;

            foreach (DataGridRow dataGridRow in loadedRows)
                dataGridRow.PreviewMouseDown -= Row_PreviewMouseDown;

            loadedRows.Clear();
            loadedRows = null;

            base.OnDetaching();
        }
    }
}

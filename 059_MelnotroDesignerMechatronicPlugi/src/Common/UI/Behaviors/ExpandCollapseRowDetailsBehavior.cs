namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.Behaviors
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Controls.Primitives;
    using System.Windows.Input;
    using System.Windows.Interactivity;
    using System.Collections.Generic;
    using System.Linq;

    public class ExpandCollapseRowDetailsBehavior : Behavior<DataGrid>
    {
        /// <summary>
        /// As the grid is virtualized, the rows are reused and moved out of the grid when out of view.
        /// E.g. when selecting a row in the second page, leading to the first page been removed from the grid.
        /// Attempting to change the details visibility on those rows will throw an exception, since they are already out of the grid.
        /// The collection is filled in the DataGrid.LoadingRow and DataGrid.UnloadingRow events.
        /// When the DataGrid.SelectionChanged event is raised we are iterating through the loaded rows and modify the row details visibility.
        /// </summary>
        HashSet<DataGridRow> loadedRows;

        protected override void OnAttached()
        {
            base.OnAttached();

            // The set is created on each attach and nulled on detach, so every handler must be
            // unsubscribed before it is dropped.
            this.loadedRows = new HashSet<DataGridRow>();
            this.AssociatedObject.SelectionChanged += this.AssociatedObject_SelectionChanged;
            this.AssociatedObject.LoadingRow += this.AssociatedObject_LoadingRow;
            this.AssociatedObject.UnloadingRow += this.AssociatedObject_UnloadingRow;
        }

        private void AssociatedObject_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            foreach (var row in this.loadedRows)
            {
                // GetIndex gives the row's item index. When nothing is selected, SelectedIndex is
                // -1, so every loaded row collapses.
                row.DetailsVisibility = row.GetIndex() == this.AssociatedObject.SelectedIndex ? Visibility.Visible : Visibility.Collapsed;
            }
        }

        private void AssociatedObject_LoadingRow(object sender, DataGridRowEventArgs e)
        {
            var row = e.Row;

            // A recycled row can raise LoadingRow again. Subscribing twice would toggle the
            // details twice per click, which leaves them unchanged.
            if (this.loadedRows.Contains(row))
            {
                return;
            }

            this.loadedRows.Add(row);
            row.PreviewMouseDown += this.Row_PreviewMouseDown;                        
        }

        private void Row_PreviewMouseDown(object sender, MouseButtonEventArgs eventArgs)
        {
            var row = (DataGridRow)sender;

            // Do not collapse when clicking on details.
            if (eventArgs.Source is DataGridDetailsPresenter)
            {
                return;
            }

            // PreviewMouseDown runs before selection changes. The first click on an unselected row
            // only selects it, and SelectionChanged then shows its details. Later clicks on the
            // selected row toggle them.
            if (!row.IsSelected)
            {
                return;
            }

            row.DetailsVisibility = row.DetailsVisibility == Visibility.Visible ? Visibility.Collapsed : Visibility.Visible;
        }

        private void AssociatedObject_UnloadingRow(object sender, DataGridRowEventArgs e)
        {
            var row = e.Row;
            // Only rows added in LoadingRow carry the handler.
            if (!this.loadedRows.Contains(row))
            {
                return;
            }

            this.loadedRows.Remove(row);
            row.PreviewMouseDown -= this.Row_PreviewMouseDown;
        }

        protected override void OnDetaching()
        {
            this.AssociatedObject.SelectionChanged -= this.AssociatedObject_SelectionChanged;
            this.AssociatedObject.LoadingRow -= this.AssociatedObject_LoadingRow;
            this.AssociatedObject.UnloadingRow -= this.AssociatedObject_UnloadingRow;

            // Unhook every tracked row, so rows still in the grid no longer call into this
            // behavior.
            foreach (var row in this.loadedRows)
            {
                row.PreviewMouseDown -= this.Row_PreviewMouseDown;
            }

            this.loadedRows.Clear();
            this.loadedRows = null;

            base.OnDetaching();
        }
    }
}

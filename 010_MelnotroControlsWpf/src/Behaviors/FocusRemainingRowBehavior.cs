/*
 * Keeps a row selected after the grid's items source loses an item, choosing the row that moved
 * into the removed item's place. Collection-change handling is moved from the old source to the
 * new one whenever ItemsSource changes, as in FocusNewRowBehavior.
 */
using System.Collections;
using System.Collections.Specialized;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf.Behaviors
{
    public class FocusRemainingRowBehavior : Behavior<TableView>
    {
        public TableView View => AssociatedObject;
        public GridControl Grid => (GridControl)View.DataControl;

        protected override void OnAttached()
        {
            base.OnAttached();
            Grid.ItemsSourceChanged += OnItemsSourceChanged;
            if (Grid.ItemsSource is INotifyCollectionChanged collection)
                collection.CollectionChanged += OnItemsCollectionChanged;
        }

        private void OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            if (e.OldItemsSource is INotifyCollectionChanged oldCollection)
                oldCollection.CollectionChanged -= OnItemsCollectionChanged;

            if (e.NewItemsSource is INotifyCollectionChanged newCollection)
                newCollection.CollectionChanged += OnItemsCollectionChanged;
        }

        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Remove)
            {
                // Nothing is selected when the source is not an IList or is empty after the
                // removal.
                if (!(Grid.ItemsSource is IList itemsSource) || itemsSource.Count == 0) return;

                var index = e.OldStartingIndex;
                // Uses the count after removal: removing index 2 of 5 leaves 4, which is greater
                // than 2, so index 2, the next row, is chosen. Removing index 4 of 5 leaves 4,
                // which is not greater than 4, so index 3, the new last row, is chosen; a single
                // remaining row gives index 0.
                var newIndex = itemsSource.Count == 1 ? 0 : itemsSource.Count > index ? index : index - 1;
                Grid.SelectedItem = itemsSource[newIndex];
                View.ScrollIntoView(Grid.SelectedItem);
            }
        }

        protected override void OnDetaching()
        {
            if (Grid.ItemsSource is INotifyCollectionChanged collection)
                collection.CollectionChanged -= OnItemsCollectionChanged;

            Grid.ItemsSourceChanged -= OnItemsSourceChanged;
            base.OnDetaching();
        }
    }
}

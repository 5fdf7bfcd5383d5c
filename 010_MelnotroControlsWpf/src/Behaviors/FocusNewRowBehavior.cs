/*
 * Selects and scrolls to a row when an item is added to the grid's items source. The
 * collection-change subscription follows the source: it is set up on attach, moved from the old
 * source to the new one when ItemsSource is replaced, and removed from the current source on
 * detach.
 */
using System.Collections.Specialized;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf.Behaviors
{
    public class FocusNewRowBehavior : Behavior<TableView>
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

        /// <summary>
        /// Only Add is handled; when several items are added at once, the first of them is
        /// selected. Removes, moves, replaces and resets leave the selection as it is.
        /// </summary>
        private void OnItemsCollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add)
            {
                Grid.SelectedItem = e.NewItems[0];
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

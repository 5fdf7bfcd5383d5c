/*
 * Selects the first row of a DevExpress grid each time the grid gets a new non-null items source.
 * The selection is queued on the dispatcher at Render priority instead of being made inside the
 * ItemsSourceChanged handler, so it runs after that handler returns.
 */
using System.Windows.Threading;
using DevExpress.Mvvm.UI.Interactivity;
using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf.Behaviors
{
    public class FocusFirstRowBehavior : Behavior<TableView>
    {
        public TableView View => AssociatedObject;
        public GridControl Grid => (GridControl)View.DataControl;

        protected override void OnAttached()
        {
            base.OnAttached();
            Grid.ItemsSourceChanged += OnItemsSourceChanged;
        }

        private void OnItemsSourceChanged(object sender, ItemsSourceChangedEventArgs e)
        {
            if (e.NewItemsSource != null)
            {
                Dispatcher.BeginInvoke(new System.Action(() => Grid.SelectedItem = Grid.GetRow(0)), DispatcherPriority.Render);
            }
        }

        protected override void OnDetaching()
        {
            Grid.ItemsSourceChanged -= OnItemsSourceChanged;
            base.OnDetaching();
        }
    }
}

/*
 * Scrolls a DataGrid so its selected item is visible whenever the selection changes, and stops
 * doing so once the behavior detaches.
 */
using System.Windows.Controls;

namespace Melnotro.Controls.Wpf.Behaviors;

public class ScrollDataGridToSelectedItem : System.Windows.Interactivity.Behavior<DataGrid>
{
    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.SelectionChanged += AssociatedObjectOnSelectionChanged;
    }

    protected override void OnDetaching()
    {
        base.OnDetaching();
        AssociatedObject.SelectionChanged -= AssociatedObjectOnSelectionChanged;
    }

    private void AssociatedObjectOnSelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        DataGrid dataGrid = sender as DataGrid;

        // Nothing is scrolled when the selection is cleared and SelectedItem is null.
        if (dataGrid != null && dataGrid.SelectedItem != null)
        {
            // Under multiple selection only SelectedItem, the first selected item, is brought into
            // view.
            dataGrid.ScrollIntoView(dataGrid.SelectedItem);
        }
    }
}

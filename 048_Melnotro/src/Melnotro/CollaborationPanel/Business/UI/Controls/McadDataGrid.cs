/*
 * Extends the WPF DataGrid so its current selection can be mirrored into a bindable list. Each
 * SelectionChanged rebuilds SelectedItemsList from SelectedItems.
 */
using System.Collections;
using System.Windows;
using System.Windows.Controls;

namespace Melnotro.CollaborationPanel.Business.UI.Controls
{
    public class McadDataGrid : DataGrid
    {
        public static readonly DependencyProperty SelectedItemsListProperty =
            DependencyProperty.Register(
                "SelectedItemsList", 
                typeof(IList), 
                typeof(McadDataGrid), 
                new PropertyMetadata(null));

        public IList SelectedItemsList
        {
            get => (IList)GetValue(SelectedItemsListProperty);
            set => SetValue(SelectedItemsListProperty, value);
        }
        
        public McadDataGrid()
        {
            SelectionChanged += McadDataGridSelectionChanged;
        }

        private void McadDataGridSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // SelectedItemsList must hold a non-null list before any selection change. It is
            // emptied and refilled in full, so two selected rows always leave it with exactly two
            // items.
            SelectedItemsList.Clear();
            foreach (var item in SelectedItems)
            {
                SelectedItemsList.Add(item);
            }
        }
    }
}

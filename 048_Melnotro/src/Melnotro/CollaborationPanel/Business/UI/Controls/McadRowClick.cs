/*
 * Turns a left mouse press on an element inside a DataGridRow template into row selection on the
 * linked McadDataGrid. Holding Ctrl adds the row to the selection instead of replacing it.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interactivity;

namespace Melnotro.CollaborationPanel.Business.UI.Controls
{
    public class McadRowClick : Behavior<FrameworkElement>
    {
        public static readonly DependencyProperty McadDataGridProperty =
            DependencyProperty.Register(
                "McadDataGrid",
                typeof(McadDataGrid),
                typeof(McadRowClick),
                new PropertyMetadata(null));

        public McadDataGrid McadDataGrid
        {
            get => (McadDataGrid)GetValue(McadDataGridProperty);
            set => SetValue(McadDataGridProperty, value);
        }
 
        protected override void OnAttached()
        {
            AssociatedObject.MouseLeftButtonDown += AssociatedObject_MouseLeftButtonDown;
            
            base.OnAttached();
        }
 
        private void AssociatedObject_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // Acts only when the associated element is a Border, its templated parent is a
            // DataGridRow, and a grid is set. Otherwise the click leaves the selection untouched.
            if (!(sender is Border border))
            {
                return;
            }
            
            if (!(AssociatedObject.TemplatedParent is DataGridRow dataGridRow))
            {
                return;
            }

            if (McadDataGrid == null)
            {
                return;
            }
 
            // Either Ctrl key keeps existing selections, so Ctrl-clicking three rows leaves all
            // three selected. A plain click first clears the grid, leaving only this row selected.
            if (!Keyboard.IsKeyDown(Key.LeftCtrl) && !Keyboard.IsKeyDown(Key.RightCtrl))
            {
                McadDataGrid.UnselectAll();
            }
 
            dataGridRow.IsSelected = true;
        }
    }
}

/*
 * Scrolls a given row of an McadDataGrid into view when a bound flag changes. The grid and the row
 * are supplied through dependency properties. The flag's change callback reads both at that
 * moment, so they need to be set before the flag flips.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interactivity;

namespace Melnotro.CollaborationPanel.Business.UI.Controls
{
    public class McadDataRowScrollIntoViewOnValueTriggerBehavior : Behavior<FrameworkElement> 
    {
        public static readonly DependencyProperty TriggerBoolPropertyProperty =
            DependencyProperty.Register(
                "TriggerBoolProperty",
                typeof(bool),
                typeof(McadDataRowScrollIntoViewOnValueTriggerBehavior),
                new PropertyMetadata(false, TriggerPropertyChangedCallback));

        public bool TriggerBoolProperty
        {
            get => (bool)GetValue(TriggerBoolPropertyProperty);
            set => SetValue(TriggerBoolPropertyProperty, value);
        }
        
        public static readonly DependencyProperty McadDataGridProperty =
            DependencyProperty.Register(
                "McadDataGrid",
                typeof(McadDataGrid),
                typeof(McadDataRowScrollIntoViewOnValueTriggerBehavior),
                new PropertyMetadata(null));

        public McadDataGrid McadDataGrid
        {
            get => (McadDataGrid)GetValue(McadDataGridProperty);
            set => SetValue(McadDataGridProperty, value);
        }
        
        
        public static readonly DependencyProperty DataGridRowProperty =
            DependencyProperty.Register(
                "DataGridRow",
                typeof(DataGridRow),
                typeof(McadDataRowScrollIntoViewOnValueTriggerBehavior),
                new PropertyMetadata(null));

        public DataGridRow DataGridRow
        {
            get => (DataGridRow)GetValue(DataGridRowProperty);
            set => SetValue(DataGridRowProperty, value);
        }
        
        static private void TriggerPropertyChangedCallback(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(e.NewValue is bool triggered))
            {
                return;
            }
            
            if (!(d is McadDataRowScrollIntoViewOnValueTriggerBehavior behavior))
            {
                return;
            }

            // Only a change to false goes on to scrolling; a change to true exits here.
            if (triggered)
            {
                return;
            }

            if (behavior.DataGridRow == null)
            {
                return;
            }
            
            // A missing grid skips the scroll silently, just as a missing row does above.
            behavior.McadDataGrid?.ScrollIntoView(behavior.DataGridRow);
        }
    }
}

/*
 * Attached flag that makes a grid column post its editor value while the value is still changing.
 * Setting the flag subscribes or unsubscribes a CellValueChanging handler on the column's view.
 * The handler checks the flag on the changing cell's column, because the view raises the event for
 * all its columns.
 */
using System;
using System.Windows;
using System.Windows.Threading;
using DevExpress.Xpf.Grid;

namespace Melnotro.Controls.Wpf;

public class GridEditorAutoCommitHelper
{
    public static readonly DependencyProperty CommitOnValueChangedProperty =
        DependencyProperty.RegisterAttached("CommitOnValueChanged", typeof(bool), typeof(GridEditorAutoCommitHelper),
            new PropertyMetadata(CommitOnValueChangedPropertyChanged));

    public static void SetCommitOnValueChanged(GridColumnBase element, bool value)
    {
        element.SetValue(CommitOnValueChangedProperty, value);
    }

    public static bool GetCommitOnValueChanged(GridColumnBase element)
    {
        return (bool)element.GetValue(CommitOnValueChangedProperty);
    }
    
    private static void CommitOnValueChangedPropertyChanged(DependencyObject source, DependencyPropertyChangedEventArgs e)
    {
        var col = source as GridColumnBase;

        // A column not yet attached to a view is handled later through the current dispatcher. If
        // the view is still missing or is not a GridViewBase at that point, nothing is subscribed.
        if (col.View == null)
        {
            Dispatcher.CurrentDispatcher.BeginInvoke(new Action<GridColumnBase, bool>((column, subscribe) => ToggleCellValueChanging(column, subscribe)), col, (bool)e.NewValue);
        }
        else
        {
            ToggleCellValueChanging(col, (bool)e.NewValue);
        }
    }
    
    private static void ToggleCellValueChanging(GridColumnBase col, bool subscribe)
    {
        if (col.View is not GridViewBase view)
            return;
        
        if (subscribe)
        {
            view.CellValueChanging += GridCellValueChanging;
        }
        else
        {
            view.CellValueChanging -= GridCellValueChanging;
        }
    }

    private static void GridCellValueChanging(object sender, CellValueChangedEventArgs e)
    {
        if ((bool)e.Column.GetValue(CommitOnValueChangedProperty))
            (sender as DataViewBase).PostEditor();
    }
}

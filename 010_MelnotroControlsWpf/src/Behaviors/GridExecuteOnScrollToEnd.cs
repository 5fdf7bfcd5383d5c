using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.Behaviors;


using DevExpress.Xpf.Grid;

/// <summary>
/// Attached property for a TableView; the command runs without a parameter when the scroll reaches
/// the bottom.
/// </summary>
public class GridExecuteOnScrollToEnd
{
    public static readonly DependencyProperty CommandProperty =
        DependencyProperty.RegisterAttached("Command", typeof(ICommand), typeof(GridExecuteOnScrollToEnd), new PropertyMetadata(null, OnCommandPropertyChanged));
        
    #region Property Getters/Setters

    public static ICommand GetCommand(DependencyObject obj)
    {
        return (ICommand)obj.GetValue(CommandProperty);
    }

    public static void SetCommand(DependencyObject obj, ICommand value)
    {
        obj.SetValue(CommandProperty, value);
    }

    #endregion

    private static void OnCommandPropertyChanged(object sender, DependencyPropertyChangedEventArgs e)
    {
        var grid = (TableView)sender;
        if (grid == null) return;

        if (e.OldValue != null) // Remove the handler if it exist to avoid memory leaks
            try
            {
                // Removing a handler that was never added does nothing, so the swap stays balanced
                // when only the command changes.
                grid.RemoveHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(GridScrollChanged));
            }
            catch
            {
            }

        if (e.NewValue != null) // Add the handler
            grid.AddHandler(ScrollViewer.ScrollChangedEvent, new ScrollChangedEventHandler(GridScrollChanged));
    }

    private static void GridScrollChanged(object sender, ScrollChangedEventArgs e)
    {
        ICommand cmd = GetCommand((TableView)sender);
        // A zero extent or viewport happens during layout or collapse and would look like being at
        // the end.
        if (e.ExtentHeight <= 0 || e.ViewportHeight <= 0) // Check if we are sizing down
            return;

        if (cmd == null || !cmd.CanExecute(null)) return; // Make sure the command is good to go

        bool isScrollable = e.ViewportHeight < e.ExtentHeight;
        // True when the content was scrollable before this change, for example an extent of 120
        // that dropped to 80 in a viewport of 100.
        bool wasScrolled = e.ViewportHeight - e.ViewportHeightChange < e.ExtentHeight - e.ExtentHeightChange; //Added so the execution is done only once
        if (isScrollable)
        {
            // At the end when the offset reaches extent minus viewport, for example 900 - 100 =
            // 800.
            if (e.VerticalOffset < e.ExtentHeight - e.ViewportHeight) return;

            cmd.Execute(null);
        }
        else // If no scrolling is possible, scrolling will be done by MouseWheel, so just execute the command
        {
            if (wasScrolled) //Execute only when the grid is actually scrolled to the end
                cmd.Execute(null);
        }
    }
}

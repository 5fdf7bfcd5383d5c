/*
 * Provides an attached IsEnabled property. Setting it to true hooks the element's MouseMove event
 * weakly through WeakEventManager, and setting it to false unhooks it. Moving the mouse over an
 * element that is a TreeViewItem then selects and focuses that item; on any other element the
 * handler does nothing.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace Melnotro.Controls.Wpf.Behaviors;

public class SelectTreeViewItemOnMouseHoverBehavior
{
    public static readonly DependencyProperty IsEnabledProperty =
        DependencyProperty.RegisterAttached("IsEnabled", typeof(bool), typeof(SelectTreeViewItemOnMouseHoverBehavior), new PropertyMetadata(OnIsEnabledChanged));

    public static bool GetIsEnabled(DependencyObject obj)
    {
        return (bool)obj.GetValue(IsEnabledProperty);
    }

    public static void SetIsEnabled(DependencyObject obj, bool value)
    {
        obj.SetValue(IsEnabledProperty, value);
    }

    /// <summary>
    /// WPF calls this only when the value actually changes, so setting true twice adds the handler
    /// once.
    /// </summary>
    private static void OnIsEnabledChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var frameworkElement = d as FrameworkElement;
        if ((bool)e.NewValue)
        {
            WeakEventManager<FrameworkElement, MouseEventArgs>.AddHandler(frameworkElement, nameof(UIElement.MouseMove), OnMouseMove);
        }
        else
        {
            WeakEventManager<FrameworkElement, MouseEventArgs>.RemoveHandler(frameworkElement, nameof(UIElement.MouseMove), OnMouseMove);
        }
    }

    private static void OnMouseMove(object? sender, MouseEventArgs e)
    {
        if (sender is not TreeViewItem treeViewItem)
            return;

        treeViewItem.IsSelected = true;
        treeViewItem.Focus();
        // Marking the event handled stops MouseMove from bubbling to enclosing TreeViewItems that
        // also have the property set; without it, the outer item would be selected last.
        e.Handled = true;
    }
}

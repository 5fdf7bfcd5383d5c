/*
 * Passes mouse-wheel turns from an element up to its parent when the ScrollViewer inside the
 * element should not use them. On attach the behavior hooks PreviewMouseWheel. Each event searches
 * the visual tree for the first ScrollViewer. When that viewer shows a vertical scrollbar, the
 * event is left to the viewer unless AllowScrollingWithinLimits is set and the viewer already sits
 * at the edge it is being scrolled toward. In every other case a new MouseWheel event is raised on
 * the parent and the original is marked handled.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf.Behaviors;

public class PreventStealingScrollingEventsBehavior : System.Windows.Interactivity.Behavior<UIElement>
{
    /// <summary>
    /// When true, a visible scrollbar keeps the wheel only until the content reaches its top or
    /// bottom. When false, any visible vertical scrollbar keeps every wheel event.
    /// </summary>
    public bool AllowScrollingWithinLimits { get; set; }

    protected override void OnAttached()
    {
        base.OnAttached();
        AssociatedObject.PreviewMouseWheel += PreviewMouseWheel;
    }

    protected override void OnDetaching()
    {
        AssociatedObject.PreviewMouseWheel -= PreviewMouseWheel;
        base.OnDetaching();
    }

    /// <summary>
    /// Depth-first search. It returns the element itself if its runtime type is T or derives from
    /// T; otherwise it returns the first match among its visual children, in child order. It
    /// returns null when the element is null or nothing matches.
    /// </summary>
    public static T? GetDescendantByType<T>(Visual element) where T : class
    {
        if (element == null)
            return null;
        if (element.GetType() == typeof(T))
            return element as T;

        if (element.GetType().IsSubclassOf(typeof(T)))
            return element as T;
#pragma warning disable CS8603 // Possible null reference return.
        T foundElement = null;
#pragma warning restore CS8603 // Possible null reference return.
        // Applying the template first creates the template parts, so a ScrollViewer in a control
        // template is counted as a child.
        if (element is FrameworkElement)
            (element as FrameworkElement).ApplyTemplate();

        for (int index = 0; index < VisualTreeHelper.GetChildrenCount(element); ++index)
        {
            Visual child = VisualTreeHelper.GetChild(element, index) as Visual;
            foundElement = GetDescendantByType<T>(child);
            if (foundElement != null)
                break;
        }

        return foundElement;
    }

    private void PreviewMouseWheel(object sender, MouseWheelEventArgs e)
    {
        // The associated element is checked first, so if it is itself a ScrollViewer it is the one
        // used.
        ScrollViewer descendantByType = GetDescendantByType<ScrollViewer>(AssociatedObject);
        if (descendantByType == null)
            return;

        // A collapsed or hidden scrollbar means the viewer cannot scroll, so the wheel always goes
        // to the parent.
        if (descendantByType.ComputedVerticalScrollBarVisibility == Visibility.Visible)
        {
            if (AllowScrollingWithinLimits)
            {
                // If we're at the end already and continue to scroll, we should scroll the parent instead
                // The same applies when being at the start and scrolling up.
                bool hasReachedBottom = Math.Abs(descendantByType.VerticalOffset + descendantByType.ViewportHeight - descendantByType.ExtentHeight) < 1e-06;
                // The top test is an exact comparison with 0, while the bottom test allows a small
                // tolerance.
                bool hasReachedTop = descendantByType.VerticalOffset == 0;
                // A negative Delta scrolls toward the bottom. With Delta -120, offset 200,
                // viewport 300 and extent 500, the bottom test is true (200+300-500 = 0), so the
                // event goes to the parent; at offset 100 this returns and the viewer scrolls
                // itself.
                if (e.Delta < 0 && !hasReachedBottom)
                    return;

                if (e.Delta > 0 && !hasReachedTop)
                    return;
            }
            else
                return;
        }

        ((sender as FrameworkElement)?.Parent as UIElement)?.RaiseEvent(new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
            {
                RoutedEvent = UIElement.MouseWheelEvent, Source = sender
            }
        );

        // Marking the preview handled keeps the inner viewer from also scrolling on this turn.
        // This happens even when no parent UIElement was found to receive the copy.
        e.Handled = true;
    }
}

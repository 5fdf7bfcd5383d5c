/*
 * Removes a control from its nearest Panel ancestor and adds it back when the Windows display
 * settings change, so the panel lays it out again. If the control is already loaded when the
 * behavior attaches, this reinsertion runs once right away; otherwise the subscription is made on
 * Loaded. The static SystemEvents.DisplaySettingsChanged event is wrapped in a private proxy and
 * reached through WeakEventManager, so the system event holds the proxy's delegate rather than a
 * strong reference to the behavior.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace Melnotro.Controls.Wpf.Behaviors;

public class ReattachOnDisplaySettingsChangedBehavior : System.Windows.Interactivity.Behavior<Control>
{
    /// <summary>
    /// Walks upward with VisualTreeHelper.GetParent and counts only the ancestors of type T. An n
    /// of 0 is treated as 1. For example, n = 2 skips the closest Panel and returns the next one.
    /// The method returns default when the root is passed without enough matches.
    /// </summary>
    public static T? FindNthVisualParentOfType<T>(
        DependencyObject dependencyObject, uint n = 1) where T : DependencyObject
    {
        if (n < 1U)
            n = 1U;
        int matchCounter = 0;
        do
        {
            dependencyObject = VisualTreeHelper.GetParent(dependencyObject);
            if (dependencyObject is T obj)
            {
                ++matchCounter;
                if (matchCounter == n)
                    return obj;
            }
        } while (dependencyObject != null);

        return default(T);
    }

    private void OnDisplaySettingsChanged(object? sender, EventArgs args)
    {
        // Add appends to Children, so after reinsertion the control becomes the panel's last
        // child.
        Panel parentOfType = FindNthVisualParentOfType<Panel>(AssociatedObject, 1U);
        if (parentOfType == null)
            return;
        parentOfType.Children.Remove(AssociatedObject);
        parentOfType.Children.Add(AssociatedObject);
    }

    /// <summary>
    /// Created on the first Loaded event, and set back to null on detach.
    /// </summary>
    private EventProxy? eventProxy;

    private void AssociatedObjectLoaded(object sender, RoutedEventArgs args)
    {
        // Loaded can fire again when the control re-enters the tree, for example after the
        // reinsertion above, so this guard keeps the subscription single.
        if (eventProxy != null)
            return;
        eventProxy = new EventProxy(handler => Microsoft.Win32.SystemEvents.DisplaySettingsChanged += handler,
            handler => Microsoft.Win32.SystemEvents.DisplaySettingsChanged -= handler);
        // Adding through the "Handler" event name runs the proxy's add accessor, which subscribes
        // to the system event when the first handler arrives.
        WeakEventManager<EventProxy, EventArgs>.AddHandler(
            eventProxy,
            nameof(EventProxy.Handler), OnDisplaySettingsChanged);
    }

    protected override void OnAttached()
    {
        if (!AssociatedObject.IsLoaded)
            AssociatedObject.Loaded += AssociatedObjectLoaded;
        else
            OnDisplaySettingsChanged(null, null);
    }

    protected override void OnDetaching()
    {
        AssociatedObject.Loaded -= AssociatedObjectLoaded;
        if (eventProxy != null)
        {
            // Removing the last handler makes the proxy unsubscribe from SystemEvents.
            WeakEventManager<EventProxy, EventArgs>.RemoveHandler(
                eventProxy, nameof(EventProxy.Handler), OnDisplaySettingsChanged);
            eventProxy = null;
        }
    }

    /// <summary>
    /// Its custom event stays subscribed to the wrapped source only while at least one handler is
    /// attached. It re-raises each occurrence with the proxy as the sender.
    /// </summary>
    private class EventProxy(Action<EventHandler> subscribe, Action<EventHandler> unsubscribe)
    {
        private readonly Action<EventHandler> subscribe = subscribe;
        private readonly Action<EventHandler> unsubscribe = unsubscribe;
        private EventHandler? eventHandler;

        public event EventHandler Handler
        {
            add
            {
                if (eventHandler == null)
                {
                    subscribe(OnEvent);
                }

                eventHandler += value;
            }
            remove
            {
                eventHandler -= value;
                if (eventHandler == null)
                {
                    unsubscribe(OnEvent);
                }
            }
        }

        private void OnEvent(object? sender, EventArgs args)
        {
            eventHandler?.Invoke(this, args);
        }
    }
}

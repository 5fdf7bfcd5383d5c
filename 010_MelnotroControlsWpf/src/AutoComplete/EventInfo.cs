/*
 * Bundles a target element, a preview/bubbling routed-event pair and the event's arguments into
 * one immutable record.
 */
using System.Windows;

namespace Melnotro.Controls.Wpf.AutoComplete;

public class EventInfo
{
	public EventInfo(UIElement target, RoutedEvent previewEvent, RoutedEvent @event, RoutedEventArgs args)
	{
		Target = target;
		PreviewEvent = previewEvent;
		Event = @event;
		Args = args;
	}

	public UIElement Target { get; }

	public RoutedEvent PreviewEvent { get; }

	public RoutedEvent Event { get; }

	public RoutedEventArgs Args { get; }
}

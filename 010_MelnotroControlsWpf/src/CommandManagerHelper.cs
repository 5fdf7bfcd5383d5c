/*
 * Keeps event handlers in a list of weak references, so the list itself does not keep them alive.
 * It raises, adds and removes them, and prunes entries whose targets are gone.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Controls.Wpf;

internal class CommandManagerHelper
{
	internal static void CallWeakReferenceHandlers(List<WeakReference> handlers)
	{
		if (handlers == null)
		{
			return;
		}
		EventHandler[] liveHandlers = new EventHandler[handlers.Count];
		int liveCount = 0;
		// Walking backwards keeps RemoveAt from shifting unvisited entries. Live handlers are
		// copied out first, so a handler that subscribes or unsubscribes while running cannot
		// disturb the loop. For [A, dead, B] the list becomes [A, B] and B is called before A.
		for (int index = handlers.Count - 1; index >= 0; index--)
		{
			WeakReference weakReference = handlers[index];
			if (weakReference.Target is EventHandler eventHandler)
			{
				liveHandlers[liveCount] = eventHandler;
				liveCount++;
			}
			else
			{
				handlers.RemoveAt(index);
			}
		}
		for (int i = 0; i < liveCount; i++)
		{
			EventHandler liveHandler = liveHandlers[i];
			liveHandler(null, EventArgs.Empty);
		}
	}

	internal static void AddWeakReferenceHandler(ref List<WeakReference> handlers, EventHandler handler)
	{
		AddWeakReferenceHandler(ref handlers, handler, -1);
	}

	internal static void AddWeakReferenceHandler(ref List<WeakReference> handlers, EventHandler handler, int defaultListSize)
	{
		if (handlers == null)
		{
			handlers = ((defaultListSize > 0) ? new List<WeakReference>(defaultListSize) : new List<WeakReference>());
		}
		handlers.Add(new WeakReference(handler));
	}

	internal static void RemoveWeakReferenceHandler(List<WeakReference> handlers, EventHandler handler)
	{
		if (handlers == null)
		{
			return;
		}
		for (int index = handlers.Count - 1; index >= 0; index--)
		{
			WeakReference weakReference = handlers[index];
			EventHandler eventHandler = weakReference.Target as EventHandler;
			// Every matching entry is removed, including duplicates.
			if (eventHandler == null || eventHandler == handler)
			{
				handlers.RemoveAt(index);
			}
		}
	}
}

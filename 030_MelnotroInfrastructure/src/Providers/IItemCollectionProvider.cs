/*
 * Exposes a covariant item sequence and a CollectionChanged event for listeners.
 */
using System;
using System.Collections.Generic;

namespace Melnotro.Infrastructure.Providers
{
    public interface IItemCollectionProvider<out TItem>
	{
		IEnumerable<TItem> Items { get; }

		event EventHandler CollectionChanged;
	}
}

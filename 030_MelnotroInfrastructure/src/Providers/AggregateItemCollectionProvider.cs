/*
 * Combines several item-collection providers into one, exposing their items as a single flattened
 * sequence. It raises its own change event whenever the set of providers changes or any member
 * provider reports a change. Providers live in a hash set, so adding one already present does
 * nothing. AttachProvider subscribes to each newly added provider's CollectionChanged, and
 * DetachProvider unsubscribes on removal or Dispose. The bulk methods and SynchronizeWith raise
 * the event once per call, and only if the set actually changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Infrastructure.Providers
{
    public class AggregateItemCollectionProvider<TItem, TProvider> : IDisposable, IItemCollectionProvider<TItem> 
        where TProvider : IItemCollectionProvider<TItem>
    {
        /// <summary>
        /// Forwards to the enumerable constructor, so both constructors register providers through
        /// the same path.
        /// </summary>
        public AggregateItemCollectionProvider(params TProvider[] providers) : this(providers.AsEnumerable())
        {
        }
        /// <summary>
        /// Field initializers run before any constructor body, so AddProviders can use this set
        /// during construction even though it is declared after the params constructor.
        /// </summary>
        private readonly HashSet<TProvider> providerCollection = new HashSet<TProvider>();

        public AggregateItemCollectionProvider(IEnumerable<TProvider> providers)
        {
            // No outside handler can be subscribed yet, so the change event raised here reaches no
            // external subscriber.
            AddProviders(providers);
        }

        /// <summary>
        /// Unsubscribes from every provider so none keeps calling into this instance, then empties
        /// the set. No CollectionChanged is raised here.
        /// </summary>
        public virtual void Dispose()
        {
            foreach (var provider in providerCollection)
            {
                DetachProvider(provider);
            }
            providerCollection.Clear();
        }

        public void AddProvider(TProvider provider)
        {
            // HashSet.Add returns false for a provider already present, which keeps a provider
            // from being subscribed twice and raises no event.
            if (providerCollection.Add(provider))
            {
                AttachProvider(provider);
                OnCollectionChanged();
            }
        }

        public void AddProviders(IEnumerable<TProvider> providers)
        {
            // Tracks whether anything was added, so a batch of three new providers raises one
            // event, and a batch of duplicates raises none.
            var added = false;
            foreach (var p in providers)
            {
                if (providerCollection.Add(p))
                {
                    AttachProvider(p);
                    added = true;
                }
            }

            if (added)
                OnCollectionChanged();
        }

        public void RemoveProvider(TProvider provider)
        {
            if (providerCollection.Remove(provider))
            {
                DetachProvider(provider);
                OnCollectionChanged();
            }
        }
        
        public void RemoveProviders(IEnumerable<TProvider> providers)
        {
            var removed = false;
            foreach (var p in providers)
            {
                if (providerCollection.Remove(p))
                {
                    DetachProvider(p);
                    removed = true;
                }
            }

            if (removed)
                OnCollectionChanged();
        }

        public void SynchronizeWith(IEnumerable<TProvider> providers)
        {
            var changed = false;
            // ToList materializes the difference before the loop removes from the set, because
            // Except is evaluated lazily and changing a HashSet while enumerating it throws.
            var removed = providerCollection.Except(providers).ToList();
            foreach (var p in removed)
            {
                if (providerCollection.Remove(p))
                {
                    DetachProvider(p);
                    changed = true;
                }
            }

            // This is computed after the removals and enumerates the caller's sequence a second
            // time. Example: with the set {A, B} and the target {B, C}, A is detached, C is
            // attached and one event is raised.
            var added = providers.Except(providerCollection).ToList();
            foreach (var p in added)
            {
                if (providerCollection.Add(p))
                {
                    AttachProvider(p);
                    changed = true;
                }
            }

            if (changed)
                OnCollectionChanged();
        }

        protected IEnumerable<TProvider> Providers => providerCollection;

        protected virtual void AttachProvider(TProvider provider)
        {
            // Each member's change is relayed through OnProviderCollectionChanged; DetachProvider
            // must remove this same handler, or the provider keeps a reference to this aggregate.
            provider.CollectionChanged += OnProviderCollectionChanged;
        }

        protected virtual void DetachProvider(TProvider provider)
        {
            provider.CollectionChanged -= OnProviderCollectionChanged;
        }

        /// <summary>
        /// Relays a member's change with this aggregate as the sender, not the member that changed.
        /// </summary>
        private void OnProviderCollectionChanged(object sender, EventArgs e)
        {
            OnCollectionChanged();
        }

        /// <summary>
        /// Deferred: each enumeration walks the providers present at that moment in hash-set order,
        /// concatenating their items.
        /// </summary>
        public IEnumerable<TItem> Items => providerCollection.SelectMany(p => p.Items);

        public event EventHandler CollectionChanged;

        protected void OnCollectionChanged()
        {
            // The null-conditional call avoids a NullReferenceException when nothing is
            // subscribed.
            CollectionChanged?.Invoke(this, EventArgs.Empty);
        }

    }
}

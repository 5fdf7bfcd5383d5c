/*
 * Extends ObservableCollection with two ways to silence change events: the
 * FreezePropertyChangedEvents switch, and batches opened with BeginBatch through a
 * NestedScopeManager. While a batch freezes events, OnCollectionChanged only records that
 * something changed. When the freeze is lifted, a single Reset is raised if anything was recorded.
 * ClearItems is overridden to send a reset that carries the removed items.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Infrastructure.Collections
{
    /// <inheritdoc />
    /// <summary>
    /// List which notifies about changes. Supports batching.
    /// </summary>
    public class ObservableList<T> : ObservableCollection<T>
    {
        private readonly NestedScopeManager<NestedScope> nestedScopeManager;
        private bool localFreezePropertyChangedEvents;

        /// <summary>
        /// Set by every OnCollectionChanged call, suppressed ones included, so the code that lifts
        /// the batch freeze knows whether a Reset is owed.
        /// </summary>
        private bool hasChanges;

        public ObservableList()
        {
            nestedScopeManager = CreateNestedScopeManager();
        }

        public ObservableList(List<T> source)
            : base(source)
        {
            nestedScopeManager = CreateNestedScopeManager();
        }

        public ObservableList(IEnumerable<T> source) : base(source)
        {
            nestedScopeManager = CreateNestedScopeManager();
        }

        private NestedScopeManager<NestedScope> CreateNestedScopeManager()
        {
            return new NestedScopeManager<NestedScope>(scope =>
            {
                // The local freeze is cleared before the Reset is raised, because the Reset goes
                // through the overridden OnCollectionChanged, which would otherwise swallow it.
                localFreezePropertyChangedEvents = false;
                if (hasChanges)
                    OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(
                        System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
            }, null, null, scope =>
            {
                // Starting the freeze clears hasChanges, so only changes made while frozen trigger
                // the later Reset.
                localFreezePropertyChangedEvents = true;
                hasChanges = false;
            }, null);
        }

        /// <summary>
        /// Gets (or sets) if the list sends changed notifications. This property does not affect the behavior of <see cref="BeginBatch"/>.
        /// </summary>
        public bool FreezePropertyChangedEvents { get; set; }

        /// <summary>
        /// Begins a batch operation during which notifications are deferred until the last one of the created scopes is disposed.
        /// </summary>
        public IDisposable BeginBatch()
        {
            return nestedScopeManager.NewScope(null);
        }

        private void OnPropertyChanged(string propertyName)
        {
            if (FreezePropertyChangedEvents)
                return;

            OnPropertyChanged(new PropertyChangedEventArgs(propertyName));
        }

        private void OnCollectionReset(System.Collections.IList oldItems)
        {
            OnCollectionChanged(new NotifyCollectionResetEventArgs(oldItems));
        }

        /// <inheritdoc />
        protected override void OnCollectionChanged(System.Collections.Specialized.NotifyCollectionChangedEventArgs e)
        {
            hasChanges = true;

            // FreezePropertyChangedEvents suppresses collection events here too, not only property
            // events.
            if (localFreezePropertyChangedEvents || FreezePropertyChangedEvents)
                return;

            base.OnCollectionChanged(e);
        }

        /// <inheritdoc />
        protected override void ClearItems()
        {
            CheckReentrancy();
            // The items are copied before Items.Clear so the reset event can still pass them on.
            var oldItems = this.ToList();
            Items.Clear();
            // These property notifications check only FreezePropertyChangedEvents, so they are
            // still raised inside a batch.
            OnPropertyChanged(nameof(Count));
            OnPropertyChanged("Item[]");
            OnCollectionReset(oldItems);
        }
    }
}

/*
 * Keeps an observable collection refilled from a source delegate. The constructor fills it at
 * once, so source must be callable then. Update replaces the whole contents from a new call to
 * source, and RaiseChangedEvent sends a Reset notification on demand.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using Melnotro.Controls.Wpf;

namespace Melnotro.Designer.PcbDrawing.Implementation.Extensions
{
    public class SourcedCollection<T> : ObservableCollectionEx<T>
    {
        private readonly Func<IEnumerable<T>> source;
        private readonly Lazy<ReadOnlyObservableCollection<T>> assReadOnly;

        public SourcedCollection(Func<IEnumerable<T>> source)
        {
            this.source = source;
            // The read-only view is built on first access and wraps this same collection, so later
            // Updates show through it.
            assReadOnly = new Lazy<ReadOnlyObservableCollection<T>>(() => new ReadOnlyObservableCollection<T>(this));
            Update();
        }

        public void Update()
        {
            using (DeclareSuppressChangeEventsBlock())
            {
                Clear();
                AddRange(source());
            }
        }

        public ReadOnlyObservableCollection<T> AsReadonly => assReadOnly.Value;

        public void RaiseChangedEvent()
        {
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
        }
    }
}

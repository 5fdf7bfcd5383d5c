/*
 * Overrides each mutating member of HashedList to call the base member first and then raise one
 * collection-change event describing the change, followed by property notifications. Removal paths
 * capture the item and its index before the base call, because after it the item can no longer be
 * located.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Hashed list that reports its changes through INotifyCollectionChanged and
    /// INotifyPropertyChanged (Count and "Item[]").
    /// </summary>
    public class ObservableHashedList<TKey, TValue> : HashedList<TKey, TValue>, INotifyCollectionChanged, INotifyPropertyChanged
    {
        public ObservableHashedList(Func<TValue, TKey> keyGetter)
            : base(keyGetter)
        {
        }

        public event NotifyCollectionChangedEventHandler CollectionChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public override TValue this[int index]
        {
            get { return base[index]; }
            set
            {
                // The old item is read before replacing so the Replace event can carry it. The
                // count does not change, so only "Item[]" is raised.
                var oldItem = base[index];
                base[index] = value;
                OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Replace, value, oldItem, index), false);
            }
        }

        public override void Insert(int index, TValue item)
        {
            base.Insert(index, item);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, index), true);
        }

        public override void Add(TValue item)
        {
            base.Add(item);
            // The index is taken as Count - 1 after the base add, the last position: adding to a
            // list of 3 items reports index 3.
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Add, item, Count - 1), true);
        }

        public override void RemoveAt(int index)
        {
            var item = base[index];
            base.RemoveAt(index);
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index), true);
        }

        public override bool Remove(TValue item)
        {
            // IndexOf must run before the base removal. If the base reports the item absent, no
            // event or notification is raised.
            var index = IndexOf(item);
            if (!base.Remove(item))
                return false;
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index), true);
            return true;
        }

        public override bool RemoveByKey(TKey key)
        {
            // The key is resolved to its item first because the Remove event needs the item and
            // its index, and neither can be found once the base removal has run.
            if (!TryGetByKey(key, out var item))
                return false;
            var index = IndexOf(item);
            if (!base.RemoveByKey(key))
                return false;
            OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Remove, item, index), true);
            return true;
        }

        public override void Clear()
        {
            // The items are copied before clearing so the reset event can carry them.
            var oldItems = new System.Collections.Generic.List<TValue>(this);
            base.Clear();
            OnCollectionChanged(new NotifyCollectionResetEventArgs(oldItems), true);
        }

        protected virtual void OnCollectionChanged(NotifyCollectionChangedEventArgs e, bool countChanged)
        {
            // CollectionChanged handlers run before the "Count" notification and the "Item[]"
            // notification, the indexer name WPF bindings listen for. Those handlers therefore see
            // the updated collection before any property notification arrives.
            CollectionChanged?.Invoke(this, e);
            if (countChanged)
                OnPropertyChanged(nameof(Count));
            OnPropertyChanged("Item[]");
        }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}

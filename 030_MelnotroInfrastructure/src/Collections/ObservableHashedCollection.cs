/*
 * Stores items in a Dictionary keyed by KeyGetter and exposes them as a collection of values,
 * raising DictionaryChanged and property notifications after each change. The item derives its own
 * key, so Add, AddOrReplace and Remove take only the item, while RemoveByKey and the lookups take
 * the key. Each mutation calls OnDictionaryChanged after the inner dictionary has changed.
 * Enumeration and CopyTo walk Dictionary.Values, so order follows the dictionary and is not
 * guaranteed to be insertion order.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Hashed collection which notifies about changes.
    /// </summary>
    public partial class ObservableHashedCollection<TKey, TValue> : Data.ObservableObject, IHashedCollection<TKey, TValue>, ICollection, INotifyDictionaryChanged
    {
        protected Dictionary<TKey, TValue> InnerDictionary { get; } = new Dictionary<TKey, TValue>();

        /// <summary>
        /// KeyGetter must give the same key for an item on removal as when it was added, because
        /// Remove and AddOrReplace recompute the key from the item.
        /// </summary>
        public ObservableHashedCollection(Func<TValue, TKey> keyGetter)
        {
            KeyGetter = keyGetter;
        }

        public Func<TValue, TKey> KeyGetter { get; }

        protected string GetIndexerPropertyName(TKey key)
        {
            return CollectionHelper.GetIndexerPropertyName(key);
        }

        public TValue this[TKey key] => InnerDictionary[key];

        public bool TryGetValue(TKey key, out TValue value) => InnerDictionary.TryGetValue(key, out value);

        public IReadOnlyDictionary<TKey, TValue> Dictionary => InnerDictionary;

        public int Count => InnerDictionary.Count;

        public bool Contains(TValue item)
        {
            TValue value;
            return InnerDictionary.TryGetValue(KeyGetter(item), out value) && Equals(value, item);
        }

        public bool ContainsKey(TKey key) => InnerDictionary.ContainsKey(key);

        public TValue GetByKey(TKey key) => InnerDictionary[key];

        public bool TryGetByKey(TKey key, out TValue value) => InnerDictionary.TryGetValue(key, out value);

        public virtual void Add(TValue item)
        {
            var key = KeyGetter(item);
            // Dictionary.Add throws on a duplicate key, so no ItemAdded event is raised unless the
            // item was stored.
            InnerDictionary.Add(key, item);
            OnDictionaryChanged(DictionaryChangedAction.ItemAdded, key, item, default(TValue));
        }

        public virtual bool AddOrReplace(TValue item)
        {
            var key = KeyGetter(item);
            TValue oldValue;
            // Example: with an item keyed 5 stored, a new item keyed 5 overwrites it, raises
            // ItemReplaced with the old item as OldValue and returns true; with no such key the
            // item is added, raises ItemAdded and returns false.
            if (InnerDictionary.TryGetValue(key, out oldValue))
            {
                InnerDictionary[key] = item;
                OnDictionaryChanged(DictionaryChangedAction.ItemReplaced, key, item, oldValue);
                return true;
            }
            InnerDictionary.Add(key, item);
            OnDictionaryChanged(DictionaryChangedAction.ItemAdded, key, item, default(TValue));
            return false;
        }

        public virtual bool Remove(TValue item)
        {
            var key = KeyGetter(item);
            TValue oldValue;
            // Only the stored instance, or one equal to it, is removed; another item that merely
            // shares the key leaves the entry in place and returns false.
            if (!InnerDictionary.TryGetValue(key, out oldValue) || !Equals(oldValue, item))
                return false;
            var result = InnerDictionary.Remove(key);
            if (result)
                OnDictionaryChanged(DictionaryChangedAction.ItemRemoved, key, default(TValue), oldValue);
            return result;
        }

        public virtual void Clear()
        {
            // The snapshot becomes OldValue of the Reset event, and its Count decides whether
            // Count and the indexer are reported as changed.
            var oldValue = InnerDictionary.Select(x => new DictionaryEntry(x.Key, x.Value)).ToList();
            InnerDictionary.Clear();
            OnDictionaryChanged(DictionaryChangedAction.Reset, default(TKey), default(TValue), oldValue);
        }

        public virtual bool RemoveByKey(TKey key)
        {
            TValue oldValue;
            // Unlike Remove, any value stored under the key is removed; the ItemRemoved event
            // carries it as OldValue.
            if (!InnerDictionary.TryGetValue(key, out oldValue))
                return false;
            var result = InnerDictionary.Remove(key);
            if (result)
                OnDictionaryChanged(DictionaryChangedAction.ItemRemoved, key, default(TValue), oldValue);
            return result;
        }

        public IEnumerator<TValue> GetEnumerator() => InnerDictionary.Values.GetEnumerator();

        void ICollection<TValue>.CopyTo(TValue[] array, int arrayIndex) => InnerDictionary.Values.CopyTo(array, arrayIndex);

        bool ICollection<TValue>.IsReadOnly => false;

        object ICollection.SyncRoot => ((ICollection) InnerDictionary).SyncRoot;

        bool ICollection.IsSynchronized => ((ICollection) InnerDictionary).IsSynchronized;

        void ICollection.CopyTo(Array array, int index) => ((ICollection) InnerDictionary.Values).CopyTo(array, index);

        IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable) InnerDictionary.Values).GetEnumerator();

        public event EventHandler<DictionaryChangedEventArgs> DictionaryChanged;

        /// <summary>
        /// Same dispatch as in ObservableDictionary: adds and removes report Count and the indexer,
        /// a replacement reports the indexer for that key only, and Reset reports both only when
        /// the cleared snapshot was non-empty.
        /// </summary>
        protected virtual void OnDictionaryChanged(DictionaryChangedAction action, TKey key, object value, object oldValue)
        {
            DictionaryChanged?.Invoke(this, new DictionaryChangedEventArgs(action, key, value, oldValue));

            switch (action)
            {
                case DictionaryChangedAction.ItemAdded:
                case DictionaryChangedAction.ItemRemoved:
                    OnPropertyChanged(nameof(Count));
                    OnPropertyChanged("this[]");
                    break;
                case DictionaryChangedAction.ItemReplaced:
                    OnPropertyChanged(GetIndexerPropertyName(key));
                    break;
                case DictionaryChangedAction.Reset:
                    if (((IList) oldValue).Count > 0)
                    {
                        OnPropertyChanged(nameof(Count));
                        OnPropertyChanged("this[]");
                    }
                    break;
            }
        }
    }
}

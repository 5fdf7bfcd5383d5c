/*
 * Wraps a Dictionary and reports each change through DictionaryChanged, then through
 * property-change notifications inherited from ObservableObject. Each mutating member calls
 * OnDictionaryChanged after the inner dictionary has changed, so handlers see the new state. The
 * non-generic IDictionary members turn object keys into TKey with ConvertKey and forward to the
 * typed members, so they raise the same events. Reads and enumeration pass straight to the inner
 * dictionary.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// Dictionary which notifies about changes
    /// </summary>
    public class ObservableDictionary<TKey, TValue> : Data.ObservableObject, IDictionary<TKey, TValue>, IReadOnlyDictionary<TKey, TValue>, IDictionary, INotifyDictionaryChanged
    {
        protected Dictionary<TKey, TValue> InnerDictionary { get;  } = new Dictionary<TKey, TValue>();

        protected string GetIndexerPropertyName(TKey key)
        {
            return CollectionHelper.GetIndexerPropertyName(key);
        }

        protected TKey ConvertKey(object key)
        {
            return CollectionHelper.ConvertKey<TKey>(key);
        }

        /// <inheritdoc />
        public int Count => InnerDictionary.Count;

        /// <inheritdoc />
        public ICollection<TKey> Keys => InnerDictionary.Keys;

        /// <inheritdoc />
        public ICollection<TValue> Values => InnerDictionary.Values;

        /// <inheritdoc />
        public bool ContainsKey(TKey key) => InnerDictionary.ContainsKey(key);

        /// <inheritdoc />
        public bool TryGetValue(TKey key, out TValue value) => InnerDictionary.TryGetValue(key, out value);

        /// <inheritdoc />
        public virtual TValue this[TKey key]
        {
            get { return InnerDictionary[key]; }
            set
            {
                // Assigning a value equal to the one already stored returns early, so a no-op
                // write raises no event.
                bool exist;
                TValue existingValue;
                exist = TryGetValue(key, out existingValue);
                if (exist && Equals(existingValue, value))
                    return;
                InnerDictionary[key] = value;
                // An existing key reports ItemReplaced with the previous value as OldValue; a new
                // key reports ItemAdded with default(TValue) as OldValue.
                if (exist)
                    OnDictionaryChanged(DictionaryChangedAction.ItemReplaced, key, value, existingValue);
                else
                    OnDictionaryChanged(DictionaryChangedAction.ItemAdded, key, value, default(TValue));
            }
        }

        public virtual void Add(TKey key, TValue value)
        {
            // Dictionary.Add throws on a duplicate key before any notification, so an event is
            // raised only for an entry that was really added.
            InnerDictionary.Add(key, value);
            OnDictionaryChanged(DictionaryChangedAction.ItemAdded, key, value, default(TValue));
        }

        public virtual bool Remove(TKey key)
        {
            TValue value;
            // The value is fetched first so the ItemRemoved event can carry it as OldValue; a
            // missing key returns false with no event.
            if (!TryGetValue(key, out value))
                return false;
            var result = InnerDictionary.Remove(key);
            if (result)
                OnDictionaryChanged(DictionaryChangedAction.ItemRemoved, key, default(TValue), value);
            return result;
        }

        public virtual void Clear()
        {
            // The entries are copied into a list before clearing, because the Reset event carries
            // this snapshot as OldValue and OnDictionaryChanged reads its Count.
            var oldValue = InnerDictionary.Select(x => new DictionaryEntry(x.Key, x.Value)).ToList();
            InnerDictionary.Clear();
            // DictionaryChanged is raised even when the dictionary was already empty; only the
            // property notifications depend on the snapshot size.
            OnDictionaryChanged(DictionaryChangedAction.Reset, default(TKey), default(TValue), oldValue);
        }

        public IEnumerator<KeyValuePair<TKey, TValue>> GetEnumerator() => InnerDictionary.GetEnumerator();

        IEnumerable<TKey> IReadOnlyDictionary<TKey, TValue>.Keys => Keys;

        IEnumerable<TValue> IReadOnlyDictionary<TKey, TValue>.Values => Values;

        bool IDictionary.IsReadOnly => ((IDictionary) InnerDictionary).IsReadOnly;

        bool IDictionary.IsFixedSize => ((IDictionary) InnerDictionary).IsFixedSize;

        bool IDictionary.Contains(object key) => ((IDictionary) InnerDictionary).Contains(ConvertKey(key));

        ICollection IDictionary.Keys => ((IDictionary) InnerDictionary).Keys;

        ICollection IDictionary.Values => ((IDictionary) InnerDictionary).Values;

        object IDictionary.this[object key]
        {
            get { return this[ConvertKey(key)]; }
            set { this[ConvertKey(key)] = (TValue) value; }
        }

        void IDictionary.Add(object key, object value) => Add(ConvertKey(key), (TValue) value);
        void IDictionary.Remove(object key) => Remove(ConvertKey(key));

        IDictionaryEnumerator IDictionary.GetEnumerator() => ((IDictionary) InnerDictionary).GetEnumerator();

        bool ICollection<KeyValuePair<TKey, TValue>>.IsReadOnly => ((IDictionary<TKey, TValue>) InnerDictionary).IsReadOnly;

        bool ICollection<KeyValuePair<TKey, TValue>>.Contains(KeyValuePair<TKey, TValue> item) => ((IDictionary<TKey, TValue>) InnerDictionary).Contains(item);

        void ICollection<KeyValuePair<TKey, TValue>>.Add(KeyValuePair<TKey, TValue> item) => Add(item.Key, item.Value);

        bool ICollection<KeyValuePair<TKey, TValue>>.Remove(KeyValuePair<TKey, TValue> item)
        {
            TValue value;
            // Removing a pair requires both the key and an equal value; a pair whose value differs
            // from the stored one leaves the entry in place and returns false.
            if (!TryGetValue(item.Key, out value) || !Equals(item.Value, value))
                return false;
            return Remove(item.Key);
        }

        void ICollection<KeyValuePair<TKey, TValue>>.CopyTo(KeyValuePair<TKey, TValue>[] array, int arrayIndex) => ((IDictionary<TKey, TValue>) InnerDictionary).CopyTo(array, arrayIndex);
        object ICollection.SyncRoot => ((ICollection) InnerDictionary).SyncRoot;

        bool ICollection.IsSynchronized => ((ICollection) InnerDictionary).IsSynchronized;

        void ICollection.CopyTo(Array array, int index) => ((ICollection) InnerDictionary).CopyTo(array, index);

        IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable) InnerDictionary).GetEnumerator();

        public event EventHandler<DictionaryChangedEventArgs> DictionaryChanged;

        /// <summary>
        /// Raises DictionaryChanged first, then property notifications that depend on the action.
        /// Adds and removes change Count and the indexer. A replacement changes only the indexer
        /// for that one key. Reset signals Count and the indexer only when the snapshot in oldValue
        /// holds at least one entry.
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
                    // For Reset, oldValue must be the IList built by Clear; a subclass raising
                    // Reset with another object would fail this cast.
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

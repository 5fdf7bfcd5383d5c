/*
 * Keeps items in a list for order and index access, and mirrors each one in a dictionary under the
 * key KeyGetter derives from it, so lookups by key skip a scan. Every mutating member updates both
 * stores, so the list and the dictionary hold the same items. Where a duplicate key can be
 * rejected, the dictionary is written first. IndexByKey, and with it AddOrReplace, still walks the
 * list. The non-generic IList members cast object arguments to TValue and forward to the typed
 * members.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Melnotro.Infrastructure.Collections
{
    /// <summary>
    /// List with fast lookup of items by key.
    /// </summary>
    public class HashedList<TKey, TValue> : IHashedList<TKey, TValue>, IReadOnlyHashedList<TKey, TValue>, IList
    {
        protected List<TValue> InnerList { get; } = new List<TValue>();

        protected Dictionary<TKey, TValue> InnerDictionary { get; } = new Dictionary<TKey, TValue>();

        /// <summary>
        /// KeyGetter is called again on removal and replacement, so it must return the same key for
        /// an item as when the item was added, or the dictionary entry removed is not the one that
        /// was stored.
        /// </summary>
        public HashedList(Func<TValue, TKey> keyGetter)
        {
            KeyGetter = keyGetter;
        }

        public Func<TValue, TKey> KeyGetter { get; }

        public IReadOnlyDictionary<TKey, TValue> Dictionary => InnerDictionary;

        public int Count => InnerList.Count;

        public int IndexOf(TValue item) => InnerList.IndexOf(item);

        public bool Contains(TValue item)
        {
            TValue value;
            // An item counts as contained only when an entry exists under its key and that entry
            // equals the item itself; another item with the same key gives false.
            return InnerDictionary.TryGetValue(KeyGetter(item), out value) && Equals(value, item);
        }

        public virtual TValue this[int index]
        {
            get { return InnerList[index]; }
            set
            {
                var old = InnerList[index];
                InnerList[index] = value;
                // The entry is written under the new item's key after the key of the item that was
                // replaced is removed from the dictionary.
                InnerDictionary.Remove(KeyGetter(old));
                InnerDictionary[KeyGetter(value)] = value;
            }
        }

        public virtual void Insert(int index, TValue item)
        {
            var key = KeyGetter(item);
            // The dictionary is changed first, so a duplicate key throws from Dictionary.Add before
            // the list is touched.
            InnerDictionary.Add(key, item);
            try
            {
                InnerList.Insert(index, item);
            }
            catch
            {
                InnerDictionary.Remove(key);
                throw;
            }
        }

        public virtual void RemoveAt(int index)
        {
            var item = InnerList[index];
            InnerList.RemoveAt(index);
            InnerDictionary.Remove(KeyGetter(item));
        }

        public virtual void Add(TValue item)
        {
            // A duplicate key makes Dictionary.Add throw before the list grows, leaving both
            // stores unchanged.
            InnerDictionary.Add(KeyGetter(item), item);
            InnerList.Add(item);
        }

        /// <summary>
        /// Removes old value by the same key and (or) adds new value.
        /// </summary>
        public virtual bool AddOrReplace(TValue item)
        {
            var key = KeyGetter(item);
            // Example: with items keyed A and B, an item keyed B finds index 1, replaces it in
            // place through the indexer and returns true; an item keyed C finds -1, is appended
            // and returns false.
            var keyIndex = IndexByKey(key);
            if (keyIndex >= 0)
            {
                this[keyIndex] = item;
                return true;
            }
            else
            {
                Add(item);
                return false;
            }
        }

        public virtual bool Remove(TValue item)
        {
            var index = InnerList.IndexOf(item);
            if (index < 0)
                return false;
            InnerList.RemoveAt(index);
            InnerDictionary.Remove(KeyGetter(item));
            return true;
        }

        public virtual void Clear()
        {
            InnerList.Clear();
            InnerDictionary.Clear();
        }

        public bool ContainsKey(TKey key) => InnerDictionary.ContainsKey(key);

        public TValue GetByKey(TKey key) => InnerDictionary[key];

        public bool TryGetByKey(TKey key, out TValue item) => InnerDictionary.TryGetValue(key, out item);

        public virtual bool RemoveByKey(TKey key)
        {
            TValue value;
            if (!InnerDictionary.TryGetValue(key, out value))
                return false;
            // A key present in the dictionary whose value is missing from the list returns false
            // without touching either store.
            var index = InnerList.IndexOf(value);
            if (index < 0)
                return false;
            InnerList.RemoveAt(index);
            InnerDictionary.Remove(key);
            return true;
        }

        public int IndexByKey(TKey key)
        {
            // Linear scan that compares the derived key of each element with Equals, so it costs
            // O(n), unlike the dictionary lookups.
            for (var i = 0; i < InnerList.Count; i++)
            {
                if (Equals(KeyGetter(InnerList[i]), key))
                    return i;
            }
            return -1;
        }

        public IEnumerator<TValue> GetEnumerator() => InnerList.GetEnumerator();

        bool ICollection<TValue>.IsReadOnly => ((IList<TValue>) InnerList).IsReadOnly;

        void ICollection<TValue>.CopyTo(TValue[] array, int arrayIndex) => InnerList.CopyTo(array, arrayIndex);

        int IList.Add(object value)
        {
            // Add appends, so the count read before it is the index the new item ends up at, which
            // is what IList.Add must return.
            var count = Count;
            Add((TValue) value);
            return count;
        }

        bool IList.Contains(object value) => Contains((TValue) value);

        int IList.IndexOf(object value) => IndexOf((TValue) value);

        void IList.Insert(int index, object value) => Insert(index, (TValue) value);

        void IList.Remove(object value) => Remove((TValue) value);

        object IList.this[int index]
        {
            get { return this[index]; }
            set { this[index] = (TValue) value; }
        }

        bool IList.IsFixedSize => ((IList) InnerList).IsFixedSize;
        bool IList.IsReadOnly => ((IList) InnerList).IsReadOnly;
        void ICollection.CopyTo(Array array, int index) => ((ICollection) InnerList).CopyTo(array, index);
        bool ICollection.IsSynchronized => ((ICollection) InnerList).IsSynchronized;
        object ICollection.SyncRoot => ((ICollection) InnerList).SyncRoot;
        IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable) InnerList).GetEnumerator();
    }
}

/*
 * Stores values in a Dictionary keyed by a key that KeyGetter computes from each value. The
 * item-based operations Add, AddOrReplace, Contains and Remove call KeyGetter on every call.
 * Key-based operations go straight to the dictionary. Item-based Contains and Remove also compare
 * the stored value with Equals, so they distinguish a different item that shares a key. A stored
 * item whose computed key changes after it is added can no longer be found by item.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace Melnotro.Infrastructure.Collections
{
    public class HashedCollection<TKey, TValue> : IHashedCollection<TKey, TValue>, IReadOnlyHashedCollection<TKey, TValue>, ICollection
    {
        /// <summary>
        /// Subclasses can reach the dictionary directly. They must keep each entry filed under
        /// KeyGetter of its value.
        /// </summary>
        protected Dictionary<TKey, TValue> InnerDictionary { get; } = new Dictionary<TKey, TValue>();


        public HashedCollection(Func<TValue, TKey> keyGetter)
        {
            this.KeyGetter = keyGetter;
        }


        public Func<TValue, TKey> KeyGetter { get; }

        public TValue this[TKey key] => this.InnerDictionary[key];

        public bool TryGetValue(TKey key, out TValue value) => this.InnerDictionary.TryGetValue(key, out value);

        public IReadOnlyDictionary<TKey, TValue> Dictionary => this.InnerDictionary;


        public int Count => this.InnerDictionary.Count;

        /// <summary>
        /// Both the key and the stored value must match. Example: if A is stored under key 1 and B
        /// also maps to key 1, Contains(B) is false unless Equals(A, B).
        /// </summary>
        public bool Contains(TValue item) => this.InnerDictionary.TryGetValue(this.KeyGetter(item), out TValue value) && Equals(value, item);

        /// <summary>
        /// Dictionary.Add throws ArgumentException when an item with the same key is already
        /// stored.
        /// </summary>
        public virtual void Add(TValue item) => this.InnerDictionary.Add(this.KeyGetter(item), item);

        public virtual bool AddOrReplace(TValue item)
        {
            var key = this.KeyGetter(item);
            // The check must come before the write, since the write always succeeds. The result is
            // true when an existing item was replaced and false when the key was new.
            var result = this.InnerDictionary.ContainsKey(key);
            this.InnerDictionary[key] = item;
            return result;
        }

        public virtual bool Remove(TValue item)
        {
            var key = this.KeyGetter(item);
            // The conditions short-circuit in order, so nothing is removed unless the stored item
            // equals the given one.
            return this.InnerDictionary.TryGetValue(key, out var value) && Equals(value, item) && this.InnerDictionary.Remove(key);
        }

        public virtual void Clear() => this.InnerDictionary.Clear();

        public bool ContainsKey(TKey key) => this.InnerDictionary.ContainsKey(key);

        public TValue GetByKey(TKey key) => this.InnerDictionary[key];

        public bool TryGetByKey(TKey key, out TValue item) => this.InnerDictionary.TryGetValue(key, out item);

        public virtual bool RemoveByKey(TKey key) => this.InnerDictionary.Remove(key);

        /// <summary>
        /// Items enumerate in the dictionary's value order, not by key.
        /// </summary>
        public IEnumerator<TValue> GetEnumerator() => this.InnerDictionary.Values.GetEnumerator();


        /// <summary>
        /// The collection always accepts writes through ICollection.
        /// </summary>
        bool ICollection<TValue>.IsReadOnly => false;

        void ICollection<TValue>.CopyTo(TValue[] array, int arrayIndex) => this.InnerDictionary.Values.CopyTo(array, arrayIndex);


        void ICollection.CopyTo(Array array, int index) => ((ICollection)this.InnerDictionary.Values).CopyTo(array, index);

        /// <summary>
        /// Synchronization properties come from the inner dictionary, so locking SyncRoot locks the
        /// same object the dictionary exposes.
        /// </summary>
        object ICollection.SyncRoot => ((ICollection)this.InnerDictionary).SyncRoot;

        bool ICollection.IsSynchronized => ((ICollection)this.InnerDictionary).IsSynchronized;


        IEnumerator IEnumerable.GetEnumerator() => ((IEnumerable)this.InnerDictionary.Values).GetEnumerator();
    }
}

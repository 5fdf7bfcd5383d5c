/*
 * Keeps items in a Dictionary keyed by a value that KeyGetter computes from each item. The result
 * is a set-like collection that can also be searched by key. Add, Contains and Remove recompute
 * the key from the item. Contains and Remove act only when the stored item under that key is also
 * equal to the given one. The key-based methods skip that check. A key must stay stable while its
 * item is stored. If an item's key changes after adding, Contains and Remove look under the new
 * key and miss it. Add, Remove, Clear and RemoveByKey are virtual. AddOrReplace is not virtual, so
 * overrides of Add do not see items stored through it.
 */
using System;
namespace Melnotro.Data.Dimensional.Collections;

using System.Collections.Generic;

public class HashedCollection<TKey, TValue> : IHashedCollection<TKey, TValue>, System.Collections.ICollection
{
    public HashedCollection(Func<TValue, TKey> keyGetter)
    {
        KeyGetter = keyGetter;
    }

    /// <summary>
    /// The single store behind every member. Dictionary, enumeration and the ICollection members
    /// all read this same instance.
    /// </summary>
    protected Dictionary<TKey, TValue> InnerDictionary { get; } = new Dictionary<TKey, TValue>();

    public Func<TValue, TKey> KeyGetter { get; }

    /// <summary>
    /// A read-only interface over the same instance, so it reflects later changes.
    /// </summary>
    public IReadOnlyDictionary<TKey, TValue> Dictionary => InnerDictionary;

    #region Collection methods
    public Int32 Count => InnerDictionary.Count;

    public Boolean Contains(TValue item)
    {
        // Matching the key alone is not enough. For example, if item A is stored under key 5 and B
        // also maps to 5 but is not Equal to A, Contains(B) is false.
        return this.InnerDictionary.TryGetValue(this.KeyGetter(item), out TValue? valueInCollection)
            && Object.Equals(valueInCollection, item);
    }

    public virtual void Add(TValue item)
    {
        // The Dictionary throws ArgumentException when another item already has the same key, and
        // ArgumentNullException for a null key.
        this.InnerDictionary.Add(this.KeyGetter(item), item);
    }

    public void AddOrReplace(TValue item)
    {
        // Overwrites any item already held under the same key instead of throwing.
        this.InnerDictionary[this.KeyGetter(item)] = item;
    }

    public virtual Boolean Remove(TValue item)
    {
        TKey key = this.KeyGetter(item);
        // The same key-plus-equality check as Contains, so a different item that only shares the
        // key is left in place.
        if (this.InnerDictionary.TryGetValue(key, out TValue? valueInCollection)
            && Object.Equals(valueInCollection, item))
        {
            return InnerDictionary.Remove(key);
        }

        return false;
    }

    public virtual void Clear()
    {
        this.InnerDictionary.Clear();
    }
    #endregion

    #region Dictionary methods
    public Boolean ContainsKey(TKey key)
    {
        return this.InnerDictionary.ContainsKey(key);
    }

    public TValue GetByKey(TKey key)
    {
        // Throws KeyNotFoundException when no item has this key.
        return this.InnerDictionary[key];
    }

    public bool TryGetByKey(TKey key, out TValue item)
    {
        return this.InnerDictionary.TryGetValue(key, out item);
    }

    public virtual Boolean RemoveByKey(TKey key)
    {
        return this.InnerDictionary.Remove(key);
    }
    #endregion

    #region IEnumerable implementation
    /// <summary>
    /// Yields items in the order of the dictionary's values.
    /// </summary>
    public IEnumerator<TValue> GetEnumerator() => this.InnerDictionary.Values.GetEnumerator();
    #endregion

    #region ICollection<TValue> explicit implementation
    /// <summary>
    /// Reports writable because every mutator above changes the inner dictionary.
    /// </summary>
    Boolean ICollection<TValue>.IsReadOnly => false;
    void ICollection<TValue>.CopyTo(TValue[] array, Int32 arrayIndex) => this.InnerDictionary.Values.CopyTo(array, arrayIndex);
    #endregion

    #region ICollection explicit implementation
    void System.Collections.ICollection.CopyTo(Array array, Int32 index) => ((System.Collections.ICollection)InnerDictionary.Values).CopyTo(array, index);
    /// <summary>
    /// Locking uses the inner dictionary's root, so this collection and the dictionary share one
    /// lock object.
    /// </summary>
    Object System.Collections.ICollection.SyncRoot => ((System.Collections.ICollection)this.InnerDictionary).SyncRoot;
    Boolean System.Collections.ICollection.IsSynchronized => ((System.Collections.ICollection)this.InnerDictionary).IsSynchronized;
    #endregion

    #region IEnumerable explicit implementation
    System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => ((System.Collections.IEnumerable)this.InnerDictionary.Values).GetEnumerator();
    #endregion
}

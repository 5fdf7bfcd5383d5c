/*
 * Presents a collection of TInternal as a collection of its base type TExternal. Reads need no
 * conversion because every TInternal already is a TExternal. Writes and lookups must cast back
 * down, so they first test the item's type. Count, IsReadOnly, Clear and enumeration go straight
 * to the wrapped collection, which stays the only store.
 */
using System;
namespace Melnotro.Data.Dimensional.Collections;

using System.Collections;
using System.Collections.Generic;

internal class GeneralizedCollectionAdapter<TInternal, TExternal> : ICollection<TExternal>, IReadOnlyCollection<TExternal>
    where TInternal : TExternal
{
    private readonly ICollection<TInternal> collection;

    public GeneralizedCollectionAdapter(ICollection<TInternal> collection)
    {
        this.collection = collection;
    }

    public bool IsReadOnly => collection.IsReadOnly;

    public Int32 Count => collection.Count;
    /// <summary>
    /// A TExternal that is not a TInternal cannot be in the collection: Contains and Remove return
    /// false for it, and Add throws InvalidCastException.
    /// </summary>
    public Boolean Contains(TExternal item) => (item is TInternal || item == null) && collection.Contains((TInternal)item!);
    public void Add(TExternal item) => collection.Add((TInternal)item!);
    /// <summary>
    /// The null test is needed because `null is TInternal` is false. Without it, a null item held
    /// by the wrapped collection could never be found or removed.
    /// </summary>
    public Boolean Remove(TExternal item) => (item is TInternal || item == null) && collection.Remove((TInternal)item!);
    public void Clear() => collection.Clear();

    public void CopyTo(TExternal[] array, Int32 arrayIndex)
    {
        foreach (TInternal item in collection)
        {
            // Each item is an upcast, so the copy cannot fail on type. It only stops with an
            // exception if the array runs out of room.
            array[arrayIndex++] = item;
        }
    }

    public IEnumerator<TExternal> GetEnumerator()
    {
        foreach (TInternal item in collection)
        {
            yield return item;
        }
    }

    /// <summary>
    /// Hands out the wrapped collection's enumerator, which yields the same objects as the generic
    /// one.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() => collection.GetEnumerator();
}

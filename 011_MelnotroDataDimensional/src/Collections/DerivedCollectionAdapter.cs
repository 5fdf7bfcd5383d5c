/*
 * Wraps a collection of TInternal and presents it as a collection of the derived type TExternal,
 * keeping a reference to it rather than copying it. Reads cast each stored item down to TExternal
 * as it is reached, so an element that is not a TExternal throws InvalidCastException at that
 * point. Writes pass TExternal items straight through because they already are TInternal. Count,
 * IsReadOnly and every change go to the wrapped collection, so both views always show the same
 * contents.
 */
using System;
namespace Melnotro.Data.Dimensional.Collections;

using Melnotro.Data.Dimensional.Extensions;
using System.Collections;
using System.Collections.Generic;

internal class DerivedCollectionAdapter<TInternal, TExternal> : ICollection<TExternal>, IReadOnlyCollection<TExternal>
    where TExternal : TInternal
{
    private readonly ICollection<TInternal> collection;

    public DerivedCollectionAdapter(ICollection<TInternal> collection)
    {
        this.collection = collection;
    }

    public bool IsReadOnly => collection.IsReadOnly;
    public Int32 Count => collection.Count;
    public Boolean Contains(TExternal item) => collection.Contains(item);
    public void Add(TExternal item) => collection.Add(item);
    public Boolean Remove(TExternal item) => collection.Remove(item);
    public void Clear() => collection.Clear();

    public void CopyTo(TExternal[] array, Int32 arrayIndex)
    {
        foreach (TInternal item in collection)
        {
            // No bounds check is made here: arrayIndex advances once per item, so a too-short
            // array throws partway through and the earlier slots stay written.
            array[arrayIndex++] = (TExternal)item!;
        }
    }

    public IEnumerator<TExternal> GetEnumerator()
    {
        foreach (TInternal item in collection)
        {
            yield return (TExternal)item!;
        }
    }

    /// <summary>
    /// The non-generic enumerator hands out the wrapped collection's own enumerator, so it yields
    /// the raw TInternal items without the cast.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() => collection.GetEnumerator();
}

/*
 * Shows a read-only collection of TInternal as one of the derived type TExternal. Count comes
 * straight from the wrapped collection. The generic enumerator casts each item as it is yielded.
 */
using System;
namespace Melnotro.Data.Dimensional.Collections;

using System.Collections;
using System.Collections.Generic;

internal class DerivedReadOnlyCollectionAdapter<TInternal, TExternal> : IReadOnlyCollection<TExternal>
    where TExternal : TInternal
{
    private readonly IReadOnlyCollection<TInternal> collection;

    public DerivedReadOnlyCollectionAdapter(IReadOnlyCollection<TInternal> collection)
    {
        this.collection = collection;
    }

    public Int32 Count => collection.Count;

    public IEnumerator<TExternal> GetEnumerator()
    {
        foreach (TInternal item in collection)
        {
            yield return (TExternal)item!;
        }
    }

    /// <summary>
    /// Unlike the generic enumerator, this one yields the wrapped items uncast.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() => collection.GetEnumerator();
}

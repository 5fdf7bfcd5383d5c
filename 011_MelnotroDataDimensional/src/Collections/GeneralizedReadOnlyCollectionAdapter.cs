/*
 * Count comes from the wrapped read-only collection. The generic enumerator yields each item
 * through an upcast, so it cannot fail on type. Both follow the wrapped collection's current
 * contents, because the wrapper keeps a reference to it and no copy.
 */
using System;
namespace Melnotro.Data.Dimensional.Collections;

using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Exposes a read-only collection of TInternal as one of its base type TExternal.
/// </summary>
internal class GeneralizedReadOnlyCollectionAdapter<TInternal, TExternal> : IReadOnlyCollection<TExternal>
    where TInternal : TExternal
{
    private readonly IReadOnlyCollection<TInternal> collection;

    public GeneralizedReadOnlyCollectionAdapter(IReadOnlyCollection<TInternal> collection)
    {
        this.collection = collection;
    }

    public Int32 Count => collection.Count;

    public IEnumerator<TExternal> GetEnumerator()
    {
        foreach (TInternal item in collection)
            yield return item;
    }
    /// <summary>
    /// The non-generic path returns the wrapped enumerator directly.
    /// </summary>
    IEnumerator IEnumerable.GetEnumerator() => collection.GetEnumerator();
}

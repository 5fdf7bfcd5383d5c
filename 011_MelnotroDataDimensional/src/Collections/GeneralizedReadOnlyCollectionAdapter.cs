using System;
namespace Melnotro.Data.Dimensional.Collections;

using System.Collections;
using System.Collections.Generic;

/// <summary>
/// Relies on IReadOnlyCollection being covariant, so the inner collection itself serves as the
/// IEnumerable of TExternal.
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

    /// <summary>
    /// The as-cast does not return null for reference types; for value-type elements covariance
    /// does not apply and the elements are converted one by one.
    /// </summary>
    public IEnumerator<TExternal> GetEnumerator() => (collection as IEnumerable<TExternal>)?.GetEnumerator() ?? EnumerateConverted();

    private IEnumerator<TExternal> EnumerateConverted()
    {
        foreach (TInternal item in collection)
            yield return item;
    }
    IEnumerator IEnumerable.GetEnumerator() => collection.GetEnumerator();
}

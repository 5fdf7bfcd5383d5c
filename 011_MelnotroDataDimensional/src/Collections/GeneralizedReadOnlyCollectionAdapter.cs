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
    /// does not apply and this dereferences null.
    /// </summary>
    public IEnumerator<TExternal> GetEnumerator() => (collection as IEnumerable<TExternal>)!.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => collection.GetEnumerator();
}

/*
 * Exports a sequence lazily: the adapter is itself the target enumerable, and each pass over it
 * exports every source element through the factory, so element adapters come from the factory's
 * cache.
 */
using System.Collections;

namespace Melnotro.Infrastructure.Adapters;

public abstract class EnumerableExportAdapterBase<TSource, TTarget> :
    ExportAdapterBase<IEnumerable<TSource>, IEnumerable<TTarget>>, IEnumerable<TTarget>
{
    protected EnumerableExportAdapterBase(IEnumerable<TSource> sourceObject, IAdapterFactory adapterFactory, object? resolutionContext = null) :
        base(sourceObject, adapterFactory, resolutionContext)
    {
    }

    protected override IEnumerable<TTarget> TargetObjectImpl => this;

    public IEnumerator<TTarget> GetEnumerator()
    {
        foreach (var it in SourceObject) {
            // A null element gives default, because the factory returns null for a null source;
            // the resolution context is not passed on to elements.
            yield return AdapterFactory.ExportObject<TSource, TTarget>(it)!;
        }
    }

    IEnumerator IEnumerable.GetEnumerator()
    {
        return GetEnumerator();
    }
}

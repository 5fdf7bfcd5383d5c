/*
 * Presents an XLib read-only list as a .NET IReadOnlyList. Each element is read by index from the
 * source and converted through the adapter factory every time it is accessed, with nothing cached.
 */
using System.Collections;
using System.Collections.Generic;
using Melnotro.Infrastructure.Adapters;
using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(IXLibReadOnlyList), typeof(IReadOnlyList<>), AdapterKind.Import)]
    internal class XLibReadOnlyListImportAdapter<TSourceItem, TTargetItem> : ImportAdapterBase<IXLibReadOnlyList, IReadOnlyList<TTargetItem>>, IReadOnlyList<TTargetItem>
    {
        public XLibReadOnlyListImportAdapter(IXLibReadOnlyList list, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(list, adapterFactory, resolutionContext)
        {
        }

        protected override IReadOnlyList<TTargetItem> TargetObjectImpl => this;

        /// <summary>
        /// The raw item is cast to TSourceItem before conversion, so an item of the wrong type
        /// throws InvalidCastException here.
        /// </summary>
        public TTargetItem this[int index] => AdapterFactory.ImportObject<TSourceItem, TTargetItem>((TSourceItem)SourceObject.GetItem(index), ResolutionContext);
        public int Count => SourceObject.GetCount();

        public IEnumerator<TTargetItem> GetEnumerator()
        {
            // The count is taken once, so enumeration visits indices 0..count-1 as they were when
            // it started.
            var count = Count;
            for (int i = 0; i < count; i++)
            {
                yield return this[i];
            }
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}

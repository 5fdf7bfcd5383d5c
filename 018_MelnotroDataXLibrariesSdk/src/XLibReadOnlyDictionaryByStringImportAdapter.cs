/*
 * Presents an XLib string-keyed dictionary as a read-only .NET dictionary whose values are
 * converted lazily through the adapter factory. Keys are fetched by index from the source, from 0
 * up to the source count. Values, enumeration and TryGetValue all go through the indexer, so every
 * value read goes back to the source and is converted again; nothing is cached.
 */
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Data.Implementation;
using System.Collections;
using System.Collections.Generic;
using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(IXLibReadOnlyDictionaryByString), typeof(IReadOnlyDictionary<,>), AdapterKind.Import)]
    internal class XLibReadOnlyDictionaryByStringImportAdapter<TSourceItem, TTargetItem> : ImportAdapterBase<IXLibReadOnlyDictionaryByString, IReadOnlyDictionary<string, TTargetItem>>, IReadOnlyDictionary<string, TTargetItem>
    {
        public XLibReadOnlyDictionaryByStringImportAdapter(IXLibReadOnlyDictionaryByString source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext)
        {
        }

        protected override IReadOnlyDictionary<string, TTargetItem> TargetObjectImpl => this;

        /// <summary>
        /// The raw source value is cast to TSourceItem before conversion, so a value of another
        /// type throws InvalidCastException here rather than inside the factory.
        /// </summary>
        public TTargetItem this[string key] => AdapterFactory.ImportObject<TSourceItem, TTargetItem>((TSourceItem)SourceObject.GetValue(key), ResolutionContext);

        public IEnumerable<string> Keys
        {
            get
            {
                // The count is read once when enumeration starts, so the loop asks the source for
                // indices 0..count-1 even if the source changes during the walk.
                var count = Count;
                for (int i = 0; i < count; i++)
                {
                    yield return SourceObject.GetKey(i);
                }
            }
        }

        public IEnumerable<TTargetItem> Values
        {
            get
            {
                // Each key costs a second source call for its value, so walking Values or pairs
                // with N keys makes N GetKey calls plus N GetValue calls.
                foreach (var key in Keys)
                {
                    yield return this[key];
                }
            }
        }

        public int Count => SourceObject.GetCount();
        public bool ContainsKey(string key) => SourceObject.ContainsKey(key);

        public IEnumerator<KeyValuePair<string, TTargetItem>> GetEnumerator()
        {
            foreach (var key in Keys)
            {
                yield return new KeyValuePair<string, TTargetItem>(key, this[key]);
            }
        }

        public bool TryGetValue(string key, out TTargetItem value)
        {
            // The key is checked first and only then fetched, which takes two source calls on a
            // hit. On a miss, value is default(TTargetItem), which is null for reference types.
            bool retVal = ContainsKey(key);
            if (retVal)
            {
                value = this[key];
            }
            else
            {
                value = default(TTargetItem);
            }
            return retVal;
        }

        /// <summary>
        /// The non-generic enumerator wraps each generic pair in a DictionaryEntry, so non-generic
        /// callers get the entry shape they expect from IDictionary.
        /// </summary>
        IEnumerator IEnumerable.GetEnumerator()
        {
            using (var enumerator = GetEnumerator())
            {
                while (enumerator.MoveNext())
                {
                    var pair = enumerator.Current;
                    yield return new DictionaryEntry(pair.Key, pair.Value);
                }
            }
        }
    }
}

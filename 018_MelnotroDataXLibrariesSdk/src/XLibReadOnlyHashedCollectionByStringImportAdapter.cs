/*
 * Presents a COM string-keyed dictionary as a read-only hashed collection of imported items. Count
 * and ContainsKey go straight to the source. GetByKey fetches the raw value through the EDP helper
 * and imports it with the adapter factory. Enumeration runs over a dictionary adapter built in the
 * constructor around the same source. GetByKey results are not cached, so each lookup imports its
 * item again.
 */
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Collections;
using System.Collections;
using System.Collections.Generic;

using SourceObject = EDP.IXLibReadOnlyDictionaryByString;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(SourceObject), typeof(IReadOnlyHashedCollection<,>), AdapterKind.Import)]
    internal class XLibReadOnlyHashedCollectionByStringImportAdapter<TSourceItem, TTargetItem> : ImportAdapterBase<SourceObject, IReadOnlyHashedCollection<string, TTargetItem>>
        , Melnotro.Infrastructure.Collections.IReadOnlyHashedCollection<string, TTargetItem>
    {
        #region Constructor
        public XLibReadOnlyHashedCollectionByStringImportAdapter(SourceObject dictionary, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(dictionary, adapterFactory, resolutionContext)
        {
            // The dictionary view gets the resolution context too, so its items resolve as
            // GetByKey's do.
            Dictionary = new XLibReadOnlyDictionaryByStringImportAdapter<TSourceItem, TTargetItem>(dictionary, adapterFactory, resolutionContext);
        }
        #endregion

        #region Overrides
        protected override IReadOnlyHashedCollection<string, TTargetItem> TargetObjectImpl => this;
        #endregion

        #region Interface implementations
        public IReadOnlyDictionary<string, TTargetItem> Dictionary { get; }

        public int Count => SourceObject.GetCount();

        public bool ContainsKey(string key)
        {
            return SourceObject.ContainsKey(key);
        }

        public TTargetItem GetByKey(string key)
        {
            // The double cast through object lets a value of unknown static type reach the generic
            // TSourceItem; if the value has some other type, the cast throws InvalidCastException.
            return AdapterFactory.ImportObject<TSourceItem, TTargetItem>((TSourceItem)(object)EDP.IXLibReadOnlyDictionaryByStringHelper.GetValue(SourceObject, key), ResolutionContext);
        }

        public IEnumerator<TTargetItem> GetEnumerator()
        {
            // Enumeration goes through the dictionary view, which imports with the same
            // resolution context as GetByKey.
            return Dictionary.Values.GetEnumerator();
        }

        public bool TryGetByKey(string key, out TTargetItem item)
        {
            // A found key costs two calls to the source, ContainsKey and then GetByKey; a missing
            // key gives false and default(TTargetItem), which is null for reference types.
            var b = ContainsKey(key);

            if (!b)
            {
                item = default(TTargetItem);
                return b;
            }

            item = GetByKey(key);
            return b;
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
        #endregion
    }
}

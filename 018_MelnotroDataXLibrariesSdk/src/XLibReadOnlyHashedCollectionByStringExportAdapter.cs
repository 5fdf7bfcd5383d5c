/*
 * Exposes a .NET hashed collection to COM clients as an IXLibReadOnlyDictionaryByString, using
 * late-bound dispatch. The constructor resolves a hashed-collection type adapter for the source's
 * runtime type. Through that adapter it reaches the inner dictionary and a dictionary type adapter
 * for it. The count comes from the collection adapter. Keys, lookups and membership tests go
 * through the dictionary adapter. Values are exported back through the adapter factory as
 * IXLibObject.
 */
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Data.Implementation;
using System;
using System.Linq;
using System.Runtime.InteropServices;
using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Adapter(typeof(IReadOnlyHashedCollection<,>), typeof(IXLibReadOnlyDictionaryByString), AdapterKind.ExportDispatch)]
    public class XLibReadOnlyHashedCollectionByStringExportAdapter : XLibObjExportDispAdapterBase, IXLibReadOnlyDictionaryByString
    {
        /// <summary>
        /// Checks the whole chain before the object is built. There must be a collection adapter
        /// for the type, a non-null inner dictionary and a dictionary adapter for that dictionary's
        /// type. Any missing link throws Exception naming the source type. Only the collection
        /// adapter is returned.
        /// </summary>
        private static HashedCollectionTypeAdapter CreateHashedCollectionAdapter(object obj)
        {
            var hashedCollectionAdapter = HashedCollectionTypeAdapter.TryCreateForType(obj.GetType());
            if (hashedCollectionAdapter == null)
            {
                throw new Exception("Can not create export adapter for type " + obj.GetType().Name);
            }
            var sourceDictionaryObj = hashedCollectionAdapter.GetDictionary(obj);
            if (sourceDictionaryObj == null)
            {
                throw new Exception("Can not get dictionary from type " + obj.GetType().Name);
            }
            var dictionaryAdapter = DictionaryTypeAdapter.TryCreateForType(sourceDictionaryObj.GetType());
            if (dictionaryAdapter == null)
            {
                throw new Exception("Can not create export adapter for type " + obj.GetType().Name);
            }
            return hashedCollectionAdapter;
        }

        public XLibReadOnlyHashedCollectionByStringExportAdapter(object source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, CreateHashedCollectionAdapter(source).CollectionType, typeof(IXLibReadOnlyDictionaryByString), adapterFactory, resolutionContext)
        {
            // The validation helper runs a second time here because the base constructor call
            // needed the CollectionType before the instance existed.
            HashedCollectionAdapter = CreateHashedCollectionAdapter(source);
            DictionaryAdapter = DictionaryTypeAdapter.TryCreateForType(SourceDictionary.GetType());
            // The last generic argument is taken as the item type. For a collection type with
            // arguments <string, Foo> this gives Foo. A non-generic collection type falls back to
            // object.
            SourceItemType = HashedCollectionAdapter.CollectionType.IsGenericType ? HashedCollectionAdapter.CollectionType.GenericTypeArguments.Last() : typeof(object);
        }

        /// <summary>
        /// Re-read from the source object on every access, so each call sees the current inner
        /// dictionary.
        /// </summary>
        private object SourceDictionary => HashedCollectionAdapter.GetDictionary(SourceObject);
        private HashedCollectionTypeAdapter HashedCollectionAdapter { get; }
        private DictionaryTypeAdapter DictionaryAdapter { get; }
        private Type SourceItemType { get; }

        protected override object TargetObjectImpl => this;

        [DispId(522945)]
        public int GetCount()
        {
            return HashedCollectionAdapter.GetCount(SourceObject);
        }

        [DispId(522946)]
        public string GetKey(int argIndex)
        {
            // Keys are cast to string and walked from the start on each call. Index 2 of keys [a,
            // b, c] gives "c". An index at or past the count gives null. Skip treats a negative
            // index as 0, so it gives the first key.
            return DictionaryAdapter.GetKeys(SourceDictionary).Cast<string>().Skip(argIndex).FirstOrDefault();
        }

        [DispId(522947)]
        public object Internal_GetValue(string argKey)
        {
            // The stored value is exported with SourceItemType as its declared type, so the
            // factory picks an export adapter by the collection's item type rather than only the
            // runtime type.
            return (IXLibObject)AdapterFactory.ExportObject(DictionaryAdapter.GetValue(SourceDictionary, argKey), SourceItemType, typeof(IXLibObject), ResolutionContext);
        }

        [DispId(522948)]
        public bool ContainsKey(string argKey)
        {
            return DictionaryAdapter.ContainsKey(SourceDictionary, argKey);
        }
    }
}

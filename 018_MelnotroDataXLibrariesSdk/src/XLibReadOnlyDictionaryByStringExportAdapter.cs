/*
 * Wraps a read-only dictionary as EDP.IXLibReadOnlyDictionaryByString for COM late-bound clients.
 * It reads the dictionary through a DictionaryTypeAdapter built from the source's runtime type,
 * not through a compile-time interface. Keys are exposed as strings by index. Values are exported
 * one at a time through the adapter factory, so nested objects arrive as further dispatch
 * adapters.
 */
using System.Linq;
using System.Runtime.InteropServices;
using System.Collections.Generic;

using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Data.Implementation;

using Melnotro.Data.XLibraries.Serialization;

namespace Melnotro.Data.XLibraries.Sdk
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Adapter(typeof(IReadOnlyDictionary<,>), typeof(EDP.IXLibReadOnlyDictionaryByString), AdapterKind.ExportDispatch)]
    public class XLibReadOnlyDictionaryByStringExportAdapter :
        XLibObjExportDispAdapterBase,
        EDP.IXLibReadOnlyDictionaryByString
    {
        private static DictionaryTypeAdapter CreateDictionaryAdapter(object obj)
        {
            var adapter = DictionaryTypeAdapter.TryCreateForType(obj.GetType(), true);
            // A null from TryCreateForType makes construction throw instead of producing an
            // adapter that cannot read its source.
            if (adapter == null)
            {
                throw new System.Exception("Can not create export adapter for type " + obj.GetType().Name);
            }
            return adapter;
        }

        public XLibReadOnlyDictionaryByStringExportAdapter(
            object source,
            IAdapterFactory adapterFactory,
            object resolutionContext = null)
            : base(
                source,
                CreateDictionaryAdapter(source).DictionaryType,
                typeof(EDP.IXLibReadOnlyDictionaryByString),
                adapterFactory,
                resolutionContext)
        {
            DictionaryAdapter = CreateDictionaryAdapter(source);
            // For a generic dictionary type the second type argument is the value type:
            // IReadOnlyDictionary<string, IPropertyMetadata> gives IPropertyMetadata. A
            // non-generic type falls back to object.
            SourceItemType = DictionaryAdapter.DictionaryType.IsGenericType
                ? DictionaryAdapter.DictionaryType.GenericTypeArguments[1]
                : typeof (object);
        }

        private DictionaryTypeAdapter DictionaryAdapter { get; }

        private System.Type SourceItemType { get; }

        protected override object TargetObjectImpl => this;

        #region IXLibReadOnlyDictionaryByString Members

        [DispId(522945)]
        public int GetCount()
        {
            // Enumerates every key on each call, so the cost grows with the dictionary size.
            return DictionaryAdapter.GetKeys(SourceObject).Cast<string>().Count();
        }

        [DispId(522946)]
        public string GetKey(int argIndex)
        {
            // Keys come in the order GetKeys enumerates them, and an index at or past the count
            // yields null.
            return DictionaryAdapter.GetKeys(SourceObject).Cast<string>().Skip(argIndex).Take(1).FirstOrDefault();
        }

        [DispId(522947)]
        public object Internal_GetValue(string argKey)
        {
            // The cast passes null through but throws if the factory returns anything that is not
            // an EDP.IXLibObject.
            return (EDP.IXLibObject)this.AdapterFactory.ExportObject(
                DictionaryAdapter.GetValue(SourceObject, argKey),
                SourceItemType,
                typeof(EDP.IXLibObject),
                ResolutionContext);
        }

        [DispId(522948)]
        public bool ContainsKey(string argKey)
        {
            return DictionaryAdapter.ContainsKey(SourceObject, argKey);
        }
        #endregion
    }
}

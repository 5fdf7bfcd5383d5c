/*
 * Wraps a sequence as EDP.IXLibReadOnlyList for COM late-bound clients, reading it through a
 * ListTypeAdapter chosen from the source's runtime type. Clients call GetCount and then
 * Internal_GetItem by index. Each item is exported through the adapter factory on request, with
 * the sequence's element type as its declared type.
 */
using System.Runtime.InteropServices;

using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Data.Implementation;

namespace Melnotro.Data.XLibraries.Sdk
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Adapter(typeof(System.Collections.Generic.IEnumerable<>), typeof(EDP.IXLibReadOnlyList), AdapterKind.ExportDispatch)]
    public class XLibReadOnlyListExportAdapter :
        XLibObjExportDispAdapterBase,
        EDP.IXLibReadOnlyList
    {
        private static ListTypeAdapter CreateListAdapter(object obj)
        {
            var adapter = ListTypeAdapter.TryCreateForType(obj.GetType(), true);
            // Construction throws here when TryCreateForType returns null for the runtime type.
            if (adapter == null)
            {
                throw new System.Exception("Can not create export adapter for type " + obj.GetType().Name);
            }
            return adapter;
        }

        public XLibReadOnlyListExportAdapter(
            object source,
            IAdapterFactory adapterFactory,
            object resolutionContext = null)
            : base(
                source,
                CreateListAdapter(source).ListType,
                typeof(EDP.IXLibReadOnlyList),
                adapterFactory,
                resolutionContext)
        {
            ListAdapter = CreateListAdapter(source);
            // For a generic type the first type argument is the element type:
            // IEnumerable<ITypeMetadata> gives ITypeMetadata. A non-generic type falls back to
            // object.
            SourceItemType = ListAdapter.ListType.IsGenericType
                ? ListAdapter.ListType.GenericTypeArguments[0]
                : typeof (object);
        }

        private ListTypeAdapter ListAdapter { get; }

        private System.Type SourceItemType { get; }

        protected override object TargetObjectImpl => this;

        #region IXLibReadOnlyList Members

        [DispId(522943)]
        public int GetCount()
        {
            return ListAdapter.GetCount(SourceObject);
        }

        [DispId(522944)]
        public object Internal_GetItem(int argIndex)
        {
            // The cast passes null through but throws if the factory returns any other kind of
            // object.
            return (EDP.IXLibObject)this.AdapterFactory.ExportObject(
                ListAdapter.GetItem(SourceObject, argIndex),
                SourceItemType,
                typeof(EDP.IXLibObject),
                ResolutionContext);
        }

        #endregion
    }
}

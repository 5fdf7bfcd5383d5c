/*
 * Exposes an entity provider to COM late-bound callers. Each method takes entity or type ids as
 * strings, turns them into Guids with XLibSdkUtils.ImportGuid, calls the wrapped IEntityProvider,
 * and returns the answer as a new export adapter from the adapter factory, sharing this adapter's
 * resolution context so that nested lookups resolve the same way.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;

using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(IEntityProvider), typeof(IXLibEntityProvider), AdapterKind.ExportDispatch)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    public class XLibEntityProviderExportAdapter : XLibObjExportDispAdapterBase, IXLibEntityProvider
    {
        public XLibEntityProviderExportAdapter(IEntityProvider source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, typeof(IEntityProvider), typeof(IXLibEntityProvider), adapterFactory, resolutionContext) { }

        protected override object TargetObjectImpl => this;

        protected IEntityProvider SourceObject => (IEntityProvider)base.SourceObject;

        [DispId(0x0007FAA8)]
        public object Internal_GetAllEntities()
        {
            // Entity sequences go out as IXLibReadOnlyList, so the caller reads them by count and
            // index.
            return base.AdapterFactory.ExportObject<IEnumerable<IEntity>, IXLibReadOnlyList>(this.SourceObject.GetAllEntities(), ResolutionContext);
        }

        [DispId(0x0007FAA9)]
        public object Internal_GetEntitiesOfType(string argTypeId)
        {
            // The type id string is converted to a Guid before the provider is queried.
            return base.AdapterFactory.ExportObject<IEnumerable<IEntity>, IXLibReadOnlyList>(this.SourceObject.GetEntitiesOfType(XLibSdkUtils.ImportGuid(argTypeId)), ResolutionContext);
        }

        [DispId(0x0007FAAA)]
        public object Internal_GetEntity(string argEntityId)
        {
            // A null from GetEntity is passed straight to ExportObject; what comes back then is
            // decided by the factory.
            return base.AdapterFactory.ExportObject<IEntity, IXLibEntity>(this.SourceObject.GetEntity(XLibSdkUtils.ImportGuid(argEntityId)), ResolutionContext);
        }

        [DispId(0x0007FAAB)]
        public object Internal_GetEntityReference(string argEntityId)
        {
            return base.AdapterFactory.ExportObject<EntityReference, IXLibEntityReference>(this.SourceObject.GetEntityReference(XLibSdkUtils.ImportGuid(argEntityId)), ResolutionContext);
        }
    }
}

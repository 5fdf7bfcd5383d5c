/*
 * Exposes an EntityReference to COM late-bound callers: the id (as a string through ExportGuid)
 * and the name are read from the wrapped reference, and the referenced entity is exported through
 * the adapter factory when the reference carries one.
 */
using System.Runtime.InteropServices;

using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;

using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(EntityReference), typeof(IXLibEntityReference), AdapterKind.ExportDispatch)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    public class XLibEntityReferenceExportAdapter : XLibObjExportDispAdapterBase, IXLibEntityReference
    {
        public XLibEntityReferenceExportAdapter(EntityReference source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, typeof(EntityReference), typeof(IXLibEntityReference), adapterFactory, resolutionContext) { }

        protected override object TargetObjectImpl => this;

        protected EntityReference SourceObject => (EntityReference)base.SourceObject;

        [DispId(0x0007FAE1)]
        public string GetState_Id() => XLibSdkUtils.ExportGuid(SourceObject.Id);

        [DispId(0x0007FAE2)]
        public string GetState_Name() => SourceObject.Name;

        [DispId(0x0007FB82)]
        public object Internal_GetState_Entity()
        {
            // Only references that also implement IEntityReference hold an entity; a plain
            // EntityReference has only an id and a name, so callers get null.
            if (SourceObject is IEntityReference entityReference)
            {
                // The entity is exported with this adapter's resolution context.
                return base.AdapterFactory.ExportObject<IEntity, IXLibEntity>(entityReference.Entity, ResolutionContext);
            }

            return null;
        }
    }
}

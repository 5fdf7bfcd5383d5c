/*
 * Exposes an entity to COM late-bound callers: each public method reads one value from the wrapped
 * IEntity on every call and returns it as a string, number or flag, or, for nested objects, as
 * another export adapter made by the adapter factory with this adapter's resolution context. Guids
 * cross the boundary as strings through XLibSdkUtils.ExportGuid, and nothing is cached between
 * calls.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;

using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.DataTypes;
using Melnotro.Infrastructure.Adapters;

using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    /// <summary>
    /// The DispId values are the dispatch ids that late-bound callers invoke by, so changing one
    /// breaks those callers.
    /// </summary>
    [Adapter(typeof(IEntity), typeof(IXLibEntity), AdapterKind.ExportDispatch)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [ComVisible(true)]
    public class XLibEntityExportAdapter : XLibObjExportDispAdapterBase, IXLibEntity
    {
        public XLibEntityExportAdapter(IEntity source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, typeof(IEntity), typeof(IXLibEntity), adapterFactory, resolutionContext) { }

        protected override object TargetObjectImpl => this;

        /// <summary>
        /// Typed view of the base class's source; the constructor only accepts an IEntity, so this
        /// cast holds.
        /// </summary>
        protected IEntity SourceObject => (IEntity)base.SourceObject;

        [DispId(0x0007FA99)]
        public string GetState_Id() => XLibSdkUtils.ExportGuid(((IEntityDefinition)SourceObject).Id);

        [DispId(0x0007FA9A)]
        public string GetState_TypeId() => XLibSdkUtils.ExportGuid(((IEntityDefinition)SourceObject).TypeId);

        [DispId(0x0007FA9B)]
        public int GetState_RevisionId() => ((IEntityDefinition)SourceObject).RevisionId;

        [DispId(0x0007FA53)]
        public string GetState_Source() => SourceObject.Source;

        [DispId(0x0007FA5C)]
        public object Internal_GetState_TypeMetadata()
        {
            return base.AdapterFactory.ExportObject<ITypeMetadata, IXLibTypeMetadata>(SourceObject.Type, ResolutionContext);
        }

        [DispId(0x0007FA59)]
        public string GetState_DisplayName() => SourceObject.DisplayName;

        [DispId(0x0007FA5A)]
        public bool GetState_IsReadOnly() => SourceObject.IsReadOnly;

        [DispId(0x0007FA9D)]
        public object Internal_GetState_Properties()
        {
            // SourceObject.Properties binds to the IEntity member, which hides the
            // IEntityDefinition member of the same name.
            return base.AdapterFactory.ExportObject<IReadOnlyDictionary<string, object>, IXLibReadOnlyDictionaryByString>(SourceObject.Properties, ResolutionContext);
        }

        [DispId(0x0007FA54)]
        public object Internal_GetState_Reference()
        {
            return base.AdapterFactory.ExportObject<EntityReference, IXLibEntityReference>(SourceObject.Reference, ResolutionContext);
        }

        [DispId(0x0007FE60)]
        public string GetState_CategoryId() => XLibSdkUtils.ExportGuid(((IEntityDefinition)SourceObject).CategoryId);
    }
}

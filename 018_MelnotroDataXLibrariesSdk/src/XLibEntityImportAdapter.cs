/*
 * Presents a COM-side IXLibEntity as an IEntity: every property reads through to the source on
 * each access, turns string ids back into Guids with XLibSdkUtils, and wraps nested objects
 * (properties, reference, type metadata) through the adapter factory with this adapter's
 * resolution context. No value is held between reads, so the source must stay usable for as long
 * as the adapter is used.
 */
using System;
using System.Collections.Generic;

using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;

using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(IXLibEntity), typeof(IEntity), AdapterKind.Import)]
    internal class XLibEntityImportAdapter : ImportAdapterBase<IXLibEntity, IEntity>, IEntity
    {
        public XLibEntityImportAdapter(IXLibEntity source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext) { }

        /// <summary>
        /// Gets the target object.
        /// </summary>
        /// <value>The target object.</value>
        protected override IEntity TargetObjectImpl => this;

        Guid IEntityDefinition.Id => XLibSdkUtils.ImportGuid(SourceObject.GetState_Id());

        Guid IEntityDefinition.TypeId => XLibSdkUtils.ImportGuid(SourceObject.GetState_TypeId());

        /// <summary>
        /// ImportGuidOrNull lets an absent category come back as null rather than as a Guid.
        /// </summary>
        Guid? IEntityDefinition.CategoryId => XLibSdkUtils.ImportGuidOrNull(SourceObject.GetState_CategoryId());

        int IEntityDefinition.RevisionId => SourceObject.GetState_RevisionId();

        /// <summary>
        /// Both Properties members read the same source dictionary, so callers see the same content
        /// through either interface.
        /// </summary>
        IReadOnlyDictionary<string, object> IEntityDefinition.Properties => AdapterFactory.ImportObject<IXLibReadOnlyDictionaryByString, IReadOnlyDictionary<string, object>>(EDP.IXLibEntityHelper.GetState_Properties(SourceObject), ResolutionContext);

        string IEntity.Source => SourceObject.GetState_Source();

        /// <summary>
        /// The source interface gives no library id, so this reads as Guid.Empty; in the same way,
        /// DisplayNameParts is always an empty array.
        /// </summary>
        Guid IEntity.LibraryId => Guid.Empty;

        EntityReference IEntity.Reference => AdapterFactory.ImportObject<IXLibEntityReference, EntityReference>(EDP.IXLibEntityHelper.GetState_Reference(SourceObject), ResolutionContext);

        ITypeMetadata IEntity.Type => AdapterFactory.ImportObject<IXLibTypeMetadata, ITypeMetadata>(EDP.IXLibEntityHelper.GetState_TypeMetadata(SourceObject), ResolutionContext);

        IEnumerable<object> IEntity.DisplayNameParts => new object[0];

        string IEntity.DisplayName => SourceObject.GetState_DisplayName();

        bool IEntity.IsReadOnly => SourceObject.GetState_IsReadOnly();

        IReadOnlyDictionary<string, object> IEntity.Properties => AdapterFactory.ImportObject<IXLibReadOnlyDictionaryByString, IReadOnlyDictionary<string, object>>(EDP.IXLibEntityHelper.GetState_Properties(SourceObject), ResolutionContext);
    }
}

using System;
using System.Collections.Generic;

using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;

using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    /// <summary>
    /// Implements adapter for importing IXLibEntityProvider into an adapter implementing IEntityProvider.
    /// </summary>
    /// <seealso cref="Melnotro.Infrastructure.Adapters.ImportAdapterBase{EDP.IXLibEntityProvider, Melnotro.Data.XLibraries.DataSource.IEntityProvider}" />
    /// <seealso cref="Melnotro.Data.XLibraries.DataSource.IEntityProvider" />
    [Adapter(typeof(IXLibEntityProvider), typeof(IEntityProvider), AdapterKind.Import)]
    internal class XLibEntityProviderImportAdapter : ImportAdapterBase<IXLibEntityProvider, IEntityProvider>, IEntityProvider
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="XLibEntityProviderImportAdapter"/> class.
        /// </summary>
        /// <param name="source">The source.</param>
        /// <param name="adapterFactory">The adapter factory.</param>
        /// <param name="resolutionContext">The resolution context.</param>
        public XLibEntityProviderImportAdapter(IXLibEntityProvider source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext) { }

        /// <summary>
        /// Gets the target object.
        /// </summary>
        /// <value>The target object.</value>
        protected override IEntityProvider TargetObjectImpl => this;

        /// <summary>
        /// The SDK returns an untyped list; the resolver closes a generic collection adapter so
        /// that elements are imported as IEntity.
        /// </summary>
        IEnumerable<IEntity> IEntityProvider.GetAllEntities() => AdapterFactory.ImportObject<IXLibReadOnlyList, IEnumerable<IEntity>>(EDP.IXLibEntityProviderHelper.GetAllEntities(SourceObject), ResolutionContext);

        /// <summary>
        /// The Guid is exported to its string form before it is passed to the SDK helper.
        /// </summary>
        IEnumerable<IEntity> IEntityProvider.GetEntitiesOfType(Guid typeId) => AdapterFactory.ImportObject<IXLibReadOnlyList, IEnumerable<IEntity>>(EDP.IXLibEntityProviderHelper.GetEntitiesOfType(SourceObject, XLibSdkUtils.ExportGuid(typeId)), ResolutionContext);

        /// <summary>
        /// Whatever the SDK returns for an unknown id is handed to ImportObject as is.
        /// </summary>
        IEntity IEntityProvider.GetEntity(Guid entityId) => AdapterFactory.ImportObject<IXLibEntity, IEntity>(EDP.IXLibEntityProviderHelper.GetEntity(SourceObject, XLibSdkUtils.ExportGuid(entityId)), ResolutionContext);

        /// <summary>
        /// Imports to the EntityReference value type; the reference adapter reads the id and name
        /// lazily.
        /// </summary>
        EntityReference IEntityProvider.GetEntityReference(Guid entityId) => AdapterFactory.ImportObject<IXLibEntityReference, EntityReference>(EDP.IXLibEntityProviderHelper.GetEntityReference(SourceObject, XLibSdkUtils.ExportGuid(entityId)), ResolutionContext);
    }
}

/*
 * Implements ITypeMetadataProvider on top of an XLib provider. Each Guid argument is turned into
 * the upper-case braced string form before the call. Each result is passed through the adapter
 * factory, so XLib lists become .NET enumerables and XLib metadata objects become their .NET
 * interfaces. No results are cached, and each call reaches the source again.
 */
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;
using System;
using System.Collections.Generic;
using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(IXLibTypeMetadataProvider), typeof(ITypeMetadataProvider), AdapterKind.Import)]
    public class XLibTypeMetadataProviderImportAdapter : ImportAdapterBase<IXLibTypeMetadataProvider, ITypeMetadataProvider>, ITypeMetadataProvider
    {
        public XLibTypeMetadataProviderImportAdapter(IXLibTypeMetadataProvider source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext)
        {
        }

        protected override ITypeMetadataProvider TargetObjectImpl => this;

        /// <summary>
        /// The XLib list is requested as IEnumerable&lt;ICategory&gt;. The factory chooses the list
        /// import adapter, and that adapter converts each element as it is read.
        /// </summary>
        IEnumerable<ICategory> ITypeMetadataProvider.GetCategories() => AdapterFactory.ImportObject<IXLibReadOnlyList, IEnumerable<ICategory>>(SourceObject.GetCategories(), ResolutionContext);
        ICategory ITypeMetadataProvider.GetCategory(Guid categoryId) => AdapterFactory.ImportObject<IXLibCategory, ICategory>(SourceObject.GetCategory(categoryId.ExportGuid()), ResolutionContext);
        IEnumerable<IEnumTypeMetadata> ITypeMetadataProvider.GetEnumTypes() => AdapterFactory.ImportObject<IXLibReadOnlyList, IEnumerable<IEnumTypeMetadata>>(SourceObject.GetEnumTypes(), ResolutionContext);
        IEnumTypeMetadata ITypeMetadataProvider.GetEnumTypeMetadata(Guid enumTypeId) => AdapterFactory.ImportObject<IXLibEnumTypeMetadata, IEnumTypeMetadata>(SourceObject.GetEnumTypeMetadata(enumTypeId.ExportGuid()), ResolutionContext);
        IEnumerable<ITypeMetadata> ITypeMetadataProvider.GetInheritedTypes(Guid baseTypeId) => AdapterFactory.ImportObject<IXLibReadOnlyList, IEnumerable<ITypeMetadata>>(SourceObject.GetInheritedTypes(baseTypeId.ExportGuid()), ResolutionContext);
        IEnumerable<ITypeMetadata> ITypeMetadataProvider.GetDerivedTypes(Guid baseTypeId) => AdapterFactory.ImportObject<IXLibReadOnlyList, IEnumerable<ITypeMetadata>>(SourceObject.GetDerivedTypes(baseTypeId.ExportGuid()), ResolutionContext);
        ITypeMetadata ITypeMetadataProvider.GetTypeMetadata(Guid typeId) => AdapterFactory.ImportObject<IXLibTypeMetadata, ITypeMetadata>(SourceObject.GetTypeMetadata(typeId.ExportGuid()), ResolutionContext);
        /// <summary>
        /// Both ids use the same export format, so the source compares strings written in one
        /// consistent form.
        /// </summary>
        bool ITypeMetadataProvider.IsTypeOfType(Guid typeIdToCheck, Guid requiredTypeId) => SourceObject.IsTypeOfType(typeIdToCheck.ExportGuid(), requiredTypeId.ExportGuid());
    }
}

/*
 * Exposes an XLib type-metadata object as both ITypeDefinition and ITypeMetadata. Every member
 * reads the source on each access. String GUIDs are parsed with the XLib helpers. Nested XLib
 * objects such as localized strings, the base type and property dictionaries are converted through
 * the adapter factory on demand. Interface members are implemented explicitly, so callers must go
 * through ITypeDefinition or ITypeMetadata to reach them.
 */
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Extensions;
using Melnotro.Infrastructure.Globalization;
using System;
using System.Collections.Generic;
using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(IXLibTypeMetadata), typeof(ITypeMetadata), AdapterKind.Import)]
    internal class XLibTypeMetadataImportAdapter : ImportAdapterBase<IXLibTypeMetadata, ITypeMetadata>, ITypeMetadata
    {
        public XLibTypeMetadataImportAdapter(IXLibTypeMetadata source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext)
        {
        }

        protected override ITypeMetadata TargetObjectImpl => this;

        /// <summary>
        /// Id and BaseTypeId use the non-null parser, so a null or malformed id string throws.
        /// CategoryId instead maps null or empty to null.
        /// </summary>
        Guid ITypeDefinition.Id => SourceObject.GetState_Id().ImportGuid();
        Guid ITypeDefinition.BaseTypeId => SourceObject.GetState_BaseTypeId().ImportGuid();
        bool ITypeDefinition.IsAbstract => SourceObject.GetState_IsAbstract();
        string ITypeDefinition.TypeName => SourceObject.GetState_TypeName();
        Guid? ITypeDefinition.CategoryId => SourceObject.GetState_CategoryId().ImportGuidOrNull();
        LString ITypeDefinition.DisplayName => AdapterFactory.ImportObject<IXLibLString, LString>(SourceObject.GetState_DisplayName(), ResolutionContext);
        string ITypeDefinition.ActualDisplayName => SourceObject.GetState_ActualDisplayName();
        LString ITypeDefinition.Description => AdapterFactory.ImportObject<IXLibLString, LString>(SourceObject.GetState_Description(), ResolutionContext);
        int ITypeDefinition.DefaultOrdering => SourceObject.GetState_DefaultOrdering();
        /// <summary>
        /// The list is split on commas with no trimming or removal of empties. "Name, Code" gives
        /// "Name" and " Code", and an empty string gives one empty entry.
        /// </summary>
        IEnumerable<string> ITypeDefinition.DisplayNameProperties => SourceObject.GetState_DisplayNamePropertyList().Split(new[] { ',' });
        string ITypeDefinition.DisplayNameFormat => SourceObject.GetState_DisplayNameFormat();
        /// <summary>
        /// The same source property dictionary backs both ITypeDefinition.Properties and
        /// ITypeMetadata.DefaultProperties. Only the requested element type differs, so the factory
        /// picks the adapter.
        /// </summary>
        IReadOnlyHashedCollection<string, IPropertyDefinition> ITypeDefinition.Properties => AdapterFactory.ImportObject<IXLibReadOnlyDictionaryByString, IReadOnlyHashedCollection<string, IPropertyDefinition>>(SourceObject.GetState_Properties(), ResolutionContext);
        string ITypeMetadata.Source => SourceObject.GetState_Source();
        bool ITypeMetadata.IsMetadataReadOnly => SourceObject.GetState_IsMetadataReadOnly();
        ITypeMetadata ITypeMetadata.BaseType => AdapterFactory.ImportObject<IXLibTypeMetadata, ITypeMetadata>(SourceObject.GetState_BaseType(), ResolutionContext);
        IReadOnlyHashedCollection<Guid, ITypeMetadata> ITypeMetadata.InheritedTypes => AdapterFactory.ImportObject<IXLibReadOnlyDictionaryByString, IReadOnlyHashedCollection<Guid, ITypeMetadata>>(SourceObject.GetState_InheritedTypes(), ResolutionContext);
        /// <summary>
        /// The GUID is sent in the upper-case braced form that ExportGuid produces.
        /// </summary>
        bool ITypeMetadata.IsOfType(Guid typeId) => SourceObject.IsOfType(typeId.ExportGuid());
        IEnumerable<string> ITypeMetadata.DisplayNameProperties => SourceObject.GetState_DisplayNamePropertyList().Split(new[] { ',' });
        string ITypeMetadata.DisplayNameFormat => SourceObject.GetState_DisplayNameFormat();
        IReadOnlyHashedCollection<PropertyId, IPropertyMetadata> ITypeMetadata.Properties
        {
            get
            {
                // A new collection keyed by each property's Id is built from DefaultProperties on
                // every access, so callers holding the result will not see later changes in the
                // source.
                var defaultProperties = ((ITypeMetadata)this).DefaultProperties;
                var result = new HashedCollection<PropertyId, IPropertyMetadata>(x => x.Id);
                result.AddRange(defaultProperties);
                return result;
            }
        }

        IReadOnlyHashedCollection<string, IPropertyMetadata> ITypeMetadata.DefaultProperties => AdapterFactory.ImportObject<IXLibReadOnlyDictionaryByString, IReadOnlyHashedCollection<string, IPropertyMetadata>>(SourceObject.GetState_Properties(), ResolutionContext);
        /// <summary>
        /// Always null; no linked objects are exposed through this adapter.
        /// </summary>
        IReadOnlyDictionary<string, object> ITypeMetadata.LinkedObjects => null;
    }
}

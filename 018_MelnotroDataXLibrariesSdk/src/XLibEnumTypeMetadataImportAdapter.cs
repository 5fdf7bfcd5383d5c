/*
 * Presents a COM-side IXLibEnumTypeMetadata as an IEnumTypeMetadata, which also answers the
 * IEnumTypeDefinition members. Scalar members read straight from the source on each access.
 * Localized strings and value collections are wrapped by the adapter factory, and the value type
 * is rebuilt from its name by the default value serializer. Nothing is cached, so every read calls
 * back into the source.
 */
using System;

using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Collections;
using Melnotro.Infrastructure.Globalization;

using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    /// <summary>
    /// Implements adapter for importing IXLibEnumTypeMetadata into an IEnumTypeMetadata.
    /// </summary>
    /// <seealso cref="Melnotro.Infrastructure.Adapters.ITargetObject{Melnotro.Data.XLibraries.DataSource.IEnumTypeMetadata}" />
    /// <seealso cref="Melnotro.Data.XLibraries.DataSource.IEnumTypeMetadata" />
    [Adapter(typeof(IXLibEnumTypeMetadata), typeof(IEnumTypeMetadata), AdapterKind.Import)]
    internal class XLibEnumTypeMetadataImportAdapter : ImportAdapterBase<IXLibEnumTypeMetadata, IEnumTypeMetadata>, IEnumTypeMetadata
    {
        public XLibEnumTypeMetadataImportAdapter(IXLibEnumTypeMetadata source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext) { }

        /// <summary>
        /// Gets the target object.
        /// </summary>
        /// <value>The target object.</value>
        protected override IEnumTypeMetadata TargetObjectImpl => this;

        // Enum definition
        Guid IEnumTypeDefinition.Id => XLibSdkUtils.ImportGuid(SourceObject.GetState_Id());

        string IEnumTypeDefinition.EnumName => SourceObject.GetState_EnumName();

        /// <summary>
        /// Localized texts and the value collections are imported with a null resolution context,
        /// not with this adapter's ResolutionContext.
        /// </summary>
        LString IEnumTypeDefinition.DisplayName => AdapterFactory.ImportObject<IXLibLString, LString>(
            EDP.IXLibEnumTypeMetadataHelper.GetState_DisplayName(SourceObject), null);

        string IEnumTypeDefinition.ActualDisplayName => SourceObject.GetState_ActualDisplayName();

        LString IEnumTypeDefinition.Description => AdapterFactory.ImportObject<IXLibLString, LString>(
            EDP.IXLibEnumTypeMetadataHelper.GetState_Description(SourceObject), null);

        int IEnumTypeDefinition.DefaultOrdering => SourceObject.GetState_DefaultOrdering();

        /// <summary>
        /// The source sends only a type name, which the default value serializer maps back to a
        /// Type on each read.
        /// </summary>
        Type IEnumTypeDefinition.ValueType => XLibSerializationHelper.DefaultValueSerializer.TypeFromString(SourceObject.GetState_ValueTypeName());

        IReadOnlyHashedCollection<string, IEnumValueDefinition> IEnumTypeDefinition.Values => AdapterFactory.ImportObject<IXLibReadOnlyDictionaryByString, IReadOnlyHashedCollection<string, IEnumValueDefinition>>(
            EDP.IXLibEnumTypeMetadataHelper.GetState_Values(SourceObject), null);

        // Metadata
        string IEnumTypeMetadata.Source => SourceObject.GetState_Source();

        /// <summary>
        /// IsMetadataReadOnly comes from the source rather than being fixed here.
        /// </summary>
        bool IEnumTypeMetadata.IsMetadataReadOnly => SourceObject.GetState_IsMetadataReadOnly();

        /// <summary>
        /// The same GetState_Values dictionary feeds the definition Values, the metadata Values and
        /// DefaultValues; only the requested key and value types differ (one keyed by EnumValueId,
        /// the others by string), so each shape is resolved as its own adapter request.
        /// </summary>
        IReadOnlyHashedCollection<EnumValueId, IEnumValueMetadata> IEnumTypeMetadata.Values => AdapterFactory.ImportObject<IXLibReadOnlyDictionaryByString, IReadOnlyHashedCollection<EnumValueId, IEnumValueMetadata>>(
            EDP.IXLibEnumTypeMetadataHelper.GetState_Values(SourceObject), null);

        IReadOnlyHashedCollection<string, IEnumValueMetadata> IEnumTypeMetadata.DefaultValues => AdapterFactory.ImportObject<IXLibReadOnlyDictionaryByString, IReadOnlyHashedCollection<string, IEnumValueMetadata>>(
            EDP.IXLibEnumTypeMetadataHelper.GetState_Values(SourceObject), null);

        /// <summary>
        /// LinkedObjects is a new empty dictionary on every read, so changes made to it are not
        /// kept.
        /// </summary>
        System.Collections.Generic.IReadOnlyDictionary<string, object> IEnumTypeMetadata.LinkedObjects => new System.Collections.Generic.Dictionary<string, object>();
    }
}

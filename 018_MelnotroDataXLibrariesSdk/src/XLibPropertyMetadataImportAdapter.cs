/*
 * Presents a COM property metadata object as an in-process IPropertyMetadata without copying it:
 * the adapter is its own target, and each property calls across to the source when read. Strings,
 * booleans and ints come straight from GetState_ getters. GUIDs, dimensions and units are parsed
 * from strings through XLibSdkUtils, and the property type is resolved from its serialized name.
 * Nested objects are fetched through the EDP helper and imported by the adapter factory. Each read
 * of a nested property runs a fresh import, so callers that need it repeatedly should keep the
 * result.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Globalization;
using System;
using System.Collections.Generic;

using SourceObject = EDP.IXLibPropertyMetadata;
using TargetObject = Melnotro.Data.XLibraries.DataSource.IPropertyMetadata;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(SourceObject), typeof(TargetObject), AdapterKind.Import)]
    internal class XLibPropertyMetadataImportAdapter : ImportAdapterBase<SourceObject, TargetObject>
        , DataSource.IPropertyMetadata
    {
        #region Constructor
        public XLibPropertyMetadataImportAdapter(SourceObject source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext)
        {
        }
        #endregion

        #region Overrides
        protected override DataSource.IPropertyMetadata TargetObjectImpl => this;
        #endregion

        #region Interface implementations
        string IPropertyDefinition.PropertyName => SourceObject.GetState_PropertyName();
        /// <summary>
        /// ImportObject is called here without a resolution context argument, so this adapter's
        /// ResolutionContext is not passed on to the display name, description, values, id or enum
        /// type imports.
        /// </summary>
        LString IPropertyDefinition.DisplayName => AdapterFactory.ImportObject<EDP.IXLibLString, LString>(EDP.IXLibPropertyMetadataHelper.GetState_DisplayName(SourceObject));
        string IPropertyDefinition.ActualDisplayName => SourceObject.GetState_ActualDisplayName();
        LString IPropertyDefinition.Description => AdapterFactory.ImportObject<EDP.IXLibLString, LString>(EDP.IXLibPropertyMetadataHelper.GetState_Description(SourceObject));
        int IPropertyDefinition.DefaultOrdering => SourceObject.GetState_DefaultOrdering();
        string IPropertyDefinition.Group => SourceObject.GetState_Group();
        /// <summary>
        /// Type names are read back with the same default value serializer that the export adapter
        /// uses to write them.
        /// </summary>
        Type IPropertyDefinition.PropertyType => XLibSerializationHelper.DefaultValueSerializer.TypeFromString(SourceObject.GetState_PropertyTypeName());
        /// <summary>
        /// ImportGuidOrNull produces a Guid?, which leaves room for properties that have no enum
        /// type.
        /// </summary>
        Guid? IPropertyDefinition.EnumTypeId => XLibSdkUtils.ImportGuidOrNull(SourceObject.GetState_EnumTypeGuid());
        bool IPropertyDefinition.IsCollection => SourceObject.GetState_IsCollection();
        bool IPropertyDefinition.IsSet => SourceObject.GetState_IsSet();
        bool IPropertyDefinition.IsOptional => SourceObject.GetState_IsOptional();
        bool IPropertyDefinition.IsReadOnly => SourceObject.GetState_IsReadOnly();
        bool IPropertyDefinition.AllowFreeText => SourceObject.GetState_AllowFreeText();
        string IPropertyDefinition.Regex => SourceObject.GetState_Regex();
        bool IPropertyDefinition.RegexCI => SourceObject.GetState_RegexCI();
        Guid? IPropertyDefinition.ExtensibleTypeId => XLibSdkUtils.ImportGuidOrNull(SourceObject.GetState_ExtensibleTypeGuid());
        Dimension? IPropertyDefinition.Dimension => XLibSdkUtils.ImportDimensionOrNull(SourceObject.GetState_Dimension());
        UnitSystem? IPropertyDefinition.StrictUnitSystem => XLibSdkUtils.ImportDimUnitSystemOrNull(SourceObject.GetState_Dimension());
        DimUnitId? IPropertyDefinition.StrictUnitId => XLibSdkUtils.ImportDimUnitIdOrNull(SourceObject.GetState_Dimension());
        bool IPropertyDefinition.DisableAutoUnit => SourceObject.GetState_DisableAutoUnit();
        /// <summary>
        /// Bounds and the default use a dynamic target type, which compiles as object and matches
        /// the untyped IXLibValue export.
        /// </summary>
        object IPropertyDefinition.MinValue => AdapterFactory.ImportObject<EDP.IXLibValue, dynamic>(EDP.IXLibPropertyMetadataHelper.GetState_MinValue(SourceObject));
        object IPropertyDefinition.MaxValue => AdapterFactory.ImportObject<EDP.IXLibValue, dynamic>(EDP.IXLibPropertyMetadataHelper.GetState_MaxValue(SourceObject));
        object IPropertyDefinition.DefaultValue => AdapterFactory.ImportObject<EDP.IXLibValue, dynamic>(EDP.IXLibPropertyMetadataHelper.GetState_DefaultValue(SourceObject));
        PropertyId IPropertyMetadata.Id => AdapterFactory.ImportObject<EDP.IXLibPropertyId, PropertyId>(EDP.IXLibPropertyMetadataHelper.GetState_Id(SourceObject));
        string IPropertyMetadata.Source => SourceObject.GetState_Source();
        IEnumTypeMetadata IPropertyMetadata.EnumType => AdapterFactory.ImportObject<EDP.IXLibEnumTypeMetadata, IEnumTypeMetadata>(EDP.IXLibPropertyMetadataHelper.GetState_EnumType(SourceObject));
        bool IPropertyMetadata.IsMetadataReadOnly => SourceObject.GetState_IsMetadataReadOnly();
        /// <summary>
        /// Linked objects are not read from the source: each read returns a new, empty dictionary.
        /// </summary>
        IReadOnlyDictionary<string, object> IPropertyMetadata.LinkedObjects => new Dictionary<string, object>();
        #endregion
    }
}

/*
 * Exposes property metadata to late-bound COM callers, with the adapter itself as the exported
 * object. Each getter reads the wrapped IPropertyMetadata when called and converts the result into
 * something a dispatch client can hold. Booleans, ints and strings pass through; GUIDs, dimensions
 * and units become strings via XLibSdkUtils; the property type becomes a type-name string from the
 * default value serializer. Nested objects (id, display name, description, enum type, bounds and
 * default) are wrapped by the adapter factory with the shared resolution context. The import
 * adapter for IXLibPropertyMetadata reads these conversions back.
 */
using Melnotro.Data.Dimensional;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Globalization;
using System.Runtime.InteropServices;

using SourceObject = Melnotro.Data.XLibraries.DataSource.IPropertyMetadata;
using TargetObject = EDP.IXLibPropertyMetadata;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(SourceObject), typeof(TargetObject), AdapterKind.ExportDispatch)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class XLibPropertyMetadataExportAdapter : XLibObjExportDispAdapterBase
        , EDP.IXLibPropertyMetadata
    {
        #region Constructor
        public XLibPropertyMetadataExportAdapter(SourceObject source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, typeof(SourceObject), typeof(TargetObject), adapterFactory, resolutionContext)
        {
        }
        #endregion

        #region Overrides
        protected override object TargetObjectImpl => this;
        #endregion

        #region Properties.Protected
        /// <summary>
        /// Typed view of the stored source, which the getters use to reach the metadata members.
        /// </summary>
        protected new SourceObject SourceObject => (SourceObject)base.SourceObject;
        #endregion

        #region Interface implementations
        /// <summary>
        /// Members prefixed Internal_ return object because they hand back another export adapter
        /// built by the factory rather than a plain value.
        /// </summary>
        [DispId(0x7FA1B)]
        public object Internal_GetState_Id()
        {
            return AdapterFactory.ExportObject<PropertyId, EDP.IXLibPropertyId>(SourceObject.Id, ResolutionContext);
        }

        [DispId(0x7FA84)]
        public string GetState_PropertyName()
        {
            return SourceObject.PropertyName;
        }

        [DispId(0x7FA1C)]
        public string GetState_Source()
        {
            return SourceObject.Source;
        }

        [DispId(0x7FA1E)]
        public bool GetState_IsMetadataReadOnly()
        {
            return SourceObject.IsMetadataReadOnly;
        }

        [DispId(0x7FA85)]
        public object Internal_GetState_DisplayName()
        {
            return AdapterFactory.ExportObject<LString, EDP.IXLibLString>(SourceObject.DisplayName, ResolutionContext);
        }

        [DispId(0x7FA86)]
        public string GetState_ActualDisplayName()
        {
            return SourceObject.ActualDisplayName;
        }

        [DispId(0x7FA87)]
        public object Internal_GetState_Description()
        {
            return AdapterFactory.ExportObject<LString, EDP.IXLibLString>(SourceObject.Description, ResolutionContext);
        }

        [DispId(0x7FA88)]
        public int GetState_DefaultOrdering()
        {
            return SourceObject.DefaultOrdering;
        }

        [DispId(0x7FA89)]
        public string GetState_PropertyTypeName()
        {
            // The type goes out as a string written by the default value serializer, and the
            // import side reads it back with TypeFromString on the same serializer, so both sides
            // depend on one naming scheme.
            return XLibSerializationHelper.DefaultValueSerializer.TypeToString(SourceObject.PropertyType);
        }

        [DispId(0x7FA8A)]
        public string GetState_EnumTypeGuid()
        {
            return XLibSdkUtils.ExportGuid(SourceObject.EnumTypeId);
        }

        [DispId(0x7FA1D)]
        public object Internal_GetState_EnumType()
        {
            // Unlike GetState_EnumTypeGuid, which sends only the id, this exports the whole enum
            // type metadata as a nested dispatch object.
            return AdapterFactory.ExportObject<IEnumTypeMetadata, EDP.IXLibEnumTypeMetadata>(SourceObject.EnumType, ResolutionContext);
        }

        [DispId(0x7FA8B)]
        public bool GetState_IsCollection()
        {
            return SourceObject.IsCollection;
        }

        [DispId(0x7FA8C)]
        public bool GetState_IsSet()
        {
            return SourceObject.IsSet;
        }

        [DispId(0x7FA8D)]
        public bool GetState_IsOptional()
        {
            return SourceObject.IsOptional;
        }

        [DispId(0x7FA8E)]
        public bool GetState_IsReadOnly()
        {
            return SourceObject.IsReadOnly;
        }

        [DispId(0x7FA8F)]
        public bool GetState_AllowFreeText()
        {
            return SourceObject.AllowFreeText;
        }

        [DispId(0x7FA90)]
        public string GetState_Regex()
        {
            return SourceObject.Regex;
        }

        [DispId(0x7FA91)]
        public bool GetState_RegexCI()
        {
            return SourceObject.RegexCI;
        }

        [DispId(0x7FA92)]
        public string GetState_ExtensibleTypeGuid()
        {
            return XLibSdkUtils.ExportGuid(SourceObject.ExtensibleTypeId);
        }

        [DispId(0x7FAD7)]
        public string GetState_Dimension()
        {
            // Dimension, unit system and unit id each go out as a string through their own
            // XLibSdkUtils exporter; the unit system and unit id getters read the strict members
            // of the metadata.
            return XLibSdkUtils.ExportDimension(SourceObject.Dimension);
        }

        [DispId(0x7FAD8)]
        public string GetState_UnitSystem()
        {
            return XLibSdkUtils.ExportDimUnitSystem(SourceObject.StrictUnitSystem);
        }

        [DispId(0x7FAD9)]
        public string GetState_UnitId()
        {
            return XLibSdkUtils.ExportDimUnitId(SourceObject.StrictUnitId);
        }

        [DispId(0x7FADA)]
        public bool GetState_DisableAutoUnit()
        {
            return SourceObject.DisableAutoUnit;
        }

        [DispId(0x7FA94)]
        public object Internal_GetState_MinValue()
        {
            // Bounds and the default are untyped values, so each is exported through the generic
            // IXLibValue adapter rather than a typed one.
            return AdapterFactory.ExportObject<object, EDP.IXLibValue>(SourceObject.MinValue, ResolutionContext);
        }

        [DispId(0x7FA95)]
        public object Internal_GetState_MaxValue()
        {
            return AdapterFactory.ExportObject<object, EDP.IXLibValue>(SourceObject.MaxValue, ResolutionContext);
        }

        [DispId(0x7FA96)]
        public object Internal_GetState_DefaultValue()
        {
            return AdapterFactory.ExportObject<object, EDP.IXLibValue>(SourceObject.DefaultValue, ResolutionContext);
        }

        [DispId(0x7FE5A)]
        public string GetState_Group()
        {
            return SourceObject.Group;
        }
        #endregion
    }
}

/*
 * Exposes an ITypeMetadata to COM late-bound clients as EDP.IXLibTypeMetadata, reading each member
 * of the wrapped metadata when the client asks for it. Guid ids cross the boundary as strings
 * through XLibSdkUtils.ExportGuid, and IsOfType turns its argument back with ImportGuid. The base
 * type, inherited types, localized texts and property table are re-exported through AdapterFactory
 * with the same ResolutionContext. A client can therefore walk from a type to its base type and
 * properties, each one its own dispatch adapter. The display-name property list is flattened into
 * one comma-separated string.
 */
using System.Runtime.InteropServices;

using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;

namespace Melnotro.Data.XLibraries.Sdk
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Adapter(typeof(ITypeMetadata), typeof(EDP.IXLibTypeMetadata), AdapterKind.ExportDispatch)]
    public class XLibTypeMetadataExportAdapter :
        XLibObjExportDispAdapterBase,
        EDP.IXLibTypeMetadata
    {
        public XLibTypeMetadataExportAdapter (
            ITypeMetadata source,
            IAdapterFactory adapterFactory,
            object resolutionContext = null)
            : base(source, typeof(ITypeMetadata), typeof(EDP.IXLibTypeMetadata), adapterFactory, resolutionContext)
        {
        }

        protected override object TargetObjectImpl => this;

        /// <summary>
        /// Narrows base.SourceObject to ITypeMetadata; the cast holds because the constructor
        /// accepts only that type.
        /// </summary>
        protected ITypeMetadata SourceObject => (ITypeMetadata)base.SourceObject;

        #region IXLibTypeMetadata Members

        /// <summary>
        /// Late-bound callers invoke members by these dispatch ids, so changing one breaks any
        /// client bound to the old value.
        /// </summary>
        [DispId(522850)]
        public string GetState_Id()
        {
            return XLibSdkUtils.ExportGuid(SourceObject.Id);
        }

        [DispId(522851)]
        public string GetState_TypeName()
        {
            return SourceObject.TypeName;
        }

        [DispId(522783)]
        public string GetState_Source()
        {
            return SourceObject.Source;
        }

        [DispId(522852)]
        public string GetState_BaseTypeId()
        {
            // Gives only the base type's id as a string; Internal_GetState_BaseType returns the
            // base type itself as an adapter.
            return XLibSdkUtils.ExportGuid(SourceObject.BaseTypeId);
        }

        [DispId(522785)]
        public object Internal_GetState_BaseType()
        {
            return AdapterFactory.ExportObject<ITypeMetadata, EDP.IXLibTypeMetadata>(
                SourceObject.BaseType, ResolutionContext);
        }

        [DispId(522833)]
        public object Internal_GetState_InheritedTypes()
        {
            // Exports InheritedTypes.Dictionary through the dictionary adapter, which exports each
            // value only when the client asks for it by key.
            return AdapterFactory.ExportObject<
                System.Collections.Generic.IReadOnlyDictionary<System.Guid, ITypeMetadata>,
                EDP.IXLibReadOnlyDictionaryByString>(
                    SourceObject.InheritedTypes.Dictionary,
                    ResolutionContext);
        }

        [DispId(522786)]
        public bool IsOfType(string argType)
        {
            // The string id is converted with ImportGuid before the wrapped metadata's IsOfType
            // decides the result.
            return SourceObject.IsOfType(XLibSdkUtils.ImportGuid(argType));
        }

        [DispId(522853)]
        public bool GetState_IsAbstract()
        {
            return SourceObject.IsAbstract;
        }

        [DispId(522784)]
        public bool GetState_IsMetadataReadOnly()
        {
            return SourceObject.IsMetadataReadOnly;
        }

        [DispId(522854)]
        public object Internal_GetState_DisplayName()
        {
            return AdapterFactory.ExportObject<Infrastructure.Globalization.LString, EDP.IXLibLString>(
                SourceObject.DisplayName,
                ResolutionContext);
        }

        [DispId(522855)]
        public string GetState_ActualDisplayName()
        {
            return SourceObject.ActualDisplayName;
        }

        [DispId(522856)]
        public object Internal_GetState_Description()
        {
            return AdapterFactory.ExportObject<Infrastructure.Globalization.LString, EDP.IXLibLString>(
                SourceObject.Description,
                ResolutionContext);
        }

        [DispId(522857)]
        public int GetState_DefaultOrdering()
        {
            return SourceObject.DefaultOrdering;
        }

        [DispId(522859)]
        public string GetState_DisplayNamePropertyList()
        {
            // A null property list becomes an empty array, so the result is an empty string rather
            // than an exception. For example, Name and Code give "Name,Code".
            return string.Join(",", SourceObject.DisplayNameProperties ?? new string[0]);
        }

        [DispId(522861)]
        public string GetState_DisplayNameFormat()
        {
            return SourceObject.DisplayNameFormat;
        }

        [DispId(522862)]
        public object Internal_GetState_Properties()
        {
            // Properties are looked up by their string key, and each value is exported with
            // IPropertyMetadata as its declared type.
            return AdapterFactory.ExportObject<
                System.Collections.Generic.IReadOnlyDictionary<string, IPropertyMetadata>,
                EDP.IXLibReadOnlyDictionaryByString>(
                    SourceObject.DefaultProperties.Dictionary,
                    ResolutionContext);
        }

        [DispId(523860)]
        public string GetState_CategoryId()
        {
            return XLibSdkUtils.ExportGuid(SourceObject.CategoryId);
        }
        #endregion
    }
}

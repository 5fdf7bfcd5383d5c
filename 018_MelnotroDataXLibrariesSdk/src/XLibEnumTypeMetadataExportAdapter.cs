/*
 * Exposes an IEnumTypeMetadata to COM late-bound clients as EDP.IXLibEnumTypeMetadata, and the
 * Adapter attribute registers that pairing for the adapter factory. Each DispId-tagged method
 * reads one member of the wrapped metadata when the client calls it. Plain values are returned
 * directly, the Guid id becomes a string through XLibSdkUtils, and the value type becomes a name
 * through the default value serializer. Members that are objects themselves are passed back to
 * AdapterFactory.ExportObject with the same ResolutionContext, so the client receives further
 * dispatch adapters instead of the raw objects.
 */
using System.Runtime.InteropServices;

using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Adapters;

namespace Melnotro.Data.XLibraries.Sdk
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Adapter(typeof(IEnumTypeMetadata), typeof(EDP.IXLibEnumTypeMetadata), AdapterKind.ExportDispatch)]
    public class XLibEnumTypeMetadataExportAdapter :
        XLibObjExportDispAdapterBase,
        EDP.IXLibEnumTypeMetadata
    {
        public XLibEnumTypeMetadataExportAdapter (
            IEnumTypeMetadata source,
            IAdapterFactory adapterFactory,
            object resolutionContext = null)
            : base(source, typeof(IEnumTypeMetadata), typeof(EDP.IXLibEnumTypeMetadata), adapterFactory, resolutionContext)
        {
        }

        /// <summary>
        /// Returns the adapter instance as the target object, since this class implements
        /// EDP.IXLibEnumTypeMetadata itself.
        /// </summary>
        protected override object TargetObjectImpl => this;

        /// <summary>
        /// Narrows base.SourceObject to the wrapped type; the cast holds because the constructor
        /// accepts only an IEnumTypeMetadata.
        /// </summary>
        protected IEnumTypeMetadata SourceObject => (IEnumTypeMetadata)base.SourceObject;

        #region IXLibEnumTypeMetadata Members

        /// <summary>
        /// Late-bound callers invoke members by these dispatch ids, so changing one breaks any
        /// client bound to the old number.
        /// </summary>
        [DispId(522876)]
        public string GetState_Id()
        {
            return XLibSdkUtils.ExportGuid(SourceObject.Id);
        }

        [DispId(522877)]
        public string GetState_EnumName()
        {
            return SourceObject.EnumName;
        }

        [DispId(522777)]
        public string GetState_Source()
        {
            return SourceObject.Source;
        }

        [DispId(522778)]
        public bool GetState_IsMetadataReadOnly()
        {
            return SourceObject.IsMetadataReadOnly;
        }

        [DispId(522878)]
        public object Internal_GetState_DisplayName()
        {
            // The localized name is exported as its own IXLibLString adapter;
            // GetState_ActualDisplayName is the one that returns a plain string.
            return AdapterFactory.ExportObject<Infrastructure.Globalization.LString, EDP.IXLibLString>(
                SourceObject.DisplayName,
                ResolutionContext);
        }

        [DispId(522879)]
        public string GetState_ActualDisplayName()
        {
            return SourceObject.ActualDisplayName;
        }

        [DispId(522880)]
        public object Internal_GetState_Description()
        {
            return AdapterFactory.ExportObject<Infrastructure.Globalization.LString, EDP.IXLibLString>(
                SourceObject.Description,
                ResolutionContext);
        }

        [DispId(522881)]
        public int GetState_DefaultOrdering()
        {
            return SourceObject.DefaultOrdering;
        }

        [DispId(522882)]
        public string GetState_ValueTypeName()
        {
            // ValueType is turned into a type name by the same serializer that writes values.
            return XLibSerializationHelper.DefaultValueSerializer.TypeToString(SourceObject.ValueType);
        }

        [DispId(522883)]
        public object Internal_GetState_Values()
        {
            // Exports DefaultValues.Dictionary as a string-keyed dictionary, and the dictionary
            // adapter exports each value only when the client asks for it by key.
            return AdapterFactory.ExportObject<
                System.Collections.Generic.IReadOnlyDictionary<string, IEnumValueMetadata>,
                EDP.IXLibReadOnlyDictionaryByString>(
                    SourceObject.DefaultValues.Dictionary,
                    ResolutionContext);
        }
        #endregion
    }
}

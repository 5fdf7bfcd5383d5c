/*
 * Exposes enum value metadata to late-bound COM callers by wrapping an IEnumValueMetadata. The
 * aliases run the other way here: SourceObject names the dispatch interface and TargetObject names
 * the wrapped metadata. Name, source, actual display name and ordering are returned as they are.
 * The id, value, display name and description go to the adapter factory, which produces a further
 * export adapter for each with the same resolution context. Nothing is cached, so every call reads
 * the wrapped object again.
 */
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Globalization;
using System.Runtime.InteropServices;

using SourceObject = EDP.IXLibEnumValueMetadata;
using TargetObject = Melnotro.Data.XLibraries.DataSource.IEnumValueMetadata;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(TargetObject), typeof(SourceObject), AdapterKind.ExportDispatch)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class XLibEnumValueMetadataExportAdapter : XLibObjExportDispAdapterBase
        , EDP.IXLibEnumValueMetadata
    {
        #region Constructor
        public XLibEnumValueMetadataExportAdapter(TargetObject source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, typeof(TargetObject), typeof(SourceObject), adapterFactory, resolutionContext)
        {
        }
        #endregion

        #region Overrides
        protected override object TargetObjectImpl => this;
        #endregion

        #region Properties.Protected
        /// <summary>
        /// Typed view of the wrapped metadata; it is named SourceObject even though its type is the
        /// TargetObject alias.
        /// </summary>
        protected new TargetObject SourceObject => (TargetObject)base.SourceObject;
        #endregion

        #region Interface implementations
        [DispId(0x7FA4E)]
        public object Internal_GetState_Id()
        {
            // Returned as object so the factory can supply the nested id adapter; callers receive
            // a dispatch object rather than a string.
            return AdapterFactory.ExportObject<EnumValueId, EDP.IXLibEnumValueId>(SourceObject.Id, ResolutionContext);
        }

        [DispId(0x7FA75)]
        public string GetState_Name()
        {
            return SourceObject.Name;
        }

        [DispId(0x7FA76)]
        public object Internal_GetState_Value()
        {
            // The value is untyped, so it goes out through the generic IXLibValue export instead
            // of a fixed type.
            return AdapterFactory.ExportObject<object, EDP.IXLibValue>(SourceObject.Value, ResolutionContext);
        }

        [DispId(0x7FA4F)]
        public string GetState_Source()
        {
            return SourceObject.Source;
        }

        [DispId(0x7FA77)]
        public object Internal_GetState_DisplayName()
        {
            return AdapterFactory.ExportObject<LString, EDP.IXLibLString>(SourceObject.DisplayName, ResolutionContext);
        }

        [DispId(0x7FA78)]
        public string GetState_ActualDisplayName()
        {
            return SourceObject.ActualDisplayName;
        }

        [DispId(0x7FA79)]
        public object Internal_GetState_Description()
        {
            return AdapterFactory.ExportObject<LString, EDP.IXLibLString>(SourceObject.Description, ResolutionContext);
        }

        [DispId(0x7FA7A)]
        public int GetState_DefaultOrdering()
        {
            return SourceObject.DefaultOrdering;
        }
        #endregion
    }
}

/*
 * Wraps an enum value identifier as a late-bound COM object, and the adapter itself is the
 * exported object. Each of its three getters reads one field of the wrapped identifier when
 * called: it turns the two GUIDs into strings through XLibSdkUtils and passes the name through
 * unchanged.
 */
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Globalization;
using System.Runtime.InteropServices;

using SourceObject = Melnotro.Data.XLibraries.DataContracts.EnumValueId;
using TargetObject = EDP.IXLibEnumValueId;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(SourceObject), typeof(TargetObject), AdapterKind.ExportDispatch)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class XLibEnumValueIdExportAdapter : XLibObjExportDispAdapterBase
        , EDP.IXLibEnumValueId
    {
        #region Constructor
        public XLibEnumValueIdExportAdapter(SourceObject source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, typeof(SourceObject), typeof(TargetObject), adapterFactory, resolutionContext)
        {
        }
        #endregion

        #region Overrides
        protected override object TargetObjectImpl => this;
        #endregion

        #region Properties.Protected
        /// <summary>
        /// Re-types the base's stored source so the getters can reach its fields; the cast relies
        /// on the base returning the identifier given to the constructor.
        /// </summary>
        protected new SourceObject SourceObject => (SourceObject)base.SourceObject;
        #endregion

        #region Interface implementations
        /// <summary>
        /// IDispatch callers bind to these DispId values, so each must stay fixed and distinct
        /// across the members.
        /// </summary>
        [DispId(0x7FACF)]
        public string GetState_EnumTypeId()
        {
            return XLibSdkUtils.ExportGuid(SourceObject.EnumTypeId);
        }

        [DispId(0x7FAD0)]
        public string GetState_EnumTypeExtensionId()
        {
            return XLibSdkUtils.ExportGuid(SourceObject.EnumTypeExtensionId);
        }

        [DispId(0x7FAD1)]
        public string GetState_Name()
        {
            return SourceObject.Name;
        }
        #endregion
    }
}

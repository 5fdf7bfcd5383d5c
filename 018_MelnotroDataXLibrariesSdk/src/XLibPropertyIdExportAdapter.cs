/*
 * Wraps a property identifier as a late-bound COM object that is its own export target. Each
 * getter reads the wrapped identifier when called: the type and type-extension GUIDs come back as
 * strings via XLibSdkUtils and the name comes back unchanged. The import adapter for
 * IXLibPropertyId rebuilds a PropertyId from these same three getters.
 */
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Globalization;
using System.Runtime.InteropServices;

using SourceObject = Melnotro.Data.XLibraries.DataContracts.PropertyId;
using TargetObject = EDP.IXLibPropertyId;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(SourceObject), typeof(TargetObject), AdapterKind.ExportDispatch)]
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    public class XLibPropertyIdExportAdapter : XLibObjExportDispAdapterBase
        , EDP.IXLibPropertyId
    {
        #region Constructor
        public XLibPropertyIdExportAdapter(SourceObject source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, typeof(SourceObject), typeof(TargetObject), adapterFactory, resolutionContext)
        {
        }
        #endregion

        #region Overrides
        protected override object TargetObjectImpl => this;
        #endregion

        #region Properties.Protected
        protected new SourceObject SourceObject => (SourceObject)base.SourceObject;
        #endregion

        #region Interface implementations
        /// <summary>
        /// IDispatch callers bind to these DispIds, so renumbering them breaks existing late-bound
        /// clients.
        /// </summary>
        [DispId(0x7FAD4)]
        public string GetState_TypeId()
        {
            return XLibSdkUtils.ExportGuid(SourceObject.TypeId);
        }

        [DispId(0x7FAD5)]
        public string GetState_TypeExtensionId()
        {
            return XLibSdkUtils.ExportGuid(SourceObject.TypeExtensionId);
        }

        [DispId(0x7FAD6)]
        public string GetState_Name()
        {
            return SourceObject.Name;
        }
        #endregion
    }
}

/*
 * Rebuilds a managed PropertyId from a COM property id by reading its type GUID, its extension
 * GUID and its name. The object is built once on first access and then reused, so the adapter
 * hands out the same PropertyId on every read.
 */
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Adapters;
using Melnotro.Infrastructure.Globalization;
using System;

using SourceObjectType = EDP.IXLibPropertyId;
using TargetObjectType = Melnotro.Data.XLibraries.DataContracts.PropertyId;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(SourceObjectType), typeof(TargetObjectType), AdapterKind.Import)]
    internal class XLibPropertyIdImportAdapter : ImportAdapterBase<SourceObjectType, TargetObjectType>
    {
        #region Constructor
        public XLibPropertyIdImportAdapter(SourceObjectType source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext)
        {
            targetObject = new Lazy<TargetObjectType>(ImportTargetObject);
        }
        #endregion

        #region Fields.Private
        private readonly Lazy<TargetObjectType> targetObject;
        #endregion

        #region Overrides
        protected override TargetObjectType TargetObjectImpl => targetObject.Value;
        #endregion

        #region Helpers
        private TargetObjectType ImportTargetObject()
        {
            // TypeId goes through ImportGuid, while the extension id uses ImportGuidOrNull, which
            // yields a Guid?, so only the extension is read as optional; this parsing runs on
            // first access, not in the constructor.
            return new PropertyId(
                XLibSdkUtils.ImportGuid(SourceObject.GetState_TypeId()),
                typeExtensionId: XLibSdkUtils.ImportGuidOrNull(SourceObject.GetState_TypeExtensionId()),
                name: SourceObject.GetState_Name());
        }
        #endregion
    }
}

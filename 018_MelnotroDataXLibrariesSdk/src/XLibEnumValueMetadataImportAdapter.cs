/*
 * Presents a COM enum value metadata object as an in-process IEnumValueMetadata. The adapter is
 * its own target, and each explicitly implemented property calls across to the source when read,
 * so values are not cached and repeated reads repeat the calls. Scalars come straight from the
 * GetState_ getters. The id, value, display name and description are fetched through the EDP
 * helper and then turned back into managed types by the adapter factory, using this adapter's
 * resolution context.
 */
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;

using SourceObject = EDP.IXLibEnumValueMetadata;
using TargetObject = Melnotro.Data.XLibraries.DataSource.IEnumValueMetadata;

namespace Melnotro.Data.XLibraries.Sdk
{
    [Adapter(typeof(SourceObject), typeof(TargetObject), AdapterKind.Import)]
    internal class XLibEnumValueMetadataImportAdapter : ImportAdapterBase<SourceObject, TargetObject>
        , Melnotro.Data.XLibraries.DataSource.IEnumValueMetadata
    {
        #region Constructor
        public XLibEnumValueMetadataImportAdapter(SourceObject source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext)
        {
        }
        #endregion

        #region Overrides
        protected override IEnumValueMetadata TargetObjectImpl => this;
        #endregion

        #region Interface implementations
        string IEnumValueDefinition.Name => SourceObject.GetState_Name();
        /// <summary>
        /// The target type argument is dynamic, which compiles as object, so no concrete value type
        /// is requested from the factory.
        /// </summary>
        object IEnumValueDefinition.Value => AdapterFactory.ImportObject<EDP.IXLibValue, dynamic>(EDP.IXLibEnumValueMetadataHelper.GetState_Value(SourceObject), ResolutionContext);
        Infrastructure.Globalization.LString IEnumValueDefinition.DisplayName => AdapterFactory.ImportObject<EDP.IXLibLString, Infrastructure.Globalization.LString>(EDP.IXLibEnumValueMetadataHelper.GetState_DisplayName(SourceObject), ResolutionContext);
        string IEnumValueDefinition.ActualDisplayName => SourceObject.GetState_ActualDisplayName();
        Infrastructure.Globalization.LString IEnumValueDefinition.Description => AdapterFactory.ImportObject<EDP.IXLibLString, Infrastructure.Globalization.LString>(EDP.IXLibEnumValueMetadataHelper.GetState_Description(SourceObject), ResolutionContext);
        int IEnumValueDefinition.DefaultOrdering => SourceObject.GetState_DefaultOrdering();
        DataContracts.EnumValueId IEnumValueMetadata.Id => AdapterFactory.ImportObject<EDP.IXLibEnumValueId, DataContracts.EnumValueId>(EDP.IXLibEnumValueMetadataHelper.GetState_Id(SourceObject), ResolutionContext);
        string IEnumValueMetadata.Source => SourceObject.GetState_Source();
        #endregion
    }
}

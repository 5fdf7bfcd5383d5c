using System;

using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Adapters;

using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    /// <summary>
    /// Builds an EnumValueId from its SDK form when the value is first read.
    /// </summary>
    [Adapter(typeof(IXLibEnumValueId), typeof(EnumValueId), AdapterKind.Import)]
    internal class XLibEnumValueIdImportAdapter : ImportAdapterBase<IXLibEnumValueId, EnumValueId>
    {
        /// <summary>
        /// Lazily instantiated value of the TargetObject property.
        /// </summary>
        private readonly Lazy<EnumValueId> targetObject;

        /// <summary>
        /// The enum type id uses Guid.Parse directly, so a missing or malformed id throws, while
        /// the extension id may be null.
        /// </summary>
        public XLibEnumValueIdImportAdapter(IXLibEnumValueId source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext) =>

            // This can use source after this function exits; don't use source.
            this.targetObject = new Lazy<EnumValueId>(() => new EnumValueId(
                Guid.Parse(SourceObject.GetState_EnumTypeId()),
                XLibSdkUtils.ImportGuidOrNull(SourceObject.GetState_EnumTypeExtensionId()),
                SourceObject.GetState_Name()));

        /// <summary>
        /// Gets the target object.
        /// </summary>
        /// <value>The target object.</value>
        protected override EnumValueId TargetObjectImpl => this.targetObject.Value;
    }
}

using System;

using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Adapters;

using EDP;

namespace Melnotro.Data.XLibraries.Sdk
{
    /// <summary>
    /// Builds an EntityReference value from an SDK reference, on first access.
    /// </summary>
    [Adapter(typeof(IXLibEntityReference), typeof(EntityReference), AdapterKind.Import)]
    internal class XLibEntityReferenceImportAdapter : ImportAdapterBase<IXLibEntityReference, EntityReference>
    {
        /// <summary>
        /// Lazily instantiated value of the TargetObject property.
        /// </summary>
        private readonly Lazy<EntityReference> targetObject;

        /// <summary>
        /// The Lazy defers both COM reads until TargetObject is first read, then keeps that one
        /// value.
        /// </summary>
        public XLibEntityReferenceImportAdapter(IXLibEntityReference source, IAdapterFactory adapterFactory, object resolutionContext = null)
            : base(source, adapterFactory, resolutionContext) =>

            // This can use source after this function exits; don't use source.
            this.targetObject = new Lazy<EntityReference>(() => new EntityReference(XLibSdkUtils.ImportGuid(SourceObject.GetState_Id()), SourceObject.GetState_Name()));

        /// <summary>
        /// Gets the target object.
        /// </summary>
        /// <value>The target object.</value>
        protected override EntityReference TargetObjectImpl => this.targetObject.Value;
    }
}

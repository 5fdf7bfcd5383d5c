/*
 * Exposes an ITypeMetadataProvider to COM late-bound clients as EDP.IXLibTypeMetadataProvider, for
 * looking up enum types, types and categories. Every id argument arrives as a string and is
 * converted with XLibSdkUtils.ImportGuid before the provider is called. Sequence results are
 * exported as EDP.IXLibReadOnlyList. Single results are exported as the matching metadata or
 * category adapter. All exports go through AdapterFactory with the same ResolutionContext, so the
 * client receives dispatch adapters rather than provider objects.
 */
using System.Runtime.InteropServices;

using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Adapters;

namespace Melnotro.Data.XLibraries.Sdk
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDispatch)]
    [Adapter(typeof(ITypeMetadataProvider), typeof(EDP.IXLibTypeMetadataProvider), AdapterKind.ExportDispatch)]
    public class XLibTypeMetadataProviderExportAdapter :
        XLibObjExportDispAdapterBase,
        EDP.IXLibTypeMetadataProvider
    {
        public XLibTypeMetadataProviderExportAdapter (
            ITypeMetadataProvider source,
            IAdapterFactory adapterFactory,
            object resolutionContext = null)
            : base(source, typeof(ITypeMetadataProvider), typeof(EDP.IXLibTypeMetadataProvider), adapterFactory, resolutionContext)
        {
        }

        protected override object TargetObjectImpl => this;

        /// <summary>
        /// Narrows base.SourceObject to ITypeMetadataProvider; the cast holds because the
        /// constructor accepts only that type.
        /// </summary>
        protected ITypeMetadataProvider SourceObject => (ITypeMetadataProvider)base.SourceObject;

        #region IXLibTypeMetadataProvider Members

        [DispId(522914)]
        public object Internal_GetEnumTypes()
        {
            // The provider's sequence is wrapped as a list, and its items are exported only when
            // the client requests them by index.
            return AdapterFactory.ExportObject<
                System.Collections.Generic.IEnumerable<IEnumTypeMetadata>,
                EDP.IXLibReadOnlyList>(
                    SourceObject.GetEnumTypes(),
                    ResolutionContext);
        }

        [DispId(522915)]
        public object Internal_GetEnumTypeMetadata(string argEnumTypeId)
        {
            return AdapterFactory.ExportObject<
                IEnumTypeMetadata,
                EDP.IXLibEnumTypeMetadata>(
                    SourceObject.GetEnumTypeMetadata(XLibSdkUtils.ImportGuid(argEnumTypeId)),
                    ResolutionContext);
        }

        [DispId(522916)]
        public object Internal_GetInheritedTypes(string argBaseTypeId)
        {
            // Inherited and derived types both take a base type id string and return a list; which
            // types each one includes is decided by the provider.
            return AdapterFactory.ExportObject<
                System.Collections.Generic.IEnumerable<ITypeMetadata>,
                EDP.IXLibReadOnlyList>(
                    SourceObject.GetInheritedTypes(XLibSdkUtils.ImportGuid(argBaseTypeId)),
                    ResolutionContext);
        }

        [DispId(522917)]
        public object Internal_GetDerivedTypes(string argBaseTypeId)
        {
            return AdapterFactory.ExportObject<
                System.Collections.Generic.IEnumerable<ITypeMetadata>,
                EDP.IXLibReadOnlyList>(
                    SourceObject.GetDerivedTypes(XLibSdkUtils.ImportGuid(argBaseTypeId)),
                    ResolutionContext);
        }

        [DispId(522918)]
        public object Internal_GetTypeMetadata(string argTypeId)
        {
            return AdapterFactory.ExportObject<
                ITypeMetadata,
                EDP.IXLibTypeMetadata>(
                    SourceObject.GetTypeMetadata(XLibSdkUtils.ImportGuid(argTypeId)),
                    ResolutionContext);
        }

        [DispId(522919)]
        public bool IsTypeOfType(string argTypeIdToCheck, string argRequiredTypeId)
        {
            // Both ids are converted before the call, and the first is checked against the second
            // by the provider.
            return SourceObject.IsTypeOfType(
                XLibSdkUtils.ImportGuid(argTypeIdToCheck),
                XLibSdkUtils.ImportGuid(argRequiredTypeId));
        }

        [DispId(523870)]
        public object Internal_GetCategories()
        {
            return AdapterFactory.ExportObject<
                System.Collections.Generic.IEnumerable<ICategory>,
                EDP.IXLibReadOnlyList>(
                    SourceObject.GetCategories(),
                    ResolutionContext);
        }

        [DispId(523871)]
        public object Internal_GetCategory(string argCategoryId)
        {
            // A category is looked up by its string id and exported as EDP.IXLibCategory.
            return AdapterFactory.ExportObject<
                ICategory,
                EDP.IXLibCategory>(
                    SourceObject.GetCategory(XLibSdkUtils.ImportGuid(argCategoryId)),
                    ResolutionContext);
        }

        #endregion
    }
}

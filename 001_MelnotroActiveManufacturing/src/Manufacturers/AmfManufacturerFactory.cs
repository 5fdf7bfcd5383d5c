/*
 * Builds a manufacturer object from its info record by gathering three inputs in order: the
 * client-side adapter assembly for the manufacturer id, the XLIB directory reference for the
 * current connection, and a strong-type provider factory. The factory comes from the adapter
 * assembly if it contains an IAmfClientSideStrongTypeFactoryProvider type. With no assembly or no
 * such type, the library-wide default is used. These inputs feed AmfLibrary.Create, and the result
 * is packed into an AmfManufacturer.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Connections;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.Libraries;
using Melnotro.ActiveManufacturing.Services;
using Melnotro.Data.XLibraries;
using Melnotro.Data.XLibraries.ActiveManufacturingLibrary;
using Melnotro.Data.XLibraries.DataSource;
using Melnotro.Infrastructure.Composition;

namespace Melnotro.ActiveManufacturing.Manufacturers
{
    public class AmfManufacturerFactory : IServiceFactory<IAmfManufacturer, AmfManufacturerInfoDto>
    {
        private readonly IContainerFactory containerFactory;
        private readonly IAmfConnectionProvider connectionProvider;
        private readonly IServiceProvider<IXLibDirectoryReference, IAmfConnectionInfo> directoryReferenceProvider;
        private readonly IAmfClientSideAdapterPackageProvider clientSideAdapterPackageProvider;

        public AmfManufacturerFactory(IContainerFactory containerFactory, IAmfConnectionProvider connectionProvider,
            IServiceProvider<IXLibDirectoryReference, IAmfConnectionInfo> directoryReferenceProvider,
            IAmfClientSideAdapterPackageProvider clientSideAdapterPackageProvider)
        {
            this.containerFactory = containerFactory;
            this.connectionProvider = connectionProvider;
            this.directoryReferenceProvider = directoryReferenceProvider;
            this.clientSideAdapterPackageProvider = clientSideAdapterPackageProvider;
        }

        public async Task<IAmfManufacturer> Create(AmfManufacturerInfoDto manufacturerInfo)
        {
            // The assembly may be null, and GetStrongTypeProviderFactory treats that as having no
            // custom factory.
            var clientSideAdapterPackage = await this.clientSideAdapterPackageProvider.Get(manufacturerInfo.Id);
            // ConnectionInfo is read at call time, so the directory follows whatever connection is
            // current when Create runs.
            var xlibDirectoryRef = await this.directoryReferenceProvider.Get(this.connectionProvider.ConnectionInfo);
            // The ?? fallback also applies when an adapter type exists but its
            // GetStrongTypeProviderFactory returns null.
            var strongTypeProviderFactory =
                this.GetStrongTypeProviderFactory(clientSideAdapterPackage)
                ?? MelnotroActiveManufacturingLibrary.StrongTypeProviderFactory;

            var amfLibrary = await AmfLibrary.Create(this.containerFactory, xlibDirectoryRef, strongTypeProviderFactory, manufacturerInfo.LibraryId);

            var amfManufacturer = new AmfManufacturer
            {
                ManufacturerInfo = manufacturerInfo,
                AmfLibrary = amfLibrary,
                AdapterAssembly = clientSideAdapterPackage
            };

            return amfManufacturer;
        }

        /// <summary>
        /// Returns null in two cases: there is no assembly, or the assembly has no implementing
        /// type. That null lets the caller fall back to the default factory.
        /// </summary>
        private IStrongTypeProviderFactory GetStrongTypeProviderFactory(Assembly clientSideAdapterPackage)
        {
            if (clientSideAdapterPackage == null)
            {
                return null;
            }

            // Only the first matching type in GetTypes order is used. GetTypes throws
            // ReflectionTypeLoadException if some types in the assembly cannot be loaded.
            var amfStrongTypeProvider =
                clientSideAdapterPackage.GetTypes()
                                        .Where(x => typeof (IAmfClientSideStrongTypeFactoryProvider).IsAssignableFrom(x))
                                        .FirstOrDefault();

            if (amfStrongTypeProvider == null)
            {
                return null;
            }

            // Activator.CreateInstance needs a public parameterless constructor on the found type
            // and throws otherwise.
            var factory = (IAmfClientSideStrongTypeFactoryProvider) Activator.CreateInstance(amfStrongTypeProvider);
            return factory.GetStrongTypeProviderFactory();
        }
    }
}

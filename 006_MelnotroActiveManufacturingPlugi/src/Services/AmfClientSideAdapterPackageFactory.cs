// Written for this part (no file held it): the factory behind 001's AmfClientSideAdapterPackageProvider,
// registered by ActiveManufacturingModuleComponent for IServiceFactory<Assembly, Guid>. A manufacturer may
// publish a client-side adapter package (the service's GetClientSideAdapterPackageInfo: platform, version,
// download URL, entry assembly); 001's AmfManufacturerFactory takes its strong-type provider from it.
namespace Melnotro.ActiveManufacturing.Services
{
    using System;
    using System.IO;
    using System.IO.Compression;
    using System.Net.Http;
    using System.Reflection;
    using System.Threading.Tasks;

    using Melnotro.ActiveManufacturing.Connections;
    using Melnotro.ActiveManufacturing.Contracts;
    using Melnotro.Infrastructure.Components.Hosting;
    using Melnotro.Infrastructure.Composition;

    /// <summary>
    /// Gets the manufacturer's adapter package for this platform, downloads it once into the user data
    /// location and loads its entry assembly; no package (or no connection) gives null.
    /// </summary>
    internal class AmfClientSideAdapterPackageFactory : IServiceFactory<Assembly, Guid>
    {
        public const string Platform = "DXP";

        private readonly IServiceFactory<IAmfServiceProxy, IAmfConnectionInfo> amfServiceProxyFactory;
        private readonly IAmfConnectionProvider connectionProvider;
        private readonly IComponentHostingProvider hostingProvider;

        public AmfClientSideAdapterPackageFactory(
            IServiceFactory<IAmfServiceProxy, IAmfConnectionInfo> amfServiceProxyFactory,
            IAmfConnectionProvider connectionProvider,
            IComponentHostingProvider hostingProvider)
        {
            this.amfServiceProxyFactory = amfServiceProxyFactory;
            this.connectionProvider = connectionProvider;
            this.hostingProvider = hostingProvider;
        }

        public async Task<Assembly> Create(Guid manufacturerId)
        {
            var connectionInfo = connectionProvider.ConnectionInfo;
            if (connectionInfo == null || !connectionInfo.IsConnected)
            {
                return null;
            }

            var version = typeof(AmfClientSideAdapterPackageFactory).Assembly.GetName().Version.ToString();
            var amfServiceProxy = await amfServiceProxyFactory.Create(connectionInfo);
            Contracts.Dto.AmfClientSideAdapterPackageInfoDto packageInfo;
            using (var unitOfWork = await amfServiceProxy.BeginUnitOfWork(true))
            {
                packageInfo = await unitOfWork.ManufacturerInfos.GetClientSideAdapterPackageInfo(manufacturerId, Platform, version);
            }

            if (packageInfo == null || string.IsNullOrEmpty(packageInfo.DownloadUrl) || string.IsNullOrEmpty(packageInfo.EntryAssembly))
            {
                return null;
            }

            var packageDirectory = Path.Combine(hostingProvider.UserDataLocation, "Adapters", manufacturerId.ToString("D"), packageInfo.Version ?? version);
            var entryAssembly = Path.Combine(packageDirectory, packageInfo.EntryAssembly);
            if (!File.Exists(entryAssembly))
            {
                Directory.CreateDirectory(packageDirectory);
                using (var httpClient = new HttpClient())
                {
                    var content = await httpClient.GetByteArrayAsync(packageInfo.DownloadUrl);
                    if (packageInfo.ContentType == "application/zip")
                    {
                        using (var archive = new ZipArchive(new MemoryStream(content)))
                        {
                            archive.ExtractToDirectory(packageDirectory);
                        }
                    }
                    else
                    {
                        File.WriteAllBytes(entryAssembly, content);
                    }
                }
            }

            return Assembly.LoadFrom(entryAssembly);
        }
    }
}

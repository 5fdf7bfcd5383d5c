using System;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.Caching;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Diagnostics;

namespace Melnotro.Data.XLibraries.Client
{
    /// <summary>
    /// Makes library proxies for http and https library addresses that read through a local file
    /// cache of the remote library (refreshed when the service's revision moves on).
    /// </summary>
    public class CachingRemoteXLibraryProxyProvider : RemoteXLibraryProxyProvider
    {
        private readonly IXLibCacheOptions cacheOptions;
        private readonly IDIContainer container;

        public CachingRemoteXLibraryProxyProvider(IXLibCacheOptions cacheOptions, IDIContainer container)
        {
            this.cacheOptions = cacheOptions;
            this.container = container;
        }

        public override async Task<IXLibrary> CreateProxy(IXLibraryReference libraryReference)
        {
            var remoteLibrary = await base.CreateProxy(libraryReference);
            return await XLibFileCache.Create(remoteLibrary, cacheOptions, container.TryResolve<ILogFactory>());
        }
    }

    /// <summary>
    /// A library directory served by an XLib service at the reference's address.
    /// </summary>
    public class XLibRemoteDirectory : IXLibDirectory
    {
        public XLibRemoteDirectory(IXLibDirectoryReference reference)
        {
            Name = reference.Name;
            Uri = reference.Uri;
            IsReadOnly = reference.IsReadOnly;
        }

        public string Name { get; }
        public Uri Uri { get; }
        public bool IsReadOnly { get; }
    }

    /// <summary>
    /// Makes directory proxies for http and https directory addresses.
    /// </summary>
    public class RemoteXLibDirectoryProxyProvider : IXLibDirectoryProxyProvider
    {
        public bool CanCreateProxy(IXLibDirectoryReference libraryDirectoryReference)
        {
            return libraryDirectoryReference.Uri.Scheme == Uri.UriSchemeHttp || libraryDirectoryReference.Uri.Scheme == Uri.UriSchemeHttps;
        }

        public virtual Task<IXLibDirectory> CreateProxy(IXLibDirectoryReference libraryDirectoryReference)
        {
            return Task.FromResult<IXLibDirectory>(new XLibRemoteDirectory(libraryDirectoryReference));
        }
    }
}

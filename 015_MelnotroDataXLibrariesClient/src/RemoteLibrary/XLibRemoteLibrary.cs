/*
 * Proxy for a library reached over http or https. RemoteXLibraryProxyProvider accepts those
 * addresses and hands the reference to XLibRemoteLibrary.Create. Create copies the reference's
 * identity, then opens one read-only unit of work to read the service's caps: version, revisions,
 * security and history support, and name. Units of work made later come from BeginUnitOfWork, a
 * new one per call.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;

namespace Melnotro.Data.XLibraries.Client
{
    /// <summary>
    /// A library served by an XLib service at the reference's address. Its caps are read from the
    /// service when the proxy is made.
    /// </summary>
    public class XLibRemoteLibrary : IXLibrary
    {
        private XLibRemoteLibrary(IXLibraryReference reference)
        {
            Id = reference.Id;
            WorkspaceId = reference.WorkspaceId;
            KindId = reference.KindId;
            Name = reference.Name;
            Uri = reference.Uri;
            IsReadOnly = reference.IsReadOnly;
        }

        /// <summary>
        /// Each proxy costs one round trip to the service before it is returned. The temporary unit
        /// of work is disposed as soon as the caps are read. Version.Parse throws when the
        /// service's version text is not a valid version, and then no proxy is returned.
        /// </summary>
        public static async Task<IXLibrary> Create(IXLibraryReference reference)
        {
            var library = new XLibRemoteLibrary(reference);
            using (var unitOfWork = new LibraryUnitOfWork(library, true))
            {
                var caps = await unitOfWork.GetCaps();
                library.Version = Version.Parse(caps.Version);
                library.RevisionId = caps.RevisionId;
                library.SchemaRevisionId = caps.SchemaRevisionId;
                library.IsSecuritySupported = caps.IsSecuritySupported;
                library.IsHistorySupported = caps.IsHistorySupported;
                // The reference's name wins. The name the service reports is used only when the
                // reference gives null or empty.
                if (string.IsNullOrEmpty(library.Name))
                    library.Name = caps.Name;
            }
            return library;
        }

        public Guid Id { get; }
        public Guid WorkspaceId { get; }
        public Guid KindId { get; }
        public string Name { get; private set; }
        public Uri Uri { get; }
        public bool IsReadOnly { get; }
        public Version Version { get; private set; }
        public int RevisionId { get; private set; }
        public int SchemaRevisionId { get; private set; }
        public bool IsSecuritySupported { get; private set; }
        public bool IsHistorySupported { get; private set; }

        /// <summary>
        /// The library's read-only flag overrides the caller's: asking for a writable unit of work
        /// on a read-only library still gives a read-only one. The token, transaction options,
        /// timeout and ids are not used here.
        /// </summary>
        public Task<IXLibraryUnitOfWork> BeginUnitOfWork(bool isReadOnly = false, CancellationToken cancellationToken = default(CancellationToken),
            TransactionScopeOption? transactionScopeOption = null, TimeSpan? timeout = null, Transaction parentTransaction = null, string externalTransactionId = null)
        {
            return Task.FromResult<IXLibraryUnitOfWork>(new LibraryUnitOfWork(this, isReadOnly || IsReadOnly));
        }
    }

    /// <summary>
    /// Makes library proxies for http and https library addresses.
    /// </summary>
    public class RemoteXLibraryProxyProvider : IXLibraryProxyProvider
    {
        public bool CanCreateProxy(IXLibraryReference libraryReference)
        {
            return libraryReference.Uri.Scheme == Uri.UriSchemeHttp || libraryReference.Uri.Scheme == Uri.UriSchemeHttps;
        }

        /// <summary>
        /// This is virtual so CachingRemoteXLibraryProxyProvider can wrap the created library in
        /// its file cache.
        /// </summary>
        public virtual Task<IXLibrary> CreateProxy(IXLibraryReference libraryReference)
        {
            return XLibRemoteLibrary.Create(libraryReference);
        }
    }
}

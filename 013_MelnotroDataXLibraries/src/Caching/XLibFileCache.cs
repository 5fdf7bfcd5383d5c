/*
 * Keeps a local file copy of a remote library and serves units of work that pair a local and a
 * remote unit of work. A library is opened through the async Create factory, which builds the
 * local copy or reuses the one already opened for the same remote Id, then loads the remote caps.
 * Before a read unit of work is handed out, local and remote revision numbers are compared, and on
 * a mismatch the whole remote library is dumped and restored into the local copy. Freshness is
 * cached per instance for sixty seconds, while the local library and its update lock are shared by
 * all instances for one remote Id.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary;
using Melnotro.Infrastructure.Threading;
using System.Threading.Tasks;
using System.Transactions;
using System.Threading;
using Melnotro.Infrastructure;
using Melnotro.Infrastructure.Diagnostics;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Data.XLibraries.Caching
{
    public class XLibFileCache : IXLibrary
    {
        /// <summary>
        /// Pairs a local library with the lock that serializes its refreshes, so instances for the
        /// same remote Id share both.
        /// </summary>
        private class LocalLibraryContext
        {
            public LocalLibraryContext(IXLibrary library)
            {
                Library = library;
            }

            public IXLibrary Library { get; }
            public ReaderWriterLockAsync UpdateLock { get; } = new ReaderWriterLockAsync();
        }

        /// <summary>
        /// Serializes Create so the check-then-add on localLibraries in Initialize cannot race
        /// between two callers.
        /// </summary>
        private static readonly ReaderWriterLockAsync constructorLock = new ReaderWriterLockAsync();
        /// <summary>
        /// Keyed by remote library Id and static, so each remote Id gets one local library for the
        /// life of the process.
        /// </summary>
        private static readonly Dictionary<Guid, LocalLibraryContext> localLibraries = new Dictionary<Guid, LocalLibraryContext>();

        private readonly IXLibrary remoteLibrary;
        /// <summary>
        /// How long a positive up-to-date result is trusted before CheckLocalIsUpToDate asks the
        /// remote again.
        /// </summary>
        private readonly TimeSpan isUpToDateFlagExpiration = TimeSpan.FromSeconds(60);

        private readonly IXLibCacheOptions cacheOptions;
        private readonly ILogFactory logFactory;
        private LocalLibraryContext localLibraryContext;
        
        /// <summary>
        /// The constructor is private, so this is the only way to get an instance, and it always
        /// returns one that has run Initialize.
        /// </summary>
        public static async Task<XLibFileCache> Create(IXLibrary remoteLibrary, IXLibCacheOptions cacheOptions, ILogFactory logFactory)
        {
            using (await constructorLock.EnterWriteLockAsync())
            {
                var libraryFileCache = new XLibFileCache(remoteLibrary, cacheOptions, logFactory);
                await libraryFileCache.Initialize();
                return libraryFileCache;
            }
        }

        public TimeSpan DefaultUnitOfWorkTimeout { get; set; } = TimeSpan.FromMinutes(1);
        public TimeSpan MaxUnitOfWorkTimeout { get; set; } = TimeSpan.FromHours(1);

        private XLibFileCache(IXLibrary remoteLibrary, IXLibCacheOptions cacheOptions, ILogFactory logFactory)
        {
            this.remoteLibrary = remoteLibrary;
            this.cacheOptions = cacheOptions;
            this.logFactory = logFactory; 
        }

        private async Task Initialize()
        {
            // The cache file is named after the remote Id inside LocalCachePath, and its parent
            // directory is created when absent.
            string cacnePath = Path.Combine(cacheOptions.LocalCachePath, $"{remoteLibrary.Id}.cache");
            string cacheDirectory = Path.GetDirectoryName(cacnePath);
            if (!Directory.Exists(cacheDirectory))
            {
                Directory.CreateDirectory(cacheDirectory);
            }

            // A second instance for an Id already seen reuses the stored context and builds no new
            // local library.
            if (!localLibraries.TryGetValue(remoteLibrary.Id, out localLibraryContext))
            {
                IXLibrary localLibrary = await XLibLocalLibrary.Create(new XLibraryReference(remoteLibrary, new Uri(cacnePath), false), logFactory);
                localLibraryContext = new LocalLibraryContext(localLibrary);
                localLibraries.Add(remoteLibrary.Id, localLibraryContext);
            }
            
            // Fills RemoteLibraryCaps, which the Version and revision properties read, so they
            // work right after Create.
            await UpdateRemoteLibraryCaps();
        }

        internal LibraryCapsDto RemoteLibraryCaps { get; private set; }

        IXLibrary LocalLibrary => localLibraryContext.Library;

        private bool isUpToDate;
        private DateTime? lastOnlineUpToDateCheck;

        /// <summary>
        /// A cleared flag gives false with no remote call; otherwise the check may contact the
        /// remote once the flag is older than sixty seconds.
        /// </summary>
        public async Task<bool> IsUpToDate()
        {
            if (!isUpToDate)
            {
                return false;
            }

            using (var localLibraryUnitOfWork = await LocalLibrary.BeginUnitOfWork(true))
            {
                return await CheckLocalIsUpToDate(localLibraryUnitOfWork);
            }
        }

        /// <summary>
        /// Only clears the flag; the local data is left as is until the next refresh.
        /// </summary>
        public void Invalidate()
        {
            isUpToDate = false;
        }

        /// <summary>
        /// Holds the shared update lock for the whole refresh, so concurrent callers for the same
        /// remote Id wait, and a waiter that finds the copy current returns at the recheck.
        /// </summary>
        public async Task UpdateLocalIfNeed(CancellationToken cancellationToken)
        {
            using (await localLibraryContext.UpdateLock.EnterWriteLockAsync())
            {
                using (var ts = TransactionScopeManager.CreateScope())
                {
                    using (IXLibraryUnitOfWork localLibraryUnitOfWork = await LocalLibrary.BeginUnitOfWork(false, parentTransaction: ts.Transaction))
                    {
                        // The recheck inside the lock returns early without copying when another
                        // caller has just refreshed.
                        if (isUpToDate && await CheckLocalIsUpToDate(localLibraryUnitOfWork))
                        {
                            return;
                        }

                        // The whole remote dump is held in memory before the local restore starts.
                        var stream = new MemoryStream();
                        using (IXLibraryUnitOfWork remoteLibraryUnitOfWork = await remoteLibrary.BeginUnitOfWork(true, parentTransaction: ts.Transaction))
                        {
                            await remoteLibraryUnitOfWork.CreateDump(stream, cancellationToken, null);
                            await remoteLibraryUnitOfWork.Complete();
                        }

                        // Stops after the download but before the local copy is overwritten.
                        cancellationToken.ThrowIfCancellationRequested();

                        // Writing the dump left the stream position at its end, so it is rewound
                        // for the restore to read from the start.
                        stream.Position = 0;

                        await localLibraryUnitOfWork.RestoreDump(stream, cancellationToken, null);
                        await localLibraryUnitOfWork.Complete();
                    }

                    // Both units of work joined ts.Transaction, so the local restore takes effect
                    // only when the scope completes here.
                    ts.Complete();
                }
                // The flag and timestamp are set only after a full refresh, so an exception leaves
                // them unchanged.
                isUpToDate = true;
                lastOnlineUpToDateCheck = DateTime.UtcNow;
            }
        }

        public Guid Id => remoteLibrary.Id;
        public Guid WorkspaceId => remoteLibrary.WorkspaceId;
        public Guid KindId => remoteLibrary.KindId;
        public string Name => remoteLibrary.Name;
        public Uri Uri => remoteLibrary.Uri;
        public bool IsReadOnly => remoteLibrary.IsReadOnly;
        /// <summary>
        /// Version.Parse throws when the remote caps carry a version string in an invalid format.
        /// </summary>
        public Version Version => Version.Parse(RemoteLibraryCaps.Version);
        public int RevisionId => RemoteLibraryCaps.RevisionId;
        public int SchemaRevisionId => RemoteLibraryCaps.SchemaRevisionId;
        public bool IsSecuritySupported => RemoteLibraryCaps.IsSecuritySupported;
        public bool IsHistorySupported => RemoteLibraryCaps.IsHistorySupported;

        /// <summary>
        /// Read units of work are checked for freshness and may trigger a full refresh first; write
        /// units of work open writable local and remote units of work without any check.
        /// </summary>
        public async Task<IXLibraryUnitOfWork> BeginUnitOfWork(bool isReadOnly = false, CancellationToken cancellationToken = default(CancellationToken), TransactionScopeOption? transactionScopeOption = null, TimeSpan? timeout = null,
            Transaction parentTransaction = null, string externalTransactionId = null)
        {
            if (!isReadOnly && remoteLibrary.IsReadOnly)
            {
                throw new Exception("Library is readonly");
            }

            IDataTransactionScope cacheTransactionScope = null;

            // A pure read with no caller-supplied transaction settings runs without a scope, and
            // the inner units of work then get a null parent transaction.
            if (!isReadOnly || transactionScopeOption != null || parentTransaction != null || !string.IsNullOrEmpty(externalTransactionId))
            {
                TransactionScopeOption scopeOption = transactionScopeOption ?? TransactionScopeOption.Required;
                // The requested timeout is clamped, see GetActualTimeout.
                TimeSpan rimeout = GetActualTimeout(timeout);
                cacheTransactionScope = TransactionScopeManager.CreateScope(transactionScopeOption: scopeOption, isolationLevel: IsolationLevel.ReadCommitted, scopeTimeout: rimeout,
                    parentTransaction: parentTransaction, externalTransactionId: externalTransactionId);
            }

            try
            {
                if (isReadOnly)
                {
                    IXLibraryUnitOfWork localLibraryUnitOfWork = await LocalLibrary.BeginUnitOfWork(true, cancellationToken, parentTransaction: cacheTransactionScope?.Transaction);
                    try
                    {
                        if (await CheckLocalIsUpToDate(localLibraryUnitOfWork))
                        {
                            IXLibraryUnitOfWork remoteUnitOfWork = await remoteLibrary.BeginUnitOfWork(true, cancellationToken, parentTransaction: cacheTransactionScope?.Transaction);
                            try
                            {
                                return new XLibFileCacheUnitOfWork(this, true, cacheTransactionScope, localLibraryUnitOfWork, remoteUnitOfWork);
                            }
                            catch
                            {
                                remoteUnitOfWork.Dispose();
                                throw;
                            }
                        }
                        // The stale local unit of work is closed before the refresh, which opens
                        // its own writable one, and is nulled so the catch below does not dispose
                        // it twice.
                        localLibraryUnitOfWork.Dispose();
                        localLibraryUnitOfWork = null;
                    }
                    catch
                    {
                        localLibraryUnitOfWork?.Dispose();
                        throw;
                    }

                    // The refresh runs under the update lock and its own scope, then a new local
                    // unit of work is opened on the refreshed copy.
                    await UpdateLocalIfNeed(cancellationToken);

                    IXLibraryUnitOfWork refreshedLocalUnitOfWork = await LocalLibrary.BeginUnitOfWork(true, cancellationToken, parentTransaction: cacheTransactionScope?.Transaction);
                    try
                    {
                        IXLibraryUnitOfWork remoteUnitOfWork = await remoteLibrary.BeginUnitOfWork(true, cancellationToken, parentTransaction: cacheTransactionScope?.Transaction); 
                        try
                        {
                            return new XLibFileCacheUnitOfWork(this, true, cacheTransactionScope, refreshedLocalUnitOfWork, remoteUnitOfWork);
                        }
                        catch
                        {
                            remoteUnitOfWork.Dispose();
                            throw;
                        }
                    }
                    catch
                    {
                        refreshedLocalUnitOfWork?.Dispose();
                        throw;
                    }
                }
                else
                {
                    IXLibraryUnitOfWork localLibraryUnitOfWork = await LocalLibrary.BeginUnitOfWork(false, cancellationToken, parentTransaction: cacheTransactionScope?.Transaction);
                    try
                    {
                        IXLibraryUnitOfWork remoteUnitOfWork = await remoteLibrary.BeginUnitOfWork(false, cancellationToken, parentTransaction: cacheTransactionScope?.Transaction);
                        try
                        {
                            return new XLibFileCacheUnitOfWork(this, false, cacheTransactionScope, localLibraryUnitOfWork, remoteUnitOfWork);
                        }
                        catch
                        {
                            remoteUnitOfWork.Dispose();
                            throw;
                        }
                    }
                    catch
                    {
                        localLibraryUnitOfWork?.Dispose();
                        throw;
                    }
                }
            }
            catch
            {
                // On any failure the scope created above is disposed; on success it is passed to
                // the XLibFileCacheUnitOfWork that is returned.
                cacheTransactionScope?.Dispose();
                throw;
            }
        }

        async Task UpdateRemoteLibraryCaps()
        {
            using (IXLibraryUnitOfWork unitOfWork = await remoteLibrary.BeginUnitOfWork(true))
            {
                LibraryCapsDto libraryCapsDto = await unitOfWork.GetCaps();
                RemoteLibraryCaps = libraryCapsDto;
            }
        }

        /// <summary>
        /// A null timeout uses DefaultUnitOfWorkTimeout; anything longer than MaxUnitOfWorkTimeout
        /// is cut down, e.g. a request of 2 hours becomes 1 hour with the defaults.
        /// </summary>
        TimeSpan GetActualTimeout(TimeSpan? timeout)
        {
            TimeSpan actualTimeout = timeout ?? DefaultUnitOfWorkTimeout;
            if (actualTimeout > MaxUnitOfWorkTimeout)
            {
                actualTimeout = MaxUnitOfWorkTimeout;
            }
           
            return actualTimeout;
        }

        /// <summary>
        /// Returns true with no remote call when the flag is set and the last check is less than
        /// sixty seconds old: checked 30 s ago gives true at once, checked 61 s ago fetches the
        /// caps again.
        /// </summary>
        async Task<bool> CheckLocalIsUpToDate(IXLibraryUnitOfWork localLibraryUnitOfWork)
        {
            if (isUpToDate && lastOnlineUpToDateCheck != null && DateTime.UtcNow - lastOnlineUpToDateCheck < isUpToDateFlagExpiration)
            {
                return true;
            }

            await UpdateRemoteLibraryCaps();
            LibraryCapsDto localLibraryCaps = await localLibraryUnitOfWork.GetCaps();
            // Both revision ids must match between remote and local and be non-zero, so a remote
            // reporting 0 is never treated as up to date and forces a refresh.
            isUpToDate = RemoteLibraryCaps.RevisionId != 0 && RemoteLibraryCaps.RevisionId == localLibraryCaps.RevisionId
                                                           && RemoteLibraryCaps.SchemaRevisionId != 0 & RemoteLibraryCaps.SchemaRevisionId == localLibraryCaps.SchemaRevisionId;
            // The timestamp is updated even when the result is false, but the cache shortcut above
            // also needs the flag to be true.
            lastOnlineUpToDateCheck = DateTime.UtcNow;

            return isUpToDate;

        }

    }
}

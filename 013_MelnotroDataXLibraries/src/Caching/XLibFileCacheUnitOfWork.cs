/*
 * Joins a local cached copy and a remote library into one unit of work. Reads, GetCaps and
 * CreateDump go to the local unit when read-only and to the remote unit otherwise. Name, kind,
 * clear and restore calls always go to the remote unit. Complete finishes the remote unit, then
 * the local one, then the optional cache transaction scope, and invalidates the cache only for
 * writable units. Dispose releases the same three in that order.
 */
using System;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Data.XLibraries.Caching
{
    /// <summary>
    /// A unit of work on a cached remote library. A read-only one reads the local cache copy (brought
    /// up to date before it is made); a writable one reads and writes the remote library, and once
    /// completed marks the cache out of date so the next read refreshes it. Both units of work and
    /// the cache transaction scope end together.
    /// </summary>
    internal class XLibFileCacheUnitOfWork : IXLibraryUnitOfWork
    {
        /// <summary>
        /// Returned as Library in place of either inner unit's library, and invalidated after a
        /// writable unit completes.
        /// </summary>
        private readonly XLibFileCache cache;
        private readonly bool isReadOnly;
        /// <summary>
        /// May be null; both Complete and Dispose skip it in that case.
        /// </summary>
        private readonly IDataTransactionScope cacheTransactionScope;
        private readonly IXLibraryUnitOfWork localUnitOfWork;
        private readonly IXLibraryUnitOfWork remoteUnitOfWork;
        private bool isDisposed;

        public XLibFileCacheUnitOfWork(XLibFileCache cache, bool isReadOnly, IDataTransactionScope cacheTransactionScope,
            IXLibraryUnitOfWork localUnitOfWork, IXLibraryUnitOfWork remoteUnitOfWork)
        {
            this.cache = cache;
            this.isReadOnly = isReadOnly;
            this.cacheTransactionScope = cacheTransactionScope;
            this.localUnitOfWork = localUnitOfWork;
            this.remoteUnitOfWork = remoteUnitOfWork;
        }

        /// <summary>
        /// Reads come from the cache copy only while nothing can be written.
        /// </summary>
        private IXLibraryUnitOfWork Source => isReadOnly ? localUnitOfWork : remoteUnitOfWork;

        /// <summary>
        /// Callers see the cache object as the library whichever source the repositories come from.
        /// </summary>
        public IXLibrary Library => cache;

        public IXLibRepository<Guid, LibraryDependencyDto> Dependencies => Source.Dependencies;

        public IXLibRepository<Guid, CategoryDto> Categories => Source.Categories;

        public IXLibRepository<Guid, EnumTypeDto> EnumTypes => Source.EnumTypes;

        public IXLibRepository<Guid, TypeDto> Types => Source.Types;

        public IXLibRepository<Guid, EnumTypeExtensionDto> EnumTypeExtensions => Source.EnumTypeExtensions;

        public IXLibRepository<Guid, TypeExtensionDto> TypeExtensions => Source.TypeExtensions;

        public IXLibRepository<Guid, EntityDto> Entities => Source.Entities;

        public IXLibRepository<EntityExtensionId, EntityExtensionDto> EntityExtensions => Source.EntityExtensions;

        public Task<LibraryCapsDto> GetCaps(CancellationToken cancellationToken = default(CancellationToken)) => Source.GetCaps(cancellationToken);

        /// <summary>
        /// SetName, SetKind, ClearLibrary and RestoreDump bypass Source and always reach the remote
        /// unit, even in a read-only unit of work.
        /// </summary>
        public Task SetName(string name, CancellationToken cancellationToken = default(CancellationToken)) => remoteUnitOfWork.SetName(name, cancellationToken);

        public Task SetKind(Guid kindId, CancellationToken cancellationToken = default(CancellationToken)) => remoteUnitOfWork.SetKind(kindId, cancellationToken);

        public Task ClearLibrary(CancellationToken cancellationToken = default(CancellationToken)) => remoteUnitOfWork.ClearLibrary(cancellationToken);

        public Task CreateDump(Stream stream, CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null)
            => Source.CreateDump(stream, cancellationToken, progress);

        public Task RestoreDump(Stream stream, CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null)
            => remoteUnitOfWork.RestoreDump(stream, cancellationToken, progress);

        public async Task Complete(CancellationToken cancellationToken = default(CancellationToken))
        {
            // The steps run in order. If the remote Complete throws, the local unit and the scope
            // are not completed and the cache is not invalidated.
            await remoteUnitOfWork.Complete(cancellationToken);
            await localUnitOfWork.Complete(cancellationToken);
            cacheTransactionScope?.Complete();
            // A read-only unit wrote nothing remotely, so the cache copy stays valid and is not
            // invalidated.
            if (!isReadOnly)
            {
                cache.Invalidate();
            }
        }

        public void Dispose()
        {
            // A second Dispose call returns at once, so each inner unit and the scope are disposed
            // at most once.
            if (isDisposed)
                return;
            isDisposed = true;
            // The nested finally blocks still dispose the local unit and then the scope when an
            // earlier Dispose throws; the first exception then propagates.
            try
            {
                remoteUnitOfWork.Dispose();
            }
            finally
            {
                try
                {
                    localUnitOfWork.Dispose();
                }
                finally
                {
                    cacheTransactionScope?.Dispose();
                }
            }
        }
    }
}

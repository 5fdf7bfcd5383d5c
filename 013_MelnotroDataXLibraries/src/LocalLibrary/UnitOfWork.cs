/*
 * Implements a local library unit of work whose operations all run inside the one data access
 * scope given to the constructor, so they never acquire the library lock again. The constructor
 * wraps that held scope in HeldScopeAccessManager and gives it to a DataAccessOperationManager.
 * The library-level methods begin their read or write operations through that manager, and
 * CreateOperationContext hands each operation the data model that sits behind the scope. Complete
 * only marks the transaction scope complete. Dispose then disposes the transaction scope first and
 * the access scope last. Write access is refused when the held scope is read-only.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Transactions;
using Melnotro.Data.XLibraries.DataContracts;
using Melnotro.Data.XLibraries.LocalLibrary.Data;
using Melnotro.Data.XLibraries.LocalLibrary.Repositories;
using Melnotro.Data.XLibraries.Serialization;
using Melnotro.Infrastructure.Data.Repositories;
using Melnotro.Infrastructure.Operations;
using Melnotro.Infrastructure.Threading;
using Melnotro.Infrastructure.Transactions;

namespace Melnotro.Data.XLibraries.LocalLibrary
{
    /// <summary>
    /// A unit of work on a local library. It holds the library's data access scope for its whole
    /// life (read-only or writable) and, when writable, the library's transaction scope: completing
    /// it commits the changes (and the library saves its file), disposing it without completing rolls
    /// them back. Repository operations run inside the held access scope.
    /// </summary>
    internal class UnitOfWork : IXLibraryUnitOfWork, IUnitOfWork, IXLibrarySerializationControl
    {
        /// <summary>
        /// Supplies the version, revision ids, support flags and the TransactionCommited event.
        /// SetRestoreDumpMode writes the revision ids straight into it.
        /// </summary>
        private readonly XLibLocalLibrary library;
        /// <summary>
        /// Held from construction until Dispose. Its Data is the LocalDataModel every operation
        /// works on, and its IsReadOnly decides whether writes are allowed.
        /// </summary>
        private readonly IDataAccessManagerScope dataAccessScope;
        /// <summary>
        /// May be null: every use goes through ?., so without it TransactionScopeItems and
        /// Transaction are null and Complete only sets IsCompleted.
        /// </summary>
        private readonly IDataTransactionScope dataTransactionScope;

        public UnitOfWork(XLibLocalLibrary library, IDataAccessManagerScope dataAccessScope, IDataTransactionScope dataTransactionScope)
        {
            this.library = library;
            this.dataAccessScope = dataAccessScope;
            this.dataTransactionScope = dataTransactionScope;
            // Because the access manager only clones the held scope, beginning an operation
            // neither waits for the library lock nor releases it when the operation ends.
            OperationManager = new DataAccessOperationManager<OperationContext>(new HeldScopeAccessManager(dataAccessScope));

            // Each repository is built with this unit of work.
            Dependencies = new DependenciesRepository(this);
            Categories = new CategoriesRepository(this);
            EnumTypes = new EnumTypesRepository(this);
            Types = new TypesRepository(this);
            EnumTypeExtensions = new EnumTypeExtensionsRepository(this);
            TypeExtensions = new TypeExtensionsRepository(this);
            Entities = new EntitiesRepository(this);
            EntityExtensions = new EntityExtensionsRepository(this);
        }

        /// <summary>
        /// A fresh Guid per instance, so two units of work on the same library never share an Id.
        /// </summary>
        public Guid Id { get; } = Guid.NewGuid();

        /// <summary>
        /// Taken from the held scope each time it is read; the unit of work keeps no flag of its
        /// own.
        /// </summary>
        public bool IsReadOnly => dataAccessScope.IsReadOnly;

        public bool IsDisposed { get; private set; }

        /// <summary>
        /// Set by Complete even when there is no transaction scope. Nothing here resets it.
        /// </summary>
        public bool IsCompleted { get; private set; }

        public IDictionary<object, object> TransactionScopeItems => dataTransactionScope?.Items;

        public Transaction Transaction => dataTransactionScope?.Transaction;

        /// <summary>
        /// Subscriptions are attached to the library's own event rather than stored here, so they
        /// stay attached after this unit of work is disposed until they are removed through any
        /// unit of work of the same library.
        /// </summary>
        public event EventHandler TransactionCommited
        {
            add { library.TransactionCommited += value; }
            remove { library.TransactionCommited -= value; }
        }

        public IXLibrary Library => library;

        internal IOperationManager<OperationContext> OperationManager { get; }

        /// <summary>
        /// A direct cast, so it throws InvalidCastException if the scope's Data is anything but a
        /// LocalDataModel.
        /// </summary>
        private LocalDataModel DataModel => (LocalDataModel)dataAccessScope.Data;

        public IXLibRepository<Guid, LibraryDependencyDto> Dependencies { get; }

        public IXLibRepository<Guid, CategoryDto> Categories { get; }

        public IXLibRepository<Guid, EnumTypeDto> EnumTypes { get; }

        public IXLibRepository<Guid, TypeDto> Types { get; }

        public IXLibRepository<Guid, EnumTypeExtensionDto> EnumTypeExtensions { get; }

        public IXLibRepository<Guid, TypeExtensionDto> TypeExtensions { get; }

        public IXLibRepository<Guid, EntityDto> Entities { get; }

        public IXLibRepository<EntityExtensionId, EntityExtensionDto> EntityExtensions { get; }

        /// <summary>
        /// Ignores operationName and isReadOnly. Every context of this unit of work shares the same
        /// DataModel instance, and the result is an already completed task because nothing has to
        /// be loaded.
        /// </summary>
        internal Task<OperationContext> CreateOperationContext(string operationName, bool isReadOnly, IncludeHierarchy dataIncludeHierarchy)
        {
            return Task.FromResult(new OperationContext(this, DataModel, dataIncludeHierarchy));
        }

        /// <summary>
        /// Write operations get a null include hierarchy. The lambda ignores the operation id the
        /// manager passes in.
        /// </summary>
        internal Task<IOperationScope<OperationContext>> BeginWriteOperation(string operationName, CancellationToken cancellationToken = default(CancellationToken))
        {
            return OperationManager.BeginWriteOperation(operationName,
                (name, operationId, isReadOnly) => CreateOperationContext(name, isReadOnly, null), cancellationToken);
        }

        /// <summary>
        /// Used only by GetCaps within this class, and likewise passes a null include hierarchy.
        /// </summary>
        private Task<IOperationScope<OperationContext>> BeginReadOperation(string operationName, CancellationToken cancellationToken = default(CancellationToken))
        {
            return OperationManager.BeginReadOperation(operationName,
                (name, operationId, isReadOnly) => CreateOperationContext(name, isReadOnly, null), cancellationToken);
        }

        /// <summary>
        /// Combines data model values (library id, workspace, kind, name) with values held on the
        /// library object (version as text, revision ids, security and history support). All of
        /// them are read inside one read operation.
        /// </summary>
        public async Task<LibraryCapsDto> GetCaps(CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var operation = await BeginReadOperation(nameof(GetCaps), cancellationToken))
            {
                var dataModel = operation.OperationContext.DataModel;
                return new LibraryCapsDto
                {
                    Id = dataModel.LibraryId,
                    WorkspaceId = dataModel.WorkspaceId,
                    KindId = dataModel.KindId,
                    Name = dataModel.Name,
                    Version = library.Version.ToString(),
                    RevisionId = library.RevisionId,
                    SchemaRevisionId = library.SchemaRevisionId,
                    IsSecuritySupported = library.IsSecuritySupported,
                    IsHistorySupported = library.IsHistorySupported
                };
            }
        }

        /// <summary>
        /// The name is stored as given, with no check for null or empty.
        /// </summary>
        public async Task SetName(string name, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var operation = await BeginWriteOperation(nameof(SetName), cancellationToken))
            {
                operation.OperationContext.DataModel.Name = name;
            }
        }

        public async Task SetKind(Guid kindId, CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var operation = await BeginWriteOperation(nameof(SetKind), cancellationToken))
            {
                operation.OperationContext.DataModel.KindId = kindId;
            }
        }

        /// <summary>
        /// Empties the whole data model in a single write operation.
        /// </summary>
        public async Task ClearLibrary(CancellationToken cancellationToken = default(CancellationToken))
        {
            using (var operation = await BeginWriteOperation(nameof(ClearLibrary), cancellationToken))
            {
                operation.OperationContext.DataModel.Clear();
            }
        }

        /// <summary>
        /// Runs outside any operation and ignores the cancellation token. The same revisionId goes
        /// to both RevisionId and SetCurrentRevisionId, for example 42 for both.
        /// </summary>
        public Task SetRestoreDumpMode(int revisionId, int schemaRevisionId, CancellationToken cancellationToken = default(CancellationToken))
        {
            library.RevisionId = revisionId;
            library.SchemaRevisionId = schemaRevisionId;
            library.SetCurrentRevisionId(revisionId);
            return Task.CompletedTask;
        }

        /// <summary>
        /// Passes this unit of work to XLibSerializationHelper as the source of the dump.
        /// </summary>
        public Task CreateDump(Stream stream, CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null)
        {
            return XLibSerializationHelper.Serialize(stream, this, cancellationToken, progress);
        }

        /// <summary>
        /// Passes this unit of work to XLibSerializationHelper as the target the dump is restored
        /// into.
        /// </summary>
        public Task RestoreDump(Stream stream, CancellationToken cancellationToken = default(CancellationToken), IProgress<double> progress = null)
        {
            return XLibSerializationHelper.Deserialize(stream, this, cancellationToken, progress);
        }

        /// <summary>
        /// Only marks completion. The transaction is settled later, when Dispose disposes the
        /// transaction scope.
        /// </summary>
        public Task Complete(CancellationToken cancellationToken = default(CancellationToken))
        {
            dataTransactionScope?.Complete();
            IsCompleted = true;
            return Task.CompletedTask;
        }

        public void Dispose()
        {
            // Repeated calls return at once, so each scope is disposed no more than once.
            if (IsDisposed)
                return;
            // Set before any disposal, so even if disposing the transaction scope throws, a second
            // call does not attempt it again.
            IsDisposed = true;
            try
            {
                // Disposing the transaction scope commits (when completed) or rolls back while the
                // data access scope is still held.
                dataTransactionScope?.Dispose();
            }
            finally
            {
                // Runs in finally, so the access scope is released even when disposing the
                // transaction scope throws.
                dataAccessScope.Dispose();
            }
        }

        /// <summary>
        /// Gives the operations of this unit of work copies of the access scope it already holds,
        /// so they do not wait for the library lock a second time.
        /// </summary>
        private class HeldScopeAccessManager : IDataAccessManager
        {
            /// <summary>
            /// The unit of work's own scope. Only clones of it are handed out, and the unit of work
            /// alone disposes it.
            /// </summary>
            private readonly IDataAccessManagerScope heldScope;

            public HeldScopeAccessManager(IDataAccessManagerScope heldScope)
            {
                this.heldScope = heldScope;
            }

            /// <summary>
            /// Ignores cancellation, the operation id and the lock enter and exit actions, since no
            /// lock is taken. Each call returns a new clone carrying the given context.
            /// </summary>
            public Task<IDataAccessManagerScope> ReadOnlyAccessAsync(object context = null, CancellationToken cancellationToken = default(CancellationToken), string operationId = null,
                Func<IDataAccessManagerScope, CancellationToken, Task> readerEnterLockActionAsync = null, Action<IDataAccessManagerScope> readerExitLockAction = null)
            {
                return Task.FromResult(heldScope.Clone(context));
            }

            public Task<IDataAccessManagerScope> AccessAsync(object context = null, CancellationToken cancellationToken = default(CancellationToken), string operationId = null,
                Func<IDataAccessManagerScope, CancellationToken, Task> writerEnterLockActionAsync = null, Action<IDataAccessManagerScope> writerExitLockAction = null)
            {
                // Thrown synchronously, not as a faulted task, because the method is not async.
                if (heldScope.IsReadOnly)
                    throw new InvalidOperationException("The unit of work is read-only");
                return Task.FromResult(heldScope.Clone(context));
            }
        }
    }
}

/*
 * Wraps one data object behind an async reader/writer lock and hands out disposable scopes that
 * expose it either writable or through a read-only view. ReadOnlyAccessAsync and AccessAsync
 * acquire the lock with a token linked to the manager's own cancellation source, build a scope
 * around the granted lock scope, then run the per-call and manager-wide enter hooks; if a hook
 * fails, the scope is disposed and the error rethrown. Disposing a scope runs its exit hooks and
 * then releases its share of the lock scope. Clones, upgrades and downgrades all share one
 * reference-counted lock scope, so the lock is released only once every scope built on it is
 * disposed.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Threading
{
    /// <summary>
    /// Provides a DataAccessManager to encapsulate access to underlying data for any type of resources
    /// This class specifies a type of data (usually an IDisposable holder), and has a mechanism to control asynchronous read/write access to underlying data
    /// Read only access needs to be defined casting to a second type, and is always provided as a cast to that type
    /// This class uses the <see cref="ReaderWriterLockAsync"/> type that encapsulates lower level access
    /// 
    /// All accesses to data will return an IAccessScope or IReadOnlyAccessScope to be encapsulated in a using statement, so the access is opened when creating the object
    /// and closed when the using statement is exited
    /// 
    /// Ths class also support an arbitrary context object that can be attached to any scope, so it is preserved through read only to read/write transitions and vice versa
    /// Also enter/exit hooks can be added globaly to the class, or specified per method call (per reader access / writer access) to provide custom init/free actions
    /// </summary>
    public class DataAccessManager<TData, TDataReadOnly> : IDataAccessManager
        where TData : TDataReadOnly
        where TDataReadOnly:class
    {
        private readonly TData data;
        private readonly string name;
        /// <summary>
        /// Maps the data to the view that read-only scopes return, and is called once per scope
        /// when the scope is created. The default returns the data object itself, which compiles
        /// because TData derives from TDataReadOnly.
        /// </summary>
        private readonly Func<TData, TDataReadOnly> readOnlyAccesor;
        private readonly bool autoDisposeData;
        private readonly Func<IDataAccessManagerScope, CancellationToken, Task> readerEnterLockActionAsync;
        private readonly Action<IDataAccessManagerScope> readerExitLockAction;
        private readonly Func<IDataAccessManagerScope, CancellationToken, Task> writerEnterLockActionAsync;
        private readonly Action<IDataAccessManagerScope> writerExitLockAction;
        private readonly ReaderWriterLockAsync rwlock;
        /// <summary>
        /// Cancelled only by Dispose. Every lock request links its token into this source, so a
        /// request granted after disposal fails with an OperationCanceledException and gives its
        /// grant back.
        /// </summary>
        private readonly CancellationTokenSource cts = new CancellationTokenSource();
        /// <summary>
        /// Set at the end of Dispose; a second Dispose throws ObjectDisposedException instead of
        /// cancelling and disposing the data again.
        /// </summary>
        private bool isDisposed;

        public DataAccessManager(TData data, string name = null, Func<TData, TDataReadOnly> readOnlyAccesor = null, bool autoDisposeData = true, bool allowMultipleLockWithSameOperationId = false,
            Func<IDataAccessManagerScope, CancellationToken, Task> readerEnterLockActionAsync = null, Action<IDataAccessManagerScope> readerExitLockAction = null,
            Func<IDataAccessManagerScope, CancellationToken, Task> writerEnterLockActionAsync = null, Action<IDataAccessManagerScope> writerExitLockAction = null)
        {
            this.data = data;
            // A null or empty name falls back to the runtime type name, for example
            // "DataAccessManager`2" for this generic class.
            this.name = !String.IsNullOrEmpty(name) ? name : this.GetType().Name;
            this.readOnlyAccesor = readOnlyAccesor ?? (d => d);
            this.autoDisposeData = autoDisposeData;
            this.readerEnterLockActionAsync = readerEnterLockActionAsync;
            this.readerExitLockAction = readerExitLockAction;
            this.writerEnterLockActionAsync = writerEnterLockActionAsync;
            this.writerExitLockAction = writerExitLockAction;
            // The lock is built without lock-level hooks, because this class runs its own hooks
            // around each scope. allowMultipleLockWithSameOperationId lets requests that carry the
            // active writer's operation id enter at once.
            rwlock = new ReaderWriterLockAsync(allowMultipleLockWithSameOperationId: allowMultipleLockWithSameOperationId);
        }

        public void Dispose()
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException("DataAccessManager");
            }

            // Cancel any active (but queued) lock
            cts.Cancel();

            // The data is disposed only when autoDisposeData is set and the object implements
            // IDisposable.
            if (autoDisposeData)
            {
                (data as IDisposable)?.Dispose();
            }

            isDisposed = true;
        }

        /// <summary>
        /// Read-only face of a scope: Data is narrowed to TDataReadOnly, and UpgradeToWritable
        /// turns the shared lock into a write lock while keeping the context.
        /// </summary>
        public interface IReadOnlyAccessScope : IDataAccessManagerScope
        {
            new IReadOnlyAccessScope Clone(object context = null, Action<IReadOnlyAccessScope> readerExitLockAction = null);
            new TDataReadOnly Data { get; }
            IAccessScope UpgradeToWritable(Action<IAccessScope> writerExitLockAction = null);
        }

        /// <summary>
        /// Writable face of a scope: Data hides the read-only property with the full TData, and
        /// DowngradeToReadOnly returns a read-only scope on the same lock.
        /// </summary>
        public interface IAccessScope : IReadOnlyAccessScope
        {
            new IAccessScope Clone(object context = null, Action<IAccessScope> writerExitLockAction = null);
            new TData Data { get; }
            IReadOnlyAccessScope DowngradeToReadOnly(Action<IReadOnlyAccessScope> readerExitLockAction = null);
        }

        public async Task<IReadOnlyAccessScope> ReadOnlyAccessAsync(object context = null, CancellationToken cancellationToken = default, string operationId = null, Func<IDataAccessManagerScope, CancellationToken, Task> readerEnterLockActionAsync = null, Action<IDataAccessManagerScope> readerExitLockAction = null)
        {
            // A missing operation id is replaced by a generated one, and the lock uses this id to
            // match re-entrant requests.
            operationId = operationId ?? RuntimeUtils.GenerateId().ToString();
            // The linked source is disposed when this method returns.
            using var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cts.Token, cancellationToken);
            // Waits in the lock's queue while a writer is active or waiting. The linked token is
            // checked once the lock is granted, and on cancellation the lock releases the grant
            // before throwing.
            var lockContext = await rwlock.EnterReadLockAsync(operationId, cancellationToken: cancellationTokenSource.Token);
            // The scope's single exit action combines the per-call hook and the manager-wide hook,
            // in that order; AccessAsync builds its writer scope the same way.
            var scope = new ReadOnlyAccessScope(readOnlyAccesor(data), data, lockContext, context, readerExitLockAction: s =>
            {
                RuntimeUtils.ExecuteAll(() => readerExitLockAction?.Invoke(s), () => this.readerExitLockAction?.Invoke(s));
            });

            try
            {
                // Enter hooks run only after the lock is held, per-call first and then
                // manager-wide, and both receive the caller's token rather than the linked one.
                await RuntimeUtils.ExecuteAllAsync(async () =>
                {
                    if (readerEnterLockActionAsync != null)
                    {
                        await readerEnterLockActionAsync(scope, cancellationToken);
                    }
                },
                async () =>
                {
                    if (this.readerEnterLockActionAsync != null)
                    {
                        await this.readerEnterLockActionAsync(scope, cancellationToken);
                    }
                });

                return scope;
            }
            catch
            {
                // Disposing the scope when an enter hook fails runs the exit hooks and releases
                // the read lock, so a failed call leaves no lock held.
                scope.Dispose();
                throw;
            }
        }

        public async Task<IAccessScope> AccessAsync(object context = null, CancellationToken cancellationToken = default, string operationId = null, Func<IDataAccessManagerScope, CancellationToken, Task> writerEnterLockActionAsync = null, Action<IDataAccessManagerScope> writerExitLockAction = null)
        {
            operationId = operationId ?? RuntimeUtils.GenerateId().ToString();
            using var cancellationTokenSource = CancellationTokenSource.CreateLinkedTokenSource(cts.Token, cancellationToken);
            // Waits until no reader or writer is active, unless re-entry is allowed and the same
            // operation id already holds the write lock.
            var lockContext = await rwlock.EnterWriteLockAsync(operationId, cancellationToken: cancellationTokenSource.Token);
            // The writable scope also receives the read-only view, which is what its Data returns
            // when it is seen as an IReadOnlyAccessScope.
            var scope = new AccessScope(readOnlyAccesor(data), data, lockContext, context, writerExitLockAction: s =>
            {
                RuntimeUtils.ExecuteAll(() => writerExitLockAction?.Invoke(s), () => this.writerExitLockAction?.Invoke(s));
            });

            try
            {
                await RuntimeUtils.ExecuteAllAsync(async () =>
                {
                    if (writerEnterLockActionAsync != null)
                    {
                        await writerEnterLockActionAsync(scope, cancellationToken);
                    }
                },
                async () =>
                {
                    if (this.writerEnterLockActionAsync != null)
                    {
                        await this.writerEnterLockActionAsync(scope, cancellationToken);
                    }
                });

                return scope;
            }
            catch
            {
                // Same rollback as the read path: the write lock is released before the exception
                // propagates.
                scope.Dispose();
                throw;
            }
        }

        /// <summary>
        /// The non-generic IDataAccessManager entry points forward to the typed methods and return
        /// the same scope objects, typed as IDataAccessManagerScope.
        /// </summary>
        async Task<IDataAccessManagerScope> IDataAccessManager.ReadOnlyAccessAsync(object context, CancellationToken cancellationToken, string operationId, Func<IDataAccessManagerScope, CancellationToken, Task> readerEnterLockActionAsync, Action<IDataAccessManagerScope> readerExitLockAction)
        {
            return await this.ReadOnlyAccessAsync(context, cancellationToken, operationId, readerEnterLockActionAsync, readerExitLockAction);
        }

        async Task<IDataAccessManagerScope> IDataAccessManager.AccessAsync(object context, CancellationToken cancellationToken, string operationId, Func<IDataAccessManagerScope, CancellationToken, Task> writerEnterLockActionAsync, Action<IDataAccessManagerScope> writerExitLockAction)
        {
            return await this.AccessAsync(context, cancellationToken, operationId, writerEnterLockActionAsync, writerExitLockAction);
        }

        /// <summary>
        /// Represents a read only access scope that allows a client to safely access to DataAccessManager data in read only mode
        /// </summary>
        private class ReadOnlyAccessScope : IReadOnlyAccessScope
        {
            public ReadOnlyAccessScope(TDataReadOnly readOnlyData, TData writableData, ReaderWriterLockAsync.ILockScope lockScope, object context, Action<IReadOnlyAccessScope> readerExitLockAction = null)
            {
                ReadOnlyData = readOnlyData;
                WritableData = writableData;
                LockScope = lockScope;
                Context = context;
                ReaderExitLockAction = readerExitLockAction;
            }

            /// <summary>
            /// The exit hook runs first, and the finally block releases this scope's share of the
            /// lock even when the hook throws.
            /// </summary>
            public virtual void Dispose()
            {
                try
                {
                    ReaderExitLockAction?.Invoke(this);
                }
                finally
                {
                    LockScope.Dispose();
                }
            }

            protected ReaderWriterLockAsync.ILockScope LockScope
            {
                get;
            }
            protected TData WritableData
            {
                get;
            }
            protected TDataReadOnly ReadOnlyData
            {
                get;
            }

            /// <summary>
            /// These values are read from the shared lock scope. After UpgradeToWritable this
            /// read-only scope also reports IsReadOnly as false, and IsDisposed turns true only
            /// when the last scope sharing the lock is disposed.
            /// </summary>
            public string OperationId
            {
                get { return LockScope.OperationId; }
            }

            public bool IsDisposed
            {
                get { return LockScope.IsDisposed; }
            }

            public bool IsReadOnly
            {
                get { return !LockScope.IsWriter; }
            }

            public TDataReadOnly Data
            {
                get { return ReadOnlyData; }
            }

            public object Context
            {
                get;
            }

            protected Action<IReadOnlyAccessScope> ReaderExitLockAction
            {
                get;
            }

            /// <summary>
            /// Shares this scope's lock through LockScope.Clone, which raises its reference count.
            /// The clone takes the given context and exit action rather than this scope's, and it
            /// must be disposed too before the lock is released.
            /// </summary>
            public ReadOnlyAccessScope Clone(object context = null, Action<IReadOnlyAccessScope> readerExitLockAction = null)
            {
                return new ReadOnlyAccessScope(this.ReadOnlyData, this.WritableData, this.LockScope.Clone(), context, readerExitLockAction);
            }

            /// <summary>
            /// Throws unless activeReaders is 1 and no writer is active; clones share one lock
            /// scope, so they count once. Example: a reader scope with one clone holds its lock
            /// scope twice, the upgrade succeeds, and the returned AccessScope makes three
            /// references that must all be disposed.
            /// </summary>
            protected AccessScope UpgradeToWritable(Action<IAccessScope> writerExitLockAction = null)
            {
                LockScope.UpgradeToWriter();
                return new AccessScope(this.ReadOnlyData, this.WritableData, this.LockScope.Clone(), Context, writerExitLockAction);
            }

            // Non generic implementation of each method (access to Data will always return object based data)
            object IDataAccessManagerScope.Data => ReadOnlyData;
            /// <summary>
            /// The non-generic Clone keeps only the reader exit action; the writer action is
            /// ignored for a read-only scope.
            /// </summary>
            IDataAccessManagerScope IDataAccessManagerScope.Clone(object context, Action<IDataAccessManagerScope> readerExitLockAction, Action<IDataAccessManagerScope> writerExitLockAction) => Clone(context, readerExitLockAction);
            IDataAccessManagerScope IDataAccessManagerScope.UpgradeToWritable(Action<IDataAccessManagerScope> writerExitLockAction) => UpgradeToWritable(writerExitLockAction);
            /// <summary>
            /// Downgrading a read-only scope returns this same scope without touching the lock or
            /// its reference count.
            /// </summary>
            IDataAccessManagerScope IDataAccessManagerScope.DowngradeToReadOnly(Action<IDataAccessManagerScope> readerExitLockAction) => this;

            // Explicit interface implementation of each type contravariant/covariant type specific methods
            IReadOnlyAccessScope IReadOnlyAccessScope.Clone(object context, Action<IReadOnlyAccessScope> readerExitLockAction) => Clone(context, readerExitLockAction);
            IAccessScope IReadOnlyAccessScope.UpgradeToWritable(Action<IAccessScope> writerExitLockAction) => UpgradeToWritable(writerExitLockAction);
        }

        /// <summary>
        /// Represents a writable access scope that allows a client to safely access to DataAccessManager data 
        /// </summary>
        private class AccessScope : ReadOnlyAccessScope, IAccessScope
        {
            /// <summary>
            /// The base class receives no reader exit action, so only WriterExitLockAction runs
            /// when this scope is disposed.
            /// </summary>
            public AccessScope(TDataReadOnly readOnlyData, TData writableData, ReaderWriterLockAsync.ILockScope lockScope, object context, Action<IAccessScope> writerExitLockAction = null) : base(readOnlyData, writableData, lockScope, context)
            {
                WriterExitLockAction = writerExitLockAction;
            }

            public override void Dispose()
            {
                try
                {
                    WriterExitLockAction?.Invoke(this);
                }
                finally
                {
                    LockScope.Dispose();
                }
            }

            public Action<IAccessScope> WriterExitLockAction { get; }

            /// <summary>
            /// Hides the base Data. Through IAccessScope or this class it returns the writable
            /// object, while through IReadOnlyAccessScope the base property still returns the
            /// read-only view.
            /// </summary>
            public new TData Data
            {
                get { return WritableData; }
            }

            /// <summary>
            /// Shares the write lock and raises its reference count, in the same way as the
            /// read-only Clone.
            /// </summary>
            public AccessScope Clone(object context = null, Action<IAccessScope> writerExitLockAction = null)
            {
                return new AccessScope(this.ReadOnlyData, this.WritableData, this.LockScope.Clone(), context, writerExitLockAction);
            }

            /// <summary>
            /// The lock switches to reader only when its reference count is 1, for example for a
            /// scope from AccessAsync that was never cloned. The returned scope is one more
            /// reference, so both this scope and the result must be disposed.
            /// </summary>
            public ReadOnlyAccessScope DowngradeToReadOnly(Action<IReadOnlyAccessScope> readerExitLockAction = null)
            {
                this.LockScope.DowngradeToReader();
                return new ReadOnlyAccessScope(this.ReadOnlyData, this.WritableData, this.LockScope.Clone(), Context, readerExitLockAction);
            }

            // Non generic implementation of each method (access to Data will always return object based data)
            object IDataAccessManagerScope.Data => WritableData;
            /// <summary>
            /// The non-generic Clone keeps only the writer exit action, the mirror image of the
            /// read-only override.
            /// </summary>
            IDataAccessManagerScope IDataAccessManagerScope.Clone(object context, Action<IDataAccessManagerScope> readerExitLockAction, Action<IDataAccessManagerScope> writerExitLockAction) => Clone(context, writerExitLockAction);

            // Explicit interface implementation of each type contravariant/covariant type specific methods
            IAccessScope IAccessScope.Clone(object context, Action<IAccessScope> writerExitLockAction) => Clone(context, writerExitLockAction);
            IReadOnlyAccessScope IAccessScope.DowngradeToReadOnly(Action<IReadOnlyAccessScope> readerExitLockAction) => DowngradeToReadOnly(readerExitLockAction);
            IDataAccessManagerScope IDataAccessManagerScope.DowngradeToReadOnly(Action<IDataAccessManagerScope> readerExitLockAction) => DowngradeToReadOnly(readerExitLockAction);
        }
    }
}

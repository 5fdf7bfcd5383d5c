/*
 * Runs each user operation under a ReaderWriterLockAsync, taking its read lock for read operations
 * and its write lock for write operations. A Begin method acquires the lock for an operation id
 * and asks the caller's factory for an operation context. It then wraps lock and context in an
 * OperationScope and runs the per-call and constructor-supplied enter actions before returning the
 * scope. Disposing that scope runs the matching exit actions and then releases the lock, so
 * callers must dispose every scope they receive. If a step after the lock is taken throws, the
 * scope and lock are disposed before the exception propagates.
 */
using System;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Diagnostics;
using Melnotro.Infrastructure.Threading;

namespace Melnotro.Infrastructure.Operations
{
    /// <summary>
    /// SerializingOperationManager can be used to serialize all user operations.
    /// </summary>
    public class SerializingOperationManager<TOpCtx> : IOperationManager<TOpCtx>
    {
        /// <summary>
        /// Source of every lock scope this manager hands out; each OperationScope keeps one until
        /// it is disposed.
        /// </summary>
        private readonly ReaderWriterLockAsync readerWriterLock;
        /// <summary>
        /// Actions supplied at construction apply to every operation and run next to any action
        /// passed to a single Begin call, which is always listed first.
        /// </summary>
        private readonly Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync;
        private readonly Action<IOperationScope<TOpCtx>> readerExitLockAction;
        private readonly Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync;
        private readonly Action<IOperationScope<TOpCtx>> writerExitLockAction;
        private readonly ILog log;

        /// <summary>
        /// Creates new instance of SerializingOperationManager.
        /// </summary>
        public SerializingOperationManager(bool allowMultipleLockWithSameOperationId = false,
            // invoked after reader lock is acquired in BeginReadOperation
            Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null,
            // invoked after reader is disposed
            Action<IOperationScope<TOpCtx>> readerExitLockAction = null,
            // invoked after writer lock is acquired in BeginWriteOperation
            Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null,
            // invoked after writer is disposed
            Action<IOperationScope<TOpCtx>> writerExitLockAction = null,
            // logger
            ILog log = null
            )
        {
            // The flag is only forwarded to the lock, which decides how a repeated operation id is
            // treated.
            readerWriterLock = new ReaderWriterLockAsync(allowMultipleLockWithSameOperationId: allowMultipleLockWithSameOperationId);
            this.readerEnterLockActionAsync = readerEnterLockActionAsync;
            this.readerExitLockAction = readerExitLockAction;
            this.writerEnterLockActionAsync = writerEnterLockActionAsync;
            this.writerExitLockAction = writerExitLockAction;
            this.log = log;
        }

        /// <summary>
        /// Creates new instance of SerializingOperationManager. 
        /// </summary>
        public SerializingOperationManager(ReaderWriterLockAsync readerWriterLock,
           // invoked after reader lock is acquired in BeginReadOperation
           Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null,
           // invoked after reader is disposed
           Action<IOperationScope<TOpCtx>> readerExitLockAction = null,
           // invoked after writer lock is acquired in BeginWriteOperation
           Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null,
           // invoked after writer is disposed
           Action<IOperationScope<TOpCtx>> writerExitLockAction = null)
        {
            // Accepts a caller-supplied lock instead of creating one, so that lock can also be
            // used outside this manager; a null lock is rejected. This overload leaves log unset.
            this.readerWriterLock = readerWriterLock ?? throw new ArgumentNullException(nameof(readerWriterLock));
            this.readerEnterLockActionAsync = readerEnterLockActionAsync;
            this.readerExitLockAction = readerExitLockAction;
            this.writerEnterLockActionAsync = writerEnterLockActionAsync;
            this.writerExitLockAction = writerExitLockAction;
        }

        public async Task<IOperationScope<TOpCtx>> BeginReadOperation(string operationName, OperationContextFactory<TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken),
            string operationId = null, Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null, Action<IOperationScope<TOpCtx>> readerExitLockAction = null)
        {
            // A missing operation id is replaced by a generated one, which then becomes both the
            // lock's and the scope's OperationId.
            var localOperationId = operationId ?? RuntimeUtils.GenerateId().ToString();
            // If this await throws, the method leaves before the try, so there is no lock scope to
            // dispose.
            var readerLockScope = await readerWriterLock.EnterReadLockAsync(localOperationId, cancellationToken: cancellationToken);
            try
            {
                // isReadOnly comes from the granted lock scope's IsWriter flag, not from the fact
                // that a read was requested; the scope's IsReadOnly reads the same flag, so both
                // agree.
                var context = await operationContextFactory(operationName, localOperationId, isReadOnly: !readerLockScope.IsWriter);
                // Only the reader exit action is stored, and Args is null for this overload.
                // Dispose later picks the reader or writer pair by the lock's IsWriter flag.
                var operationScope = new OperationScope(this, readerLockScope, operationName, null, context, readerExitLockAction: readerExitLockAction);
                try
                {
                    // The per-call enter action is passed first and the constructor-supplied one
                    // second; each is skipped when null.
                    await RuntimeUtils.ExecuteAllAsync(
                        async () =>
                        {
                            if (readerEnterLockActionAsync != null)
                                await readerEnterLockActionAsync(operationScope, cancellationToken);
                        },
                        async () =>
                        {
                            if (this.readerEnterLockActionAsync != null)
                                await this.readerEnterLockActionAsync(operationScope, cancellationToken);
                        });
                    return operationScope;
                }
                catch
                {
                    // Disposing the scope runs its exit actions and releases the lock, so a failed
                    // enter action does not leave the lock held. The rethrown exception then also
                    // passes through the outer catch, which disposes the lock scope again.
                    operationScope.Dispose();
                    throw;
                }
            }
            catch
            {
                // Reached when the context factory or scope construction throws, or when the inner
                // catch rethrows; it releases the lock before the exception propagates.
                readerLockScope.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Same sequence as the untyped read overload, except that args are handed to the context
        /// factory and kept, typed, on an OperationScope&lt;TArgs&gt;.
        /// </summary>
        public async Task<IOperationScope<TArgs, TOpCtx>> BeginReadOperation<TArgs>(TArgs args, string operationName, OperationContextFactory<TArgs, TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken),
            string operationId = null, Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null, Action<IOperationScope<TOpCtx>> readerExitLockAction = null)
        {
            var localOperationId = operationId ?? RuntimeUtils.GenerateId().ToString();
            var readerLockScope = await readerWriterLock.EnterReadLockAsync(localOperationId, cancellationToken: cancellationToken);
            try
            {
                // The factory receives args alongside the same read-only flag derived from the
                // lock scope.
                var context = await operationContextFactory(operationName, localOperationId, isReadOnly: !readerLockScope.IsWriter, args: args);
                // args is passed on as object to the base scope and cast back to TArgs only when
                // read through the typed Args property.
                var operationScope = new OperationScope<TArgs>(this, readerLockScope, operationName, args, context, readerExitLockAction: readerExitLockAction);
                try
                {
                    await RuntimeUtils.ExecuteAllAsync(
                        async () =>
                        {
                            if (readerEnterLockActionAsync != null)
                                await readerEnterLockActionAsync(operationScope, cancellationToken);
                        },
                        async () =>
                        {
                            if (this.readerEnterLockActionAsync != null)
                                await this.readerEnterLockActionAsync(operationScope, cancellationToken);
                        });
                    return operationScope;
                }
                catch
                {
                    operationScope.Dispose();
                    throw;
                }
            }
            catch
            {
                readerLockScope.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Write counterpart of the untyped read overload: the lock scope comes from
        /// EnterWriteLockAsync, and only the writer exit action is stored.
        /// </summary>
        public async Task<IOperationScope<TOpCtx>> BeginWriteOperation(string operationName, OperationContextFactory<TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken),
            string operationId = null, Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null, Action<IOperationScope<TOpCtx>> writerExitLockAction = null)
        {
            var localOperationId = operationId ?? RuntimeUtils.GenerateId().ToString();
            var readerLockScope = await readerWriterLock.EnterWriteLockAsync(localOperationId, cancellationToken: cancellationToken);
            try
            {
                // isReadOnly is again derived from the granted lock scope, so context and scope
                // report what the lock actually granted.
                var context = await operationContextFactory(operationName, localOperationId, isReadOnly: !readerLockScope.IsWriter);
                var operationScope = new OperationScope(this, readerLockScope, operationName, null, context, writerExitLockAction: writerExitLockAction);
                try
                {
                    // The per-call writer enter action runs ahead of the constructor-supplied one
                    // in the list given to ExecuteAllAsync.
                    await RuntimeUtils.ExecuteAllAsync(
                        async () =>
                        {
                            if (writerEnterLockActionAsync != null)
                                await writerEnterLockActionAsync(operationScope, cancellationToken);
                        },
                        async () =>
                        {
                            if (this.writerEnterLockActionAsync != null)
                                await this.writerEnterLockActionAsync(operationScope, cancellationToken);
                        });
                    return operationScope;
                }
                catch
                {
                    // Runs the exit actions and releases the write lock before the outer catch
                    // sees the exception.
                    operationScope.Dispose();
                    throw;
                }
            }
            catch
            {
                readerLockScope.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Typed write overload, following the same steps as the untyped one with args forwarded to
        /// the factory and the scope.
        /// </summary>
        public async Task<IOperationScope<TArgs, TOpCtx>> BeginWriteOperation<TArgs>(TArgs args, string operationName, OperationContextFactory<TArgs, TOpCtx> operationContextFactory, CancellationToken cancellationToken = default(CancellationToken),
            string operationId = null, Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null, Action<IOperationScope<TOpCtx>> writerExitLockAction = null)
        {
            var localOperationId = operationId ?? RuntimeUtils.GenerateId().ToString();
            var readerLockScope = await readerWriterLock.EnterWriteLockAsync(localOperationId, cancellationToken: cancellationToken);
            try
            {
                var context = await operationContextFactory(operationName, localOperationId, isReadOnly: !readerLockScope.IsWriter, args: args);
                var operationScope = new OperationScope<TArgs>(this, readerLockScope, operationName, args, context, writerExitLockAction: writerExitLockAction);
                try
                {
                    await RuntimeUtils.ExecuteAllAsync(
                        async () =>
                        {
                            if (writerEnterLockActionAsync != null)
                                await writerEnterLockActionAsync(operationScope, cancellationToken);
                        },
                        async () =>
                        {
                            if (this.writerEnterLockActionAsync != null)
                                await this.writerEnterLockActionAsync(operationScope, cancellationToken);
                        });
                    return operationScope;
                }
                catch
                {
                    operationScope.Dispose();
                    throw;
                }
            }
            catch
            {
                readerLockScope.Dispose();
                throw;
            }
        }

        /// <summary>
        /// Ties one lock scope to an operation's name, args and context. OperationId and IsReadOnly
        /// are read live from the lock scope, and the manager reference gives Dispose access to the
        /// constructor-supplied exit actions.
        /// </summary>
        private class OperationScope : IOperationScope<TOpCtx>
        {
            private readonly SerializingOperationManager<TOpCtx> manager;
            private readonly ReaderWriterLockAsync.ILockScope lockScope;
            private readonly Action<IOperationScope<TOpCtx>> readerExitLockAction;
            private readonly Action<IOperationScope<TOpCtx>> writerExitLockAction;

            public OperationScope(SerializingOperationManager<TOpCtx> manager, ReaderWriterLockAsync.ILockScope lockScope, string operationName, object args, TOpCtx operationContext, Action<IOperationScope<TOpCtx>> readerExitLockAction = null, Action<IOperationScope<TOpCtx>> writerExitLockAction = null)
            {
                this.manager = manager;
                this.lockScope = lockScope;
                this.OperationName = operationName;
                this.Args = args;
                this.OperationContext = operationContext;
                this.readerExitLockAction = readerExitLockAction;
                this.writerExitLockAction = writerExitLockAction;
            }

            public void Dispose()
            {
                // Exit actions run inside try so that the finally below still releases the lock if
                // one of them throws.
                try
                {
                    // Example: if the lock scope reports IsWriter false, the scope's own reader
                    // action runs and then the manager's reader action; the writer pair is not
                    // invoked, even if set.
                    if (IsReadOnly)
                    {
                        RuntimeUtils.ExecuteAll(
                            () => readerExitLockAction?.Invoke(this),
                            () => this.manager.readerExitLockAction?.Invoke(this));
                    }
                    else
                    {
                        RuntimeUtils.ExecuteAll(
                            () => writerExitLockAction?.Invoke(this),
                            () => this.manager.writerExitLockAction?.Invoke(this));
                    }
                }
                finally
                {
                    // Releasing the lock last means the next operation can only start after all
                    // exit actions have finished.
                    lockScope.Dispose();
                }
            }

            public TOpCtx OperationContext { get; }
            public string OperationName { get; }
            public string OperationId => lockScope.OperationId;
            public bool IsReadOnly => !lockScope.IsWriter;
            public object Args { get; }
        }

        /// <summary>
        /// Adds a typed view of the operation's args; the base class stores them as object.
        /// </summary>
        private class OperationScope<TArgs> : OperationScope, IOperationScope<TArgs, TOpCtx>
        {
            public OperationScope(SerializingOperationManager<TOpCtx> manager, ReaderWriterLockAsync.ILockScope lockScope, string operationName, TArgs args, TOpCtx operationContext, Action<IOperationScope<TOpCtx>> readerExitLockAction = null, Action<IOperationScope<TOpCtx>> writerExitLockAction = null) : base(manager, lockScope, operationName, args, operationContext, readerExitLockAction, writerExitLockAction)
            {
            }

            /// <summary>
            /// Hides the base Args with a cast back to TArgs, so callers holding the base interface
            /// still see the untyped object.
            /// </summary>
            public new TArgs Args => (TArgs)base.Args;
        }
    }
}

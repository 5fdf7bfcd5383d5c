using System;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Operations
{
    using Threading;
    using Diagnostics;

    /// <summary>
    /// Supports performing synchronous and asynchronous operations
    /// using an <see cref="IDataAccessManager">IDataAccessManager</see> async
    /// for concurrency coherence.
    /// </summary>
    /// <typeparam name="TOpCtx">
    /// The operation context object type.
    /// <para>All events of an operation share the context object of its triggering operation.</para>
    /// </typeparam>
    /// <seealso cref="IDataAccessOperationManager{TOpCtx}" />
    public class DataAccessOperationManager<TOpCtx> : IDataAccessOperationManager<TOpCtx>
    {
      /// <summary>
      /// This is the typed scope returned by the overloads that take args. Everything except Args
      /// is handled by the non-generic base.
      /// </summary>
      private class OperationScope<TArgs> : OperationScope, IOperationScope<TArgs, TOpCtx>
      {
        public OperationScope(DataAccessOperationManager<TOpCtx> manager, IDataAccessManagerScope accessScope, string operationName, TArgs args, TOpCtx operationContext,
          Action<IOperationScope<TOpCtx>> readerExitLockAction = null, Action<IOperationScope<TOpCtx>> writerExitLockAction = null)
          : base(manager, accessScope, operationName, args, operationContext, readerExitLockAction, writerExitLockAction)
        {
        }

        /// <summary>
        /// Args always holds a TArgs here, because the constructor only accepts TArgs, so this cast
        /// cannot fail.
        /// </summary>
        public new TArgs Args => (TArgs)base.Args; // NOTE: Overshadowing base property is required here to be able to return the proper type of arguments as simple overriding cannot (yet) be combined with narrowing the property return type.
      }
      /// <summary>
      /// The scope owns the access scope it is given. Disposing the operation scope runs the exit
      /// hooks and then releases the data access lock, so callers must dispose each scope they get
      /// from a Begin method.
      /// </summary>
      private class OperationScope : IOperationScope<TOpCtx>
      {
        private readonly DataAccessOperationManager<TOpCtx> manager;
        private readonly IDataAccessManagerScope accessScope;
        private readonly Action<IOperationScope<TOpCtx>> readerExitLockAction;
        private readonly Action<IOperationScope<TOpCtx>> writerExitLockAction;
        public OperationScope(DataAccessOperationManager<TOpCtx> manager, IDataAccessManagerScope accessScope, string operationName, object args, TOpCtx operationContext,
          Action<IOperationScope<TOpCtx>> readerExitLockAction = null, Action<IOperationScope<TOpCtx>> writerExitLockAction = null)
        {
          this.manager = manager;
          // The operation scope takes ownership of the access scope.
          this.accessScope = accessScope; // The access scope must not be disposed here but only by OperationScope.Dispose().
          OperationName = operationName;
          Args = args;
          OperationContext = operationContext;
          this.readerExitLockAction = readerExitLockAction;
          this.writerExitLockAction = writerExitLockAction;
        }
        public void Dispose()
        {
          try
          {
            // The hook set is chosen from the mode the access scope really has, not from which
            // Begin method was called. A per-call hook that does not match that mode is never run.
            if (IsReadOnly)
            {
              // The per-call hook comes first and the manager-wide hook second, so the most
              // specific cleanup runs before the general one. Both are passed to ExecuteAll
              // together, not called one after the other directly.
              RuntimeUtils.ExecuteAll(
                () => this.readerExitLockAction?.Invoke(this),
                () => this.manager.readerExitLockAction?.Invoke(this));
            }
            else
            {
              RuntimeUtils.ExecuteAll(
                () => this.writerExitLockAction?.Invoke(this),
                () => this.manager.writerExitLockAction?.Invoke(this));
            }
          }
          finally
          {
            // The finally block releases the lock even when an exit hook throws. Otherwise a
            // failing hook would keep the data access lock held.
            this.accessScope.Dispose();
          }
        }
        /// <summary>
        /// Gets the operation context object that the operation with its operations was triggered with.
        /// </summary>
        /// <value>
        /// An operation context object; only available on the inner most operation.
        /// </value>
        public TOpCtx OperationContext { get; }

        /// <summary>
        /// Gets the name of this operation.
        /// </summary>
        /// <value>
        /// The string hint what this operation entails.
        /// </value>
        public string OperationName { get; }

        /// <summary>
        /// Gets the operation id of this operation.
        /// </summary>
        /// <value>
        /// An unique operation id (hard to get clashes); only available on the inner most operation; and only for non-<see cref="IOperationScope{TOpCtx}.IsReadOnly">read-write</see> operations.
        /// </value>
        public string OperationId => this.accessScope.OperationId;

        /// <summary>
        /// Gets a value indicating whether this operation was triggered in a read-only mode (<c>true</c>).
        /// </summary>
        /// <value>
        /// <c>true</c>, if this operation was triggered in a read-only mode; <c>false</c> otherwise.
        /// </value>
        public bool IsReadOnly => this.accessScope.IsReadOnly;

        /// <summary>
        /// Args is null for operations begun without arguments.
        /// </summary>
        public object Args { get; }
      }

      /// <summary>
      /// Each hook held here applies to every operation of this manager, alongside any hook passed
      /// to a single Begin call.
      /// </summary>
      private readonly IDataAccessManager dataAccessManager;
        private readonly Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync;
        private readonly Action<IOperationScope<TOpCtx>> readerExitLockAction;
        private readonly Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync;
        private readonly Action<IOperationScope<TOpCtx>> writerExitLockAction;
        private readonly ILog log;

        /// <summary>
        /// Every hook and the log are optional; a null hook is skipped. The data access manager is
        /// required, because every Begin method calls it.
        /// </summary>
        public DataAccessOperationManager(IDataAccessManager dataAccessManager,
        Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null,
          Action<IOperationScope<TOpCtx>> readerExitLockAction = null,
          Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null,
          Action<IOperationScope<TOpCtx>> writerExitLockAction = null,
          ILog log = null
          )
        {
            this.dataAccessManager = dataAccessManager;
            this.readerEnterLockActionAsync = readerEnterLockActionAsync;
            this.readerExitLockAction = readerExitLockAction;
            this.writerEnterLockActionAsync = writerEnterLockActionAsync;
            this.writerExitLockAction = writerExitLockAction;
            this.log = log;
        }
        /// <summary>
        /// Asynchronously initiates an operation with the name specified by <paramref name="operationName"/>. This operation is meant for accesses that are read-only.
        /// </summary>
        /// <param name="operationName">Name of the operation.</param>
        /// <param name="operationContextFactory">A factory that instantiates a new operation context object from the provided <paramref name="operationName"/>, <paramref name="operationId"/>.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="operationId">The optional operation ID. If null, it is automatically assigned an unique value (namespace is shared with non-<see cref="IOperationScope{TOpCtx}.IsReadOnly">read-write</see> operations).</param>
        /// <param name="readerEnterLockActionAsync">Asynchronously called after the operation scope has started and additionally in read-only access mode (optional and additive e.g. for tracing purposes).</param>
        /// <param name="readerExitLockAction">Called before the operation scope ends and additionally in read-only access mode (optional and additive e.g. for tracing purposes).</param>
        /// <returns>The task with the operation scope object.</returns>
        public async Task<IOperationScope<TOpCtx>> BeginReadOperation(string operationName,
          OperationContextFactory<TOpCtx> operationContextFactory,
          CancellationToken cancellationToken = new CancellationToken(), string operationId = null,
          Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null,
          Action<IOperationScope<TOpCtx>> readerExitLockAction = null)
        {
            // The id is fixed before the lock is taken, so the access manager, the context factory
            // and the scope all see the same value. A caller-supplied id is used as given.
            operationId = operationId ?? RuntimeUtils.GenerateId().ToString();
            // The access scope returned here holds the lock. From this point every failure path
            // must dispose it, or the lock is never released.
            IDataAccessManagerScope accessScope = await this.dataAccessManager.ReadOnlyAccessAsync(null, cancellationToken, operationId: operationId); // NOTE: The withLock requirement of this.dataAccessManager.ReadOnlyAccessAsync() will ensure the "happens-before" relationship required to see the updates of earlier operations.
            try
            {
                // The context is built only after the lock is held, so the factory sees data that
                // is consistent with that lock. This factory receives no cancellation token.
                TOpCtx operationContext = await operationContextFactory(operationName, operationId, accessScope.IsReadOnly);
                OperationScope operationScope = new OperationScope(this, accessScope, operationName, args: null, operationContext: operationContext, readerExitLockAction: readerExitLockAction);
                try
                {
                    // The manager-wide enter hook is awaited first, then the per-call one. They run
                    // after the scope exists, so they can read the operation id and context from it.
                    if (this.readerEnterLockActionAsync != null)
                        await this.readerEnterLockActionAsync(operationScope, cancellationToken);
                    if (readerEnterLockActionAsync != null)
                        await readerEnterLockActionAsync(operationScope, cancellationToken);
                    // On success, ownership of the lock passes to the returned scope, and the
                    // caller must dispose it.
                    return operationScope;
                }
                catch
                {
                    operationScope.Dispose(); // First dispose the inner resource.
                    throw;
                }
            }
            catch
            {
                accessScope.Dispose(); // Second dispose the outer resource.
                throw;
            }
        }
        /// <summary>
        /// Asynchronously initiates an operation with the name specified by <paramref name="operationName"/>. This operation is meant for accesses that are read-only.
        /// </summary>
        /// <typeparam name="TArgs">The type of the operation arguments.</typeparam>
        /// <param name="args">Arguments associated with this operation; they shall be immutable.</param>
        /// <param name="operationName">Name of the operation.</param>
        /// <param name="operationContextFactory">A factory that instantiates a new operation context object from the provided <paramref name="operationName"/>, <paramref name="operationId"/>, and <paramref name="args"/>.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="operationId">The optional operation ID. If null, it is automatically assigned an unique value (namespace is shared with non-<see cref="IOperationScope{TOpCtx}.IsReadOnly">read-write</see> operations).</param>
        /// <param name="readerEnterLockActionAsync">Asynchronously called after the operation scope has started and additionally in read-only access mode (optional and additive e.g. for tracing purposes).</param>
        /// <param name="readerExitLockAction">Called before the operation scope ends and additionally in read-only access mode (optional and additive e.g. for tracing purposes).</param>
        /// <returns>The task with the operation scope object.</returns>
        public async Task<IOperationScope<TArgs, TOpCtx>> BeginReadOperation<TArgs>(TArgs args, string operationName,
          OperationContextFactory<TArgs, TOpCtx> operationContextFactory,
          CancellationToken cancellationToken = new CancellationToken(), string operationId = null,
          Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null,
          Action<IOperationScope<TOpCtx>> readerExitLockAction = null)
        {
            // As in the overload without args, the id is settled before the lock is requested so
            // that every later step shares it.
            operationId = operationId ?? RuntimeUtils.GenerateId().ToString();
            IDataAccessManagerScope accessScope = await this.dataAccessManager.ReadOnlyAccessAsync(null, cancellationToken, operationId: operationId); // NOTE: The withLock requirement of this.dataAccessManager.ReadOnlyAccess() will ensure the "happens-before" relationship required to see the updates of earlier operations.
            try
            {
                // The args are handed to the factory unchanged and are also kept on the scope,
                // which is why they are expected to be immutable.
                TOpCtx operationContext = await operationContextFactory(operationName, operationId, accessScope.IsReadOnly, args);
                // The exit hook is passed by position here. It fills the readerExitLockAction
                // parameter because that parameter comes first.
                OperationScope<TArgs> operationScope = new OperationScope<TArgs>(this, accessScope, operationName, args, operationContext, readerExitLockAction);
                try
                {
                    // A failing or cancelled enter hook sends control to the catch below, so no
                    // scope escapes while its lock is still held.
                    if (this.readerEnterLockActionAsync != null)
                        await this.readerEnterLockActionAsync(operationScope, cancellationToken);
                    if (readerEnterLockActionAsync != null)
                        await readerEnterLockActionAsync(operationScope, cancellationToken);
                    return operationScope;
                }
                catch
                {
                    operationScope.Dispose(); // First dispose the inner resource.
                    throw;
                }
            }
            catch
            {
                accessScope.Dispose(); // Second dispose the outer resource.
                throw;
            }
        }

      /// <summary>
      /// Asynchronously initiates an operation with the name specified by <paramref name="operationName"/>. This operation is meant for accesses that are read-write.
      /// </summary>
      /// <param name="operationName">Name of the operation.</param>
      /// <param name="operationContextFactory">A factory that instantiates a new operation context object from the provided <paramref name="operationName"/>, <paramref name="operationId"/>.</param>
      /// <param name="cancellationToken">The cancellation token.</param>
      /// <param name="operationId">The optional operation ID. If null, it is automatically assigned an unique value (namespace is shared with <see cref="IOperationScope{TOpCtx}.IsReadOnly">read-only</see> operations).</param>
      /// <param name="writerEnterLockActionAsync">Asynchronously called after the operation scope has started and additionally in read-write access mode (optional and additive e.g. for tracing purposes).</param>
      /// <param name="writerExitLockAction">Called before the operation scope ends and additionally in read-write access mode (optional and additive e.g. for tracing purposes).</param>
      /// <returns>The task with the operation scope object.</returns>
      public async Task<IOperationScope<TOpCtx>> BeginWriteOperation(string operationName,
        OperationContextFactory<TOpCtx> operationContextFactory,
        CancellationToken cancellationToken = new CancellationToken(), string operationId = null,
        Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null,
        Action<IOperationScope<TOpCtx>> writerExitLockAction = null)
      {
        // The write path follows the same order as the read path: fix the id, take the lock, build
        // the context, run the enter hook, then return.
        operationId = operationId ?? RuntimeUtils.GenerateId().ToString();
        // AccessAsync is the read-write counterpart of ReadOnlyAccessAsync. The scope's IsReadOnly
        // still decides which exit hooks Dispose runs.
        IDataAccessManagerScope accessScope = await this.dataAccessManager.AccessAsync(null, cancellationToken, operationId: operationId); // NOTE: The withLock requirement of this.dataAccessManager.AccessAsync() will ensure the "happens-before" relationship required to see the updates of earlier operations.
        try
        {
          // The context is created while the write lock is already held, so its setup does not
          // overlap with other writers.
          TOpCtx operationContext = await operationContextFactory(operationName, operationId, accessScope.IsReadOnly);
          // Only the writer exit hook is passed here. A reader hook passed to this method could
          // never be set, since this signature has none.
          OperationScope operationScope = new OperationScope(this, accessScope, operationName, args: null, operationContext: operationContext, writerExitLockAction: writerExitLockAction);
          try
          {
            // The enter hooks receive the caller's token, so a cancellation here unwinds through
            // the catch blocks and releases the lock.
            if (this.writerEnterLockActionAsync != null)
              await this.writerEnterLockActionAsync(operationScope, cancellationToken);
            if (writerEnterLockActionAsync != null)
              await writerEnterLockActionAsync(operationScope, cancellationToken);
            return operationScope;
          }
          catch
          {
            operationScope.Dispose(); // First dispose the inner resource.
            throw;
          }
        }
        catch
        {
          accessScope.Dispose(); // Second dispose the outer resource.
          throw;
        }
      }

      /// <summary>
      /// Asynchronously initiates an operation with the name specified by <paramref name="operationName"/>. This operation is meant for accesses that are read-write.
      /// </summary>
      /// <typeparam name="TArgs">The type of the operation arguments.</typeparam>
      /// <param name="args">Arguments associated with this operation; they shall be immutable.</param>
      /// <param name="operationName">Name of the operation.</param>
      /// <param name="operationContextFactory">A factory that instantiates a new operation context object from the provided <paramref name="operationName"/>, <paramref name="operationId"/>, and <paramref name="args"/>.</param>
      /// <param name="cancellationToken">The cancellation token.</param>
      /// <param name="operationId">The optional operation ID. If null, it is automatically assigned an unique value (namespace is shared with <see cref="IOperationScope{TOpCtx}.IsReadOnly">read-only</see> operations).</param>
      /// <param name="writerEnterLockActionAsync">Asynchronously called after the operation scope has started and additionally in read-write access mode (optional and additive e.g. for tracing purposes).</param>
      /// <param name="writerExitLockAction">Called before the operation scope ends and additionally in read-write access mode (optional and additive e.g. for tracing purposes).</param>
      /// <returns>The task with the operation scope object.</returns>
      public async Task<IOperationScope<TArgs, TOpCtx>> BeginWriteOperation<TArgs>(TArgs args, string operationName,
        OperationContextFactory<TArgs, TOpCtx> operationContextFactory,
        CancellationToken cancellationToken = new CancellationToken(), string operationId = null,
        Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null,
        Action<IOperationScope<TOpCtx>> writerExitLockAction = null)
      {
        // The id namespace is shared with read operations, because both paths draw from the same
        // generator.
        operationId = operationId ?? RuntimeUtils.GenerateId().ToString();
        IDataAccessManagerScope accessScope = await this.dataAccessManager.AccessAsync(null, cancellationToken, operationId: operationId); // NOTE: The withLock requirement of this.dataAccessManager.AccessAsync() will ensure the "happens-before" relationship required to see the updates of earlier operations.
        try
        {
          // The args reach the context factory after the lock is acquired. A factory exception
          // releases the lock through the outer catch.
          TOpCtx operationContext = await operationContextFactory(operationName, operationId, accessScope.IsReadOnly, args);
          // The writer exit hook is passed by name, because the reader hook parameter comes before
          // it.
          OperationScope<TArgs> operationScope = new OperationScope<TArgs>(this, accessScope, operationName, args, operationContext, writerExitLockAction: writerExitLockAction);
          try
          {
            if (this.writerEnterLockActionAsync != null)
              await this.writerEnterLockActionAsync(operationScope, cancellationToken);
            if (writerEnterLockActionAsync != null)
              await writerEnterLockActionAsync(operationScope, cancellationToken);
            return operationScope;
          }
          catch
          {
            operationScope.Dispose(); // First dispose the inner resource.
            throw;
          }
        }
        catch
        {
          accessScope.Dispose(); // Second dispose the outer resource.
          throw;
        }
      }

        /// <summary>
        /// Asynchronously initiates an operation with the name specified by <paramref name="operationName"/>. This operation is meant for accesses that are read-only.
        /// </summary>
        /// <param name="operationName">Name of the operation.</param>
        /// <param name="operationContextFactory">A factory that instantiates a new operation context object from the provided <paramref name="operationName"/>, <paramref name="operationId"/>.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="operationId">The optional operation ID. If null, it is automatically assigned an unique value (namespace is shared with non-<see cref="IOperationScope{TOpCtx}.IsReadOnly">read-write</see> operations).</param>
        /// <param name="readerEnterLockActionAsync">Asynchronously called after the operation scope has started and additionally in read-only access mode (optional and additive e.g. for tracing purposes).</param>
        /// <param name="readerExitLockAction">Called before the operation scope ends and additionally in read-only access mode (optional and additive e.g. for tracing purposes).</param>
        /// <returns>The task with the operation scope object.</returns>
        public async Task<IOperationScope<TOpCtx>> BeginReadOperation(string operationName,
          DataAccessOperationContextFactory<TOpCtx> operationContextFactory,
          CancellationToken cancellationToken = new CancellationToken(), string operationId = null,
          Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null,
          Action<IOperationScope<TOpCtx>> readerExitLockAction = null)
        {
            // This overload family takes a factory that receives the access scope itself rather
            // than the id and the mode. The factory can read both from that scope.
            operationId = operationId ?? RuntimeUtils.GenerateId().ToString();
            IDataAccessManagerScope accessScope = await this.dataAccessManager.ReadOnlyAccessAsync(null, cancellationToken, operationId: operationId); // NOTE: The withLock requirement of this.dataAccessManager.ReadOnlyAccessAsync() will ensure the "happens-before" relationship required to see the updates of earlier operations.
            try
            {
                // The factory sees the live access scope, but ownership stays with the operation
                // scope. The factory must not dispose it.
                TOpCtx operationContext = await operationContextFactory(operationName, accessScope);
                OperationScope operationScope = new OperationScope(this, accessScope, operationName, args: null, operationContext: operationContext, readerExitLockAction: readerExitLockAction);
                try
                {
                    // The enter hooks are awaited after the context exists, so any tracing they do
                    // can include the context.
                    if (this.readerEnterLockActionAsync != null)
                        await this.readerEnterLockActionAsync(operationScope, cancellationToken);
                    if (readerEnterLockActionAsync != null)
                        await readerEnterLockActionAsync(operationScope, cancellationToken);
                    return operationScope;
                }
                catch
                {
                    operationScope.Dispose(); // First dispose the inner resource.
                    throw;
                }
            }
            catch
            {
                accessScope.Dispose(); // Second dispose the outer resource.
                throw;
            }
        }
        /// <summary>
        /// Asynchronously initiates an operation with the name specified by <paramref name="operationName"/>. This operation is meant for accesses that are read-only.
        /// </summary>
        /// <typeparam name="TArgs">The type of the operation arguments.</typeparam>
        /// <param name="args">Arguments associated with this operation; they shall be immutable.</param>
        /// <param name="operationName">Name of the operation.</param>
        /// <param name="operationContextFactory">A factory that instantiates a new operation context object from the provided <paramref name="operationName"/>, <paramref name="operationId"/>, and <paramref name="args"/>.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        /// <param name="operationId">The optional operation ID. If null, it is automatically assigned an unique value (namespace is shared with non-<see cref="IOperationScope{TOpCtx}.IsReadOnly">read-write</see> operations).</param>
        /// <param name="readerEnterLockActionAsync">Asynchronously called after the operation scope has started and additionally in read-only access mode (optional and additive e.g. for tracing purposes).</param>
        /// <param name="readerExitLockAction">Called before the operation scope ends and additionally in read-only access mode (optional and additive e.g. for tracing purposes).</param>
        /// <returns>The task with the operation scope object.</returns>
        public async Task<IOperationScope<TArgs, TOpCtx>> BeginReadOperation<TArgs>(TArgs args, string operationName,
          DataAccessOperationContextFactory<TArgs, TOpCtx> operationContextFactory,
          CancellationToken cancellationToken = new CancellationToken(), string operationId = null,
          Func<IOperationScope<TOpCtx>, CancellationToken, Task> readerEnterLockActionAsync = null,
          Action<IOperationScope<TOpCtx>> readerExitLockAction = null)
        {
            // The order of steps is the same as in the other read overloads. Only the factory
            // signature differs.
            operationId = operationId ?? RuntimeUtils.GenerateId().ToString();
            IDataAccessManagerScope accessScope = await this.dataAccessManager.ReadOnlyAccessAsync(null, cancellationToken, operationId: operationId); // NOTE: The withLock requirement of this.dataAccessManager.ReadOnlyAccess() will ensure the "happens-before" relationship required to see the updates of earlier operations.
            try
            {
                // The args and the live access scope both go to the factory while the read lock is
                // held.
                TOpCtx operationContext = await operationContextFactory(operationName, accessScope, args);
                OperationScope<TArgs> operationScope = new OperationScope<TArgs>(this, accessScope, operationName, args, operationContext, readerExitLockAction);
                try
                {
                    if (this.readerEnterLockActionAsync != null)
                        await this.readerEnterLockActionAsync(operationScope, cancellationToken);
                    if (readerEnterLockActionAsync != null)
                        await readerEnterLockActionAsync(operationScope, cancellationToken);
                    return operationScope;
                }
                catch
                {
                    operationScope.Dispose(); // First dispose the inner resource.
                    throw;
                }
            }
            catch
            {
                accessScope.Dispose(); // Second dispose the outer resource.
                throw;
            }
        }

      /// <summary>
      /// Asynchronously initiates an operation with the name specified by <paramref name="operationName"/>. This operation is meant for accesses that are read-write.
      /// </summary>
      /// <param name="operationName">Name of the operation.</param>
      /// <param name="operationContextFactory">A factory that instantiates a new operation context object from the provided <paramref name="operationName"/>, <paramref name="operationId"/>.</param>
      /// <param name="cancellationToken">The cancellation token.</param>
      /// <param name="operationId">The optional operation ID. If null, it is automatically assigned an unique value (namespace is shared with <see cref="IOperationScope{TOpCtx}.IsReadOnly">read-only</see> operations).</param>
      /// <param name="writerEnterLockActionAsync">Asynchronously called after the operation scope has started and additionally in read-write access mode (optional and additive e.g. for tracing purposes).</param>
      /// <param name="writerExitLockAction">Called before the operation scope ends and additionally in read-write access mode (optional and additive e.g. for tracing purposes).</param>
      /// <returns>The task with the operation scope object.</returns>
      public async Task<IOperationScope<TOpCtx>> BeginWriteOperation(string operationName,
        DataAccessOperationContextFactory<TOpCtx> operationContextFactory,
        CancellationToken cancellationToken = new CancellationToken(), string operationId = null,
        Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null,
        Action<IOperationScope<TOpCtx>> writerExitLockAction = null)
      {
        // The id is settled before the write lock is requested, so the access manager records the
        // same id that the scope later reports.
        operationId = operationId ?? RuntimeUtils.GenerateId().ToString();
        IDataAccessManagerScope accessScope = await this.dataAccessManager.AccessAsync(null, cancellationToken, operationId: operationId); // NOTE: The withLock requirement of this.dataAccessManager.AccessAsync() will ensure the "happens-before" relationship required to see the updates of earlier operations.
        try
        {
          // The factory builds the context under the write lock from the live access scope. A
          // failure here triggers the outer catch, which releases that lock.
          TOpCtx operationContext = await operationContextFactory(operationName, accessScope);
          OperationScope operationScope = new OperationScope(this, accessScope, operationName, args: null, operationContext: operationContext, writerExitLockAction: writerExitLockAction);
          try
          {
            // Cancellation or a failure in these hooks disposes the new scope, which runs the exit
            // hooks before the error propagates.
            if (this.writerEnterLockActionAsync != null)
              await this.writerEnterLockActionAsync(operationScope, cancellationToken);
            if (writerEnterLockActionAsync != null)
              await writerEnterLockActionAsync(operationScope, cancellationToken);
            return operationScope;
          }
          catch
          {
            operationScope.Dispose(); // First dispose the inner resource.
            throw;
          }
        }
        catch
        {
          accessScope.Dispose(); // Second dispose the outer resource.
          throw;
        }
      }

      /// <summary>
      /// Asynchronously initiates an operation with the name specified by <paramref name="operationName"/>. This operation is meant for accesses that are read-write.
      /// </summary>
      /// <typeparam name="TArgs">The type of the operation arguments.</typeparam>
      /// <param name="args">Arguments associated with this operation; they shall be immutable.</param>
      /// <param name="operationName">Name of the operation.</param>
      /// <param name="operationContextFactory">A factory that instantiates a new operation context object from the provided <paramref name="operationName"/>, <paramref name="operationId"/>, and <paramref name="args"/>.</param>
      /// <param name="cancellationToken">The cancellation token.</param>
      /// <param name="operationId">The optional operation ID. If null, it is automatically assigned an unique value (namespace is shared with <see cref="IOperationScope{TOpCtx}.IsReadOnly">read-only</see> operations).</param>
      /// <param name="writerEnterLockActionAsync">Asynchronously called after the operation scope has started and additionally in read-write access mode (optional and additive e.g. for tracing purposes).</param>
      /// <param name="writerExitLockAction">Called before the operation scope ends and additionally in read-write access mode (optional and additive e.g. for tracing purposes).</param>
      /// <returns>The task with the operation scope object.</returns>
      public async Task<IOperationScope<TArgs, TOpCtx>> BeginWriteOperation<TArgs>(TArgs args, string operationName,
        DataAccessOperationContextFactory<TArgs, TOpCtx> operationContextFactory,
        CancellationToken cancellationToken = new CancellationToken(), string operationId = null,
        Func<IOperationScope<TOpCtx>, CancellationToken, Task> writerEnterLockActionAsync = null,
        Action<IOperationScope<TOpCtx>> writerExitLockAction = null)
      {
        // The id is fixed once, before the lock is requested, so every later step reports the same
        // id.
        operationId = operationId ?? RuntimeUtils.GenerateId().ToString();
        IDataAccessManagerScope accessScope = await this.dataAccessManager.AccessAsync(null, cancellationToken, operationId: operationId); // NOTE: The withLock requirement of this.dataAccessManager.AccessAsync() will ensure the "happens-before" relationship required to see the updates of earlier operations.
        try
        {
          // Ownership of the access scope stays here. The factory only reads from it while the
          // lock is held.
          TOpCtx operationContext = await operationContextFactory(operationName, accessScope, args);
          OperationScope<TArgs> operationScope = new OperationScope<TArgs>(this, accessScope, operationName, args, operationContext, writerExitLockAction: writerExitLockAction);
          try
          {
            // Any exception from an enter hook reaches the caller only after the scope and its
            // lock have been disposed.
            if (this.writerEnterLockActionAsync != null)
              await this.writerEnterLockActionAsync(operationScope, cancellationToken);
            if (writerEnterLockActionAsync != null)
              await writerEnterLockActionAsync(operationScope, cancellationToken);
            return operationScope;
          }
          catch
          {
            operationScope.Dispose(); // First dispose the inner resource.
            throw;
          }
        }
        catch
        {
          accessScope.Dispose(); // Second dispose the outer resource.
          throw;
        }
      }
   }
}

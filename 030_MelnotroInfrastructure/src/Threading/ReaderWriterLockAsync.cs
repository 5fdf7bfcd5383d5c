/*
 * Implements an asynchronous reader/writer lock with optional enter and exit hooks. Under
 * publicLock, each request either counts itself in and gets a completed task, or queues a
 * TaskCompletionSource waiter. The awaiting call then checks cancellation and runs the enter
 * hooks, and it releases the grant if either step fails. A granted LockScope is reference-counted
 * through Clone; when its last reference is disposed, ExitLock runs the exit hooks, updates the
 * counters, picks the next waiters through SelectNextLockTasks and completes them outside
 * publicLock. Waiting writers hold back new readers, and a held scope can be switched between
 * reader and writer in place.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;

namespace Melnotro.Infrastructure.Threading
{
    /// <summary>
    /// Implementation of a ReaderWriterLockAsync, that allows to execute asynchronous actions when entering/existing Reader/Writer locks
    /// </summary>
    public class ReaderWriterLockAsync
    {
        /// <summary>
        /// Guards the counters, the active writer id and both queues. Hooks run outside it, except
        /// during upgrade and downgrade.
        /// </summary>
        private readonly object publicLock = new object();
        private readonly Func<ILockScope, CancellationToken, Task> readerEnterLockActionAsync;
        private readonly Action<ILockScope> readerExitLockAction;
        private readonly Func<ILockScope, CancellationToken, Task> writerEnterLockActionAsync;
        private readonly Action<ILockScope> writerExitLockAction;
        private readonly bool allowMultipleLockWithSameOperationId;

        /// <summary>
        /// Counts granted reader lock scopes, not their clones. It also includes re-entrant readers
        /// admitted while their operation id holds the write lock.
        /// </summary>
        private int activeReaders;
        /// <summary>
        /// Can exceed 1 only through re-entry with the active writer's operation id. Example:
        /// operation "A" enters for writing twice, giving 2, and the writer id is cleared only when
        /// the count is back at 0.
        /// </summary>
        private int activeWriters;
        /// <summary>
        /// Operation id of the writer that holds the lock, or null when no writer is active; new
        /// requests are compared against it to admit re-entry.
        /// </summary>
        private string activeWriterOperationId;
        /// <summary>
        /// FIFO queues of pending requests, drained only when a lock scope exits.
        /// </summary>
        private readonly Queue<LockTaskHolder> waitingReaders = new Queue<LockTaskHolder>();
        private readonly Queue<LockTaskHolder> waitingWriters = new Queue<LockTaskHolder>();

        public ReaderWriterLockAsync(Func<ILockScope, CancellationToken, Task> readerEnterLockActionAsync = null, Action<ILockScope> readerExitLockAction = null, Func<ILockScope, CancellationToken, Task> writerEnterLockActionAsync = null, Action<ILockScope> writerExitLockAction = null, bool allowMultipleLockWithSameOperationId = false)
        {
            this.readerEnterLockActionAsync = readerEnterLockActionAsync;
            this.readerExitLockAction = readerExitLockAction;
            this.writerEnterLockActionAsync = writerEnterLockActionAsync;
            this.writerExitLockAction = writerExitLockAction;
            this.allowMultipleLockWithSameOperationId = allowMultipleLockWithSameOperationId;
        }

        /// <summary>
        /// Request a lock async to enter in read mode.
        /// Operation will be queued if there are active writers
        /// </summary>
        /// <returns>Inner lockscope object</returns>
        public async Task<ILockScope> EnterReadLockAsync(string operationId = null, object context = null, CancellationToken cancellationToken = default, Func<ILockScope, CancellationToken, Task> readerEnterLockActionAsync = null, Action<ILockScope> readerExitLockAction = null)
        {
            operationId = operationId ?? RuntimeUtils.GenerateId().ToString();

            Task<LockScope> task;

            lock (publicLock)
            {
                // A reader enters at once if it shares the active writer's operation id (when
                // allowed), or if no writer is active or waiting. The waiting-writer check keeps a
                // steady stream of readers from starving a queued writer.
                if (((allowMultipleLockWithSameOperationId && (activeWriterOperationId == operationId)) || ((activeWriters == 0) && (waitingWriters.Count == 0))))
                {
                    activeReaders++;
                    task =  Task.FromResult(new LockScope(this, false, operationId, context, readerEnterLockActionAsync, readerExitLockAction));
                }
                else
                {
                    // A queued reader keeps only its exit hook. This call runs the enter hooks
                    // itself once the task completes, so the scope granted from the queue carries
                    // no per-scope enter hook.
                    var tcs = new TaskCompletionSource<LockScope>();
                    waitingReaders.Enqueue(new LockTaskHolder(tcs, false, operationId, context, readerExitLockAction));
                    task = tcs.Task;
                }
            }

            // Completes immediately for a direct grant, or later when ExitLock selects this
            // waiter; cancellation is checked only after the grant.
            var lockContext = await task;
            try
            {
                // From here on the lock counts as held, so any failure disposes the scope to give
                // the slot back before rethrowing.
                cancellationToken.ThrowIfCancellationRequested();
                
                if (readerEnterLockActionAsync != null)
                {
                    await readerEnterLockActionAsync(lockContext, cancellationToken);
                }

                if (this.readerEnterLockActionAsync != null)
                {
                    await this.readerEnterLockActionAsync(lockContext, cancellationToken);
                }
            }
            catch
            {
                lockContext.Dispose();
                throw;
            }

            return lockContext;
        }

        /// <summary>
        /// Request a lock async to enter in write mode.
        /// Operation will be queued if there are active readers and/or writers
        /// </summary>
        /// <returns></returns>
        public async Task<ILockScope> EnterWriteLockAsync(string operationId = null, object context = null, CancellationToken cancellationToken = default, Func<ILockScope, CancellationToken, Task> writerEnterLockActionAsync = null, Action<ILockScope> writerExitLockAction = null)
        {
            operationId = operationId ?? RuntimeUtils.GenerateId().ToString();

            Task<LockScope> task;

            lock (publicLock)
            {
                // A writer needs no active reader or writer. A matching operation id re-enters
                // even while re-entrant readers are active.
                if ((allowMultipleLockWithSameOperationId && (activeWriterOperationId == operationId)) || ((activeReaders == 0) && (activeWriters == 0)))
                {
                    activeWriters++;
                    // Set on every grant, so during re-entry the id stays that of the same
                    // operation.
                    activeWriterOperationId = operationId;
                    task = Task.FromResult(new LockScope(this, true, operationId, context, writerEnterLockActionAsync: writerEnterLockActionAsync, writerExitLockAction: writerExitLockAction));
                }
                else
                {
                    var tcs = new TaskCompletionSource<LockScope>();
                    waitingWriters.Enqueue(new LockTaskHolder(tcs, true, operationId, writerExitLockAction: writerExitLockAction, userContext: context));
                    task = tcs.Task;
                }
            }

            var lockContext = await task;
            try
            {
                // As in EnterReadLockAsync, a cancelled token or a failing enter hook releases the
                // write grant before the exception propagates.
                cancellationToken.ThrowIfCancellationRequested();

                if (writerEnterLockActionAsync != null)
                {
                    await writerEnterLockActionAsync(lockContext, cancellationToken);
                }

                if (this.writerEnterLockActionAsync != null)
                {
                    await this.writerEnterLockActionAsync(lockContext, cancellationToken);
                }
            }
            catch
            {
                lockContext.Dispose();
                throw;
            }

            return lockContext;
        }

        /// <summary>
        /// Exit current lock, select next ones to queue (if there are some old waiters), and signal them to enter
        /// </summary>
        private void ExitLock(LockScope lockContext)
        {
            // Exit hooks run before the counters change and outside publicLock, the lock-wide hook
            // first and then the scope's own.
            if (lockContext.IsWriter)
            {
                writerExitLockAction?.Invoke(lockContext);
                lockContext.WriterExitLockAction?.Invoke(lockContext);
            }
            else
            {
                readerExitLockAction?.Invoke(lockContext);
                lockContext.ReaderExitLockAction?.Invoke(lockContext);
            }

            IEnumerable<LockTaskHolder> tasksToSchedule;

            lock (publicLock)
            {
                // The counters drop first so that SelectNextLockTasks sees the slot as free.
                if (lockContext.IsWriter)
                {
                    activeWriters--;
                    if (activeWriters == 0)
                    {
                        activeWriterOperationId = null;
                    }
                }
                else
                {
                    activeReaders--;
                }

                tasksToSchedule = SelectNextLockTasks();

                // Chosen waiters are counted during the same lock acquisition, so a request that
                // arrives before SetResult already sees them as active.
                foreach (var task in tasksToSchedule)
                {
                    if (task.IsWriter)
                    {
                        activeWriters++;
                        activeWriterOperationId = task.WaitingOperationId;
                    }
                    else
                    {
                        activeReaders++;
                    }
                }
            }

            // And schedule/signal to return
            foreach (var task in tasksToSchedule)
            {
                // Completing outside publicLock keeps continuations, which TaskCompletionSource
                // may run synchronously on this thread, from running while the lock is held. A
                // failed SetResult is swallowed so the remaining waiters are still completed.
                try
                {
                    // A cancelled waiter is still counted, so it is handed its scope too; the
                    // awaiting call sees the cancellation and disposes the scope, which frees the
                    // slot.
                    task.TaskCompletionSource.SetResult(new LockScope(this, task.IsWriter, task.WaitingOperationId, task.UserContext, readerExitLockAction: task.ReaderExitLockAction, writerExitLockAction: task.WriterExitLockAction));
                }
                catch
                { }
            }
        }

        /// <summary>
        /// Select next lock tasks to schedule
        /// </summary>
        private IEnumerable<LockTaskHolder> SelectNextLockTasks()
        {
            var result = new List<LockTaskHolder>();

            // Nothing is released while a writer is active. Otherwise, with no readers left, one
            // writer is taken; else, once no writer is queued, every queued reader is released together. Example: two readers
            // and one writer queued behind a leaving writer: the writer is taken first, and both
            // readers are released when it leaves.
            if (activeWriters == 0)
            {
                if (activeReaders == 0 && waitingWriters.Count > 0)
                {
                    // Only one writer is taken, so later writers stay queued until it exits.
                    result.Add(waitingWriters.Dequeue());
                }
                else if (waitingWriters.Count == 0)
                {
                    while (waitingReaders.Count > 0)
                    {
                        result.Add(waitingReaders.Dequeue());
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Switches a scope from reader to writer in place without queuing. While publicLock is
        /// held, it runs the reader exit hooks, moves one count from readers to writers, then runs
        /// the writer enter hooks synchronously through Wait with no cancellation. Example:
        /// activeReaders 1 and activeWriters 0 become 0 and 1; with two reader scopes active the
        /// call throws. A scope created as a reader carries no per-scope writer hooks, so only the
        /// lock-wide ones apply.
        /// </summary>
        private void UpgradeLock(LockScope lockScope)
        {
            if (lockScope.IsWriter)
            {
                return;
            }

            lock (publicLock)
            {
                // the lock scope is the only one in the reader lock
                if (activeReaders == 1 && activeWriters == 0)
                {
                    readerExitLockAction?.Invoke(lockScope);
                    lockScope.ReaderExitLockAction?.Invoke(lockScope);
                    activeReaders--;
                    activeWriters++;
                    activeWriterOperationId = lockScope.OperationId;
                    lockScope.IsWriter = true;

                    if (lockScope.WriterEnterLockActionAsync != null)
                    {
                        lockScope.WriterEnterLockActionAsync(lockScope, CancellationToken.None).Wait();
                    }

                    if (writerEnterLockActionAsync != null)
                    {
                        writerEnterLockActionAsync(lockScope, CancellationToken.None).Wait();
                    }
                }
                else
                {
                    throw new Exception("Upgrade reader lock to writer lock failed");
                }
            }
        }

        /// <summary>
        /// Moves a writer scope to reader in place under publicLock. It runs the writer exit hooks,
        /// moves one count from writers to readers, clears the writer id once no writer is left,
        /// then runs the reader enter hooks synchronously. Example: activeWriters 1 and
        /// activeReaders 0 become 0 and 1.
        /// </summary>
        private void DowngradeLock(LockScope lockScope)
        {
            if (!lockScope.IsWriter)
            {
                return;
            }

            lock (publicLock)
            {
                writerExitLockAction?.Invoke(lockScope);
                lockScope.WriterExitLockAction?.Invoke(lockScope);
                activeWriters--;
                if (activeWriters == 0)
                {
                    activeWriterOperationId = null;
                }
                activeReaders++;
                lockScope.IsWriter = false;

                if (lockScope.ReaderEnterLockActionAsync != null)
                {
                    lockScope.ReaderEnterLockActionAsync(lockScope, CancellationToken.None).Wait();
                }

                if (readerEnterLockActionAsync != null)
                {
                    readerEnterLockActionAsync(lockScope, CancellationToken.None).Wait();
                }
            }
        }

        /// <summary>
        /// Handle for one granted request. Clones are this same object with a higher refCount, and
        /// ExitLock runs once, when the count reaches zero.
        /// </summary>
        private class LockScope : ILockScope
        {
            private readonly ReaderWriterLockAsync owner;
            private bool isDisposed;
            private int refCount = 1;

            public LockScope(ReaderWriterLockAsync owner, bool isWriter, string operationId, object context, Func<ILockScope, CancellationToken, Task> readerEnterLockActionAsync = null, Action<ILockScope> readerExitLockAction = null, Func<ILockScope, CancellationToken, Task> writerEnterLockActionAsync = null, Action<ILockScope> writerExitLockAction = null)
            {
                this.owner = owner;
                this.IsWriter = isWriter;
                this.OperationId = operationId;
                this.Context = context;
                this.ReaderEnterLockActionAsync = readerEnterLockActionAsync;
                this.ReaderExitLockAction = readerExitLockAction;
                this.WriterEnterLockActionAsync = writerEnterLockActionAsync;
                this.WriterExitLockAction = writerExitLockAction;
            }

            public bool IsDisposed
            {
                get { return isDisposed; }
            }

            public bool IsWriter { get; internal set; }

            public string OperationId { get; }

            public object Context { get; }

            public Func<ILockScope, CancellationToken, Task> ReaderEnterLockActionAsync { get; }

            public Action<ILockScope> ReaderExitLockAction { get; }

            public Func<ILockScope, CancellationToken, Task> WriterEnterLockActionAsync { get; }

            public Action<ILockScope> WriterExitLockAction { get; }

            /// <summary>
            /// Each reference is disposed once. Example: after one Clone, refCount is 2; the first
            /// Dispose leaves 1 and keeps the lock, the second reaches 0, calls ExitLock and marks
            /// the scope disposed, and any further Dispose throws.
            /// </summary>
            public void Dispose()
            {
                if (isDisposed)
                {
                    throw new ObjectDisposedException("LockScope");
                }

                if (Interlocked.Decrement(ref refCount) <= 0)
                {
                    owner.ExitLock(this);
                    isDisposed = true;
                }
            }

            /// <summary>
            /// Returns this same object, so every clone sees the same IsWriter and IsDisposed.
            /// </summary>
            public ILockScope Clone()
            {
                Interlocked.Increment(ref refCount);
                return this;
            }

            public void UpgradeToWriter()
            {
                if (IsWriter)
                {
                    return;
                }

                owner.UpgradeLock(this);
            }

            /// <summary>
            /// Does nothing while more than one reference shares the scope, so the mode changes
            /// only for a sole holder.
            /// </summary>
            public void DowngradeToReader()
            {
                if (!IsWriter || refCount > 1)
                {
                    return;
                }

                owner.DowngradeLock(this);
            }
        }

        public interface ILockScope : IDisposable
        {
            string OperationId { get; }

            bool IsDisposed { get; }

            ILockScope Clone();

            bool IsWriter { get; }

            object Context { get; }

            void UpgradeToWriter();

            void DowngradeToReader();
        }

        /// <summary>
        /// Record of a pending request: the completion source to signal and the values ExitLock
        /// needs to build the granted LockScope. Enter hooks aren't stored because the waiting call
        /// runs them after its task completes.
        /// </summary>
        private struct LockTaskHolder
        {
            public LockTaskHolder(TaskCompletionSource<LockScope> taskCompletionSource, bool isWriter, string waitingOperationId, object userContext, Action<ILockScope> readerExitLockAction = null, Action<ILockScope> writerExitLockAction = null)
            {
                TaskCompletionSource = taskCompletionSource;
                IsWriter = isWriter;
                WaitingOperationId = waitingOperationId;
                UserContext = userContext;
                ReaderExitLockAction = readerExitLockAction;
                WriterExitLockAction = writerExitLockAction;
            }

            public TaskCompletionSource<LockScope> TaskCompletionSource { get; }

            public bool IsWriter { get; }

            public string WaitingOperationId { get; }

            public object UserContext { get; }

            public Action<ILockScope> ReaderExitLockAction { get; }

            public Action<ILockScope> WriterExitLockAction { get; }
        }
    }
}

/*
 * Uses a static AsyncLocal ambient scope and a shared map from Transaction to Unit, so that scopes
 * opened on the same transaction find each other. The constructor either joins the Unit of the
 * transaction it resolves or heads a new one, then makes itself ambient and calls its manager's
 * OnAfterInit. Callers call Complete and then Dispose, and Dispose decides the outcome. Any
 * uncompleted scope rolls the Unit back, and only a completed head commits it. Disposing the head
 * also removes the Unit from the map and disposes the recorders of all participants.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Transactions;

namespace Melnotro.Infrastructure.Transactions
{
    /// <summary>
    /// A data transaction scope. Scopes that share a transaction form one unit: the scope that
    /// started the transaction commits it when it is disposed completed, and any scope disposed
    /// without Complete dooms it. Per transaction manager, the first scope in the transaction is
    /// the outer one: it records the reversible operations of its sources and gets the commit and
    /// rollback callbacks of that manager. On commit every outer scope is first asked
    /// (OnBeforeCommit) and then told (OnAfterCommit); on rollback every outer scope reverts what
    /// it recorded between OnBeforeRollback and OnAfterRollback.
    /// </summary>
    public class DataTransactionScope : IDataTransactionScope
    {
        /// <summary>
        /// Flows with the async execution context, so an awaited continuation still sees the scope
        /// that was ambient when it started.
        /// </summary>
        private static readonly AsyncLocal<DataTransactionScope> ambientScope = new AsyncLocal<DataTransactionScope>();
        private static readonly object unitsLock = new object();
        /// <summary>
        /// Shared by all threads and guarded by unitsLock; the head scope removes its own entry in
        /// EndUnit.
        /// </summary>
        private static readonly Dictionary<Transaction, Unit> units = new Dictionary<Transaction, Unit>();

        private readonly IDataTransactionManager manager;
        private readonly DataTransactionScope previousAmbientScope;
        private readonly Transaction previousAmbientTransaction;
        private readonly bool setAmbientTransaction;
        private readonly Unit unit;
        private readonly DataTransactionScope outerScope;
        /// <summary>
        /// Only outer scopes own a recorder. Inner scopes leave it null and use their outer scope's
        /// recorder instead.
        /// </summary>
        private readonly ReversibleOperationRecorder recorder;
        private readonly List<Exception> commitExceptions = new List<Exception>();
        private readonly List<Exception> rollbackExceptions = new List<Exception>();

        public DataTransactionScope(IDataTransactionManager manager, object context, TransactionScopeOption transactionScopeOption,
            IsolationLevel isolationLevel, TimeSpan? scopeTimeout, bool setAmbientTransaction)
            : this(manager, null, context, transactionScopeOption, isolationLevel, scopeTimeout, setAmbientTransaction)
        {
        }

        public DataTransactionScope(IDataTransactionManager manager, Transaction parentTransaction, object context, TransactionScopeOption transactionScopeOption,
            IsolationLevel isolationLevel, TimeSpan? scopeTimeout, bool setAmbientTransaction)
        {
            this.manager = manager ?? throw new ArgumentNullException(nameof(manager));
            Context = context;
            Timeout = scopeTimeout;
            this.setAmbientTransaction = setAmbientTransaction;
            previousAmbientScope = ambientScope.Value;

            // Only Required joins an existing transaction, taking the explicit parent first, then
            // the ambient data scope's transaction, then Transaction.Current. RequiresNew and
            // Suppress always start a new Unit.
            var joinTransaction = transactionScopeOption == TransactionScopeOption.Required
                ? parentTransaction ?? previousAmbientScope?.Transaction ?? Transaction.Current
                : null;

            if (joinTransaction != null)
            {
                lock (unitsLock)
                {
                    units.TryGetValue(joinTransaction, out unit);
                }
            }

            if (unit == null)
            {
                // A new transaction, or a transaction no data scope started yet: this scope heads it.
                Transaction transaction = joinTransaction;
                var ownsTransaction = false;
                // Suppress leaves the transaction null, so that Unit is not registered in the map.
                // A joined transaction that had no Unit yet is registered but not owned, so
                // CommitUnit does not commit it.
                if (transaction == null && transactionScopeOption != TransactionScopeOption.Suppress)
                {
                    var options = new TransactionOptions
                    {
                        IsolationLevel = isolationLevel,
                        Timeout = scopeTimeout ?? TransactionManager.DefaultTimeout,
                    };
                    transaction = new CommittableTransaction(options);
                    ownsTransaction = true;
                }

                unit = new Unit(this, transaction, ownsTransaction);
                if (transaction != null)
                {
                    lock (unitsLock)
                    {
                        units[transaction] = unit;
                    }
                }
            }

            lock (unit)
            {
                // Outer scopes are matched by manager reference. The first scope of a manager
                // becomes outer and a participant, and later scopes of that manager share its
                // recorder. Example: head H with M1, then S with M1 and T with M2, gives
                // participants H and T, with S recording into H.
                outerScope = unit.Participants.FirstOrDefault(s => ReferenceEquals(s.manager, manager));
                if (outerScope == null)
                {
                    outerScope = this;
                    recorder = new ReversibleOperationRecorder();
                    recorder.BeginFrameRecording(manager, context);
                    unit.Participants.Add(this);
                }
            }

            // The head has no parent. Any other scope takes the ambient scope it was opened in, or
            // the head when no scope was ambient.
            Parent = ReferenceEquals(unit.Head, this) ? null : previousAmbientScope ?? unit.Head;

            ambientScope.Value = this;
            // Transaction is null under Suppress, which then clears Transaction.Current until
            // Dispose restores it.
            if (setAmbientTransaction)
            {
                previousAmbientTransaction = Transaction.Current;
                Transaction.Current = Transaction;
            }

            manager.OnAfterInit(this);
        }

        public Guid Id { get; } = Guid.NewGuid();

        public bool IsCompleted { get; private set; }

        public bool IsOuter => ReferenceEquals(outerScope, this);

        public bool IsRollingBack { get; private set; }

        public bool IsRolledback { get; private set; }

        public bool IsFinished => IsRolledback || unit.IsCommitted;

        public bool IsDisposed { get; private set; }

        public Transaction Transaction => unit.Transaction;

        public TimeSpan? Timeout { get; }

        public object Context { get; }

        public IDictionary<object, object> Items { get; } = new Dictionary<object, object>();

        public Exception BodyException { get; private set; }

        public IEnumerable<Exception> CommitExceptions => commitExceptions;

        public IEnumerable<Exception> RollbackExceptions => rollbackExceptions;

        public bool IsReversibleApplyOperation { get; internal set; }

        public bool IsReversibleRevertOperation { get; internal set; }

        /// <summary>
        /// The ambient scope this one was opened in, or the head of the transaction it joined.
        /// </summary>
        public DataTransactionScope Parent { get; }

        public static Transaction GetAmbientTransaction()
        {
            return ambientScope.Value?.Transaction ?? Transaction.Current;
        }

        public static IDataTransactionScope GetAmbientScope()
        {
            return ambientScope.Value;
        }

        public IDataTransactionScope GetTopLevelScope()
        {
            return unit.Head;
        }

        public IDataTransactionScope GetOuterScope()
        {
            return outerScope;
        }

        public void Complete()
        {
            if (IsDisposed)
                throw new ObjectDisposedException(nameof(DataTransactionScope));

            IsCompleted = true;
            manager.OnAfterComplete(this);
        }

        /// <summary>
        /// Marks the transaction as failed; it rolls back when this scope is disposed.
        /// </summary>
        public void Abort(Exception exception)
        {
            BodyException = exception;
            // Clearing IsCompleted makes Dispose roll back even after an earlier Complete. When
            // this scope starts the rollback, the exception becomes the rollback cause.
            IsCompleted = false;
        }

        public void RegisterReversibleOperationSource(IReversibleOperationSource source)
        {
            // Inner scopes register with the outer scope of their manager, so all sources of one
            // manager in the Unit share one recorder.
            outerScope.recorder.RegisterSource(source);
        }

        public void UnregisterReversibleOperationSource(IReversibleOperationSource source)
        {
            // Unregistering after EndUnit has disposed the recorder is ignored.
            if (!outerScope.recorder.IsDisposed)
                outerScope.recorder.UnregisterSource(source);
        }

        public void Dispose()
        {
            if (IsDisposed)
                return;
            IsDisposed = true;

            Exception failure = null;
            try
            {
                // An uncompleted scope rolls back the whole Unit, wherever it sits. A completed
                // non-head scope does nothing here and leaves the outcome to the head.
                if (!IsCompleted)
                {
                    RollbackUnit(this);
                }
                else if (ReferenceEquals(unit.Head, this))
                {
                    // An inner scope has already rolled the Unit back, so the head reports that as
                    // a failure instead of committing.
                    if (unit.IsRolledBack)
                    {
                        failure = new TransactionAbortedException("The transaction has been rolled back by an inner scope", unit.RollbackCause);
                    }
                    else
                    {
                        failure = CommitUnit();
                    }
                }
            }
            finally
            {
                // The previous ambient scope is restored only while this scope is still ambient; a
                // scope disposed out of order leaves the ambient value alone.
                if (ReferenceEquals(ambientScope.Value, this))
                    ambientScope.Value = previousAmbientScope;
                if (setAmbientTransaction)
                    Transaction.Current = previousAmbientTransaction;

                if (ReferenceEquals(unit.Head, this))
                {
                    EndUnit();
                }

                // Runs whatever the outcome, after cleanup, so managers are told of every scope's
                // end.
                manager.OnAfterEnd(this);
            }

            if (failure != null)
            {
                // Thrown only after all cleanup, keeping the original stack trace. Rollback errors
                // are not thrown; they are collected in RollbackExceptions.
                ExceptionDispatchInfo.Capture(failure).Throw();
            }
        }

        private Exception CommitUnit()
        {
            List<DataTransactionScope> participants;
            lock (unit)
            {
                // A snapshot taken under the Unit lock, in join order, so the callbacks below run
                // over a fixed list.
                participants = unit.Participants.ToList();
            }

            try
            {
                foreach (var scope in participants)
                {
                    scope.manager.OnBeforeCommit(scope);
                }
            }
            catch (Exception e)
            {
                // The first OnBeforeCommit that throws stops the remaining ones. It becomes the
                // rollback cause and is rethrown by Dispose.
                commitExceptions.Add(e);
                unit.RollbackCause = e;
                RollbackUnit(this);
                return e;
            }

            // Recording ends for every participant before the transaction is committed.
            foreach (var scope in participants)
            {
                scope.recorder.EndRecording();
            }

            // Only a transaction this Unit created is committed here; a joined or absent
            // transaction is not.
            if (unit.OwnsTransaction)
            {
                try
                {
                    ((CommittableTransaction)unit.Transaction).Commit();
                }
                catch (Exception e)
                {
                    commitExceptions.Add(e);
                    unit.RollbackCause = e;
                    RollbackUnit(this);
                    return e;
                }
            }

            // Set before OnAfterCommit, so those handlers already see the scopes as finished.
            // Their exceptions go to the head's CommitExceptions and do not fail the commit.
            unit.IsCommitted = true;
            foreach (var scope in participants)
            {
                try
                {
                    scope.manager.OnAfterCommit(scope);
                }
                catch (Exception e)
                {
                    commitExceptions.Add(e);
                }
            }

            return null;
        }

        /// <summary>
        /// Rolls the whole transaction back once: the scope that dooms it is told first when it is
        /// not an outer scope, then every outer scope reverts its recorded operations, newest
        /// participant first.
        /// </summary>
        private void RollbackUnit(DataTransactionScope initiator)
        {
            List<DataTransactionScope> participants;
            lock (unit)
            {
                // Rollback runs once per Unit; a later initiator only marks itself rolled back.
                if (unit.IsRolledBack)
                {
                    initiator.IsRolledback = true;
                    return;
                }

                unit.IsRolledBack = true;
                participants = unit.Participants.ToList();
            }

            // A cause set earlier, such as a commit failure, is kept; otherwise the initiator's
            // BodyException becomes the cause.
            if (unit.RollbackCause == null)
                unit.RollbackCause = initiator.BodyException;

            // An initiator that is not outer is no participant, so it gets its own Before and
            // After callbacks around those of the participants.
            if (!initiator.IsOuter)
            {
                initiator.IsRollingBack = true;
                initiator.Call(() => initiator.manager.OnBeforeRollback(initiator));
            }

            // Reversed so the newest participant is reverted first. Each gets OnBeforeRollback and
            // then RevertAll, and the OnAfterRollback loop below keeps the same order.
            participants.Reverse();
            foreach (var scope in participants)
            {
                scope.IsRollingBack = true;
                initiator.Call(() => scope.manager.OnBeforeRollback(scope));
                initiator.Call(() => scope.recorder.RevertAll());
            }

            // The transaction is rolled back only while it is still Active, after all recorded
            // operations have been reverted.
            if (unit.Transaction != null && unit.Transaction.TransactionInformation.Status == TransactionStatus.Active)
            {
                initiator.Call(() => unit.Transaction.Rollback(unit.RollbackCause));
            }

            foreach (var scope in participants)
            {
                initiator.Call(() => scope.manager.OnAfterRollback(scope));
                scope.IsRollingBack = false;
                scope.IsRolledback = true;
            }

            if (!initiator.IsOuter)
            {
                initiator.Call(() => initiator.manager.OnAfterRollback(initiator));
                initiator.IsRollingBack = false;
                initiator.IsRolledback = true;
            }
        }

        /// <summary>
        /// Collects every callback failure in this scope's RollbackExceptions, so one failing
        /// handler does not stop the rest of the rollback.
        /// </summary>
        private void Call(Action action)
        {
            try
            {
                action();
            }
            catch (Exception e)
            {
                rollbackExceptions.Add(e);
            }
        }

        private void EndUnit()
        {
            // Freeing the map entry lets a later scope on the same transaction start a new Unit. A
            // joined transaction is left undisposed.
            if (unit.Transaction != null)
            {
                lock (unitsLock)
                {
                    units.Remove(unit.Transaction);
                }

                if (unit.OwnsTransaction)
                    unit.Transaction.Dispose();
            }

            foreach (var scope in unit.Participants)
            {
                scope.recorder.Dispose();
            }
        }

        /// <summary>
        /// The scopes of one transaction.
        /// </summary>
        private class Unit
        {
            public Unit(DataTransactionScope head, Transaction transaction, bool ownsTransaction)
            {
                Head = head;
                Transaction = transaction;
                OwnsTransaction = ownsTransaction;
            }

            public DataTransactionScope Head { get; }

            public Transaction Transaction { get; }

            public bool OwnsTransaction { get; }

            /// <summary>
            /// Holds outer scopes only, one per manager, in the order they joined; additions happen
            /// under a lock on the Unit.
            /// </summary>
            public List<DataTransactionScope> Participants { get; } = new List<DataTransactionScope>();

            public bool IsRolledBack { get; set; }

            public bool IsCommitted { get; set; }

            public Exception RollbackCause { get; set; }
        }
    }
}

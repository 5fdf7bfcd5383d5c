/*
 * Forwards each transaction lifecycle notification to an optional callback given at construction,
 * and keeps a stack of open transaction scopes so the innermost one is known. Scopes are pushed in
 * OnAfterInit and popped in OnAfterEnd. The class also wraps reversible apply and revert work in a
 * data transaction. When the outermost reversible scope is entered and no data scope is open, it
 * creates a DataTransactionScope flagged as apply or revert. When that outermost reversible scope
 * exits, the transaction is completed only if the reversible scope was marked complete, and is
 * then disposed.
 */
using System;
using System.Collections.Generic;
using System.Transactions;

namespace Melnotro.Infrastructure.Transactions
{

 

    public class DataTransactionManager : IDataTransactionManager, IReversibleOperationManager
    {
        private readonly string name;
        /// <summary>
        /// Every callback may be null, because each one is invoked through a null-conditional call.
        /// </summary>
        private readonly Action<IDataTransactionScope> onAfterInit;
        private readonly Action<IDataTransactionScope> onAfterComplete;
        private readonly Action<IDataTransactionScope> onBeforeCommit;
        private readonly Action<IDataTransactionScope> onAfterCommit;
        private readonly Action<IDataTransactionScope> onBeforeRollback;
        private readonly Action<IDataTransactionScope> onAfterRollback;
        private readonly Action<IDataTransactionScope> onAfterEnd;

        public DataTransactionManager(
            string name = null, 
            Action<IDataTransactionScope> onAfterInit = null,
            Action<IDataTransactionScope> onAfterComplete = null,
            Action<IDataTransactionScope> onBeforeCommit = null,
            Action<IDataTransactionScope> onAfterCommit = null,
            Action<IDataTransactionScope> onBeforeRollback = null,
            Action<IDataTransactionScope> onAfterRollback = null,
            Action<IDataTransactionScope> onAfterEnd = null
            )
        {
            this.name = name;
            this.onAfterInit = onAfterInit;
            this.onAfterComplete = onAfterComplete;
            this.onBeforeCommit = onBeforeCommit;
            this.onAfterCommit = onAfterCommit;
            this.onBeforeRollback = onBeforeRollback;
            this.onAfterRollback = onAfterRollback;
            this.onAfterEnd = onAfterEnd;

            // Only the outermost reversible scope gets a transaction, since both actions fire only
            // at nesting level 0, not for inner reversible scopes.
            this.ReversibleScopeManager = new NestedScopeManager<ReversibleScope>(
                outerScopeExitAction: (reversibleScope) =>
                {
                    // TransactionScope stays null when a data scope was already open on entry, so
                    // the exit action then leaves that outer transaction alone.
                    if (reversibleScope.TransactionScope != null)
                    {
                        // IsCompleted is set only by Complete(), which ReversibleOperationFrame
                        // calls after every operation in a pass succeeded; a pass that threw
                        // leaves it false, and the transaction is disposed without Complete.
                        if (reversibleScope.IsCompleted)
                        {
                            reversibleScope.TransactionScope.Complete();
                        }
                        reversibleScope.TransactionScope.Dispose();
                    }
                },
                outerScopeEnterAction: (reversibleScope) =>
                {
                    // CurrentScope is non-null whenever a data scope has been initialised but not
                    // yet ended, so reversible work started inside one creates no second
                    // transaction.
                    if (this.CurrentScope == null)
                    {
                        reversibleScope.TransactionScope = new DataTransactionScope(
                            this,
                            null,
                            TransactionScopeOption.Required,
                            IsolationLevel.ReadCommitted,
                            null,
                            true
                            );
                        // Context is the isRevertOperation flag passed through NewReversibleScope:
                        // true marks a revert, while false or any non-bool context marks an apply.
                        if (reversibleScope.Context is bool && (bool)reversibleScope.Context)
                        {
                            reversibleScope.TransactionScope.IsReversibleRevertOperation = true;
                        }
                        else
                        {
                            reversibleScope.TransactionScope.IsReversibleApplyOperation = true;
                        }
                    }
                }
            );
        }

        /// <summary>
        /// Holds every scope between its OnAfterInit and its OnAfterEnd, with the most recently
        /// initialised scope on top.
        /// </summary>
        private readonly Stack<IDataTransactionScope> scopeStack = new Stack<IDataTransactionScope>();
        /// <summary>
        /// Returns null when no data scope is open.
        /// </summary>
        protected IDataTransactionScope CurrentScope => this.scopeStack.Count > 0 ? this.scopeStack.Peek() : null;

        private NestedScopeManager<ReversibleScope> ReversibleScopeManager { get; }

        /// <summary>
        /// The bool becomes the scope's Context, which outerScopeEnterAction reads to choose the
        /// revert or apply flag.
        /// </summary>
        ReversibleOperationNestedScope IReversibleOperationManager.NewReversibleScope(bool isRevertOperation)
        {
            return this.ReversibleScopeManager.NewScope(isRevertOperation);
        }

        /// <summary>
        /// Nested scope that also carries the data transaction created for it, if any, from enter
        /// to exit.
        /// </summary>
        private class ReversibleScope : ReversibleOperationNestedScope
        {
            public DataTransactionScope TransactionScope { get; set; }
        }

        public void OnAfterInit(IDataTransactionScope scope)
        {
            // The push comes before the callback, so the scope is tracked even if the callback
            // throws, and OnAfterEnd can still pop it.
            this.scopeStack.Push(scope);
            this.onAfterInit?.Invoke(scope);
        }

        public void OnAfterComplete(IDataTransactionScope scope)
        {
            this.onAfterComplete?.Invoke(scope);
        }

        public void OnBeforeCommit(IDataTransactionScope scope)
        {
            this.onBeforeCommit?.Invoke(scope);
        }

        public void OnAfterCommit(IDataTransactionScope scope)
        {
            this.onAfterCommit?.Invoke(scope);
        }

        public void OnBeforeRollback(IDataTransactionScope scope)
        {
            this.onBeforeRollback?.Invoke(scope);
        }

        public void OnAfterRollback(IDataTransactionScope scope)
        {
            this.onAfterRollback?.Invoke(scope);
        }

        /// <summary>
        /// The pop sits in finally so the stack stays balanced when the callback throws. It removes
        /// the top entry without checking that it is scope, so ends must arrive in reverse order of
        /// inits.
        /// </summary>
        public void OnAfterEnd(IDataTransactionScope scope)
        {
            try
            {
                this.onAfterEnd?.Invoke(scope);
            }
            finally
            {
                this.scopeStack.Pop();
            }
        }

    }
}

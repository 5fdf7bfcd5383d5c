/*
 * Fans each lifecycle notification out to the registered managers in the order they were added. A
 * failure in one target is caught and logged, if a log was given, so the remaining targets still
 * run and the caller never sees it. One lock guards registration and every notification, so
 * targets are called while that lock is held and never run concurrently with each other or with
 * add and remove. NewReversibleScope returns null, which ReversibleOperationFrame tolerates by
 * skipping the scope.
 */
using System;
using System.Collections.Generic;
using Melnotro.Infrastructure.Diagnostics;

namespace Melnotro.Infrastructure.Transactions
{
    public class DelegatingTransactionManager : IDataTransactionManager, IReversibleOperationManager
    {
        /// <summary>
        /// Single lock shared by AddManager, RemoveManager and all seven notification methods.
        /// </summary>
        private readonly object publicLock = new object();
        /// <summary>
        /// Optional log. When it is null, target exceptions are swallowed without any record.
        /// </summary>
        private readonly ILog log;

        public DelegatingTransactionManager(ILog log = null)
        {
            this.log = log;
        }


        /// <summary>
        /// Duplicates are allowed: a manager added twice is notified twice, and RemoveManager takes
        /// out only its first occurrence.
        /// </summary>
        private readonly List<IDataTransactionManager> targetManagers = new List<IDataTransactionManager>();

        public void AddManager(IDataTransactionManager manager)
        {
            lock (publicLock)
            {
                this.targetManagers.Add(manager);
            }
        }

        public void RemoveManager(IDataTransactionManager manager)
        {
            lock (publicLock)
            {
                this.targetManagers.Remove(manager);
            }
        }

        /// <summary>
        /// Each notification method follows the same pattern: lock, visit targets in order, and
        /// catch per target so one throwing target does not skip the others.
        /// </summary>
        void IDataTransactionManager.OnAfterInit(IDataTransactionScope scope)
        {
            lock (publicLock)
            {
                foreach (var manager in this.targetManagers)
                {
                    try
                    {
                        manager.OnAfterInit(scope);
                    }
                    catch (Exception e)
                    {
                        // The exception is logged and not rethrown, so the lifecycle step that
                        // raised the notification continues.
                        this.log?.Error(e);
                    }
                }
            }
        }

        void IDataTransactionManager.OnAfterComplete(IDataTransactionScope scope)
        {
            lock (publicLock)
            {
                foreach (var manager in this.targetManagers)
                {
                    try
                    {
                        manager.OnAfterComplete(scope);
                    }
                    catch (Exception e)
                    {
                        this.log?.Error(e);
                    }
                }
            }
        }

        void IDataTransactionManager.OnBeforeCommit(IDataTransactionScope scope)
        {
            lock (publicLock)
            {
                foreach (var manager in this.targetManagers)
                {
                    try
                    {
                        manager.OnBeforeCommit(scope);
                    }
                    catch (Exception e)
                    {
                        this.log?.Error(e);
                    }
                }
            }
        }

        void IDataTransactionManager.OnAfterCommit(IDataTransactionScope scope)
        {
            lock (publicLock)
            {
                foreach (var manager in this.targetManagers)
                {
                    try
                    {
                        manager.OnAfterCommit(scope);
                    }
                    catch (Exception e)
                    {
                        this.log?.Error(e);
                    }
                }
            }
        }

        void IDataTransactionManager.OnBeforeRollback(IDataTransactionScope scope)
        {
            lock (publicLock)
            {
                foreach (var manager in this.targetManagers)
                {
                    try
                    {
                        manager.OnBeforeRollback(scope);
                    }
                    catch (Exception e)
                    {
                        this.log?.Error(e);
                    }
                }
            }
        }

        void IDataTransactionManager.OnAfterRollback(IDataTransactionScope scope)
        {
            lock (publicLock)
            {
                foreach (var manager in this.targetManagers)
                {
                    try
                    {
                        manager.OnAfterRollback(scope);
                    }
                    catch (Exception e)
                    {
                        this.log?.Error(e);
                    }
                }
            }
        }

        /// <summary>
        /// OnAfterEnd gets the same per-target catch, so a target that throws here cannot prevent
        /// later targets from popping their own scope stacks.
        /// </summary>
        void IDataTransactionManager.OnAfterEnd(IDataTransactionScope scope)
        {
            lock (publicLock)
            {
                foreach (var manager in this.targetManagers)
                {
                    try
                    {
                        manager.OnAfterEnd(scope);
                    }
                    catch (Exception e)
                    {
                        this.log?.Error(e);
                    }
                }
            }
        }

        ReversibleOperationNestedScope IReversibleOperationManager.NewReversibleScope(bool isRevertOperation)
        {
            // No reversible scope is created here, so a frame using this manager runs its apply or
            // revert without a transaction.
            return null;
        }
    }
}

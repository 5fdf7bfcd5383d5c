/*
 * Tracks how deeply scopes created by a manager are nested. Each enter increments a shared level
 * that starts at -1, so the first scope gets level 0 and becomes the outer scope; it fires the
 * outer-enter hook and then the per-scope enter hook. Disposing a scope runs the per-scope exit
 * hook and decrements the level. When the level falls below zero, the outer-exit hook fires and
 * the outer scope is cleared. The generic manager creates each scope through a factory or a
 * parameterless constructor, binds it with Init, enters it, and routes the hooks to sync or async
 * delegates.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Melnotro.Infrastructure.Threading.Tasks;

namespace Melnotro.Infrastructure.Transactions
{
    /// <summary>
    /// Base scope bound to one manager. Disposing it is what tells the manager the scope has ended.
    /// </summary>
    public class NestedScope : IDisposable
    {
        /// <summary>
        /// Dispose has no guard, so each scope must be disposed exactly once: a second call would
        /// decrement the level again.
        /// </summary>
        public virtual void Dispose()
        {
            this.Manager.ExitScope(this);
        }

        /// <summary>
        /// Called by NewScope before the scope is entered, so Manager and Context are already set
        /// when the enter hooks see the scope.
        /// </summary>
        internal void Init(NestedScopeManager manager, object context)
        {
            this.Manager = manager;
            this.Context = context;
        }

        protected NestedScopeManager Manager { get; private set; }
        public int Level { get; internal set; }
        public object Context { get; private set; }

        /// <summary>
        /// Returns the manager's current outermost scope, not this scope's direct parent, and
        /// becomes null once the outermost scope has exited.
        /// </summary>
        public NestedScope OuterScope => this.Manager.OuterScope;
    }


    public abstract class NestedScopeManager
    {
        protected NestedScopeManager()
        {
        }

        private NestedScope outerScope;
        /// <summary>
        /// -1 means no scope is open. The level equals the depth of the innermost open scope,
        /// counting from 0.
        /// </summary>
        private int level = -1;

        public int Level => this.level;

        public NestedScope OuterScope => this.outerScope;

        internal void EnterScope(NestedScope scope)
        {
            try
            {
                try
                {
                    // Example: the first enter moves the level from -1 to 0 and makes that scope
                    // the outer one; a second enter moves it to 1 and skips the outer hook.
                    scope.Level = Interlocked.Increment(ref this.level);
                    if (scope.Level == 0)
                    {
                        this.outerScope = scope;
                        // Wait blocks until the hook finishes. A hook failure surfaces wrapped in
                        // an AggregateException.
                        this.OnOuterScopeEnterAsync(scope, CancellationToken.None).Wait();
                    }
                }
                finally
                {
                    // The per-scope hook runs even when the outer hook threw; the outer hook's
                    // exception still propagates unless this hook also throws.
                    this.OnScopeEnterAsync(scope, CancellationToken.None).Wait();
                }
            }
            catch
            {
                // The failed scope is never returned, so nobody will dispose it. Undoing here
                // restores the level and outer scope, and no exit hook runs for it.
                this.UndoEnterScope(scope);
                throw;
            }
        }

        /// <summary>
        /// Same sequence as EnterScope, but awaited, so hook exceptions arrive unwrapped. A missing
        /// token becomes CancellationToken.None.
        /// </summary>
        internal async Task EnterScopeAsync(NestedScope scope, CancellationToken? cancellationToken = null)
        {
            try
            {
                try
                {
                    scope.Level = Interlocked.Increment(ref this.level);
                    if (scope.Level == 0)
                    {
                        this.outerScope = scope;
                        await this.OnOuterScopeEnterAsync(scope, cancellationToken ?? CancellationToken.None);
                    }
                }
                finally
                {
                    await this.OnScopeEnterAsync(scope, cancellationToken ?? CancellationToken.None);
                }
            }
            catch
            {
                this.UndoEnterScope(scope);
                throw;
            }
        }

        /// <summary>
        /// A scope whose enter failed is not returned to the caller, so its entry is undone here.
        /// </summary>
        private void UndoEnterScope(NestedScope scope)
        {
            // Only the level-0 scope was recorded as outer, so inner scopes that fail to enter
            // leave the outer scope in place.
            if (this.outerScope == scope)
            {
                this.outerScope = null;
            }
            Interlocked.Decrement(ref this.level);
        }

        internal void ExitScope(NestedScope scope)
        {
            try
            {
                this.OnScopeExit(scope);
            }
            finally
            {
                // Example: with scopes at levels 0 and 1, exiting the inner scope moves the level
                // from 1 to 0 with no outer exit; exiting the outer scope moves it from 0 to -1
                // and fires OnOuterScopeExit. Only the count is checked, so the scope handed to
                // that hook is whichever one was disposed last.
                if (Interlocked.Decrement(ref this.level) < 0)
                {
                    try
                    {
                        this.OnOuterScopeExit(scope);
                    }
                    finally
                    {
                        // The outer scope is cleared in finally, so a throwing outer-exit hook
                        // still leaves the manager ready for a new outermost scope.
                        this.outerScope = null;
                    }
                }
            }
        }


        /// <summary>
        /// The defaults do nothing and complete at once; the generic manager overrides them with
        /// its delegates.
        /// </summary>
        protected virtual Task OnScopeEnterAsync(NestedScope scope, CancellationToken cancellationToken)
        {
            return TasksConstants.CompletedTask;
        }

        protected virtual Task OnOuterScopeEnterAsync(NestedScope scope, CancellationToken cancellationToken)
        {
            return TasksConstants.CompletedTask;
        }

        protected virtual void OnScopeExit(NestedScope scope)
        {
        }

        protected virtual void OnOuterScopeExit(NestedScope scope)
        {
        }
    }

    /// <summary>
    /// Manager whose hooks are delegates, typed to the concrete scope class it creates.
    /// </summary>
    public class NestedScopeManager<TScope> : NestedScopeManager
        where TScope : NestedScope
    {
        private readonly Action<TScope> scopeEnterAction;
        private readonly Func<TScope, CancellationToken, Task> scopeEnterActionAsync;
        private readonly Action<TScope> scopeExitAction;
        private readonly Action<TScope> outerScopeEnterAction;
        private readonly Func<TScope, CancellationToken, Task> outerScopeEnterActionAsync;
        private readonly Action<TScope> outerScopeExitAction;
        private readonly Func<NestedScopeManager<TScope>, object, TScope> scopeFactory;

        /// <summary>
        /// Synchronous form. outerScopeExitAction comes first because it has no default, but null
        /// is accepted, since every call uses a null-conditional.
        /// </summary>
        public NestedScopeManager(Action<TScope> outerScopeExitAction
            , Action<TScope> scopeExitAction = null
            , Action<TScope> scopeEnterAction = null
            , Action<TScope> outerScopeEnterAction = null
            , Func<NestedScopeManager<TScope>, object, TScope> scopeFactory = null
        )
        {
            this.scopeEnterAction = scopeEnterAction;
            this.scopeExitAction = scopeExitAction;
            this.outerScopeEnterAction = outerScopeEnterAction;
            this.outerScopeExitAction = outerScopeExitAction;
            this.scopeFactory = scopeFactory;
        }

        /// <summary>
        /// Asynchronous form. Only the async enter delegates are set here and the sync ones stay
        /// null, so the constructor decides which kind of enter hook runs.
        /// </summary>
        public NestedScopeManager(Action<TScope> outerScopeExitAction
            , Func<TScope, CancellationToken, Task> outerScopeEnterActionAsync
            , Func<TScope, CancellationToken, Task> scopeEnterActionAsync = null
            , Action<TScope> scopeExitAction = null
            , Func<NestedScopeManager<TScope>, object, TScope> scopeFactory = null
        )
        {
            this.scopeEnterActionAsync = scopeEnterActionAsync;
            this.scopeExitAction = scopeExitAction;
            this.outerScopeEnterActionAsync = outerScopeEnterActionAsync;
            this.outerScopeExitAction = outerScopeExitAction;
            this.scopeFactory = scopeFactory;
        }

        /// <summary>
        /// The cast holds because this manager only enters scopes it built as TScope.
        /// </summary>
        public new TScope OuterScope => (TScope) base.OuterScope;

        public TScope NewScope(object context = null)
        {
            // The factory receives the manager and context. Without a factory, TScope must have a
            // parameterless constructor, or Activator throws.
            var scope = this.scopeFactory != null ? this.scopeFactory(this, context) : (TScope) Activator.CreateInstance(typeof(TScope));
            scope.Init(this, context);
            // If entering throws, the scope is not returned and its entry has already been undone
            // by the base class.
            this.EnterScope(scope);
            return scope;
        }
        public async Task<TScope> NewScopeAsync(object context = null)
        {
            var scope = this.scopeFactory != null ? this.scopeFactory(this, context) : (TScope)Activator.CreateInstance(typeof(TScope));
            scope.Init(this, context);
            // Entered without a cancellation token, so the async hooks receive
            // CancellationToken.None.
            await this.EnterScopeAsync(scope);
            return scope;
        }

        protected override async Task OnScopeEnterAsync(NestedScope scope, CancellationToken cancellationToken)
        {
            // An async delegate takes precedence; the sync delegate is used only when no async one
            // exists.
            if (this.scopeEnterActionAsync != null)
            {
                await this.scopeEnterActionAsync((TScope) scope, cancellationToken);
            }
            else
            {
                this.scopeEnterAction?.Invoke((TScope) scope);
            }
        }

        protected override async Task OnOuterScopeEnterAsync(NestedScope scope, CancellationToken cancellationToken)
        {
            if (this.outerScopeEnterActionAsync != null)
            {
                await this.outerScopeEnterActionAsync((TScope)scope, cancellationToken);
            }
            else
            {
                this.outerScopeEnterAction?.Invoke((TScope)scope);
            }
        }

        protected override void OnScopeExit(NestedScope scope)
        {
            this.scopeExitAction?.Invoke((TScope) scope);
        }

        protected override void OnOuterScopeExit(NestedScope scope)
        {
            this.outerScopeExitAction?.Invoke((TScope) scope);
        }
    }
}

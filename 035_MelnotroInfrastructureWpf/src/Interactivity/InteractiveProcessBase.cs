/*
 * Base class for interactive processes that keeps the context being filled in and the DI container
 * the process runs in. It gives subclasses the UI service resolved from that container.
 */
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Interactivity;
using System;

namespace Melnotro.Infrastructure.Wpf.Interactivity
{
    public abstract class InteractiveProcessBase<TContext> : IInteractiveProcess<TContext>
        where TContext : IInteractiveProcessContext
    {
        public abstract void Run();

        private Lazy<IUIService> uiservice;

        public InteractiveProcessBase(TContext context, IDIContainer container)
        {
            Context = context;
            Container = container;
            // Resolution is deferred until first use and then cached by the Lazy. This means a
            // process that never shows UI never asks the container for IUIService, and the resolve
            // happens only after construction.
            uiservice = new Lazy<IUIService>(() => Container.Resolve<IUIService>());
        }
        #region Properties        
        
        public TContext Context { get; }

        protected IDIContainer Container { get; }

        protected IUIService UIService => uiservice.Value;

        #endregion
    }
}

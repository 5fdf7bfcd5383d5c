/*
 * UIService bundles the dialog, window and view-model services built over one DI container, and
 * finds the owner window lazily so dialogs and new windows get a parent. The owner comes from the
 * provider delegate if one was given, else from the fixed window, else from the IUIService the
 * container resolves. CreateWindow registers, in each new window's own container, a UIService
 * owned by that window and an InteractiveProcessFactory, so code resolved inside the window gets
 * services tied to it. The ExceptionBarrier methods run an action, route any exception to a
 * handler or an error dialog, and return it instead of rethrowing. UIServiceEx adds a Dispatcher
 * and a SynchronizationContext.
 */
using System;
using System.Threading.Tasks;
using System.Threading;
using System.Windows.Threading;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.UndoRedo;
using Melnotro.Infrastructure.Wpf.Implementation;
using Melnotro.Infrastructure.Wpf.Messages;
using Melnotro.Infrastructure.Interactivity;
using Melnotro.Infrastructure.Wpf.Services;
using Melnotro.Infrastructure.Messaging;
using Dispatcher = System.Windows.Threading.Dispatcher;

namespace Melnotro.Infrastructure.Wpf
{
    public class UIServiceEx : UIService, IUIServiceEx
    {
        public UIServiceEx(IDIContainer container, IWindowFactory windowFactory, Func<IWindowReference> ownerWindowProvider,
            Dispatcher dispatcher, SynchronizationContext synchronizationContext) :
            base(container, windowFactory, ownerWindowProvider)
        {
            this.Dispatcher = dispatcher;
            this.SynchronizationContext = synchronizationContext;
        }

        public UIServiceEx(IDIContainer container, IWindowReference ownerWindow, IWindowFactory windowFactory,
            Dispatcher dispatcher, SynchronizationContext synchronizationContext) :
            base(container, ownerWindow, windowFactory)
        {
            this.Dispatcher = dispatcher;
            this.SynchronizationContext = synchronizationContext;
        }

        public Dispatcher Dispatcher { get; }
        public SynchronizationContext SynchronizationContext { get; }
    }

    public class UIService : IUIService
    {
        private readonly Func<IWindowReference> ownerWindowProvider;
        private readonly IWindowReference ownerWindow;

        public UIService(IDIContainer container, IWindowFactory windowFactory, Func<IWindowReference> ownerWindowProvider)
        {
            this.Container = container;
            this.ownerWindowProvider = ownerWindowProvider;
            this.WindowFactory = windowFactory;

            // The lambdas defer the owner lookup to each dialog call, so the window current at
            // that moment is used.
            this.DialogService = new DialogService(windowFactory, container, () => this.OwnerWindow);
            this.DialogServiceAsync = new DialogServiceAsync(windowFactory, container, () => this.OwnerWindow);
            this.ViewModelFactory = new ViewModelFactory(container);
        }

        /// <summary>
        /// CreateWindow uses this constructor for the per-window services, passing the new window
        /// as the fixed owner.
        /// </summary>
        public UIService(IDIContainer container, IWindowReference ownerWindow, IWindowFactory windowFactory)
        {
            this.Container = container;
            this.ownerWindow = ownerWindow;
            this.WindowFactory = windowFactory;

            this.DialogService = new DialogService(windowFactory, container, () => this.OwnerWindow);
            this.ViewModelFactory = new ViewModelFactory(container);
        }

        private IDIContainer Container { get; }

        public IWindowReference OwnerWindow
        {
            get
            {
                // The provider takes precedence; if it is absent or returns null, the fixed window
                // is used.
                IWindowReference owner = this.ownerWindowProvider?.Invoke() ?? this.ownerWindow;
                if (owner == null)
                {
                    IUIService parentService = this.Container.TryResolve<IUIService>();
                    // Excluding this instance keeps the lookup from calling itself when the
                    // container resolves to this same service.
                    if (parentService != null && parentService != this)
                        owner = parentService.OwnerWindow;
                }
                return owner;
            }
        }

        private IWindowFactory WindowFactory { get; }

        public IDialogService DialogService { get; }
        public IDialogServiceAsync DialogServiceAsync { get; }
        public IViewModelFactory ViewModelFactory { get; }


        public TWindow CreateWindow<TWindow>() where TWindow : IWindow
        {
            // The factory receives the current owner and this service's container.
            TWindow wnd = this.WindowFactory.Create<TWindow>(this.OwnerWindow, Container);
            wnd.WindowContainer.Configure(config =>
            {
                // Dialogs opened through this child service are parented to the new window.
                config.RegisterInstance(typeof(IUIService), null, new UIService(wnd.WindowContainer, 
                    new WindowReference(wnd.Window), this.WindowFactory));
                config.RegisterInstance(typeof(IInteractiveProcessFactory), null, new InteractiveProcessFactory(wnd.WindowContainer));
            });
            return wnd;
        }

        public Exception ExceptionBarrier(Action action, string actionName = null, object actionOwner = null, Action<Exception> onErrorAction = null)
        {
            try
            {
                // Returns null on success and the caught exception on failure. An exception thrown
                // by onErrorAction itself is not caught.
                action();
                return null;
            }
            catch (Exception ex)
            {
                if (onErrorAction == null)
                    DialogService.ShowError(ex);
                else
                    onErrorAction(ex);
                return ex;
            }
        }

        public async Task<Exception> ExceptionBarrierAsync(Func<Task> action, string actionName = null, object actionOwner = null, Func<Exception, Task> onErrorActionAsync = null)
        {
            try
            {
                // Exceptions thrown synchronously by action, before it returns a task, are caught
                // here too. Without an async handler, the error is shown through the synchronous
                // DialogService.
                await action();
                return null;
            }
            catch (Exception ex)
            {
                if (onErrorActionAsync == null)
                    DialogService.ShowError(ex);
                else
                    await onErrorActionAsync(ex);
                return ex;
            }
        }
    }
}

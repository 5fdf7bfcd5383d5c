/*
 * Shows modal WPF dialogs and a non-modal progress window, each made by the window factory with
 * the current parent window as owner. The confirmation, error and message helpers all pass through
 * the standard dialog path. That path fills in the title, buttons, default button and content,
 * runs any caller setup action, and then blocks in ShowDialog. Before content is created, each
 * modal dialog gets its own UI service and interactive process factory in its window container, so
 * its content can open further dialogs owned by that window. The dialog methods return tasks, but
 * only after the window has closed, so those tasks are already complete.
 */
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Interactivity;
using Melnotro.Infrastructure.Wpf.Dialogs;
using Melnotro.Infrastructure.Wpf.Extensions;
using Melnotro.Infrastructure.Wpf.Properties;
using Melnotro.Infrastructure.Wpf.Services;
using Melnotro.Infrastructure.Wpf.ViewModels;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using System.Windows.Threading;

namespace Melnotro.Infrastructure.Wpf.Implementation
{
    internal class DialogServiceAsync : IDialogServiceAsync
    {
        /// <summary>
        /// Keeps a provider so the owner window is looked up again each time a dialog opens,
        /// instead of being fixed at construction.
        /// </summary>
        public DialogServiceAsync(IWindowFactory windowFactory, IDIContainer parentContainer = null, Func<IWindowReference> parentWindowProvider = null)
        {
            WindowFactory = windowFactory;
            this.parentWindowProvider = parentWindowProvider;
            ParentContainer = parentContainer;
        }

        public DialogServiceAsync(IWindowFactory windowFactory, IWindowReference parentWindow = null, IDIContainer parentContainer = null)
        {
            WindowFactory = windowFactory;
            this.parentWindow = parentWindow;
            ParentContainer = parentContainer;
        }

        private IWindowFactory WindowFactory { get; }
        /// <summary>
        /// Read on each dialog open. A provider result takes priority, a null from the provider
        /// falls back to the fixed window, and null from both means no owner.
        /// </summary>
        private IWindowReference ParentWindow => parentWindowProvider?.Invoke() ?? parentWindow;
        private readonly Func<IWindowReference> parentWindowProvider;
        private readonly IWindowReference parentWindow;
        private IDIContainer ParentContainer { get; }

        public async Task<DialogResult> ShowConfirmationAsync(string message, DialogButton[] buttons, DialogButton? defaultButton, string title = null)
        {
            return await ShowDialogAsync(title ?? Resources.DialogService_DefaultConfirmationTitle, message, buttons, defaultButton);
        }

        public async Task ShowErrorAsync(string errorMessage, string title = null)
        {
            if (string.IsNullOrEmpty(errorMessage))
            {
                errorMessage = Resources.DialogService_UnknownErrorMessage;
            }

            // Error dialogs get a width range of 305 to 650 and no resizing; this runs as the
            // setup action, so it applies after the standard title, buttons and content are set.
            Action<IWindow> action = (IWindow wnd) =>
            {
                wnd.Window.MinWidth = 305;
                wnd.Window.MaxWidth = 650;
                wnd.Window.ResizeMode = ResizeMode.NoResize;
            };
            await ShowDialogAsync(title ?? Resources.DialogService_DefaultErrorTitle, errorMessage, DialogButtons.OK, DialogButton.OK, windowSetupAction: action);
        }

        public async Task ShowErrorAsync(Exception error, string title = null)
        {
            bool skipError;
            string message = FormatErrorMessage(error, out skipError);
            // No dialog is shown when every underlying exception is a user cancellation.
            if (skipError)
            {
                return;
            }

            await ShowErrorAsync(message, title);
        }

        /// <summary>
        /// Flattens an AggregateException and reduces each inner exception to its base; any other
        /// error is reduced to its own base exception. The messages are joined with newlines, so an
        /// aggregate of two failures gives a two-line message.
        /// </summary>
        private string FormatErrorMessage(Exception error, out bool skipError)
        {
            List<Exception> innerExceptions = new List<Exception>();
            if (error is AggregateException)
            {
                innerExceptions.AddRange((error as AggregateException).Flatten().InnerExceptions.Select(x => x.GetBaseException()));
            }
            else
            {
                innerExceptions.Add(error.GetBaseException());
            }

            // All returns true for an empty list, so an aggregate with no inner exceptions is also
            // skipped.
            skipError = innerExceptions.All(x => x is OperationCanceledByUserException);
            string text = string.Join(Environment.NewLine, innerExceptions.Select(x => x.Message));
            // Covers a single base exception whose message is empty.
            if (string.IsNullOrEmpty(text))
            {
                text = Resources.DialogService_UnknownErrorMessage;
            }

            return text;
        }

        public async Task ShowMessageAsync(string message, string title = null)
        {
            await ShowDialogAsync(title ?? Resources.DialogService_DefaultInformationTitle, message, DialogButtons.OK, DialogButton.OK);
        }

        public async Task<DialogResult> ShowDialogAsync(string title, object content, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null, Action<IWindow> windowDestroyAction = null)
        {
            // Forwards with no footer; the confirmation, error and message helpers all reach the
            // dialog through here.
            return await ShowDialogAsync(title, content, null, buttons, defaultButton, container, windowSetupAction, windowDestroyAction);
        }

        public Task<DialogResult> ShowDialogAsync(string title, object content, object footerContent, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null, Action<IWindow> windowDestroyAction = null)
        {
            // A container passed by the caller replaces the service's parent container, for this
            // window only.
            var wnd = WindowFactory.Create<IStandardDialogWindow>(ParentWindow, container ?? ParentContainer);
            // Runs before content is set and before the setup action, so both can resolve the
            // window's own UI service.
            SetupDialogWindowContainer(wnd);
            wnd.Window.Title = title;
            wnd.Buttons = buttons;
            wnd.DefaultButton = defaultButton;
            wnd.Content = content;
            wnd.FooterContent = footerContent;

            // Runs after the defaults are set, so it can override the title, buttons or sizing.
            if (windowSetupAction != null)
            {
                windowSetupAction(wnd);
            }

            try
            {
                // ShowDialog blocks until the window closes. Only an explicit false maps to None;
                // true or null return the result recorded on the window.
                if (wnd.Window.ShowDialog() == false)
                {
                    return Task.FromResult(DialogResult.None);
                }

                return Task.FromResult(wnd.DialogResult);
            }
            finally
            {
                // Placed in finally so the destroy action runs even when showing the dialog
                // throws.
                if (windowDestroyAction != null)
                {
                    windowDestroyAction(wnd);
                }
            }
        }

        /// <summary>
        /// Same flow as the standard dialog, but with a plain dialog window that has no buttons,
        /// default button, footer or destroy action.
        /// </summary>
        public Task<DialogResult> ShowCustomDialogAsync(string title, object content, IDIContainer container = null, Action<IWindow> windowSetupAction = null)
        {
            var wnd = WindowFactory.Create<IDialogWindow>(ParentWindow, container ?? ParentContainer);
            SetupDialogWindowContainer(wnd);
            wnd.Window.Title = title;
            wnd.Content = content;
            if (windowSetupAction != null)
            {
                windowSetupAction(wnd);
            }

            if (wnd.Window.ShowDialog() == false)
            {
                return Task.FromResult(DialogResult.None);
            }

            return Task.FromResult(wnd.DialogResult);
        }

        public async Task<DialogResult> ShowDialogAsync<TContent>(string title, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null)
        {
            return await ShowDialogAsync<TContent>(title, null, buttons, defaultButton, container, windowSetupAction);
        }

        public Task<DialogResult> ShowDialogAsync<TContent>(string title, object footerContent, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null)
        {
            var wnd = WindowFactory.Create<IStandardDialogWindow>(ParentWindow, container ?? ParentContainer);
            SetupDialogWindowContainer(wnd);
            wnd.Window.Title = title;
            wnd.Buttons = buttons;
            wnd.DefaultButton = defaultButton;
            // View models are built by the window's own UI service, which exists only because
            // SetupDialogWindowContainer ran above. Any other type is resolved directly from the
            // window container.
            if (typeof(IViewModel).IsAssignableFrom(typeof(TContent)))
            {
                var uiSvc = wnd.WindowContainer.Resolve<IUIService>();
                wnd.Content = uiSvc.ViewModelFactory.Create(typeof(TContent));
            }
            else
            {
                wnd.Content = wnd.WindowContainer.Resolve<TContent>();
            }

            if (windowSetupAction != null)
            {
                windowSetupAction(wnd);
            }

            if (wnd.Window.ShowDialog() == false)
            {
                return Task.FromResult(DialogResult.None);
            }

            return Task.FromResult(wnd.DialogResult);
        }

        public Task<DialogResult> ShowCustomDialogAsync<TContent>(string title, IDIContainer container = null, Action<IWindow> windowSetupAction = null)
        {
            var wnd = WindowFactory.Create<IDialogWindow>(ParentWindow, container ?? ParentContainer);
            SetupDialogWindowContainer(wnd);
            wnd.Window.Title = title;
            // Content is chosen as in the standard generic dialog: a view model through the
            // window's UI service, anything else from its container.
            if (typeof(IViewModel).IsAssignableFrom(typeof(TContent)))
            {
                var uiSvc = wnd.WindowContainer.Resolve<IUIService>();
                wnd.Content = uiSvc.ViewModelFactory.Create(typeof(TContent));
            }
            else
            {
                wnd.Content = wnd.WindowContainer.Resolve<TContent>();
            }

            if (windowSetupAction != null)
            {
                windowSetupAction(wnd);
            }

            if (wnd.Window.ShowDialog() == false)
            {
                return Task.FromResult(DialogResult.None);
            }

            return Task.FromResult(wnd.DialogResult);
        }

        public async Task ShowProgressAsync<TProgress>(string title, Func<TProgress, Task> action) where TProgress : ProgressViewModel, new()
        {
            // Needs a parameterless constructor; the title given here also becomes the window
            // title through the binding set up below.
            TProgress progress = new TProgress();
            progress.Title = title;
            await ShowProgressAsync(progress, action);
        }

        /// <summary>
        /// Opens a non-modal progress window and starts the action once the window has loaded. The
        /// view model passes through running and then completed, canceled or faulted. A fault is
        /// rethrown to the caller; a cancellation is not.
        /// </summary>
        public async Task ShowProgressAsync<TProgress>(TProgress progress, Func<TProgress, Task> action) where TProgress : ProgressViewModel
        {
            var uiService = ParentContainer?.TryResolve<UIServiceEx>();
            // Progress updates are posted to the UI service's context when the parent container
            // has one, and otherwise to the caller's current context.
            progress.SynchronizationContext = uiService?.SynchronizationContext ?? SynchronizationContext.Current;
            IProgressWindow wnd = WindowFactory.Create<IProgressWindow>(ParentWindow, ParentContainer);
            progress.Window = wnd.Window;
            wnd.Content = progress;
            // Binding the title keeps the window caption in step with later changes to the view
            // model's Title.
            wnd.Window.SetBinding(Window.TitleProperty, new Binding("Title") { Source = progress });
            TaskCompletionSource<bool> tcs = new TaskCompletionSource<bool>();
            // Starting the action on Loaded ensures the window is on screen before work begins.
            wnd.Window.Loaded += async delegate
            {
                Exception error = null;

                Func<Task> runAction = async delegate
                {
                    progress.SetRunning();
                    try
                    {
                        await action(progress);
                        progress.SetCompleted();
                    }
                    catch (OperationCanceledException)
                    {
                        // Cancellation is recorded only on the view model. error stays null, so
                        // the caller's await completes normally.
                        progress.SetCanceled();
                    }
                    catch (Exception ex)
                    {
                        // Kept so the caller's awaited task faults with this same exception.
                        error = ex;
                        progress.SetFaulted(ex);
                    }

                    wnd.Window.Close();
                };

                // InvokeAsync on an async delegate yields an operation whose result is that
                // delegate's task. The first await gets the task, and the second waits for the
                // action itself.
                await await wnd.Window.Dispatcher.InvokeAsync(runAction, DispatcherPriority.Normal);
                if (error == null)
                {
                    tcs.SetResult(true);
                }
                else
                {
                    tcs.SetException(error);
                }
            };
            // Show does not block, so the dispatcher keeps pumping and raises Loaded while this
            // method waits on the completion source.
            wnd.Window.Show();
            await tcs.Task;
            wnd.Window.Close();
        }

        /// <summary>
        /// Registers a UI service and a process factory per window, both bound to the window's own
        /// container. The UI service also gets a reference to this window, so dialogs opened from
        /// its content are owned by it.
        /// </summary>
        private void SetupDialogWindowContainer(IWindow wnd)
        {
            wnd.WindowContainer.Configure(delegate (IContainerConfiguration config)
            {
                config.RegisterInstance(typeof(IUIService), null, new UIService(wnd.WindowContainer, new WindowReference(wnd.Window), WindowFactory));
                config.RegisterInstance(typeof(IInteractiveProcessFactory), null, new InteractiveProcessFactory(wnd.WindowContainer));
            });
        }
    }
}

/*
 * Shows modal dialogs for confirmations, errors, messages, custom content and long-running
 * progress. Each dialog comes from the window factory, owned by the current parent window and
 * built on a caller-supplied or parent DI container. The window container gets its own UI service
 * before the content is set or resolved, so code running inside the dialog works against that
 * window. Results map a false ShowDialog return to DialogResult.None. Otherwise they come from the
 * window's own DialogResult. Error display flattens and unwraps exceptions and stays silent when
 * every error is a user cancellation.
 */
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Wpf.Dialogs;
using Melnotro.Infrastructure.Wpf.Services;
using Melnotro.Infrastructure.Wpf.ViewModels;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Data;
using Melnotro.Infrastructure.Wpf.Properties;
using Melnotro.Infrastructure.Interactivity;
using Melnotro.Infrastructure.Interactivity.FileDialogs;
using Melnotro.Infrastructure.Wpf.Interactivity.FileDialogs;

namespace Melnotro.Infrastructure.Wpf.Implementation
{
    internal class DialogService : IDialogService
    {
        /// <summary>
        /// Optional callback that picks the owner window at each show. It is set only by the first
        /// constructor.
        /// </summary>
        private readonly Func<IWindowReference> parentWindowProvider;

        /// <summary>
        /// Fixed owner window, used only when there is no provider or the provider returns null.
        /// </summary>
        private readonly IWindowReference parentWindow;

        public DialogService(IWindowFactory windowFactory, IDIContainer parentContainer = null, Func<IWindowReference> parentWindowProvider = null)
        {
            WindowFactory = windowFactory;
            this.parentWindowProvider = parentWindowProvider;
            ParentContainer = parentContainer;
        }

        public DialogService(IWindowFactory windowFactory, IWindowReference parentWindow = null, IDIContainer parentContainer = null)
        {
            WindowFactory = windowFactory;
            this.parentWindow = parentWindow;
            ParentContainer = parentContainer;
        }

        private IWindowFactory WindowFactory { get; }
        
        private IWindowReference ParentWindow
        {
            // Evaluated each time a dialog is created, so a provider can follow whichever window
            // is current.
            get { return parentWindowProvider?.Invoke() ?? parentWindow; }
        }

        private IDIContainer ParentContainer { get; }

        public DialogResult ShowConfirmation(string message, DialogButton[] buttons, DialogButton? defaultButton, string title = null)
        {
            return ShowDialog(title ?? Resources.DialogService_DefaultConfirmationTitle, message, buttons, defaultButton);
        }

        public void ShowError(string errorMessage, string title = null)
        {
            if (string.IsNullOrEmpty(errorMessage))
            {
                errorMessage = Resources.DialogService_UnknownErrorMessage;
            }

            // Keeps error dialogs between 305 and 650 units wide and not resizable, so short
            // messages are not squeezed and long ones wrap.
            Action<IWindow> windowSetupAction = wnd =>
            {
                wnd.Window.MinWidth = 305;
                wnd.Window.MaxWidth = 650;
                wnd.Window.ResizeMode = ResizeMode.NoResize;
            };

            ShowDialog(title ?? Resources.DialogService_DefaultErrorTitle, errorMessage, DialogButtons.OK, DialogButton.OK, windowSetupAction: windowSetupAction);
        }

        public void ShowError(Exception error, string title = null)
        {
            // Errors made up only of user cancellations produce no dialog at all.
            var errorMessage = FormatErrorMessage(error, out var skipError);
            if (skipError)
            {
                return;
            }
            ShowError(errorMessage, title);
        }

        public void ShowMessage(string message, string title = null)
        {
            ShowDialog(title ?? Resources.DialogService_DefaultInformationTitle, message, DialogButtons.OK, DialogButton.OK);
        }

        public DialogResult ShowDialog(string title, object content, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null, Action<IWindow> windowDestroyAction = null)
        {
            return ShowDialog(title, content, null, buttons, defaultButton, container, windowSetupAction, windowDestroyAction);
        }

        /// <summary>
        /// Shared path for standard dialogs with buttons. The steps run in order: create the
        /// window, register its services, set properties, run the caller's setup, then show it
        /// modally.
        /// </summary>
        public DialogResult ShowDialog(string title, object content, object footerContent, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null, Action<IWindow> windowDestroyAction = null)
        {
            var wnd = WindowFactory.Create<IStandardDialogWindow>(ParentWindow, container ?? ParentContainer);

            // Must run before content is used, so that services the content resolves from the
            // window container are already registered.
            SetupDialogWindowContainer(wnd);

            wnd.Window.Title = title;
            wnd.Buttons = buttons;
            wnd.DefaultButton = defaultButton;
            wnd.Content = content;
            wnd.FooterContent = footerContent;

            if (windowSetupAction != null)
            {
                // Runs after the defaults, so the caller can override title, buttons or sizing.
                windowSetupAction(wnd);
            }
            try
            {
                var result = wnd.Window.ShowDialog();
                // A false return means the window was closed without an accepted result; a null or
                // true return falls through to the button the window recorded.
                if (result == false)
                {
                    return DialogResult.None;
                }

                return wnd.DialogResult;
            }
            finally
            {
                // The destroy action runs even if showing the window throws. Only this overload
                // offers that cleanup hook.
                if (windowDestroyAction != null)
                {
                    windowDestroyAction(wnd);
                }
            }
        }

        public DialogResult ShowCustomDialog(string title, object content, IDIContainer container = null, Action<IWindow> windowSetupAction = null)
        {
            var wnd = WindowFactory.Create<IDialogWindow>(ParentWindow, container ?? ParentContainer);

            SetupDialogWindowContainer(wnd);

            wnd.Window.Title = title;
            wnd.Content = content;

            if (windowSetupAction != null)
            {
                windowSetupAction(wnd);
            }
            var result = wnd.Window.ShowDialog();
            if (result == false)
            {
                return DialogResult.None;
            }

            return wnd.DialogResult;
        }

        public DialogResult ShowDialog<TContent>(string title, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null)
        {
            return ShowDialog<TContent>(title, null, buttons, defaultButton, container, windowSetupAction);
        }

        public DialogResult ShowDialog<TContent>(string title, object footerContent, DialogButton[] buttons, DialogButton? defaultButton, IDIContainer container = null, Action<IWindow> windowSetupAction = null)
        {
            var wnd = WindowFactory.Create<IStandardDialogWindow>(ParentWindow, container ?? ParentContainer);

            SetupDialogWindowContainer(wnd);

            wnd.Window.Title = title;
            wnd.Buttons = buttons;
            wnd.DefaultButton = defaultButton;

            // View model types are built through the window's UI service factory. Any other type
            // is resolved directly from the window container, which is why the container has to be
            // configured first.
            if (typeof(IViewModel).IsAssignableFrom(typeof(TContent)))
            {
                var uiService = wnd.WindowContainer.Resolve<IUIService>();
                wnd.Content = uiService.ViewModelFactory.Create(typeof(TContent));
            }
            else
            {
                wnd.Content = wnd.WindowContainer.Resolve<TContent>();
            }

            if (windowSetupAction != null)
            {
                windowSetupAction(wnd);
            }

            var result = wnd.Window.ShowDialog();
            if (result == false)
            {
                return DialogResult.None;
            }

            return wnd.DialogResult;
        }

        public DialogResult ShowCustomDialog<TContent>(string title, IDIContainer container = null, Action<IWindow> windowSetupAction = null)
        {
            var wnd = WindowFactory.Create<IDialogWindow>(ParentWindow, container ?? ParentContainer);

            SetupDialogWindowContainer(wnd);

            wnd.Window.Title = title;

            if (typeof(IViewModel).IsAssignableFrom(typeof(TContent)))
            {
                var uiService = wnd.WindowContainer.Resolve<IUIService>();
                wnd.Content = uiService.ViewModelFactory.Create(typeof(TContent));
            }
            else
            {
                wnd.Content = wnd.WindowContainer.Resolve<TContent>();
            }

            if (windowSetupAction != null)
            {
                windowSetupAction(wnd);
            }

            var result = wnd.Window.ShowDialog();
            if (result == false)
            {
                return DialogResult.None;
            }

            return wnd.DialogResult;
        }

        /// <summary>
        /// TProgress needs a parameterless constructor here; the title is set before the shared
        /// overload binds it to the window.
        /// </summary>
        public void ShowProgress<TProgress>(string title, Func<TProgress, Task> action)
            where TProgress : ProgressViewModel, new()
        {
            var progress = new TProgress();
            progress.Title = title;
            ShowProgress(progress, action);
        }

        public void ShowProgress<TProgress>(TProgress progress, Func<TProgress, Task> action)
            where TProgress : ProgressViewModel
        {
            // Prefers the synchronization context of an IUIServiceEx registered in the parent
            // container. When there is none, it uses the context of the calling thread.
            progress.SynchronizationContext = ParentContainer?.TryResolve<IUIServiceEx>()?.SynchronizationContext ?? SynchronizationContext.Current;
            // Unlike other dialogs, the progress window uses the parent container as it is, with
            // no per-window service registration.
            var wnd = WindowFactory.Create<IProgressWindow>(ParentWindow, ParentContainer);
            progress.Window = wnd.Window;
            wnd.Content = progress;
            // Binding to the view model's Title lets the work change the window caption while it
            // runs.
            wnd.Window.SetBinding(Window.TitleProperty, new Binding(nameof(ProgressViewModel.Title)) { Source = progress });
            Exception error = null;
            // The work starts only after the window has loaded and is queued on its dispatcher, so
            // ShowDialog's message loop is already running while the task awaits.
            wnd.Window.Loaded += (s, e) =>
            {
                Action execute = async () =>
                {
                    progress.SetRunning();
                    try
                    {
                        await action(progress);
                        progress.SetCompleted();
                    }
                    catch (OperationCanceledException)
                    {
                        // Cancellation ends the dialog quietly; the caller gets no exception.
                        progress.SetCanceled();
                    }
                    catch (Exception exc)
                    {
                        error = exc;
                        progress.SetFaulted(exc);
                    }
                    // Closing the window on every outcome is what lets the blocking ShowDialog
                    // below return.
                    wnd.Window.Close();
                };
                wnd.Window.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal, execute);
            };
            wnd.Window.ShowDialog();
            if (error != null)
            {
                // A failure captured inside the dialog is raised to the caller only after the
                // window has closed.
                throw error;
            }
        }

        private void SetupDialogWindowContainer(IWindow wnd)
        {
            wnd.WindowContainer.Configure(config =>
            {
                // Each dialog gets its own UI service and process factory, built on the window's
                // container and a reference to this window.
                config.RegisterInstance(typeof(IUIService), null, new UIService(wnd.WindowContainer, new WindowReference(wnd.Window), WindowFactory));
                config.RegisterInstance(typeof(IInteractiveProcessFactory), null, new InteractiveProcessFactory(wnd.WindowContainer));
            });
        }

        private string FormatErrorMessage(Exception error, out bool skipError)
        {
            var errors = new List<Exception>();
            var aggregateException = error as AggregateException;
            if (aggregateException != null)
            {
                // Nested aggregates are flattened and each inner exception is reduced to its base
                // exception. For example, an AggregateException holding an IOException and an
                // OperationCanceledByUserException gives two entries, and skipError is false.
                errors.AddRange(aggregateException.Flatten().InnerExceptions.Select(x => x.GetBaseException()));
            }
            else
            {
                errors.Add(error.GetBaseException());
            }

            // All returns true for an empty list, so an AggregateException without inner
            // exceptions is skipped as well.
            skipError = errors.All(x => x is OperationCanceledByUserException);
            // One line per error; if all the messages join to an empty string, the generic
            // unknown-error text is used.
            string errorMessage = string.Join(Environment.NewLine, errors.Select(x => x.Message));
            if (string.IsNullOrEmpty(errorMessage))
            {
                errorMessage = Resources.DialogService_UnknownErrorMessage;
            }
            return errorMessage;
        }
    }
}

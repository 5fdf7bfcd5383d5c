using System;
using System.Diagnostics;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using System.Windows.Threading;
using Window = System.Windows.Window;

namespace Melnotro.Controls.Wpf.Dialogs;

/// <summary>
/// Provides static methods for showing custom Windows-style dialogs.
/// </summary>
public static class DialogService
{
    /// <summary>
    /// Guards showDialogCounter, progressWindow and cancellationTokenSource, which both callers and
    /// the indicator thread touch.
    /// </summary>
    private static readonly object SyncObject = new();
    /// <summary>
    /// Counts nested show requests; the indicator closes only when hides balance the shows, so two
    /// shows need two hides.
    /// </summary>
    private static int showDialogCounter;

    #region Methods

    private static DialogResult ShowDialog(string title, DialogButtons defaultButton, object childViewModel, Action<Window> setupWindow, DialogButtons[] buttons,
                                           DialogWindow window)
    {
        // Setup runs before the content is set, so it can set Owner or size before the window is
        // shown.
        setupWindow?.Invoke(window);

        var dialogContext = new DialogViewModel(window, childViewModel, defaultButton, title, buttons);
        window.Content = dialogContext;
        // Blocks until the window closes; closing with Escape or the title bar leaves Result at
        // its initial Cancel.
        window.ShowDialog();

        return dialogContext.Result;
    }

    private static DialogResult ShowDialog(string title, DialogButtons defaultButton, object childViewModel, Action<Window> setupWindow, DialogButtons[] buttons,
                                           DialogWindow window, out bool dontAsk)
    {
        setupWindow?.Invoke(window);

        // Same as the overload above, but with the "don't ask again" box shown and its value
        // returned through dontAsk.
        var dialogContext = new DialogViewModel(window, childViewModel, defaultButton, title, buttons)
        {
            ShowDontAskAgain = true,
        };
        window.Content = dialogContext;
        window.ShowDialog();

        dontAsk = dialogContext.DontAskAgain;

        return dialogContext.Result;
    }

    /// <summary>
    /// Displays dialog belonging to another window.
    /// </summary>
    /// <param name="title">Dialog title.</param>
    /// <param name="defaultButton">Default button.</param>
    /// <param name="childViewModel">Content (typically <see cref="IViewModel" />).</param>
    /// <param name="setupWindow">Setup window actions.</param>
    /// <param name="buttons">Array (params) of buttons text (must be as <see cref="DialogButtons" /> enum value).</param>
    /// <param name="parentWindow">Pointer to parent window.</param>
    /// <returns>Result based on value from enum <see cref="DialogButtons" />.</returns>
    /// <example>var result = DialogService.ShowDialog("WindowTitle", DialogButtons.Cancel, ViewModel, (w)=> w.Owner = this, DialogButtons.Cancel, DialogButtons.Ok);</example>
    public static DialogResult ShowDialog(string title, DialogButtons defaultButton, object childViewModel, Action<Window> setupWindow, DialogButtons[] buttons, IntPtr parentWindow)
    {
        var window = new DialogWindow(parentWindow, title);

        return ShowDialog(title, defaultButton, childViewModel, setupWindow, buttons, window);
    }

    /// <summary>
    /// Passing no setup action makes the dialog owned by the current process window.
    /// </summary>
    public static DialogResult ShowDialog(string title, DialogButtons defaultButton, object childViewModel, DialogButtons[] buttons) => ShowDialog(title, defaultButton, childViewModel, null, buttons);

    /// <summary>
    /// Displays dialog belonging to this process.
    /// </summary>
    /// <param name="title">Dialog title.</param>
    /// <param name="defaultButton">Default button.</param>
    /// <param name="childViewModel">Content (typically <see cref="IViewModel" />).</param>
    /// <param name="setupWindow">Setup window actions.</param>
    /// <param name="buttons">Array (params) of buttons text (must be as <see cref="DialogButtons" /> enum value).</param>
    /// <returns>Result based on value from enum <see cref="DialogButtons" />.</returns>
    /// <example>var result = DialogService.ShowDialog("WindowTitle", DialogButtons.Cancel, ViewModel, (w)=> w.Owner = this, DialogButtons.Cancel, DialogButtons.Ok);</example>
    public static DialogResult ShowDialog(string title, DialogButtons defaultButton, object childViewModel, Action<Window> setupWindow, DialogButtons[] buttons)
    {
        var window = new DialogWindow(title);

        return ShowDialog(title, defaultButton, childViewModel, setupWindow, buttons, window);
    }

    public static DialogResult ShowDialog(string title, DialogButtons defaultButton, object childViewModel, Action<Window> setupWindow, DialogButtons[] buttons, out bool dontAsk)
    {
        var window = new DialogWindow(title);

        return ShowDialog(title, defaultButton, childViewModel, setupWindow, buttons, window, out dontAsk);
    }

    /// <summary>
    /// Displays modal dialog belonging to this process.
    /// </summary>
    /// <param name="title">Dialog title.</param>
    /// <param name="childViewModel">Content (typically <see cref="IViewModel" />).</param>
    /// <param name="setupWindow">Setup window actions.</param>
    /// <param name="buttons">Array (params) of buttons text (must be as <see cref="DialogButtonViewModel" />).</param>
    /// <returns>Result based on value from enum <see cref="DialogButtons" />.</returns>
    /// <example>var result = DialogService.ShowDialog("WindowTitle", new ViewModel(), (w)=> w.Owner = this, DialogButtonViewModel[] arrayButtons);</example>
    public static DialogResult ShowDialog(string title, object childViewModel, Action<Window> setupWindow, DialogButtonViewModel[] buttons)
    {
        var window = new DialogWindow(title);
        setupWindow?.Invoke(window);

        var dialogContext = new DialogViewModel(window, childViewModel, title, buttons);
        window.Content = dialogContext;
        window.ShowDialog();

        return dialogContext.Result;
    }

    public static DialogResult ShowDialogOkCancel(string title, DialogButtons defaultButton, object childViewModel, Action<Window> setupWindow = null) => ShowDialog(title, defaultButton, childViewModel, setupWindow, new[] { DialogButtons.OK, DialogButtons.Cancel });

    /// <summary>
    ///     Shows the modless loading progress dialog without cancel button.
    /// Dialog will be shown after next <param name="delayMs"></param> milliseconds are elapsed
    /// For hiding or cancelling dialog, all created tasks at current time are gratefully stopped in all services
    /// </summary>
    /// <param name="title">String title of the Dialog window</param>
    /// <param name="description">String description of the dialog action</param>
    /// <param name="delayMs">Milliseconds to delay the dialog appearance</param>
    public static void ShowLoadingProgressDialog(string title, string description = "", int delayMs = 0)
    {
        // Show failures are swallowed so a progress indicator can never break the caller's
        // operation.
        try
        {
            lock (SyncObject)
            {
                ++showDialogCounter;

                // Each show replaces any open indicator, even while the counter is above one; only
                // one indicator exists at a time.
                TryCancelAndCloseWindow();

                var tokenSource = new CancellationTokenSource();
                cancellationTokenSource = tokenSource;

                // The source is captured here, so each waiting thread checks the source of its own
                // show even after a later show replaces the field.
                DialogServiceHelper.StartDialogThread(() => LoadingProgressStartingPoint(title, description, delayMs, tokenSource));
            }
        }
        catch (System.Exception)
        {
            // ignored
        }
    }

    private static void LoadingProgressStartingPoint(
        string title,
        string description,
        int delayMs,
        CancellationTokenSource cancellationToken)
    {
        // The delay keeps short operations from flashing the indicator; a hide during the wait
        // cancels it, and the check under the lock then skips showing.
        if (delayMs > 0)
        {
            Thread.Sleep(delayMs);
        }

        lock (SyncObject)
        {
            if (cancellationToken?.IsCancellationRequested == true)
            {
                return;
            }

            // The new STA thread has no dispatcher yet; this creates one and makes awaits on this
            // thread resume on it.
            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Dispatcher.CurrentDispatcher));

            progressWindow = new DialogLoadingIndicatorPresenter(title, description);
            // Closing the window shuts down this thread's dispatcher, so Dispatcher.Run returns
            // and the thread ends.
            progressWindow.Closed += (s, e) => Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
            progressWindow.Show();

            var mainProcess = Process.GetCurrentProcess();
            var mainWindowHandle = mainProcess.MainWindowHandle;

            // MainWindowHandle is zero when the process has no visible main window; the indicator
            // is then left without an owner.
            if (mainWindowHandle != IntPtr.Zero)
            {
                new WindowInteropHelper(progressWindow).Owner = mainWindowHandle;
            }
        }

        // Pumps messages for the indicator until its Closed handler shuts the dispatcher down; if
        // the show was cancelled, this is never reached.
        Dispatcher.Run();
    }

    public static void HideLoadingProgressDialog()
    {
        try
        {
            lock (SyncObject)
            {
                // Extra hides are ignored so the counter never goes below zero.
                if (showDialogCounter > 0)
                {
                    --showDialogCounter;
                }

                if (showDialogCounter == 0)
                {
                    TryCancelAndCloseWindow();
                }
            }
        }
        catch (System.Exception)
        {
            // ignored
        }
    }

    #endregion

    private static DialogLoadingIndicatorPresenter progressWindow;
    private static CancellationTokenSource cancellationTokenSource;

    /// <summary>
    /// Must be called under SyncObject. Cancelling stops a pending delayed show; closing handles an
    /// indicator that is already visible.
    /// </summary>
    private static void TryCancelAndCloseWindow()
    {
        if (cancellationTokenSource != null)
        {
            cancellationTokenSource.Cancel();
        }

        if (progressWindow != null)
        {
            progressWindow.CloseControl();
            progressWindow = null;
        }
    }
}

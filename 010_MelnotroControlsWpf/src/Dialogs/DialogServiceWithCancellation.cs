using System;
using System.Threading;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;

namespace Melnotro.Controls.Wpf.Dialogs;

public static class DialogServiceWithCancellation
{
    private static readonly object syncObject = new();
    private static int showDialogCounter;
    private static int showDialogRun;

    /// <summary>
    /// Show loading progress dialog with <param name="viewModel"></param> async solution and cancellation token
    /// </summary>
    public static void ShowLoadingProgressDialog(ProcessViewModel viewModel)
    {
        try
        {
            lock (syncObject)
            {
                ++showDialogCounter;
                CloseProgressDialogIfOpen();
                // Each show captures its sequence number; a thread that starts after a newer show
                // or a hide sees a different run number and exits without showing.
                var currentRun = ++showDialogRun;
                cancellationTokenSource = DialogServiceHelper.StartDialogThread(() => LoadingProgressStartingPoint(viewModel, currentRun));
            }
        }
        catch (Exception)
        {
            // ignored
        }
    }

    private static void LoadingProgressStartingPoint(ProcessViewModel viewModel, int currentRun)
    {
        lock (syncObject)
        {
            // Also skips the show if the source was cancelled before this thread got the lock.
            if (cancellationTokenSource != null && cancellationTokenSource.IsCancellationRequested
                || showDialogRun != currentRun)
            {
                return;
            }

            // Cleared once shown, so a later close does not cancel this source again.
            cancellationTokenSource = null;

            SynchronizationContext.SetSynchronizationContext(new DispatcherSynchronizationContext(Dispatcher.CurrentDispatcher));

            progressWindow = new LoadingIndicatorWrapperWindow(viewModel, new DialogLoadingIndicatorPresenterWithCancellation());
            progressWindow.Closed += (s, e) => Dispatcher.CurrentDispatcher.BeginInvokeShutdown(DispatcherPriority.Background);
            // The size comes from the view model; the wrapper then centres that size over the main
            // window.
            progressWindow.Width = viewModel.Width;
            progressWindow.Height = viewModel.Height;

            progressWindow.ShowModeless();
        }

        Dispatcher.Run();
    }

    public static void HideLoadingProgressDialog()
    {
        try
        {
            lock (syncObject)
            {
                --showDialogCounter;
                ++showDialogRun;

                if (showDialogCounter < 0)
                {
                    showDialogCounter = 0;
                }

                if (showDialogCounter == 0)
                {
                    CloseProgressDialogIfOpen();
                }
            }
        }
        catch (Exception)
        {
            // ignored
        }
    }

    private static LoadingIndicatorWrapperWindow progressWindow;
    private static CancellationTokenSource cancellationTokenSource;

    /// <summary>
    /// Must be called under syncObject. If no window exists yet, it returns without cancelling, and
    /// the pending thread is stopped by the run-number check instead.
    /// </summary>
    private static void CloseProgressDialogIfOpen()
    {
        if (progressWindow == null)
        {
            return;
        }

        cancellationTokenSource?.Cancel();

        // Invoke blocks until the close has run on the indicator's own thread.
        progressWindow.Dispatcher.Invoke((MethodInvoker)(() =>
                                                         {
                                                             progressWindow?.Close();
                                                         }));
        progressWindow = null;
    }
}

/*
 * Hosts a view bound to a ProcessViewModel in a borderless, topmost window with no taskbar entry,
 * made a native child of the main window and centred over it. ShowModeless shows the window at
 * once if the main window has a usable size; otherwise a 40 ms timer retries until it does. After
 * that, a location-change hook restarts the timer on each move of the main window, so the window
 * is repositioned once after a burst of moves. Escape runs CancelCommand.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Threading;
using Application = System.Windows.Application;
using Window = System.Windows.Window;

namespace Melnotro.Controls.Wpf.Dialogs;

public class LoadingIndicatorWrapperWindow : Window
{
    #region WinApi

    private const uint WinEventOutOfContext = 0;
    private const uint EventObjectLocationchange = 0x800B;

    private const int MainWindowBorderWidth = 8;
    private readonly UserControl view;
    private readonly ProcessViewModel viewModel;
    /// <summary>
    /// Kept in a field so the delegate handed to the native hook is not garbage-collected while the
    /// hook is installed.
    /// </summary>
    private WinEventDelegate winEventDelegate;
    private IntPtr winEventHookHandle;
    private IntPtr mainWindowHandle;
    private DispatcherTimer deferredSetupWindowTimer;

    [DllImport("user32.dll", EntryPoint = "SetWinEventHook")]
    private static extern IntPtr SetWinEventHook(uint eventMin,
                                                 uint eventMax,
                                                 IntPtr hmodWinEventProc,
                                                 WinEventDelegate lpfnWinEventProc,
                                                 uint idProcess,
                                                 uint idThread,
                                                 uint dwflags);

    [DllImport("user32.dll", EntryPoint = "UnhookWinEvent")]
    private static extern bool UnhookWinEvent(IntPtr hwinEventHook);

    [DllImport("user32.dll", SetLastError = true)]
    public static extern IntPtr SetParent(
        IntPtr child,
        IntPtr newParent);

    #endregion

    #region Constructors

    public LoadingIndicatorWrapperWindow(ProcessViewModel viewModel,
        UserControl view)
    {
        this.view = view;
        this.viewModel = viewModel;
        mainWindowHandle = viewModel.MainWindowHandle;
        view.DataContext = viewModel;
        Content = view;
        VerticalContentAlignment = System.Windows.VerticalAlignment.Stretch;
        // WPF accepts AllowsTransparency only together with WindowStyle.None, which is set below
        // before the window is shown.
        AllowsTransparency = true;
        Background = (SolidColorBrush)new BrushConverter().ConvertFrom("#01FFFFFF");
        WindowStyle = WindowStyle.None;
        WindowState = WindowState.Normal;
        BorderThickness = new System.Windows.Thickness(0);
        ShowInTaskbar = false;
        Topmost = true;
        ResizeMode = ResizeMode.NoResize;
        PreviewKeyDown += WrapperWindow_PreviewKeyDown;
    }

    public void ShowModeless()
    {
        // Setup returns false without showing the window while the main window's rectangle has
        // zero width or height; the timer then retries every 40 ms.
        if (!SetupWindow())
        {
            StartDeferredSetupWindows();
        }

        // The hook is installed in both cases, so later moves of the main window also reach a
        // window that is still waiting to be shown.
        SubscribeOnWinEvents();
    }

    protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
    {
        // Stopping the timer and removing the hook here ends the callbacks that would reposition
        // this window after it has closed.
        VisualStateManager.GoToElementState(view, "Inactive", false);
        deferredSetupWindowTimer?.Stop();
        UnsubscribeWinEvents();
        base.OnClosing(e);
    }

    protected override void OnActivated(EventArgs e)
    {
        base.OnActivated(e);
        VisualStateManager.GoToElementState(view, "Active", false);
    }

    #endregion

    #region Handlers

    private void WrapperWindow_PreviewKeyDown(object sender, KeyEventArgs e)
    {
        if (e.Key == Key.Escape)
        {
            viewModel.CancelCommand?.Execute(null);
        }
    }

    #endregion

    #region Methods

    private bool SetupWindow()
    {
        SetParent();

        if (!CalculateAndSetPosition())
        {
            return false;
        }

        if (Visibility != Visibility.Visible)
        {
            Show();
        }

        return true;
    }

    private void SetParent()
    {
        var handle = new WindowInteropHelper(this).Handle;
        SetParent(handle, mainWindowHandle);
    }

    private bool CalculateAndSetPosition()
    {
        var rect = GetWindowRect(mainWindowHandle);

        if (!CheckWindowRectangle(rect))
        {
            return false;
        }

        var screenScaleFactor = DialogServiceHelper.GetScreenScaleFactor();
        // Window rectangles are in pixels and are scaled to WPF units. For example, at factor 1.0
        // a main window from (100,50) to (1100,850) is 1000 by 800, so a 400 by 200 dialog gets
        // offsets 300 and 300, and Left and Top become 400 and 350.
        var hostWindowWidth = (rect.Right - rect.Left) * screenScaleFactor;
        var hostWindowHeight = (rect.Bottom - rect.Top) * screenScaleFactor;

        var actualSize = this.GetActualSize();
        var dialogWindowWidth = actualSize.Width * screenScaleFactor;
        var dialogWindowHeight = actualSize.Height * screenScaleFactor;

        // The dialog size is truncated to whole units before the difference is halved.
        var leftOfset = (hostWindowWidth - (int)dialogWindowWidth) / 2;
        var topOfset = (hostWindowHeight - (int)dialogWindowHeight) / 2;

        var left = rect.Left * screenScaleFactor + leftOfset;
        var top = rect.Top * screenScaleFactor + topOfset;
        var windowState = WindowPlacement.GetPlacementParams(mainWindowHandle).ShowCmd;

        // When the main window's placement ShowCmd is 3, both coordinates move inward by
        // MainWindowBorderWidth (8).
        if (windowState == 3)
        {
            left += MainWindowBorderWidth;
            top += MainWindowBorderWidth;
        }

        Left = left;
        Top = top;

        return true;
    }

    private bool isSubscribedOnWinEvents;

    private void SubscribeOnWinEvents()
    {
        // Prevents a second hook from being installed if ShowModeless runs again.
        if (isSubscribedOnWinEvents)
        {
            return;
        }

        isSubscribedOnWinEvents = true;

        var processId = (uint)Process.GetCurrentProcess().Id;

        winEventDelegate = HandleLocationChanged;
        // With out-of-context flags, this process id and thread 0, the hook reports location
        // changes of every window in the process. Its callback runs on this thread, which
        // therefore needs a message loop, such as the Dispatcher.Run in
        // DialogServiceWithCancellation.
        winEventHookHandle = SetWinEventHook(EventObjectLocationchange, EventObjectLocationchange, IntPtr.Zero, winEventDelegate, processId, 0, WinEventOutOfContext);
    }

    private void UnsubscribeWinEvents()
    {
        UnhookWinEvent(winEventHookHandle);
        isSubscribedOnWinEvents = false;
    }

    private void HandleLocationChanged(IntPtr hwinEventHook, uint eventType, IntPtr hwnd, int idObject, int idChild,
        uint dweventThread, uint dwmsEventTime)
    {
        if (hwnd == IntPtr.Zero)
        {
            return;
        }

        // The hook fires for every window in the process; only moves of the main window count.
        if (hwnd != mainWindowHandle)
        {
            return;
        }

        StartDeferredSetupWindows();
    }

    private void StartDeferredSetupWindows()
    {
        deferredSetupWindowTimer?.Stop();
        // Each call stops the previous timer and starts a fresh one, so the tick arrives 40 ms
        // after the last call. The DispatcherTimer runs on the calling thread's dispatcher.
        deferredSetupWindowTimer = new DispatcherTimer();
        deferredSetupWindowTimer.Interval = TimeSpan.FromMilliseconds(40);
        deferredSetupWindowTimer.Tick += DeferredSetupWindowTimerTick;

        deferredSetupWindowTimer.Start();
    }

    private void DeferredSetupWindowTimerTick(object sender, EventArgs e)
    {
        // One-shot: a timer that is stopped after each tick repositions only once per burst. Until
        // the window is shown, the setup is retried while the main window has no usable size.
        deferredSetupWindowTimer.Stop();
        if (Visibility == Visibility.Visible)
        {
            CalculateAndSetPosition();
        }
        else if (!SetupWindow())
        {
            deferredSetupWindowTimer.Start();
        }
    }

    private bool CheckWindowRectangle(WindowPlacement.Rect rect)
    {
        var w = rect.Right - rect.Left;
        var h = rect.Bottom - rect.Top;
        // A rectangle of (0,0,0,0), for example, fails this check, so setup keeps waiting.
        return w > 0 && h > 0;
    }

    private WindowPlacement.Rect GetWindowRect(IntPtr windowHandle)
    {
        var lpRect = new WindowPlacement.Rect();
        WindowPlacement.GetWindowRect(windowHandle, ref lpRect);
        return lpRect;
    }

    /// <summary>
    /// Signature of the native WinEvent callback; HandleLocationChanged matches it.
    /// </summary>
    private delegate void WinEventDelegate(
        IntPtr hWinEventHook, uint eventType,
        IntPtr hwnd, int idObject, int idChild, uint dwEventThread, uint dwmsEventTime);

    #endregion
}

/*
 * Gives a WPF window a native owner handle, taken from the constructor argument or, by default,
 * from a titled top-level window of the current process. The parameterless constructor uses the
 * process main window if it has title text. Otherwise it enumerates the windows of the thread that
 * created that window and keeps the last visible one with a title. The callback reports its match
 * through a static field, which the lookup clears before it enumerates.
 */
using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Melnotro.Controls.Wpf;

public class ExternallyOwnedWindow : Window
{
    public delegate bool EnumWindowsCallback(IntPtr hwnd, int lParam);

    [DllImport("user32.dll", SetLastError = true)]
    private static extern uint GetWindowThreadProcessId(IntPtr hwnd, out uint lpdwProcessId);

    [DllImport("user32.dll", CharSet = CharSet.Unicode)]
    private static extern int GetWindowTextLength(IntPtr hwnd);

    [DllImport("user32")]
    private static extern bool EnumThreadWindows(uint dwthreadId, EnumWindowsCallback lpfn, IntPtr lparam);

    [DllImport("user32")]
    private static extern bool IsWindowVisible(IntPtr hwnd);

    private static IntPtr toplevelHwnd;

    public ExternallyOwnedWindow(IntPtr parentHwnd)
    {
        var interop = new WindowInteropHelper(this);
        // The native handle must exist before Owner is set, because Owner is applied to the HWND
        // and not to the WPF object.
        interop.EnsureHandle();

        interop.Owner = parentHwnd;
    }

    public ExternallyOwnedWindow() : this(GetCurrentProcessWindow())
    {
    }

    protected static IntPtr GetCurrentProcessWindow()
    {
        IntPtr hwnd = Process.GetCurrentProcess().MainWindowHandle;
        if (GetWindowTextLength(hwnd) > 0)
        {
            return hwnd;
        }

        uint processId;
        uint processThreadId = GetWindowThreadProcessId(hwnd, out processId);
        // Cleared so that a result left from an earlier lookup is not returned; if no window
        // matches, the lookup returns IntPtr.Zero.
        toplevelHwnd = IntPtr.Zero;

        EnumWindowsCallback ewcallback = new EnumWindowsCallback(CheckWindow);
        EnumThreadWindows(processThreadId, ewcallback, IntPtr.Zero);
        return toplevelHwnd;
    }

    private static bool CheckWindow(IntPtr hwnd, int lparam)
    {
        // Each match overwrites the last, so the final qualifying window in enumeration order
        // wins.
        if (IsWindowVisible(hwnd) && GetWindowTextLength(hwnd) > 0)
        {
            toplevelHwnd = hwnd;
        }
        // Returning true keeps the enumeration going through every window on the thread.
        return true;
    }
}

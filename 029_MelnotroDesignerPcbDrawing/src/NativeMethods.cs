/*
 * Declares Win32 message constants and P/Invoke entry points from user32, kernel32, gdi32 and
 * shlwapi. They cover focus, messaging, redraw control, coordinate mapping, DLL search paths, GDI
 * cleanup and natural string ordering.
 */
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;
using System.Text;

namespace Melnotro.Designer.PcbDrawing;

internal static class NativeMethods
{
    /// <summary>
    /// Sent with wParam 0 to suspend drawing of a window and with 1 to resume it.
    /// </summary>
    public const int WM_SETREDRAW = 0x0b;

    /// <summary>
    /// Window message sent to a parent when a child is created, destroyed or clicked; the low word of
    /// wParam tells which (e.g. WM_LBUTTONDOWN).
    /// </summary>
    public const int WM_PARENTNOTIFY = 0x0210;

    public const int WM_LBUTTONDOWN = 0x0201;

    [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
    public static extern nint GetActiveWindow();

    [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
    public static extern nint GetFocus();

    [DllImport("user32.dll")]
    public static extern nint SendMessage(nint hWnd, uint Msg, nint wParam, nint lParam);

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool AllocConsole();

    /// <summary>
    /// Releases a GDI object handle. Returns false when the handle is not valid.
    /// </summary>
    [DllImport("gdi32.dll")]
    public static extern bool DeleteObject(nint hObject);

    [DllImport("user32.dll", ExactSpelling = true, CharSet = CharSet.Auto)]
    public static extern bool IsChild(nint hWndParent, nint hwnd);

    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern bool SetDllDirectory(string lpPathName);

    /// <summary>
    /// Returns the number of characters copied into buf, or the required size when bufsize is too
    /// small. Zero means failure.
    /// </summary>
    [DllImport("kernel32.dll", SetLastError = true)]
    public static extern int GetDllDirectory(int bufsize, StringBuilder buf);

    /// <summary>
    /// The point is converted in place, which is why it is passed by ref.
    /// </summary>
    [DllImport("user32.dll")]
    public static extern bool ClientToScreen(nint hWnd, ref NativePoint lpPoint);

    [DllImport("user32.dll")]
    public static extern bool ScreenToClient(nint hWnd, ref NativePoint lpPoint);

    /// <summary>
    /// Compares strings treating digit runs as numbers, so "R2" sorts before "R10". Returns a
    /// negative value, zero or a positive value.
    /// </summary>
    [DllImport("shlwapi.dll", CharSet = CharSet.Unicode)]
    public static extern int StrCmpLogicalW(string psz1, string psz2);
}

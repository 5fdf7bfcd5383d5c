// Written for this part (no file held it): the Win32 calls SidePanelManager makes to keep the side panel
// beside the host's panel (window hierarchy and styles, monitors and DPI, a call-window-proc hook).
namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using System;
    using System.Runtime.InteropServices;
    using System.Text;

    /// <summary>
    /// Holds only the user32.dll and shcore.dll calls, constants and structs that those calls take,
    /// so a message, style or hook type not listed here must be added before it can be used.
    /// </summary>
    internal static class WinApi
    {
        /// <summary>
        /// The DPI that Windows treats as 100 % scaling, so a scale of dpi / 96 gives 1.0 here; a
        /// monitor at 144 DPI gives 144 / 96 = 1.5.
        /// </summary>
        public const int USER_DEFAULT_SCREEN_DPI = 96;

        /// <summary>
        /// A caller must keep this delegate referenced for as long as its hook is installed,
        /// because the marshalled function pointer does not keep the delegate alive.
        /// </summary>
        public delegate IntPtr HookProc(int code, IntPtr wParam, IntPtr lParam);

        public enum HookType
        {
            /// <summary>
            /// The hook procedure runs after a window procedure has handled a message, and its
            /// lParam points to a CWPRETSTRUCT.
            /// </summary>
            WH_CALLWNDPROCRET = 12
        }

        public enum DpiType
        {
            Effective = 0
        }

        /// <summary>
        /// These are the indexes that GetWindowLong takes to read the extended style or the normal
        /// style.
        /// </summary>
        public enum WindowLongFlags
        {
            GWL_EXSTYLE = -20,
            GWL_STYLE = -16
        }

        [Flags]
        public enum WindowStyles : uint
        {
            WS_THICKFRAME = 0x00040000,
            /// <summary>
            /// This flag sets the top bit, so the int that GetWindowLong returns is negative
            /// whenever WS_POPUP is set.
            /// </summary>
            WS_POPUP = 0x80000000
        }

        public enum WindowMessages : uint
        {
            WM_MOVE = 0x0003,
            WM_SIZE = 0x0005,
            WM_ACTIVATE = 0x0006,
            WM_SHOWWINDOW = 0x0018,
            WM_WINDOWPOSCHANGING = 0x0046,
            WM_WINDOWPOSCHANGED = 0x0047,
            WM_SIZING = 0x0214,
            WM_MOVING = 0x0216
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct RECT
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct POINT
        {
            public int X;
            public int Y;
        }

        /// <summary>
        /// Init must run before GetMonitorInfo, because the call reads Size to decide whether to
        /// fill DeviceName as well.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto)]
        public struct MonitorInfoEx
        {
            public int Size;
            public RECT Monitor;
            public RECT WorkArea;
            public uint Flags;

            /// <summary>
            /// The field holds 32 characters, and CharSet.Auto gives them the same width as the
            /// GetMonitorInfo declared with CharSet.Auto.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string DeviceName;

            public void Init()
            {
                Size = Marshal.SizeOf(typeof(MonitorInfoEx));
                DeviceName = string.Empty;
            }
        }

        /// <summary>
        /// The field order must stay as declared, because the struct is read field by field from
        /// the hook's lParam.
        /// </summary>
        [StructLayout(LayoutKind.Sequential)]
        public struct CWPRETSTRUCT
        {
            public IntPtr lResult;
            public IntPtr lParam;
            public IntPtr wParam;
            /// <summary>
            /// The enum is uint-based, so the field keeps its native size, and messages not listed
            /// still arrive as raw numbers.
            /// </summary>
            public WindowMessages message;
            public IntPtr hWnd;
        }

        [DllImport("user32.dll")]
        public static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern bool GetMonitorInfo(IntPtr hMonitor, ref MonitorInfoEx lpmi);

        [DllImport("shcore.dll")]
        private static extern int GetDpiForMonitor(IntPtr hmonitor, DpiType dpiType, out uint dpiX, out uint dpiY);

        /// <summary>
        /// The monitor's DPI; where shcore.dll has no such call (before Windows 8.1) the default DPI.
        /// </summary>
        public static void GetDpiForMonitorSafe(IntPtr hmonitor, DpiType dpiType, out uint dpiX, out uint dpiY)
        {
            try
            {
                // Zero means success; any other result falls through to the default DPI.
                if (GetDpiForMonitor(hmonitor, dpiType, out dpiX, out dpiY) == 0)
                {
                    return;
                }
            }
            catch (DllNotFoundException)
            {
            }
            catch (EntryPointNotFoundException)
            {
            }

            // This is reached on a failed call or a missing DLL or entry point, so both out values
            // are still set.
            dpiX = USER_DEFAULT_SCREEN_DPI;
            dpiY = USER_DEFAULT_SCREEN_DPI;
        }

        [DllImport("user32.dll")]
        public static extern bool IsWindowVisible(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern uint GetWindowThreadProcessId(IntPtr hWnd, out uint lpdwProcessId);

        /// <summary>
        /// With SetLastError, a zero handle's cause can be read through Marshal.GetLastWin32Error.
        /// </summary>
        [DllImport("user32.dll", SetLastError = true)]
        public static extern IntPtr SetWindowsHookEx(HookType hookType, HookProc lpfn, IntPtr hMod, uint dwThreadId);

        [DllImport("user32.dll", SetLastError = true)]
        public static extern bool UnhookWindowsHookEx(IntPtr hhk);

        /// <summary>
        /// A hook procedure returns this result so that the other hooks in the chain still run.
        /// </summary>
        [DllImport("user32.dll")]
        public static extern int CallNextHookEx(IntPtr hhk, int nCode, IntPtr wParam, IntPtr lParam);

        [DllImport("user32.dll")]
        public static extern IntPtr GetParent(IntPtr hWnd);

        [DllImport("user32.dll")]
        public static extern int GetWindowLong(IntPtr hWnd, WindowLongFlags nIndex);

        [DllImport("user32.dll")]
        public static extern bool ClientToScreen(IntPtr hWnd, ref POINT lpPoint);

        [DllImport("user32.dll")]
        public static extern bool GetClientRect(IntPtr hWnd, out RECT lpRect);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, out RECT lpRect);

        /// <summary>
        /// nMaxCount is the StringBuilder's capacity in characters, and the result is the number of
        /// characters copied, or zero on failure.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        public static extern int GetClassName(IntPtr hWnd, StringBuilder lpClassName, int nMaxCount);
    }
}

/*
 * Saves a WPF window's position as a short text and restores it later. WindowPlacement mirrors the
 * native user32 placement record field by field and wraps the calls that read and write it. The
 * extension class reads the record through GetWindowPlacement and writes it as five
 * invariant-culture integers. In reverse, TryParse rebuilds a record through Create, and
 * SetPlacement applies it to the window's handle.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Melnotro.Controls.Wpf
{
    /// <summary>
    /// The native WINDOWPLACEMENT record and the user32 calls that read and write it.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct WindowPlacement
    {
        /// <summary>
        /// Sequential layout means these fields must keep this order and these int sizes to match
        /// the native record. Length must hold the struct size before any native call; Create and
        /// GetWindowPlacement set it with Marshal.SizeOf.
        /// </summary>
        public int Length;
        public int Flags;
        public int ShowCmd;
        public Point MinPosition;
        public Point MaxPosition;
        public Rect NormalPosition;

        [StructLayout(LayoutKind.Sequential)]
        public struct Point
        {
            public int X;
            public int Y;
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct Rect
        {
            public int Left;
            public int Top;
            public int Right;
            public int Bottom;
        }

        /// <summary>
        /// A placement that shows the window normally at the given bounds.
        /// </summary>
        public static WindowPlacement Create(int left, int top, int right, int bottom)
        {
            // Flags is zero, and both MinPosition and MaxPosition are -1,-1. Only ShowCmd and
            // NormalPosition carry stored values, so a text round trip keeps just those five
            // numbers.
            return new WindowPlacement
            {
                Length = Marshal.SizeOf(typeof(WindowPlacement)),
                Flags = 0,
                ShowCmd = SwShowNormal,
                MinPosition = new Point { X = -1, Y = -1 },
                MaxPosition = new Point { X = -1, Y = -1 },
                NormalPosition = new Rect { Left = left, Top = top, Right = right, Bottom = bottom }
            };
        }

        /// <summary>
        /// The placement of a window, or a zeroed record when it cannot be read.
        /// </summary>
        public static WindowPlacement GetPlacementParams(IntPtr handle)
        {
            GetWindowPlacement(handle, out var placement);
            return placement;
        }

        internal const int SwShowNormal = 1;
        internal const int SwShowMinimized = 2;

        [DllImport("user32.dll")]
        public static extern bool SetWindowPlacement(IntPtr hWnd, [In] ref WindowPlacement lpwndpl);

        public static bool GetWindowPlacement(IntPtr hWnd, out WindowPlacement lpwndpl)
        {
            // The native call reads Length to learn the record size, so it is filled in before the
            // call, not after.
            lpwndpl = new WindowPlacement { Length = Marshal.SizeOf(typeof(WindowPlacement)) };
            return GetWindowPlacementNative(hWnd, ref lpwndpl);
        }

        [DllImport("user32.dll", EntryPoint = "GetWindowPlacement")]
        private static extern bool GetWindowPlacementNative(IntPtr hWnd, ref WindowPlacement lpwndpl);

        [DllImport("user32.dll")]
        public static extern bool GetWindowRect(IntPtr hWnd, ref Rect lpRect);
    }

    /// <summary>
    /// Stores a window's placement as text ("showCmd,left,top,right,bottom") and restores it; a
    /// window stored minimised comes back in its normal state.
    /// </summary>
    public static class WindowPlacementExtention
    {
        public static string GetPlacement(this Window window)
        {
            // WindowInteropHelper.Handle is zero while the window has no native handle yet. In
            // that case the native read fails, and an empty string is returned instead of a
            // placement text.
            var handle = new WindowInteropHelper(window).Handle;
            if (!WindowPlacement.GetWindowPlacement(handle, out var placement))
                return string.Empty;
            return Format(placement);
        }

        public static void SetPlacement(this Window window, string placementText)
        {
            // Null, malformed or out-of-range text leaves the window as it is, with no exception.
            if (!TryParse(placementText, out var placement))
                return;
            // EnsureHandle creates the native window if it does not exist yet, so a placement can
            // be applied before the window is shown.
            var handle = new WindowInteropHelper(window).EnsureHandle();
            WindowPlacement.SetWindowPlacement(handle, ref placement);
        }

        internal static string Format(WindowPlacement placement)
        {
            var r = placement.NormalPosition;
            // The order is showCmd, left, top, right, bottom. For example, ShowCmd 1 with bounds
            // 100,50,900,650 gives "1,100,50,900,650". Invariant culture keeps minus signs and
            // digits independent of the user's locale.
            return string.Join(",", new[] { placement.ShowCmd, r.Left, r.Top, r.Right, r.Bottom }
                .Select(v => v.ToString(CultureInfo.InvariantCulture)));
        }

        internal static bool TryParse(string text, out WindowPlacement placement)
        {
            placement = default;
            // Null is read as empty. Splitting an empty string gives one part, which fails the
            // count check, as do "1,2,3,4" and a trailing comma.
            var parts = (text ?? string.Empty).Split(',');
            if (parts.Length != 5) return false;
            var values = new int[5];
            for (int i = 0; i < 5; i++)
            {
                // NumberStyles.Integer accepts surrounding whitespace and a leading sign, so " -8"
                // parses. A value beyond the int range fails the whole parse.
                if (!int.TryParse(parts[i], NumberStyles.Integer, CultureInfo.InvariantCulture, out values[i]))
                    return false;
            }
            placement = WindowPlacement.Create(values[1], values[2], values[3], values[4]);
            // Only the minimised command 2 is replaced by 1. For example, "2,0,0,800,600" restores
            // as "1,0,0,800,600", while any other command value, such as 3, is kept unchanged.
            placement.ShowCmd = values[0] == WindowPlacement.SwShowMinimized ? WindowPlacement.SwShowNormal : values[0];
            return true;
        }
    }
}

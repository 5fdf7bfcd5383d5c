/*
 * Provides helpers for WPF windows: finding a templated window, saving and restoring placement
 * through the registry, and centring on a monitor. Placement text is stored under one fixed value
 * name inside the key the caller passes. Centring reads the window's restored size from the native
 * placement. It then builds a rectangle in the monitor's working area and writes it back as the
 * new native placement.
 */
using System;
using System.Windows;
using System.Windows.Interop;
using Microsoft.Win32;
using Size = System.Windows.Size;
using Forms = System.Windows.Forms;

namespace Melnotro.Controls.Wpf
{
    public static class WindowExtensions
    {
        /// <summary>
        /// Registry value name under which the placement string is kept in every key.
        /// </summary>
        private const string CWindowPlacement = "WindowPlacement";
        public static void ForWindowFromTemplate(this object templateFrameworkElement, Action<Window> action)
        {
            // The cast throws if the argument is not a FrameworkElement; the action runs only when
            // the templated parent is a Window.
            if (((FrameworkElement)templateFrameworkElement).TemplatedParent is Window window)
                action.Invoke(window);
        }
        public static IntPtr GetWindowHandle(this Window window)
        {
            var interop = new WindowInteropHelper(window);
            return interop.Handle;
        }

        public static void ApplyRegistrySettingsToTheWindow(this Window window, string argRegKeyName, double? defaultHeight = null, double? defaultWidth = null)
        {
            // Registry.GetValue returns the supplied empty string when the value is missing and
            // null when the key is missing, and both fall through to centring.
            string wndPosStr = Registry.GetValue(argRegKeyName, CWindowPlacement, string.Empty) as string;
            if (string.IsNullOrEmpty(wndPosStr))
            {
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                return;
            }
            WindowPlacementExtention.SetPlacement(window, wndPosStr);
        }
        public static bool TryApplyRegistrySettingsToTheWindow(this Window window, string argRegKeyName, double? defaultHeight = null, double? defaultWidth = null)
        {
            // Same lookup as ApplyRegistrySettingsToTheWindow, but it reports whether a saved
            // placement was applied.
            string wndPosStr = Registry.GetValue(argRegKeyName, CWindowPlacement, string.Empty) as string;
            if (string.IsNullOrEmpty(wndPosStr))
            {
                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
                return false;
            }
            WindowPlacementExtention.SetPlacement(window, wndPosStr);
            return true;
        }

        public static void SaveWindowSettings(this Window window, string argRegKeyName)
        {
            // A null window or an empty key name is ignored, so nothing is written.
            if (!string.IsNullOrEmpty(argRegKeyName) && window != null)
            {
                string wndPosStr = WindowPlacementExtention.GetPlacement(window);
                Registry.SetValue(argRegKeyName, CWindowPlacement, wndPosStr);
            }
        }

        public static void CenterWindowOnScreen(this Window window)
        {
            // The screen is picked from the window's top-left corner.
            var screen = window.CurrentScreen();
            window.CenterWindowOnScreen(screen);
        }

        public static void CenterWindowOnMouseScreen(this Window window)
        {
            var screen = Forms.Screen.FromPoint(Forms.Cursor.Position);
            window.CenterWindowOnScreen(screen);
        }

        public static void CenterWindowOnScreen(this Window window, Forms.Screen screen)
        {
            var windowSize = window.GetActualSize();

            var screenWidth = screen.WorkingArea.Width;
            var screenHeight = screen.WorkingArea.Height;

            var windowHeight = (int)windowSize.Height;
            var windowWidth = (int)windowSize.Width;

            // The offsets are equal margins inside the working area; a 1920×1040 area and an
            // 800×600 window give 560 and 220.
            var left = (screenWidth - windowWidth) / 2;
            var top = (screenHeight - windowHeight) / 2;

            var l = screen.WorkingArea.Left + left;
            var t = screen.WorkingArea.Top + top;
            // The right and bottom edges are pulled in by the same margins, so the rectangle keeps
            // the window's width and height (1920 − 2×560 = 800).
            var r = screen.WorkingArea.Right - left;
            var b = screen.WorkingArea.Bottom - top;

            window.SetPosition(l, t, r, b);
        }

        public static void SetPosition(this Window window, int left, int top, int right, int bottom)
        {
            var windowInteropHelper = new WindowInteropHelper(window);
            // EnsureHandle creates the HWND if needed, so this also works before the window is
            // shown.
            var handle = windowInteropHelper.EnsureHandle();
            var placement = WindowPlacement.Create(left, top, right, bottom);

            WindowPlacement.SetWindowPlacement(handle, ref placement);
        }

        public static Size GetActualSize(this Window window)
        {
            var windowInteropHelper = new WindowInteropHelper(window);
            // Returns Size.Empty when the native placement cannot be read.
            if (!WindowPlacement.GetWindowPlacement(windowInteropHelper.EnsureHandle(), out var placement))
                return Size.Empty;

            // The normal position is the restored rectangle, so the size is the same whether the
            // window is currently maximised or minimised.
            var width = placement.NormalPosition.Right - placement.NormalPosition.Left;
            var height = placement.NormalPosition.Bottom - placement.NormalPosition.Top;
            return new Size(width, height);
        }

        public static Forms.Screen CurrentScreen(this Window window)
        {
            // Left and Top are in device-independent units, while Screen.FromPoint expects device
            // pixels.
            var corner = new Point(window.Left, window.Top);
            var source = PresentationSource.FromVisual(window);
            // Without a presentation source, for example before the window is shown, the corner is
            // used untransformed.
            if (source?.CompositionTarget != null)
                corner = source.CompositionTarget.TransformToDevice.Transform(corner);
            return Forms.Screen.FromPoint(new System.Drawing.Point((int)corner.X, (int)corner.Y));
        }
    }

}

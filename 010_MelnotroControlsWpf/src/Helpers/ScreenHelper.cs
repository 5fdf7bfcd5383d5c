/*
 * Win32 interop for placing windows and reading monitor DPI. SetWindowCenterLocation reads the
 * window's rectangle and the nearest monitor's bounds, computes a centered position in the working
 * area, and moves the window without resizing it or changing its z-order. GetDpiScaleForMonitor
 * switches the thread's DPI awareness while it reads the effective DPI, then restores the previous
 * context in a finally block.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;
using System.Windows.Interop;

namespace Melnotro.Controls.Wpf.Helpers;

public static class ScreenHelper
{
	/// <summary>
	/// Awareness context set on the thread while monitor DPI is read.
	/// </summary>
	private static readonly IntPtr monitorAwareContext = new(-4);

	private const uint MONITOR_DEFAULTTONEAREST = 2;
	private const uint SWP_NOSIZE = 0x0001;
	private const uint SWP_NOZORDER = 0x0004;

	[StructLayout(LayoutKind.Sequential)]
	public struct MONITORINFO
	{
		/// <summary>
		/// GetMonitorInfo requires this to hold the struct size before the call.
		/// </summary>
		public int CountOfBytes;
		public RECT Monitor;
		public RECT WorkingArea;
		public uint Flags;
	}

	private enum MonitorDpiType
	{
		MDT_EFFECTIVE_DPI = 0,
		MDT_ANGULAR_DPI = 1,
		MDT_RAW_DPI = 2
	}

	public struct RECT
	{
		public int Left;
		public int Top;
		public int Right;
		public int Bottom;
	}

	[DllImport("Shcore.dll", EntryPoint = "GetDpiForMonitor")]
	private static extern int GetDpiForMonitor(IntPtr hMonitor, MonitorDpiType dpiType,
		out uint dpiX, out uint dpiY);

	[DllImport("user32.dll", EntryPoint = "MonitorFromWindow")]
	private static extern IntPtr MonitorFromWindow(IntPtr hwnd, uint dwFlags);

	[DllImport("user32.dll", EntryPoint = "GetMonitorInfo")]
	private static extern IntPtr GetMonitorInfo(IntPtr hMonitor, ref MONITORINFO monitorInfo);

	[DllImport("user32.dll", EntryPoint = "SetThreadDpiAwarenessContext")]
	private static extern IntPtr SetThreadDpiAwarenessContext(IntPtr dpiContext);

	[DllImport("user32.dll", EntryPoint = "GetWindowRect")]
	private static extern IntPtr GetWindowRect(IntPtr hWnd, out RECT windowRect);

	[DllImport("user32.dll", EntryPoint = "SetWindowPos")]
	private static extern bool SetWindowPos(
		IntPtr hWnd,
		IntPtr hWndInsertAfter,
		int X,
		int Y,
		int cx,
		int cy,
		uint uFlags);

	public static void SetWindowCenterLocation(Window window)
	{
		var windowHandle = new WindowInteropHelper(window).Handle;

		_ = GetWindowRect(windowHandle, out RECT windowRect);

		var monitorHandle = MonitorFromWindow(windowHandle, MONITOR_DEFAULTTONEAREST);
		var monitorInfo = new MONITORINFO
		{
			CountOfBytes = Marshal.SizeOf(
				new MONITORINFO())
		};

		_ = GetMonitorInfo(monitorHandle, ref monitorInfo);

		var screenWidth = monitorInfo.WorkingArea.Right - monitorInfo.Monitor.Left;
		var screenHeight = monitorInfo.WorkingArea.Bottom - monitorInfo.Monitor.Top;
		var windowWidth = windowRect.Right - windowRect.Left;
		var windowHeight = windowRect.Bottom - windowRect.Top;

		// A window wider than the area is pinned to the left edge. Otherwise, with the monitor and
		// working area both starting at 0 and 1920 wide, an 800-wide window gets posX = 0 + (1920
		// - 800) / 2 = 560.
		var posX = windowWidth > screenWidth
			? monitorInfo.WorkingArea.Left
			: monitorInfo.WorkingArea.Left + ((screenWidth - windowWidth) / 2);
		var posY = windowHeight > screenHeight
			? monitorInfo.WorkingArea.Top
			: monitorInfo.WorkingArea.Top + ((screenHeight - windowHeight) / 2);

		// SWP_NOSIZE makes the zero width and height be ignored, and SWP_NOZORDER keeps the
		// current stacking order.
		_ = SetWindowPos(windowHandle, IntPtr.Zero, posX, posY, 0, 0, SWP_NOSIZE | SWP_NOZORDER);
	}

	private static double GetDpiScaleForMonitor(IntPtr windowHandle)
	{
		var prevCtx = SetThreadDpiAwarenessContext(monitorAwareContext);
		try
		{
			var monitorHandle = MonitorFromWindow(windowHandle, MONITOR_DEFAULTTONEAREST);
			_ = GetDpiForMonitor(monitorHandle, MonitorDpiType.MDT_EFFECTIVE_DPI,
				out var dpiX, out _);

			const double defaultDpi = 96.0;

			// Scale relative to 96 DPI, e.g. an effective DPI of 144 gives 1.5.
			return dpiX / defaultDpi;
		}
		finally
		{
			_ = SetThreadDpiAwarenessContext(prevCtx);
		}
	}
}

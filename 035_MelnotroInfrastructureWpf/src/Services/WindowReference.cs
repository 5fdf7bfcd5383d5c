/*
 * Holds either a WPF window or a native window handle and makes it the owner of another window,
 * centering that window over it.
 */
using Melnotro.Infrastructure.Wpf.Extensions;
using System;
using System.Windows;

namespace Melnotro.Infrastructure.Wpf.Services
{
    public class WindowReference : IWindowReference
    {
        public WindowReference(Window window)
        {
            Window = window;
        }

        public WindowReference(IntPtr windowHandle)
        {
            WindowHandle = windowHandle;
        }

        public Window Window { get; }
        public IntPtr WindowHandle { get; }

        public void SetAsOwnerFor(Window window)
        {
            // A WPF window is set directly as owner, and a handle alone goes through the
            // SetOwnerWindow extension. With neither, the window is centered on the screen
            // instead.
            if (Window != null || WindowHandle != IntPtr.Zero)
            {
                if (Window != null)
                {
                    window.Owner = Window;
                }
                else
                {
                    window.SetOwnerWindow(WindowHandle);
                }

                window.WindowStartupLocation = WindowStartupLocation.CenterOwner;
            }
            else
            {
                window.WindowStartupLocation = WindowStartupLocation.CenterScreen;
            }
        }
    }
}

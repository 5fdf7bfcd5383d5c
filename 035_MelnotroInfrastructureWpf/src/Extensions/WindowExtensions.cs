using System;
using System.Windows;
using System.Windows.Interop;

namespace Melnotro.Infrastructure.Wpf.Extensions
{
    public static class WindowExtensions
    {
        /// <summary>
        /// Makes the window with the given handle (which need not be a WPF window) the owner of
        /// this window.
        /// </summary>
        public static void SetOwnerWindow(this Window window, IntPtr ownerHandle)
        {
            new WindowInteropHelper(window).Owner = ownerHandle;
        }
    }
}

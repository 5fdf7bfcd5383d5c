using System;
using System.Windows.Forms;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.UI
{
    /// <summary>
    /// Simple wrapper to pass window handle to faked dialog owner.
    /// </summary>
    public class NativeWindowWrapper : IWin32Window
    {
        /// <summary>
        /// This class wraps a raw handle so it can be used as a WinForms dialog owner. It does not
        /// own the window and never closes it.
        /// </summary>
        private IntPtr hwnd;

        /// <summary>
        /// Constructor for wrapping a window.
        /// </summary>
        /// <param name="handle">The handle to a currently open window.</param>
        public NativeWindowWrapper(int handle) : this(new IntPtr(handle))
        {
        }

        /// <summary>
        /// Constructor for wrapping a window.
        /// </summary>
        /// <param name="handle">The handle to a currently open window.</param>
        public NativeWindowWrapper(IntPtr handle)
        {
            hwnd = handle;
        }

        /// <summary>
        /// Handle to the window.
        /// </summary>
        public IntPtr Handle
        {
            get
            {
                return hwnd;
            }
        }
    }
}

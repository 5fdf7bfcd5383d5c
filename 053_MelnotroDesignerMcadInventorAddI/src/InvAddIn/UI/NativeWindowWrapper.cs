/*
 * Wraps a raw native window handle as an IWin32Window, so it can be passed where Windows Forms
 * expects a window.
 */
using System.Windows.Forms;

namespace InvAddIn.UI
{
    public class NativeWindowWrapper : IWin32Window
    {
        private System.IntPtr hwnd;

        /// <summary>
        /// An int handle is widened to IntPtr and passed to the other constructor.
        /// </summary>
        public NativeWindowWrapper(int handle) : this(new System.IntPtr(handle))
        {
        }

        public NativeWindowWrapper(System.IntPtr handle)
        {
            this.hwnd = handle;
        }

        public System.IntPtr Handle
        {
            get { return this.hwnd; }
        }

    }
}

/*
 * COM contract for a form that sits inside a window owned by the other side. The holder is handed
 * in through SetParentWindow, and the form is told when that parent window is created and
 * destroyed. After that, its bounds, caption, handle, visibility and focus are driven through
 * these methods.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Base
{
    [ComVisible(true)]
    [Guid("85961389-4EF1-4825-837C-ACB084EAD26D")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IExternalForm
    {
        void SetParentWindow([In, MarshalAs(UnmanagedType.Interface)] IExternalFormHolder argParentWindow);

        void ParentWindowCreated();

        void ParentWindowDestroyed();     

        /// <summary>
        /// Bounds come back through the four ref arguments instead of a return value.
        /// </summary>
        void GetBounds(ref int argLeft, ref int argTop, ref int argWidth, ref int argHeight);

        [return: MarshalAs(UnmanagedType.BStr)]
        string GetCaption();

        IntPtr GetHandle();

        void Hide();

        void SetBounds(int argLeft, int argTop, int argWidth, int argHeight);

        void SetFocus();

        void Show();

        void FocusFirstTabStop();
    }
}

/*
 * Container side of an external form: it supplies the parent window handle, takes the dialog's
 * handle and refreshes the caption on request.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Base
{
    [ComVisible(true)]
    [Guid("4BAA917E-1FFF-4381-9A43-24952D1796B1")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IExternalFormHolder
    {
        IntPtr GetParentWindow();

        void SetDialogHandle(IntPtr argHandle);

        void UpdateCaption();

    }
}

/*
 * COM contract that exposes a native window handle together with the visual controller attached to
 * it, returned as a COM interface.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Base
{
    [ComVisible(true)]
    [Guid("335FADD8-7650-4A3C-9F0D-CDF62ED99020")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHwndSource
    {
        IntPtr Handle();

        [return: MarshalAs(UnmanagedType.Interface)]
        Controls.IVisualController GetController();
    }
}

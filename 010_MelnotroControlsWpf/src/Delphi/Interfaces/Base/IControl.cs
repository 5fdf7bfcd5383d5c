/*
 * COM contract, based on IUnknown, for showing, hiding, enabling and disabling a control. Each
 * boolean crosses the boundary as a one-byte value (I1), both as an argument and as a return
 * value.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Base
{
    [ComVisible(true)]
    [Guid("35D5AAD3-DEDC-49D8-B05C-96A4E767D3DC")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IControl
    {
        [return: MarshalAs(UnmanagedType.I1)]
        bool GetVisible();

        void SetVisible([MarshalAs(UnmanagedType.I1)]bool value);

        [return: MarshalAs(UnmanagedType.I1)]
        bool GetEnabled();

        void SetEnabled([MarshalAs(UnmanagedType.I1)]bool value);
    }
}

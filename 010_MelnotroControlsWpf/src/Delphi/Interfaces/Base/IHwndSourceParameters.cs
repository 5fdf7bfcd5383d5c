/*
 * COM contract that supplies the settings for creating a hosted window. These are a BSTR name, the
 * position, the size and the parent window handle, each read through its own method.
 */
using System;
using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Delphi.Interfaces.Base
{
    [ComVisible(true)]
    [Guid("7EC7A53C-4B0F-4F37-BC22-6F78CA399046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IHwndSourceParameters
    {
        [return: MarshalAs(UnmanagedType.BStr)]
        string Name();

        int PositionX();

        int PositionY();

        int Height();

        int Width();

        IntPtr ParentWindow();
    }
}

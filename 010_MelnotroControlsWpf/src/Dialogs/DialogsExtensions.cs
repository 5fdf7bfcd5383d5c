using System;
using System.Runtime.InteropServices;

namespace Melnotro.Controls.Wpf.Dialogs;

/// <summary>
/// Raw user32 window style access; Ws flags combine with bitwise OR before SetWindowLong.
/// </summary>
public static class DialogsExtensions
{
    /// <summary>
    /// Used for <see cref="SetWindowLong"/>. I have no idea what these do, as the
    /// Microsoft documentation on these is next-to-useless.
    /// Also, https://stackoverflow.com/questions/31979121/2-overloads-with-different-signature-could-have-same-raw-string-in-csharp
    /// explains why the entry point doesn't end in Ptr, because otherwise we get the exception 
    /// "2 overloads with different signature could have same raw string in c#"
    /// </summary>
    public const int WsExLayered = 0x00080000, WsExTransparent = 0x00000020, WsChild = unchecked((int)0x40000000), WsClipSiblings = 0x04000000; // ws_style
    /// <summary>
    /// Negative indexes choose the slot: -20 extended style, -16 style, -8 parent handle. WsEx
    /// flags belong with GwlExstyle, Ws flags with GwlStyle.
    /// </summary>
    public const int GwlExstyle = -20, GwlStyle = -16, GwlHwndparent = -8; // GetWindowLong/SetWindowLong

    /// <summary>
    /// Uses winapi to get the window style. (winapi is close to C and low-level)
    /// Note that index is GwlExstyle, GwlHwndparent or GwlStyle
    /// </summary>
    [DllImport("user32.dll")]
    public static extern int GetWindowLong(IntPtr hwnd, int index);

    /// <summary>
    /// Uses winapi to set the window style. (winapi is close to C and low-level)
    /// </summary>
    [DllImport("user32.dll")]
    public static extern int SetWindowLong(IntPtr hwnd, int index, int newStyle);
}

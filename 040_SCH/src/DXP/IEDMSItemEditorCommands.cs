/*
 * Declares a dispatch-only COM contract for two commands. Each takes an untyped view and a
 * parameter string passed by ref.
 */
namespace DXP
{
using System;
using System.Runtime.InteropServices;
using System.ComponentModel;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IEDMSItemEditorCommands
{
    /// <summary>
    /// argParameters is passed by ref, so the implementer may replace the caller's string.
    /// </summary>
    [DispId(1994)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Command_LinkToReleaseVault(object argView, ref string argParameters);

    [DispId(1995)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void Command_ReleaseToVault(object argView, ref string argParameters);
}
}

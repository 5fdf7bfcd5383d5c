/*
 * Declares a second dispatch contract holding only the DispId 6770 setter, with the same Guid as
 * IClient, so any object castable to one is castable to the other.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace DXP;

[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
[Guid("00020400-0000-0000-C000-000000000046")]
[ComImport]
public interface IClient2
{
    [DispId(6770)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetInternalOptions([MarshalAs(UnmanagedType.IDispatch)] [In] object argValue);
}

/*
 * Declares a dispatch interface that reports whether printed electronics apply, with the related
 * object returned untyped by a hidden member.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PrintedElectronics
{
    [DispId(0x7F314)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object  Internal_GetPrintedElectronics();

    [DispId(0x7F4DC)]
    bool  IsPrintedElectronics();
}

/*
 * Offers two hidden dispatch calls, Internal_FirstPart and Internal_NextPart. Each hands back a
 * mesh part as an untyped object for the caller to cast.
 */
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_MeshPartIterator
{
    [DispId(510519)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_FirstPart();

    [DispId(510520)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_NextPart();
}

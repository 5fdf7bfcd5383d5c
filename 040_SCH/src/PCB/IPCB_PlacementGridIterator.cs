/*
 * Adds hidden First and Next calls to the filtered placement iterator, and both return an untyped
 * object that the caller casts to the interface it expects.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PlacementGridIterator : IPCB_PlacementIterator
{
    [DispId(524333)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_First();

    [DispId(524334)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_Next();
}

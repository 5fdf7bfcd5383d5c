/*
 * Holds the outcome of clipping polygon and region shapes through three hidden getters, for new
 * primitives, cutouts and inoperable primitives, and each returns an untyped object for the caller
 * to cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PolyRegShapesClipResult
{
    [DispId(521486)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetNewPrims();

    [DispId(521487)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetCutouts();

    [DispId(521488)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetInoperablePrims();
}

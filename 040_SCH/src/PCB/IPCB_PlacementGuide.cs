/*
 * Base contract that the placement grids, guide lines and snap points inherit: a colour getter and
 * setter pair, an MCAD-source flag, and a hidden owner-board getter that returns object for the
 * caller to cast.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PlacementGuide
{
    [DispId(524279)]
    uint GetProperty_Color();

    [DispId(524280)]
    void SetProperty_Color(uint argValue);

    [DispId(524281)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetOwnerBoard();

    [DispId(524339)]
    bool GetProperty_IsMCADSource();
}

/*
 * A snap point guide adds only an integer X/Y pair to the shared guide members, and its accessors
 * have DispIds distinct from the guide line's X/Y.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PlacementGuideSnapPoint : IPCB_RealPlacementGuide, IPCB_PlacementGuide
{
    [DispId(524329)]
    int GetProperty_X();

    [DispId(524330)]
    int GetProperty_Y();

    [DispId(524331)]
    void SetProperty_X(int argValue);

    [DispId(524332)]
    void SetProperty_Y(int argValue);
}

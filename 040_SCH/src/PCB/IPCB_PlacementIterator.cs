/*
 * Holds filter switches for placement iteration, with a separate bool setter each for grids,
 * static guides and dynamic guides; IPCB_PlacementGridIterator builds on these filters.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PlacementIterator
{
    [DispId(524296)]
    void SetFilter_IncludeGrids(bool argValue);

    [DispId(524297)]
    void SetFilter_IncludeStaticGuides(bool argValue);

    [DispId(524298)]
    void SetFilter_IncludeDynamicGuides(bool argValue);
}

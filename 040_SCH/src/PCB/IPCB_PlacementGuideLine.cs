/*
 * Describes a placement guide line by an integer X/Y position plus tests for vertical, horizontal,
 * plus-45 and minus-45 orientation, and inherits colour and owner board from IPCB_PlacementGuide.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PlacementGuideLine : IPCB_RealPlacementGuide, IPCB_PlacementGuide
{
    /// <summary>
    /// X and Y are integer board coordinates, unlike the double steps and radii of the polar grid,
    /// and they are also written together through SetOrigin and MoveOriginTo below.
    /// </summary>
    [DispId(524319)]
    int GetProperty_X();

    [DispId(524320)]
    int GetProperty_Y();

    [DispId(524321)]
    void SetProperty_X(int argValue);

    [DispId(524322)]
    void SetProperty_Y(int argValue);

    [DispId(524323)]
    void SetOrigin(int argx, int argy);

    [DispId(524324)]
    void MoveOriginTo(int argX, int argY);

    [DispId(524325)]
    bool IsVertical();

    [DispId(524326)]
    bool IsHorizontal();

    [DispId(524327)]
    bool IsPlus45Degrees();

    [DispId(524328)]
    bool IsMinus45Degrees();
}

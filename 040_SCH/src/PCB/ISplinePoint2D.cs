/*
 * Holds one 2D point read as double X and Y, the element type that IPointList and ISpline use.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface ISplinePoint2D
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISplinePoint2D
{
    [DispId(504405)]
    Double GetX();

    [DispId(504407)]
    Double GetY();
}

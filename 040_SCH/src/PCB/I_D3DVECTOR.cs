/*
 * Reads a three-component vector as single-precision floats X, Y and Z through late-bound
 * IDispatch getters.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface I_D3DVECTOR
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface I_D3DVECTOR
{
    [DispId(504377)]
    Single GetX();

    [DispId(504379)]
    Single GetY();

    [DispId(504381)]
    Single GetZ();
}

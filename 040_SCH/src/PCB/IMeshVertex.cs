/*
 * One mesh vertex with X, Y and Z as single-precision float, not double, read late-bound by
 * DispId.
 */
using System;
using System.Runtime.InteropServices;

namespace PCB
{
    [InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    [Guid("00020400-0000-0000-C000-000000000046")]
    public interface IMeshVertex
    {
        [DispId(525954)]
        float GetX();

        [DispId(525952)]
        float GetY();

        [DispId(525957)]
        float GetZ();
    }
}

/*
 * Compares two primitives passed as untyped objects: one hidden call returns an int distance that
 * ignores layer, and the other returns a bool for whether copper connects them.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PrimPrim
{
    [DispId(520681)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    int PrimPrimDistance_IgnoreLayer(object argPrimitive1, object argPrimitive2);

    [DispId(522015)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool ArePrimsConnectedByCopper(object argPrimitive1, object argPrimitive2);
}

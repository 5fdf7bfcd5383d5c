/*
 * Exposes a set of polygonal shapes by index: ShapeCount gives how many there are,
 * Internal_GetState_Shape returns each one as an untyped object, and ShapeIsHole flags whether
 * that index is a hole.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PolygonalShapesWithHoles
{
    [DispId(529421)]
    int GetState_ShapeCount();

    [DispId(529418)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    object Internal_GetState_Shape(int argI);

    [DispId(529413)]
    bool GetState_ShapeIsHole(int argI);
}

/*
 * Reads one polygon segment through IDispatch getters: a TPolySegmentType kind, integer Vx, Vy,
 * Cx, Cy and radius values, and two angles returned as doubles rather than integers.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface IPolySegment
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPolySegment
{
    [DispId(504281)]
    TPolySegmentType GetKind();

    [DispId(504283)]
    Int32 GetVx();

    [DispId(504285)]
    Int32 GetVy();

    [DispId(504287)]
    Int32 GetCx();

    [DispId(504289)]
    Int32 GetCy();

    [DispId(504291)]
    Int32 GetRadius();

    [DispId(504293)]
    Double GetAngle1();

    [DispId(504295)]
    Double GetAngle2();
}

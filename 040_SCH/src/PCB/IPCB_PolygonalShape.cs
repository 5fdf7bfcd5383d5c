/*
 * Edits one polygonal outline held as a counted list of indexed IPolySegment entries. It supports
 * insert and delete at an index, point-count changes, closing the last point, a bounding rectangle
 * and a clockwise-winding test.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace PCB;

[Guid("00020400-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPCB_PolygonalShape
{
    /// <summary>
    /// The DispIds here do not follow declaration order (529414, 529415, 529422, 529420, 529419),
    /// so a member's number cannot be worked out from its position.
    /// </summary>
    [DispId(529414)]
    int GetState_ShapeSegmentCount();

    [DispId(529415)]
    void SetState_ShapeSegmentCount(int argValue);

    [DispId(529422)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IPolySegment Internal_GetState_ShapeSegment(int argI);

    [DispId(529420)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    void SetState_ShapeSegment(int argI, IPolySegment argValue);

    [DispId(529419)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    IPolySegment Internal_InsertSegmentAt(int argIndex);

    [DispId(529417)]
    void DeleteSegmentAt(int argIndex);

    [DispId(530385)]
    void IncrementPointCount();

    [DispId(530386)]
    void DecrementPointCount();

    [DispId(530384)]
    void SetState_PointCount(int argNewPointCount);

    [DispId(530387)]
    void CloseLastPoint();

    /// <summary>
    /// The ICoordRect is passed by ref and a bool is returned, so the rectangle comes back through
    /// the argument and not the result.
    /// </summary>
    [DispId(530181)]
    [EditorBrowsable(EditorBrowsableState.Never)]
    bool BoundingRectangle(ref ICoordRect argRect);

    [DispId(530408)]
    bool IsClockWise();
}

/*
 * Edits an indexed list of 2D spline points over IDispatch: the count can be set outright, and
 * points can be replaced by index, appended, or written as raw X and Y doubles.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface IPointList
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface IPointList
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(506193)]
    void SetValue(UInt32 argIndex, ISplinePoint2D argvalue);

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(506194)]
    ISplinePoint2D Internal_GetValue(UInt32 argIndex);

    [DispId(506195)]
    void SetCount(UInt32 argvalue);

    [DispId(506196)]
    UInt32 GetCount();

    /// <summary>
    /// Hidden from editor completion, like SetValue and Internal_GetValue, yet still callable by
    /// DispId.
    /// </summary>
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(506197)]
    void Add(ISplinePoint2D argvalue);

    [DispId(506198)]
    void SetPoint(UInt32 argIndex, Double argX, Double argY);
}

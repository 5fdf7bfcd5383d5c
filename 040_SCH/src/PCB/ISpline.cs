/*
 * Evaluates a spline at parameter t over IDispatch, returning a point from Internal_Evaluate or a
 * curvature value; ContinousDomains takes its knots as an untyped Object.
 */
namespace PCB;

using System;
using System.Runtime.InteropServices;

// Interface ISpline
[Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
public interface ISpline
{
    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(506209)]
    ISplinePoint2D Internal_Evaluate(Double argt);

    [DispId(506210)]
    Double Curvature(Double argt);

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Never)]
    [DispId(506211)]
    void ContinousDomains(Object argKnots);
}

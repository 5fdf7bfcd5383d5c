/*
 * Lists the curve kinds a 3D shape edge can have, from lines and conics to Bezier and B-spline
 * curves, plus a catch-all.
 */
using System.ComponentModel;

namespace Melnotro.Designer.PcbDrawing;

public enum PCB3D_EdgeCurveType
{
    Curve_Line = 0,
    Curve_Circle = 1,
    Curve_Ellipse = 2,
    Curve_Hyperbola = 3,
    Curve_Parabola = 4,
    Curve_BezierCurve = 5,
    Curve_BSplineCurve = 6,
    Curve_OtherCurve = 7,
}

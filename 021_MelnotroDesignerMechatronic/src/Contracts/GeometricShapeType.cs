using System.Xml.Serialization;
namespace Melnotro.Designer.Mechatronic.Contracts
{
    /// <summary>
    /// Kinds of geometric shape; member order fixes the underlying integer values.
    /// </summary>
    public enum GeometricShapeType
    {
        Arc,
        BSpline,
        Circle,
        Complex,
        Ellipse,
        EllipticalArc,
        Parabola,
        Polyline,
        ArcSimple,
        Empty,
        Line,
        Rect,
        ThreeDArc,

        // Other names callers use for the kinds above; the same values, so a switch or test on
        // either name matches the shape.
        Bezier = BSpline,
        ComplexShape = Complex,
        EllipseArc = EllipticalArc,
        ArcShape = Arc,
        ARC = Arc,
        BSplineShape = BSpline,
        BSPLINE = BSpline,
        CircleShape = Circle,
        CIRCLE = Circle,
        EllipseShape = Ellipse,
        ELLIPSE = Ellipse,
        EllipticalArcShape = EllipticalArc,
        ELLIPTICALARC = EllipticalArc,
        PARABOLA = Parabola,
        PolylineShape = Polyline,
        POLYLINE = Polyline,
        PolyLine = Polyline,
        // 046 and 051 read these as polyline shapes, 027 a hole's round shape as Circular.
        OutlinePolyline = Polyline,
        PolyPolylineBegins = Polyline,
        Circular = Circle
    }
}

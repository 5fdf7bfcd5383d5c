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
        ARC,
        ArcShape,
        BSPLINE,
        BSplineShape,
        CIRCLE,
        CircleShape,
        Circular,
        ELLIPSE,
        ELLIPTICALARC,
        EllipseShape,
        EllipticalArcShape,
        Empty,
        Line,
        OutlinePolyline,
        PARABOLA,
        POLYLINE,
        PolyLine,
        PolyPolylineBegins,
        PolylineShape,
        Rect,
        ThreeDArc,

        // Other names callers use for the kinds above; the same values, so a switch or test on
        // either name matches the shape.
        Bezier = BSpline,
        ComplexShape = Complex,
        EllipseArc = EllipticalArc
    }
}

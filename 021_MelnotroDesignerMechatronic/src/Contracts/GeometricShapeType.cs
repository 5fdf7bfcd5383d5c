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
        Bezier,
        CIRCLE,
        CircleShape,
        Circular,
        ComplexShape,
        ELLIPSE,
        ELLIPTICALARC,
        EllipseArc,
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
        ThreeDArc
    }
}

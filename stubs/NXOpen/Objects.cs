// Plain stand-in for the NX program's .NET API: model objects (bodies, faces, edges, curves, points, planes,
// directions, coordinate systems, expressions, sections and selection rules) and the part collections that make
// them. Curves keep their defining points; bodies keep their faces and the feature that made them. There is no
// solid modeller: a body's faces are the ones its feature declared.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NXOpen
{
    public class Body : DisplayableObject
    {
        internal readonly List<Face> faces = new List<Face>();

        internal Body() { }

        public bool IsSheetBody { get; internal set; }

        public bool IsSolidBody => !IsSheetBody;

        public int Translucency { get; set; }

        public Features.Feature OwningFeature { get; internal set; }

        /// <summary>A feature's body goes by the feature's identifier.</summary>
        public override string JournalIdentifier => OwningFeature?.JournalIdentifier ?? base.JournalIdentifier;

        public Face[] GetFaces() => faces.ToArray();

        public Edge[] GetEdges() => faces.SelectMany(f => f.GetEdges()).Distinct().ToArray();

        public Features.Feature[] GetFeatures() => OwningFeature == null ? new Features.Feature[0] : new[] { OwningFeature };

        internal Face AddFace(Face.FaceType type, IEnumerable<Edge> edges)
        {
            var face = new Face(this, type, edges);
            faces.Add(face);
            return face;
        }
    }

    public class Face : DisplayableObject
    {
        public enum FaceType { Undefined, Planar, Cylindrical, Conical, Spherical, SurfaceOfRevolution, Parametric, Blending, Offset, Swept, Convergent }

        internal readonly List<Edge> edges;

        internal Face(Body body, FaceType type, IEnumerable<Edge> edges)
        {
            Body = body;
            SolidFaceType = type;
            this.edges = edges?.ToList() ?? new List<Edge>();
            OwningPart = body?.OwningPart;
        }

        public Body GetBody() => Body;

        public Body Body { get; }

        public FaceType SolidFaceType { get; }

        public Edge[] GetEdges() => edges.ToArray();
    }

    public class Edge : DisplayableObject, ICurve, IBaseCurve
    {
        public enum EdgeType { Undefined, Linear, Circular, Elliptical, Intersection, Spline, SpCurve, Foreign, ConstantParameter, TrimmedCurve, Convergent }

        internal Edge(Point3d start, Point3d end, EdgeType type)
        {
            Start = start;
            End = end;
            SolidEdgeType = type;
        }

        internal Point3d Start { get; }

        internal Point3d End { get; }

        public EdgeType SolidEdgeType { get; }

        public void GetVertices(out Point3d vertex1, out Point3d vertex2)
        {
            vertex1 = Start;
            vertex2 = End;
        }

        /// <summary>
        /// Every edge type measures as the straight distance between its two vertices here, so a
        /// circular or spline edge gives its chord; NX gives the length along the edge's curve. A
        /// half-circle edge of radius 10 returns 20 here, not about 31.4.
        /// </summary>
        public double GetLength() => Distance(Start, End);

        internal static double Distance(Point3d a, Point3d b) => Math.Sqrt((a.X - b.X) * (a.X - b.X) + (a.Y - b.Y) * (a.Y - b.Y) + (a.Z - b.Z) * (a.Z - b.Z));

        public CurveLocation[] GetLocations() => new[]
        {
            new CurveLocation { Type = CurveLocationType.Start, Location = Start },
            new CurveLocation { Type = CurveLocationType.ArcLength50, Location = new Point3d((Start.X + End.X) / 2, (Start.Y + End.Y) / 2, (Start.Z + End.Z) / 2) },
            new CurveLocation { Type = CurveLocationType.End, Location = End },
        };
    }

    public enum CurveLocationType { Start, End, ArcLength25, ArcLength50, ArcLength75, Center }

    public struct CurveLocation
    {
        public CurveLocationType Type;
        public Point3d Location;
    }

    public interface IBaseCurve
    {
        double GetLength();
    }

    public abstract class Curve : SmartObject, IBaseCurve, ICurve
    {
        public abstract double GetLength();

        public abstract Point3d StartPoint { get; }

        public abstract Point3d EndPoint { get; }

        public virtual CurveLocation[] GetLocations() => new[]
        {
            new CurveLocation { Type = CurveLocationType.Start, Location = StartPoint },
            new CurveLocation { Type = CurveLocationType.ArcLength50, Location = PointAt(0.5) },
            new CurveLocation { Type = CurveLocationType.End, Location = EndPoint },
        };

        internal abstract Point3d PointAt(double fraction);

        internal Point3d PointAtFraction(double fraction) => PointAt(fraction);

        public bool IsReference { get; set; }
    }

    public class Line : Curve
    {
        internal Line(Point3d start, Point3d end)
        {
            Start = start;
            End = end;
        }

        internal Point3d Start { get; set; }

        internal Point3d End { get; set; }

        public override Point3d StartPoint => Start;

        public override Point3d EndPoint => End;

        public override double GetLength() => Edge.Distance(Start, End);

        internal override Point3d PointAt(double t) => new Point3d(Start.X + (End.X - Start.X) * t, Start.Y + (End.Y - Start.Y) * t, Start.Z + (End.Z - Start.Z) * t);

        public void SetEndpoints(Point3d start, Point3d end)
        {
            Start = start;
            End = end;
        }
    }

    /// <summary>Circular arc in the plane of its matrix (angles in radians, counter-clockwise about the matrix Z).</summary>
    public class Arc : Curve
    {
        internal Arc(Point3d center, double radius, double startAngle, double endAngle, Matrix3x3 orientation)
        {
            CenterPoint = center;
            Radius = radius;
            StartAngle = startAngle;
            EndAngle = endAngle;
            Orientation = orientation;
        }

        public Point3d CenterPoint { get; private set; }

        public double Radius { get; private set; }

        public double StartAngle { get; private set; }

        public double EndAngle { get; private set; }

        public Matrix3x3 Orientation { get; }

        public bool IsClosed => Math.Abs(EndAngle - StartAngle - 2 * Math.PI) < 1e-9;

        internal void MoveCenter(Point3d center) => CenterPoint = center;

        internal override Point3d PointAt(double t)
        {
            var angle = StartAngle + (EndAngle - StartAngle) * t;
            var local = Orientation.Apply(new Point3d(Radius * Math.Cos(angle), Radius * Math.Sin(angle), 0));
            return new Point3d(CenterPoint.X + local.X, CenterPoint.Y + local.Y, CenterPoint.Z + local.Z);
        }

        public override Point3d StartPoint => PointAt(0);

        public override Point3d EndPoint => PointAt(1);

        public override double GetLength() => Radius * Math.Abs(EndAngle - StartAngle);
    }

    /// <summary>B-spline curve of its poles, knots and order.</summary>
    public class Spline : Curve
    {
        internal Spline(Point4d[] poles, double[] knots, int order)
        {
            Poles = poles;
            Knots = knots;
            Order = order;
        }

        internal Point4d[] Poles { get; }

        internal double[] Knots { get; }

        public int Order { get; }

        public int PoleCount => Poles.Length;

        public Point4d[] Get() => Poles.ToArray();

        public Point3d[] Get3DPoles() => Poles.Select(p => p.ToPoint3d()).ToArray();

        public double[] GetKnots() => Knots.ToArray();

        public override Point3d StartPoint => Poles.Length == 0 ? new Point3d() : Poles[0].ToPoint3d();

        public override Point3d EndPoint => Poles.Length == 0 ? new Point3d() : Poles[Poles.Length - 1].ToPoint3d();

        /// <summary>
        /// Returns the pole whose index is nearest to the fraction and does not evaluate the
        /// B-spline, so interior results generally lie off the curve that NX would evaluate. With 5
        /// poles and t = 0.3, 0.3 * 4 = 1.2 rounds to index 1, the second pole.
        /// </summary>
        internal override Point3d PointAt(double t)
        {
            if (Poles.Length == 0)
            {
                return new Point3d();
            }
            var index = Math.Min(Poles.Length - 1, (int)Math.Round(t * (Poles.Length - 1)));
            return Poles[index].ToPoint3d();
        }

        /// <summary>
        /// Sums the distances between successive poles, which is the length of the control polygon
        /// and not the curve length that NX reports. With zero or one pole the result is 0.
        /// </summary>
        public override double GetLength()
        {
            double length = 0;
            for (int i = 1; i < Poles.Length; i++)
            {
                length += Edge.Distance(Poles[i - 1].ToPoint3d(), Poles[i].ToPoint3d());
            }
            return length;
        }
    }

    public struct Point4d
    {
        public double X;
        public double Y;
        public double Z;
        public double W;

        public Point4d(double x, double y, double z, double w)
        {
            X = x;
            Y = y;
            Z = z;
            W = w;
        }

        internal Point3d ToPoint3d() => W == 0 ? new Point3d(X, Y, Z) : new Point3d(X / W, Y / W, Z / W);
    }

    public class Point : SmartObject
    {
        internal Point(Point3d coordinates)
        {
            Coordinates = coordinates;
        }

        public Point3d Coordinates { get; private set; }

        public void SetCoordinates(Point3d coordinates) => Coordinates = coordinates;
    }

    public class Direction : SmartObject
    {
        internal Direction(Point3d origin, Vector3d vector)
        {
            Origin = origin;
            Vector = vector;
        }

        public Point3d Origin { get; set; }

        public Vector3d Vector { get; set; }

        public Sense Sense { get; set; }
    }

    public class Axis : SmartObject
    {
        public void Evaluate() { }

        internal Axis(Point3d origin, Direction direction)
        {
            Origin = origin;
            Direction = direction;
        }

        public Point3d Origin { get; set; }

        public Direction Direction { get; set; }
    }

    public static class PlaneTypes
    {
        public enum MethodType { Fixed, Distance, Angle, Bisector, Curves, Coincident, Point, Frenet, Tangent, Distance_Point, FixedX, FixedY, FixedZ, Coefficients, Inferred }

        public enum AlternateType { One, Two, Three, Four }
    }

    public interface ISurface { }

    public interface IOrientation { }

    public class Plane : SmartObject, ISurface, IOrientation
    {
        private NXObject[] geometry = new NXObject[0];

        internal Plane(Point3d origin, Vector3d normal)
        {
            Origin = origin;
            Normal = normal;
        }

        public Point3d Origin { get; set; }

        public Vector3d Normal { get; set; }

        public Matrix3x3 Matrix { get; set; } = Matrix3x3.Identity;

        public PlaneTypes.MethodType Method { get; private set; }

        public Expression Expression { get; internal set; }

        public bool Flip { get; set; }

        public bool Percent { get; set; }

        public void SetMethod(PlaneTypes.MethodType method) => Method = method;

        public void SetGeometry(NXObject[] geom) => geometry = geom ?? new NXObject[0];

        public NXObject[] GetGeometry() => geometry;

        /// <summary>
        /// Both setters ignore their argument here, so neither the update option nor the alternate
        /// solution changes the plane.
        /// </summary>
        public void SetUpdateOption(SmartObject.UpdateOption option) { }

        public void SetAlternate(PlaneTypes.AlternateType alternate) { }

        /// <summary>
        /// Does nothing here, so Origin and Normal keep whatever was set. In NX, evaluating a smart
        /// plane recomputes it from its method and geometry.
        /// </summary>
        public void Evaluate() { }

        public void DestroyPlane() => OwningPart?.Remove(this);

        public void ReplaceExpression(string value)
        {
            Expression?.SetValueFromString(value);
        }
    }

    public class CoordinateSystem : SmartObject, IOrientation
    {
        internal CoordinateSystem(Point3d origin, Matrix3x3 orientation)
        {
            Origin = origin;
            Orientation = new NXMatrix(orientation);
        }

        public Point3d Origin { get; set; }

        public NXMatrix Orientation { get; set; }

        public void GetDirections(out Vector3d xDirection, out Vector3d yDirection)
        {
            var m = Orientation.Element;
            xDirection = new Vector3d(m.Xx, m.Xy, m.Xz);
            yDirection = new Vector3d(m.Yx, m.Yy, m.Yz);
        }
    }

    public class CartesianCoordinateSystem : CoordinateSystem
    {
        internal CartesianCoordinateSystem(Point3d origin, Matrix3x3 orientation) : base(origin, orientation) { }
    }

    public class NXMatrix : NXObject
    {
        internal NXMatrix(Matrix3x3 element)
        {
            Element = element;
        }

        public Matrix3x3 Element { get; set; }
    }

    public class Xform : SmartObject
    {
        internal Xform(Point3d origin, Vector3d xDirection, Vector3d yDirection, double scale)
        {
            Origin = origin;
            XDirection = xDirection;
            YDirection = yDirection;
            Scale = scale;
        }

        public Point3d Origin { get; }

        public Vector3d XDirection { get; private set; }

        public Vector3d YDirection { get; private set; }

        public void SetOrientation(Matrix3x3 orientation)
        {
            XDirection = new Vector3d(orientation.Xx, orientation.Xy, orientation.Xz);
            YDirection = new Vector3d(orientation.Yx, orientation.Yy, orientation.Yz);
        }

        public double Scale { get; }
    }

    public class Scalar : SmartObject
    {
        public enum DimensionalityType { None, Length, Area, Volume, Angle }

        internal Scalar(double value, DimensionalityType dimensionality)
        {
            Value = value;
            Dimensionality = dimensionality;
        }

        public double Value { get; set; }

        public DimensionalityType Dimensionality { get; }
    }

    public class DatumPlane : DisplayableObject
    {
        internal DatumPlane(Point3d origin, Vector3d normal)
        {
            Origin = origin;
            Normal = normal;
        }

        public Point3d Origin { get; internal set; }

        public Vector3d Normal { get; internal set; }

        public Features.Feature Feature { get; internal set; }
    }

    public class DatumAxis : DisplayableObject
    {
        internal DatumAxis(Point3d origin, Vector3d direction)
        {
            Origin = origin;
            Direction = direction;
        }

        public Point3d Origin { get; }

        public Vector3d Direction { get; }

        public Features.Feature Feature { get; internal set; }
    }

    /// <summary>Named value of a part, given as text and kept as a number where it parses.</summary>
    public class Expression : NXObject
    {
        internal Expression(string rightHandSide, Unit unit)
        {
            RightHandSide = rightHandSide;
            Units = unit;
        }

        public string RightHandSide { get; set; }

        public Unit Units { get; set; }

        public string Equation => Name + "=" + RightHandSide;

        public string ExpressionString => Equation;

        public double Value
        {
            // A right-hand side that is not a plain number reads as 0 here, for example a formula
            // that refers to other expressions. NX evaluates the formula instead.
            get => double.TryParse(RightHandSide, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out var v) ? v : 0.0;
            set => RightHandSide = value.ToString("R", System.Globalization.CultureInfo.InvariantCulture);
        }

        public double NumberValue
        {
            get => Value;
            set => Value = value;
        }

        /// <summary>A value of a builder, not stored in any part.</summary>
        internal static Expression Number(double value) => new Expression("0", null) { Value = value };

        public void SetValueFromString(string value) => RightHandSide = value;

        public void SetFormula(string formula) => RightHandSide = formula;
    }

    public class Unit : NXObject
    {
        internal Unit(string name)
        {
            SetName(name);
        }

        public string Abbreviation => Name;
    }

    public class UnitCollection
    {
        public enum UnitDefaults { Inch = 0, Feet = 1, Meter = 4, Millimeter = 5 }

        private readonly Dictionary<string, Unit> units = new Dictionary<string, Unit>();

        public Unit FindObject(string name)
        {
            if (!units.TryGetValue(name, out var unit))
            {
                unit = new Unit(name);
                units[name] = unit;
            }
            return unit;
        }

        public Unit GetBase(string measure) => FindObject(measure == "Length" ? "MilliMeter" : measure);

        /// <summary>The length unit data is entered in, after the part's units.</summary>
        internal BasePart.Units PartUnits { get; set; } = BasePart.Units.Millimeters;

        public UnitDefaults GetDefaultDataEntryUnits() => PartUnits == BasePart.Units.Inches ? UnitDefaults.Inch : UnitDefaults.Millimeter;
    }

    public class ExpressionCollection : PartObjectCollection<Expression>
    {
        internal ExpressionCollection(BasePart part) : base(part) { }

        /// <summary>
        /// The type argument is ignored here, while NX uses it to choose the kind of expression.
        /// Text without '=' becomes an unnamed expression whose whole text is the right-hand side,
        /// so "12.5" gives RightHandSide "12.5" and no name.
        /// </summary>
        public Expression CreateExpression(string type, string equation)
        {
            var parts = (equation ?? string.Empty).Split(new[] { '=' }, 2);
            var expression = new Expression(parts.Length == 2 ? parts[1].Trim() : parts[0].Trim(), null);
            if (parts.Length == 2)
            {
                expression.SetName(parts[0].Trim());
            }
            return Part.Add(expression);
        }

        public Expression CreateSystemExpressionWithUnits(string rightHandSide, Unit unit) => Part.Add(new Expression(rightHandSide, unit));

        public Expression CreateWithUnits(string equation, Unit unit)
        {
            var e = CreateExpression("Number", equation);
            e.Units = unit;
            return e;
        }

        public void Delete(Expression expression) => Part.Remove(expression);
    }

    public class BodyCollection : PartObjectCollection<Body>
    {
        internal BodyCollection(BasePart part) : base(part) { }
    }

    public class CurveCollection : PartObjectCollection<Curve>
    {
        internal CurveCollection(BasePart part) : base(part) { }

        public Line CreateLine(Point3d start, Point3d end) => Part.Add(new Line(start, end));

        public Line CreateLine(Point start, Point end) => Part.Add(new Line(start.Coordinates, end.Coordinates));

        public Arc CreateArc(Point3d center, NXMatrix matrix, double radius, double startAngle, double endAngle)
            => Part.Add(new Arc(center, radius, startAngle, endAngle, matrix?.Element ?? Matrix3x3.Identity));

        /// <summary>The arc through three points (start, a point on it, end), or the circle through them when closed.</summary>
        public Arc CreateArc(Point3d start, Point3d mid, Point3d end, bool closed, out bool complement)
        {
            complement = false;
            var arc = ArcThrough(start, mid, end, closed);
            return Part.Add(arc);
        }

        internal static Arc ArcThrough(Point3d a, Point3d b, Point3d c, bool closed)
        {
            // Solve in the plane of the three points.
            var u = Sub(b, a);
            var v = Sub(c, a);
            var normal = Cross(u, v);
            var nn = Dot(normal, normal);
            if (nn < 1e-18)
            {
                throw new NXException(640014, "The three points of the arc are on one line");
            }
            var center = Add(a, Scale(Add3(Scale(Cross(normal, u), Dot(v, v)), Scale(Cross(v, normal), Dot(u, u))), 0.5 / nn));
            var radius = Edge.Distance(center, a);
            var x = Normalize(Sub(a, center));
            var z = Normalize(normal);
            var y = Cross(z, x);
            var m = new Matrix3x3 { Xx = x.X, Xy = x.Y, Xz = x.Z, Yx = y.X, Yy = y.Y, Yz = y.Z, Zx = z.X, Zy = z.Y, Zz = z.Z };
            double AngleOf(Point3d p)
            {
                var d = Sub(p, center);
                var angle = Math.Atan2(Dot(d, y), Dot(d, x));
                return angle < 0 ? angle + 2 * Math.PI : angle;
            }
            var end = closed ? 2 * Math.PI : AngleOf(c);
            return new Arc(center, radius, 0, end, m);
        }

        private static Point3d Sub(Point3d a, Point3d b) => new Point3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        private static Point3d Add(Point3d a, Point3d b) => new Point3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        private static Point3d Add3(Point3d a, Point3d b) => Add(a, b);
        private static Point3d Scale(Point3d a, double f) => new Point3d(a.X * f, a.Y * f, a.Z * f);
        private static double Dot(Point3d a, Point3d b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        private static Point3d Cross(Point3d a, Point3d b) => new Point3d(a.Y * b.Z - a.Z * b.Y, a.Z * b.X - a.X * b.Z, a.X * b.Y - a.Y * b.X);
        private static Point3d Normalize(Point3d a) => Scale(a, 1.0 / Math.Sqrt(Dot(a, a)));
    }

    public class PointCollection : PartObjectCollection<Point>
    {
        internal PointCollection(BasePart part) : base(part) { }

        public Point CreatePoint(Point3d coordinates) => Part.Add(new Point(coordinates));

        /// <summary>The point on the curve or edge at the scalar's fraction of its length.</summary>
        public Point CreatePoint(IBaseCurve curve, Scalar scalar, SmartObject.UpdateOption option)
        {
            // The new point is a fixed position and is not associated with the curve, as an NX
            // smart point is, so moving the curve later leaves the point where it is. On a spline
            // the position is a pole, as Spline.PointAt gives.
            var t = scalar?.Value ?? 0;
            Point3d p;
            if (curve is Curve c)
            {
                p = c.PointAtFraction(t);
            }
            else if (curve is Edge e)
            {
                p = new Point3d(e.Start.X + (e.End.X - e.Start.X) * t, e.Start.Y + (e.End.Y - e.Start.Y) * t, e.Start.Z + (e.End.Z - e.Start.Z) * t);
            }
            else
            {
                throw new NXException(640001, "Not a curve");
            }
            return Part.Add(new Point(p));
        }

        public void DeletePoint(Point point) => Part.Remove(point);
    }

    public class PlaneCollection : PartObjectCollection<Plane>
    {
        internal PlaneCollection(BasePart part) : base(part) { }

        public Plane CreatePlane(Point3d origin, Vector3d normal, SmartObject.UpdateOption option) => Part.Add(new Plane(origin, normal));

        /// <summary>
        /// The expression argument is ignored and the plane's Expression stays null, so
        /// ReplaceExpression later does nothing. Origin and normal are used as given and are not
        /// derived from the method and geometry, as NX derives them.
        /// </summary>
        public Plane CreatePlane(PlaneTypes.MethodType method, PlaneTypes.AlternateType alternate, Point3d origin, Vector3d normal, string expression, bool flip, bool percent, NXObject[] geometry)
        {
            var plane = new Plane(origin, normal) { Flip = flip, Percent = percent };
            plane.SetMethod(method);
            plane.SetGeometry(geometry);
            return Part.Add(plane);
        }
    }

    public class DirectionCollection : PartObjectCollection<Direction>
    {
        internal DirectionCollection(BasePart part) : base(part) { }

        public Direction CreateDirection(Point3d origin, Vector3d vector, SmartObject.UpdateOption option) => Part.Add(new Direction(origin, vector));

        public Direction CreateDirection(Point3d origin, Vector3d vector) => CreateDirection(origin, vector, SmartObject.UpdateOption.WithinModeling);

        public Direction CreateDirection(Point origin, Vector3d vector) => CreateDirection(origin.Coordinates, vector, SmartObject.UpdateOption.WithinModeling);

        /// <summary>Along a linear edge, from its start to its end (reversed for Sense.Reverse).</summary>
        public Direction CreateDirection(Edge edge, Sense sense, SmartObject.UpdateOption option)
        {
            var sign = sense == Sense.Reverse ? -1 : 1;
            var v = new Vector3d(sign * (edge.End.X - edge.Start.X), sign * (edge.End.Y - edge.Start.Y), sign * (edge.End.Z - edge.Start.Z));
            return Part.Add(new Direction(edge.Start, v) { Sense = sense });
        }

        /// <summary>The normal of a planar face, from the plane of its first three edge points.</summary>
        public Direction CreateDirection(Face face, Sense sense, SmartObject.UpdateOption option)
        {
            // The sign follows the order of the first edge points, not the side of the body the
            // face bounds, so Sense.Forward need not point outward as a face normal does in NX. A
            // face whose edge points are all collinear, or that has fewer than three points,
            // throws.
            var pts = face.GetEdges().SelectMany(e => new[] { e.Start, e.End }).ToList();
            for (int i = 2; i < pts.Count; i++)
            {
                var u = new Point3d(pts[1].X - pts[0].X, pts[1].Y - pts[0].Y, pts[1].Z - pts[0].Z);
                var w = new Point3d(pts[i].X - pts[0].X, pts[i].Y - pts[0].Y, pts[i].Z - pts[0].Z);
                var n = new Vector3d(u.Y * w.Z - u.Z * w.Y, u.Z * w.X - u.X * w.Z, u.X * w.Y - u.Y * w.X);
                var len = Math.Sqrt(n.X * n.X + n.Y * n.Y + n.Z * n.Z);
                if (len > 1e-12)
                {
                    var sign = sense == Sense.Reverse ? -1 : 1;
                    return Part.Add(new Direction(pts[0], new Vector3d(sign * n.X / len, sign * n.Y / len, sign * n.Z / len)) { Sense = sense });
                }
            }
            throw new NXException(640002, "The face has no plane");
        }

        /// <summary>The normal of the sketch's plane, reversed for Sense.Reverse.</summary>
        public Direction CreateDirection(Sketch sketch, Sense sense, SmartObject.UpdateOption option)
        {
            var m = sketch.Orientation.Element;
            var sign = sense == Sense.Reverse ? -1 : 1;
            return Part.Add(new Direction(sketch.Origin, new Vector3d(sign * m.Zx, sign * m.Zy, sign * m.Zz)) { Sense = sense });
        }
    }

    public class CoordinateSystemCollection : PartObjectCollection<CoordinateSystem>
    {
        internal CoordinateSystemCollection(BasePart part) : base(part) { }

        public CartesianCoordinateSystem CreateCoordinateSystem(Point3d origin, NXMatrix matrix, bool isTemporary)
            => Part.Add(new CartesianCoordinateSystem(origin, matrix?.Element ?? Matrix3x3.Identity));

        public CartesianCoordinateSystem CreateCoordinateSystem(Point3d origin, Matrix3x3 matrix, bool isTemporary)
            => Part.Add(new CartesianCoordinateSystem(origin, matrix));

        public CartesianCoordinateSystem CreateCoordinateSystem(Point3d origin, Vector3d xDirection, Vector3d yDirection)
            => CreateCoordinateSystem(new Xform(origin, xDirection, yDirection, 1), SmartObject.UpdateOption.WithinModeling);

        public CartesianCoordinateSystem CreateCoordinateSystem(Xform xform, SmartObject.UpdateOption option)
        {
            var x = xform.XDirection;
            var y = xform.YDirection;
            var z = new Vector3d(x.Y * y.Z - x.Z * y.Y, x.Z * y.X - x.X * y.Z, x.X * y.Y - x.Y * y.X);
            return Part.Add(new CartesianCoordinateSystem(xform.Origin, new Matrix3x3 { Xx = x.X, Xy = x.Y, Xz = x.Z, Yx = y.X, Yy = y.Y, Yz = y.Z, Zx = z.X, Zy = z.Y, Zz = z.Z }));
        }
    }

    public class XformCollection : PartObjectCollection<Xform>
    {
        internal XformCollection(BasePart part) : base(part) { }

        public Xform CreateXform(Point3d origin, Vector3d xDirection, Vector3d yDirection, SmartObject.UpdateOption option, double scale)
            => Part.Add(new Xform(origin, xDirection, yDirection, scale));

        public Xform CreateXformByPlaneXDirPoint(NXObject plane, Direction xDirection, Point point, SmartObject.UpdateOption option, double scale, bool reversePlane, bool reverseXDirection)
        {
            // reversePlane and reverseXDirection are ignored here, so neither axis is flipped as
            // NX would flip it. A plane that is neither Plane nor DatumPlane falls back to the
            // normal (0, 0, 1).
            var normal = (plane as Plane)?.Normal ?? (plane as DatumPlane)?.Normal ?? new Vector3d(0, 0, 1);
            var x = xDirection.Vector;
            var y = new Vector3d(normal.Y * x.Z - normal.Z * x.Y, normal.Z * x.X - normal.X * x.Z, normal.X * x.Y - normal.Y * x.X);
            return Part.Add(new Xform(point.Coordinates, x, y, scale));
        }
    }

    public class AxisCollection : PartObjectCollection<Axis>
    {
        internal AxisCollection(BasePart part) : base(part) { }

        public Axis CreateAxis(Point point, Direction direction, SmartObject.UpdateOption option) => Part.Add(new Axis(point.Coordinates, direction));
    }

    public class ScCollectorCollection
    {
        public ScCollector CreateCollector() => new ScCollector();
    }

    public class NXColor : NXObject
    {
        public struct Rgb
        {
            public double R;
            public double G;
            public double B;
        }

        /// <summary>The colour's components from the session's colour table, as fractions 0..1.</summary>
        public Rgb GetRgb()
        {
            var values = new double[3];
            UF.UFSession.GetUFSession().Disp.AskColor(Index, 0, out _, values);
            return new Rgb { R = values[0], G = values[1], B = values[2] };
        }

        internal NXColor(int index)
        {
            Index = index;
        }

        public int Index { get; }
    }

    public class ColorManager
    {
        public NXColor Find(int colorIndex) => new NXColor(colorIndex);
    }

    public class ScalarCollection : PartObjectCollection<Scalar>
    {
        internal ScalarCollection(BasePart part) : base(part) { }

        public Scalar CreateScalar(double value, Scalar.DimensionalityType dimensionality, SmartObject.UpdateOption option) => Part.Add(new Scalar(value, dimensionality));
    }

    public class DatumCollection : PartObjectCollection<DisplayableObject>
    {
        internal DatumCollection(BasePart part) : base(part) { }

        public new IEnumerator<DisplayableObject> GetEnumerator() => Part.Objects.Where(o => o is DatumPlane || o is DatumAxis).Cast<DisplayableObject>().ToList().GetEnumerator();
    }

    /// <summary>Curves, edges or faces picked by rules, for features that take a section.</summary>
    public class Section : NXObject
    {
        public enum Mode { Create, Edit }

        public enum AllowTypes { OnlyCurves, OnlyPoints, CurvesAndPoints }

        internal readonly List<SelectionIntentRule> rules = new List<SelectionIntentRule>();

        public double DistanceTolerance { get; set; }

        public double ChainingTolerance { get; set; }

        public double AngleTolerance { get; set; }

        internal bool SelfIntersectionAllowed { get; private set; }

        public void AllowSelfIntersection(bool allow) => SelfIntersectionAllowed = allow;

        public AllowTypes AllowedEntityTypes { get; private set; }

        public void SetAllowedEntityTypes(AllowTypes types) => AllowedEntityTypes = types;


        public void PrepareMappingData() { }

        /// <summary>
        /// Only appends the rules. The start curve, seed, help point, mode and chaining flag are
        /// ignored, and no chaining or tolerance check runs, so Curves() lists exactly the rule
        /// objects in rule order, duplicates included. NX chains the picked curves within the
        /// section's tolerances.
        /// </summary>
        public void AddToSection(SelectionIntentRule[] newRules, NXObject startCurve, NXObject seed, NXObject helpPoint, Point3d helpPointCoordinates, Mode mode, bool chainWithinFeature)
        {
            rules.AddRange(newRules);
        }

        public void AddToSection(SelectionIntentRule[] newRules, NXObject startCurve, NXObject seed, NXObject helpPoint, Point3d helpPointCoordinates, Mode mode)
            => AddToSection(newRules, startCurve, seed, helpPoint, helpPointCoordinates, mode, false);

        /// <summary>The curves its rules pick.</summary>
        public IEnumerable<NXObject> Curves() => rules.SelectMany(r => r.Objects);

        public bool IsValid() => rules.Count > 0;

        public void Clear() => rules.Clear();

        public void CleanMappingData() { }

        /// <summary>
        /// Empty here, so the section stays among its part's objects, whereas NX deletes it.
        /// </summary>
        public void Destroy() { }
    }

    public class SectionCollection : PartObjectCollection<Section>
    {
        internal SectionCollection(BasePart part) : base(part) { }

        public Section CreateSection(double chainingTolerance, double distanceTolerance, double angleTolerance)
            => Part.Add(new Section { ChainingTolerance = chainingTolerance, DistanceTolerance = distanceTolerance, AngleTolerance = angleTolerance });

        public Section CreateSection() => Part.Add(new Section());
    }

    /// <summary>A rule picking objects: the given curves, a feature's curves or points, a body's faces.</summary>
    public class SelectionIntentRule : TaggedObject
    {
        internal SelectionIntentRule(IEnumerable<NXObject> objects)
        {
            Objects = objects.ToArray();
        }

        internal NXObject[] Objects { get; }

        public void Dispose() { }
    }

    public class CurveDumbRule : SelectionIntentRule
    {
        internal CurveDumbRule(IEnumerable<NXObject> curves) : base(curves) { }
    }

    public class CurveFeatureRule : SelectionIntentRule
    {
        internal CurveFeatureRule(IEnumerable<NXObject> curves, IEnumerable<Features.Feature> features) : base(curves)
        {
            Features = features.ToArray();
        }

        internal Features.Feature[] Features { get; }
    }

    public class FeaturePointsRule : SelectionIntentRule
    {
        internal FeaturePointsRule(IEnumerable<NXObject> points) : base(points) { }
    }

    public class FaceBodyRule : SelectionIntentRule
    {
        internal FaceBodyRule(IEnumerable<NXObject> faces) : base(faces) { }
    }

    public class ScRuleFactory
    {
        private readonly BasePart part;

        internal ScRuleFactory(BasePart part)
        {
            this.part = part;
        }

        public CurveDumbRule CreateRuleCurveDumb(ICurve[] curves) => new CurveDumbRule(curves.OfType<NXObject>());

        public CurveFeatureRule CreateRuleCurveFeature(Features.Feature[] features) => new CurveFeatureRule(features.SelectMany(CurvesOf).OfType<Curve>(), features);

        private static IEnumerable<NXObject> CurvesOf(Features.Feature feature) => feature is Features.SketchFeature s ? s.Sketch.GetAllGeometry() : feature.GetEntities();

        public CurveFeatureRule CreateRuleCurveFeature(Features.Feature[] features, DisplayableObject basicCurve, SelectionIntentRuleOptions options) => CreateRuleCurveFeature(features);

        public FeaturePointsRule CreateRuleFeaturePoints(Features.Feature[] features) => new FeaturePointsRule(features.SelectMany(CurvesOf).OfType<Point>());

        public FaceBodyRule CreateRuleFaceBody(Body body) => new FaceBodyRule(body.GetFaces());
    }

    public class SelectionIntentRuleOptions { }

    public interface ICurve { }
}

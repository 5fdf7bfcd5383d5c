// Plain stand-in for the NX program's .NET API: sketches (NXOpen.Sketch) with their in-place builder, the
// sketch collection and the constraint builder. A sketch is a plane (origin and orientation) holding curves and
// points; committing its builder makes the sketch and its SKETCH feature. Constraints are recorded, not solved.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NXOpen
{
    public class Sketch : DisplayableObject
    {
        public enum ViewReorient { False, True }

        public enum UpdateLevel { SketchOnly, Model }

        public enum InferConstraintsOption { InferNoConstraints, InferCoincidentConstraints, InferAllConstraints }

        public enum ConstraintClass { Geometric, Dimensional }

        public enum TrimInputOption { False, True }

        public enum CreateDimensionOption { False, True }

        public enum AlternateSolutionOption { False, True }

        public enum Status { Unknown, NotEvaluated, Overconstrained, WellConstrained, Underconstrained }

        private static readonly Dictionary<NXObject, Sketch> owners = new Dictionary<NXObject, Sketch>();
        internal readonly List<NXObject> geometry = new List<NXObject>();
        internal readonly List<SketchConstraint> constraints = new List<SketchConstraint>();

        internal Sketch(Point3d origin, Matrix3x3 orientation)
        {
            Origin = origin;
            Orientation = new NXMatrix(orientation);
        }

        public Point3d Origin { get; internal set; }

        public NXMatrix Orientation { get; internal set; }

        public Features.SketchFeature Feature { get; internal set; }

        public bool IsActive { get; private set; }

        internal static Sketch OwnerOf(NXObject obj)
        {
            lock (owners)
            {
                owners.TryGetValue(obj, out var sketch);
                return sketch;
            }
        }

        /// <summary>
        /// The reorient argument is ignored here. In NX, ViewReorient.True turns the view to face
        /// the sketch plane.
        /// </summary>
        public void Activate(ViewReorient reorient)
        {
            IsActive = true;
            if (OwningPart != null)
            {
                OwningPart.Session.ActiveSketch = this;
            }
        }

        /// <summary>
        /// The update level is ignored here. In NX, UpdateLevel.Model also updates the model after
        /// the sketch.
        /// </summary>
        public void Deactivate(ViewReorient reorient, UpdateLevel level)
        {
            IsActive = false;
            if (OwningPart?.Session.ActiveSketch == this)
            {
                OwningPart.Session.ActiveSketch = null;
            }
        }

        /// <summary>
        /// This stub does nothing here. NX's Sketch.Update evaluates the sketch and solves its
        /// constraints.
        /// </summary>
        public void Update() { }

        /// <summary>
        /// The infer option is ignored and no constraints are made here. NX can infer coincident or
        /// other constraints as geometry is added.
        /// </summary>
        public void AddGeometry(NXObject geometryObject, InferConstraintsOption option)
        {
            if (!geometry.Contains(geometryObject))
            {
                geometry.Add(geometryObject);
                lock (owners)
                {
                    owners[geometryObject] = this;
                }
                OwningPart?.MarkModified();
            }
        }

        public void AddGeometry(NXObject[] geometryObjects, InferConstraintsOption option)
        {
            foreach (var g in geometryObjects)
            {
                AddGeometry(g, option);
            }
        }

        public void AddGeometry(NXObject geometryObject) => AddGeometry(geometryObject, InferConstraintsOption.InferNoConstraints);

        public NXObject[] GetAllGeometry() => geometry.ToArray();

        public int DeleteObjects(NXObject[] objects)
        {
            foreach (var o in objects)
            {
                geometry.Remove(o);
                constraints.RemoveAll(c => c.Geometry.Contains(o));
                lock (owners)
                {
                    owners.Remove(o);
                }
                OwningPart?.Remove(o);
            }
            return 0;
        }

        public SketchConstraint[] GetAllConstraintsOfType(ConstraintClass constraintClass) => GetAllConstraintsOfType(constraintClass, SketchConstraint.ConstraintType.NoCon);

        public SketchConstraint[] GetAllConstraintsOfType(ConstraintClass constraintClass, SketchConstraint.ConstraintType type)
            => constraints.Where(c => c.Class == constraintClass && (type == SketchConstraint.ConstraintType.NoCon || c.Type == type)).ToArray();

        public void Delete() => OwningPart?.Session.UpdateManager.AddToDeleteList(this);

        /// <summary>Fillets two sketch curves; the stand-in makes the tangent arc between two lines.</summary>
        public Arc Fillet(Curve curve1, Curve curve2, Point3d helpPoint1, Point3d helpPoint2, double radius, TrimInputOption trim, CreateDimensionOption dimension, AlternateSolutionOption alternate, out SketchConstraint[] dimensions)
        {
            // The dimension option is ignored here and no radius dimension is ever returned. In
            // NX, CreateDimensionOption.True adds one.
            dimensions = new SketchConstraint[0];
            if (!(curve1 is Line l1) || !(curve2 is Line l2))
            {
                throw new NXException(1300017, "The stand-in fillets lines only");
            }
            var corner = Near(l1.StartPoint, l2.StartPoint) || Near(l1.StartPoint, l2.EndPoint) ? l1.StartPoint : l1.EndPoint;
            var d1 = Unit(Sub(Far(l1, corner), corner));
            var d2 = Unit(Sub(Far(l2, corner), corner));
            var half = Math.Acos(Math.Max(-1, Math.Min(1, Dot(d1, d2)))) / 2;
            var along = radius / Math.Tan(half);
            var t1 = Add(corner, Scale(d1, along));
            var t2 = Add(corner, Scale(d2, along));
            var bis = Unit(Add(d1, d2));
            var center = Add(corner, Scale(bis, radius / Math.Sin(half)));
            var mid = Add(center, Scale(Unit(Sub(corner, center)), radius));
            var arc = CurveCollection.ArcThrough(t1, mid, t2, false);
            if (trim == TrimInputOption.True)
            {
                Trim(l1, corner, t1);
                Trim(l2, corner, t2);
            }
            OwningPart?.Add(arc);
            AddGeometry(arc, InferConstraintsOption.InferNoConstraints);
            return arc;
        }

        private static void Trim(Line line, Point3d corner, Point3d to)
        {
            if (Near(line.StartPoint, corner))
            {
                line.SetEndpoints(to, line.EndPoint);
            }
            else
            {
                line.SetEndpoints(line.StartPoint, to);
            }
        }

        private static Point3d Far(Line l, Point3d corner) => Near(l.StartPoint, corner) ? l.EndPoint : l.StartPoint;
        private static bool Near(Point3d a, Point3d b) => Edge.Distance(a, b) < 1e-6;
        private static Point3d Sub(Point3d a, Point3d b) => new Point3d(a.X - b.X, a.Y - b.Y, a.Z - b.Z);
        private static Point3d Add(Point3d a, Point3d b) => new Point3d(a.X + b.X, a.Y + b.Y, a.Z + b.Z);
        private static Point3d Scale(Point3d a, double f) => new Point3d(a.X * f, a.Y * f, a.Z * f);
        private static double Dot(Point3d a, Point3d b) => a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        private static Point3d Unit(Point3d a) => Scale(a, 1 / Math.Sqrt(Dot(a, a)));
    }

    public class SketchConstraint : NXObject
    {
        public enum ConstraintType { NoCon, Coincident, Horizontal, Vertical, Parallel, Perpendicular, Tangent, Concentric, EqualLength, EqualRadius, Fixed, PointOnCurve, Midpoint }

        internal SketchConstraint(Sketch.ConstraintClass constraintClass, ConstraintType type, IEnumerable<NXObject> geometry)
        {
            Class = constraintClass;
            Type = type;
            Geometry = geometry.ToArray();
        }

        public Sketch.ConstraintClass Class { get; }

        public ConstraintType Type { get; }

        internal NXObject[] Geometry { get; }

    }

    public class SketchCollection : PartObjectCollection<Sketch>
    {
        internal SketchCollection(BasePart part) : base(part) { }

        public SketchInPlaceBuilder CreateSketchInPlaceBuilder2(Sketch sketch) => new SketchInPlaceBuilder(Part, sketch);

        public SketchConstraintBuilder CreateConstraintBuilder() => new SketchConstraintBuilder(Part);
    }

    public enum OriginMethod { WorkPartOrigin, SpecifyPoint, CsysOriginInfer }

    /// <summary>Places a new sketch on a plane (or moves the edited one there).</summary>
    public class SketchInPlaceBuilder : Builder
    {
        private readonly BasePart part;
        private readonly Sketch edited;
        private Sketch committed;

        internal SketchInPlaceBuilder(BasePart part, Sketch edited)
        {
            this.part = part;
            this.edited = edited;
        }

        public Plane PlaneReference { get; set; }

        public Point SketchOrigin { get; set; }

        public CoordinateSystem Csystem { get; set; }

        public OriginMethod OriginOptionInfer { get; set; }

        public Direction AxisReference { get; set; }

        public override NXObject Commit()
        {
            var origin = SketchOrigin?.Coordinates ?? Csystem?.Origin ?? PlaneReference?.Origin ?? new Point3d();
            var orientation = Csystem?.Orientation.Element ?? OrientationOf(PlaneReference);
            var sketch = edited;
            if (sketch == null)
            {
                sketch = new Sketch(origin, orientation);
                part.Add(sketch);
                sketch.Feature = part.Features.Add(new Features.SketchFeature(sketch));
            }
            else
            {
                sketch.Origin = origin;
                sketch.Orientation = new NXMatrix(orientation);
                part.MarkModified();
            }
            committed = sketch;
            return sketch;
        }

        public override NXObject GetCommittedObject() => committed;

        private static Matrix3x3 OrientationOf(Plane plane)
        {
            if (plane == null)
            {
                return Matrix3x3.Identity;
            }
            var z = plane.Normal;
            var n = Math.Sqrt(z.X * z.X + z.Y * z.Y + z.Z * z.Z);
            if (n < 1e-12)
            {
                return Matrix3x3.Identity;
            }
            z = new Vector3d(z.X / n, z.Y / n, z.Z / n);
            var x = Math.Abs(z.Z) > 0.9 ? new Vector3d(1, 0, 0) : new Vector3d(-z.Y, z.X, 0);
            var xn = Math.Sqrt(x.X * x.X + x.Y * x.Y + x.Z * x.Z);
            x = new Vector3d(x.X / xn, x.Y / xn, x.Z / xn);
            // Make x perpendicular to z.
            var dot = x.X * z.X + x.Y * z.Y + x.Z * z.Z;
            x = new Vector3d(x.X - dot * z.X, x.Y - dot * z.Y, x.Z - dot * z.Z);
            xn = Math.Sqrt(x.X * x.X + x.Y * x.Y + x.Z * x.Z);
            x = new Vector3d(x.X / xn, x.Y / xn, x.Z / xn);
            var y = new Vector3d(z.Y * x.Z - z.Z * x.Y, z.Z * x.X - z.X * x.Z, z.X * x.Y - z.Y * x.X);
            return new Matrix3x3 { Xx = x.X, Xy = x.Y, Xz = x.Z, Yx = y.X, Yy = y.Y, Yz = y.Z, Zx = z.X, Zy = z.Y, Zz = z.Z };
        }
    }

    public static class InferSnapType
    {
        public enum SnapType { None, Start, End, Mid, Center, Point }
    }

    public class SketchConstraintBuilder : Builder
    {
        public enum Constraint { Coincident, PointOnCurve, Horizontal, Vertical, Parallel, Perpendicular, Tangent, Fixed }

        private readonly BasePart part;

        internal SketchConstraintBuilder(BasePart part)
        {
            this.part = part;
        }

        public Constraint ConstraintType { get; set; }

        public GeometryToConstrainList GeometryToConstrain { get; } = new GeometryToConstrainList();

        public GeometryToConstrainToItem GeometryToConstrainTo { get; } = new GeometryToConstrainToItem();

        public override NXObject Commit()
        {
            var sketch = part.Session.ActiveSketch;
            if (sketch == null)
            {
                throw new NXException(1300002, "No active sketch to constrain");
            }
            var geometry = GeometryToConstrain.Objects.Concat(new[] { GeometryToConstrainTo.Value }).Where(g => g != null).ToArray();
            // Every constraint type other than Coincident is recorded here as PointOnCurve, and
            // nothing is solved. NX makes the chosen constraint, such as Horizontal or Tangent.
            var type = ConstraintType == Constraint.Coincident ? SketchConstraint.ConstraintType.Coincident : SketchConstraint.ConstraintType.PointOnCurve;
            var constraint = new SketchConstraint(Sketch.ConstraintClass.Geometric, type, geometry);
            sketch.constraints.Add(constraint);
            return constraint;
        }
    }

    public class GeometryToConstrainList
    {
        internal readonly List<NXObject> Objects = new List<NXObject>();

        /// <summary>
        /// Only the geometry is kept. The snap type, second geometry, points and help objects are
        /// ignored, though NX uses them to pick the point on the curve.
        /// </summary>
        public void Add(InferSnapType.SnapType snap, NXObject geometry, NXObject secondGeometry, Point3d point, NXObject help, NXObject help2, Point3d helpPoint) => Objects.Add(geometry);

        public void Clear() => Objects.Clear();
    }

    public class GeometryToConstrainToItem
    {
        public NXObject Value { get; set; }

        public void SetValue(InferSnapType.SnapType snap, NXObject geometry, NXObject secondGeometry, Point3d point, NXObject help, NXObject help2, Point3d helpPoint) => Value = geometry;

        public void SetValue(NXObject geometry, NXObject view, Point3d point) => Value = geometry;
    }
}

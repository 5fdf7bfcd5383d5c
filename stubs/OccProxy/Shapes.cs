// Stand-in for OccProxy's shapes (TopoDS wrappers), explorer, curves, shape manager and document, written from 029's calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace OccProxy
{
    public enum OCCShapeType
    {
        _0D_VERTEX,
        _1D_EDGE,
        _1D_WIRE,
        _2D_FACE,
        _3D_SOLID,
        COMPOUND,
    }

    public enum OCCSurfaceType
    {
        PLANE_TYPE,
        OTHER_TYPE,
    }

    public enum BooleanOperation
    {
        Common,
        Fuse,
        Cut,
    }

    /// <summary>
    /// A shape: an edge (line or circle) or a container of sub-shapes (compound, solid, face, wire).
    /// </summary>
    public class OCCShape : IDisposable
    {
        internal OCCShape(OCCShapeType type)
        {
            ShapeType = type;
        }

        internal OCCShapeType ShapeType { get; set; }
        internal List<OCCShape> Children { get; } = new List<OCCShape>();
        internal Point3D Start { get; set; }
        internal Point3D End { get; set; }
        internal Circle3D Circle { get; set; }
        internal GeomPlane Plane { get; set; }

        internal IEnumerable<OCCShape> Edges()
        {
            if (ShapeType == OCCShapeType._1D_EDGE)
            {
                return new[] { this };
            }

            return Children.SelectMany(c => c.Edges());
        }

        internal IEnumerable<OCCShape> Find(OCCShapeType type)
        {
            foreach (var child in Children)
            {
                if (child.ShapeType == type)
                {
                    yield return child;
                }
                else
                {
                    foreach (var found in child.Find(type))
                    {
                        yield return found;
                    }
                }
            }
        }

        public OCCSurfaceType GetOCCSurfaceType() => Plane != null ? OCCSurfaceType.PLANE_TYPE : OCCSurfaceType.OTHER_TYPE;

        public GeomPlane GetGeomPlane() => Plane;

        public OCCShape Clone()
        {
            var copy = CreateOfSameKind();
            copy.Start = Start;
            copy.End = End;
            copy.Circle = Circle;
            copy.Plane = Plane;
            copy.Children.AddRange(Children.Select(c => c.Clone()));
            return copy;
        }

        internal virtual OCCShape CreateOfSameKind() => new OCCShape(ShapeType);

        internal void Transform(Transform transform)
        {
            if (Start != null) Start = transform.Apply(Start);
            if (End != null) End = transform.Apply(End);
            // Only the center moves, so a rotation or mirror keeps the circle parallel to XY,
            // while OpenCascade also turns a circle's axis.
            if (Circle != null) Circle = new Circle3D(transform.Apply(Circle.Center()), Circle.Radius());
            if (Plane != null) Plane = new GeomPlane(transform.Apply(Plane.Location), transform.Apply(Plane.Normal));
            foreach (var child in Children)
            {
                child.Transform(transform);
            }
        }

        public void Dispose()
        {
        }
    }

    public class OCCShape_Wire : OCCShape
    {
        internal OCCShape_Wire() : base(OCCShapeType._1D_WIRE)
        {
        }

        internal override OCCShape CreateOfSameKind() => new OCCShape_Wire();

        /// <summary>
        /// The wire's points in order: each edge's start, then the last edge's end.
        /// </summary>
        public PointList GetPolygon(double deflection)
        {
            // The deflection is ignored, and circle edges, which have no Start, add no points;
            // OpenCascade would discretize curved edges to within the deflection.
            var edges = Edges().Where(e => e.Start != null).ToList();
            var points = edges.Select(e => e.Start).ToList();
            if (edges.Count > 0)
            {
                points.Add(edges[edges.Count - 1].End);
            }

            return new PointList(points);
        }
    }

    public class PointList : List<Point3D>, IDisposable
    {
        public PointList(IEnumerable<Point3D> points) : base(points)
        {
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Walks the sub-shapes of one type (More / Current / Next).
    /// </summary>
    public class OCCShape_Explorer : IDisposable
    {
        private readonly List<OCCShape> found;
        private int index;

        public OCCShape_Explorer(OCCShape shape, OCCShapeType type)
        {
            // Only sub-shapes below the given shape are searched, so a shape that is itself of the
            // wanted type yields nothing, while OpenCascade's TopExp_Explorer returns that shape
            // itself.
            found = shape == null ? new List<OCCShape>() : shape.Find(type).ToList();
        }

        public bool More() => index < found.Count;

        public OCCShape Current() => found[index];

        public void Next() => index++;

        public void Dispose()
        {
        }
    }

    public class OCCGeomCurve : IDisposable
    {
        public enum GeomCurveType
        {
            GeomCurveType_Line,
            GeomCurveType_Circle,
            GeomCurveLine = GeomCurveType_Line,
        }

        private readonly OCCShape edge;

        internal OCCGeomCurve(OCCShape edge)
        {
            this.edge = edge;
        }

        public GeomCurveType GetCurveType() => edge.Circle != null ? GeomCurveType.GeomCurveType_Circle : GeomCurveType.GeomCurveType_Line;

        /// <summary>Lines run from parameter 0 to their length; circles from 0 to 2π.</summary>
        public double FirstParameter() => 0;

        public double LastParameter()
        {
            if (edge.Circle != null) return 2 * Math.PI;
            return (edge.End.ToMedia() - edge.Start.ToMedia()).Length;
        }

        public Point3D GetPoint(double parameter)
        {
            if (edge.Circle != null)
            {
                var c = edge.Circle.Center();
                var r = edge.Circle.Radius();
                // The circle is traced in the XY plane at its center's height, whatever its
                // orientation; an OpenCascade circle is evaluated in the plane of its own axis.
                return new Point3D(c.X() + r * Math.Cos(parameter), c.Y() + r * Math.Sin(parameter), c.Z());
            }

            var length = LastParameter();
            var t = length == 0 ? 0 : parameter / length;
            var s = edge.Start.ToMedia();
            var d = edge.End.ToMedia() - s;
            return Point3D.FromMedia(s + d * t);
        }

        public Circle3D GetCircle() => edge.Circle;

        public void Dispose()
        {
        }
    }

    public class GeomCurveList : IEnumerable<OCCGeomCurve>, IDisposable
    {
        private readonly List<OCCGeomCurve> curves;

        internal GeomCurveList(IEnumerable<OCCGeomCurve> curves)
        {
            this.curves = curves.ToList();
        }

        public int Count => curves.Count;

        public IEnumerator<OCCGeomCurve> GetEnumerator() => curves.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Dispose()
        {
        }
    }

    public class ShapeManager : IDisposable
    {
        public OCCShape CreateCompound() => new OCCShape(OCCShapeType.COMPOUND);

        /// <summary>A vertex: a point shape at (x, y, z), with no edges.</summary>
        public OCCShape CreateVertex(double x, double y, double z) => new OCCShape(OCCShapeType._0D_VERTEX) { Start = new Point3D(x, y, z), End = new Point3D(x, y, z) };

        public OCCShape CreateEdgeLine(Point3D start, Point3D end) => new OCCShape(OCCShapeType._1D_EDGE) { Start = start, End = end };

        public void AddToMainShape(OCCShape main, OCCShape shape) => main.Children.Add(shape);

        /// <summary>A half space is kept as its bounding plane; its side is the one the normal points away from.</summary>
        public OCCShape CreateHalfSpace(GeomPlane plane) => new OCCShape(OCCShapeType._3D_SOLID) { Plane = plane };

        /// <summary>
        /// Common with a half space keeps the edges that lie on its side of the plane; Fuse joins both shapes;
        /// Cut keeps the edges of the first shape outside the half space.
        /// </summary>
        public OCCShape CreateBoolShape(OCCShape shape, OCCShape tool, BooleanOperation operation)
        {
            var result = shape.Clone();
            if (operation == BooleanOperation.Fuse)
            {
                result.Children.Add(tool.Clone());
                return result;
            }

            if (tool.Plane == null)
            {
                // With a tool other than a half space nothing is intersected: Common gives an
                // empty compound and Cut the shape unchanged, unlike a real boolean operation on
                // two solids.
                return operation == BooleanOperation.Common ? CreateCompound() : result;
            }

            bool keepInside = operation == BooleanOperation.Common;
            RemoveEdges(result, edge => Inside(tool.Plane, edge) != keepInside);
            return result;
        }

        private static bool Inside(GeomPlane plane, OCCShape edge)
        {
            var points = edge.Circle != null ? new[] { edge.Circle.Center() } : new[] { edge.Start, edge.End };
            // Edges are kept or dropped whole: one crossing the plane counts as outside, so Common
            // drops it and Cut keeps it, where a real boolean operation would split it at the
            // plane.
            return points.All(p => plane.Distance(p) <= 1e-9);
        }

        private static void RemoveEdges(OCCShape shape, Func<OCCShape, bool> remove)
        {
            shape.Children.RemoveAll(c => c.ShapeType == OCCShapeType._1D_EDGE && remove(c));
            foreach (var child in shape.Children)
            {
                RemoveEdges(child, remove);
            }
        }

        /// <summary>A shape is valid when it holds at least one edge.</summary>
        public bool IsValid(OCCShape shape) => shape != null && shape.Edges().Any();

        public OCCShape ToFace(OCCShape shape) => shape;

        public OCCShape_Wire ToWire(OCCShape shape)
        {
            if (shape is OCCShape_Wire wire) return wire;

            var result = new OCCShape_Wire();
            result.Children.AddRange(shape.Edges());
            return result;
        }

        public void TransformShape(OCCShape shape, Transform transform) => shape.Transform(transform);

        public BoundBox GetBoundBox(OCCShape shape)
        {
            var box = new BoundBox();
            foreach (var edge in shape.Edges())
            {
                if (edge.Start != null) box.Add(edge.Start);
                if (edge.End != null) box.Add(edge.End);
                if (edge.Circle != null)
                {
                    var c = edge.Circle.Center();
                    var r = edge.Circle.Radius();
                    box.Add(new Point3D(c.X() - r, c.Y() - r, c.Z()));
                    box.Add(new Point3D(c.X() + r, c.Y() + r, c.Z()));
                }
            }

            return box;
        }

        /// <summary>Writes the line edges as text, one "x1 y1 z1 x2 y2 z2" a line (a debugging dump).</summary>
        public void SaveToBrepFile(OCCShape shape, string fileName)
        {
            File.WriteAllLines(fileName, shape.Edges().Where(e => e.Start != null)
                .Select(e => FormattableString.Invariant($"{e.Start.X()} {e.Start.Y()} {e.Start.Z()} {e.End.X()} {e.End.Y()} {e.End.Z()}")));
        }

        public void Dispose()
        {
        }
    }

    /// <summary>
    /// Shapes by label; the model itself comes from STEP files, which this stand-in cannot read.
    /// </summary>
    public class OCCDocument : IDisposable
    {
        private readonly List<KeyValuePair<string, OCCShape>> shapes = new List<KeyValuePair<string, OCCShape>>();

        /// <summary>No geometry kernel: a STEP file is never loaded.</summary>
        public bool LoadFromStep(string fileName) => false;

        public void AddShape(OCCShape shape, string label = null)
        {
            shapes.Add(new KeyValuePair<string, OCCShape>(label, shape.Clone()));
        }

        /// <summary>All shapes of the document in one compound.</summary>
        public OCCShape GetShape()
        {
            var result = new OCCShape(OCCShapeType.COMPOUND);
            result.Children.AddRange(shapes.Select(s => s.Value.Clone()));
            return result;
        }

        public void Dispose()
        {
        }
    }
}

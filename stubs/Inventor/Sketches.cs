// Stand-in for the Inventor program's 2D sketches: a planar sketch on a plane or face, its points, lines, arcs,
// circles, ellipses and images, the sketch/model transformations, and profiles (closed loops of sketch curves
// found by joining curves end to end) that features are built from.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    public partial class PlanarSketches : ItemList<PlanarSketch>
    {
        private readonly PartComponentDefinition owner;

        internal PlanarSketches(PartComponentDefinition owner)
        {
            this.owner = owner;
        }

        public PlanarSketch this[string name] => Items.FirstOrDefault(s => s.Name == name);

        /// <summary>A sketch on a work plane or planar face; its origin is the plane's origin (or the face's height).</summary>
        public PlanarSketch Add(object planarEntity, bool useFaceEdges = false) => Make(planarEntity, true);

        /// <summary>A sketch whose X axis follows the given axis; naturalAxisDirection false mirrors it.</summary>
        public PlanarSketch AddWithOrientation(object planarEntity, object axisEntity, bool naturalAxisDirection, bool axisIsX,
            object originPoint, bool projectOriginPoint = false) => Make(planarEntity, naturalAxisDirection);

        /// <summary>
        /// Every sketch here lies parallel to the model XY plane with its origin at X = Y = 0,
        /// taking only the height of the work plane's origin or of the face; useFaceEdges and every
        /// orientation argument except naturalAxisDirection are ignored, whereas Inventor orients
        /// the sketch by the entity and axis given and, with useFaceEdges, projects the face's
        /// edges into it.
        /// </summary>
        private PlanarSketch Make(object planarEntity, bool natural)
        {
            double z;
            switch (planarEntity)
            {
                case WorkPlane wp:
                    z = wp.Origin.Z;
                    break;
                case Face f:
                    z = f.Z;
                    break;
                default:
                    throw new ArgumentException("Not a planar entity", nameof(planarEntity));
            }
            var s = new PlanarSketch(owner, $"Sketch{Count + 1}", z, natural);
            AddItem(s);
            owner.OwnerDocument.Register(s);
            return s;
        }

        internal void Remove(PlanarSketch s) => RemoveItem(s);
    }

    public partial class Sketch : AttributedObject
    {
        public string Name { get; set; }
    }

    public partial class PlanarSketch : Sketch
    {
        private readonly PartComponentDefinition owner;
        internal readonly List<SketchEntity> Entities = new List<SketchEntity>();

        internal PlanarSketch(PartComponentDefinition owner, string name, double z, bool natural)
        {
            this.owner = owner;
            Name = name;
            NaturalAxisDirection = natural;
            OriginPointGeometry = new Point(0, 0, z);
            PlanarEntityGeometry = new Plane(OriginPointGeometry, new UnitVector(0, 0, natural ? 1 : -1));
            SketchPoints = new SketchPoints(this);
            SketchLines = new SketchLines(this);
            SketchArcs = new SketchArcs(this);
            SketchCircles = new SketchCircles(this);
            SketchEllipses = new SketchEllipses(this);
            SketchImages = new SketchImages(this);
            Profiles = new Profiles(this);
        }

        public PartComponentDefinition Parent => owner;
        public object Application => owner.Application;
        public bool NaturalAxisDirection { get; }
        public Point OriginPointGeometry { get; }
        public Plane PlanarEntityGeometry { get; }
        public bool DeferUpdates { get; set; }
        public SketchPoints SketchPoints { get; }
        public SketchLines SketchLines { get; }
        public SketchArcs SketchArcs { get; }
        public SketchCircles SketchCircles { get; }
        public SketchEllipses SketchEllipses { get; }
        public SketchImages SketchImages { get; }
        public Profiles Profiles { get; }
        public SketchConstraints DimensionConstraints { get; } = new SketchConstraints();
        public SketchConstraints GeometricConstraints { get; } = new SketchConstraints();

        public SketchEntitiesEnumerator SketchEntities => new SketchEntitiesEnumerator(Entities.Where(e => !(e is SketchPoint)));

        /// <summary>Sketch to model: the sketch plane sits at its origin height; a mirrored sketch flips Y.</summary>
        public Matrix SketchToModelTransform
        {
            get
            {
                var m = new Matrix();
                if (!NaturalAxisDirection)
                {
                    m.Cell[2, 2] = -1;
                    m.Cell[3, 3] = -1;
                }
                m.Cell[3, 4] = OriginPointGeometry.Z;
                return m;
            }
        }

        public Matrix ModelToSketchTransform
        {
            get
            {
                var m = new Matrix();
                if (!NaturalAxisDirection)
                {
                    m.Cell[2, 2] = -1;
                    m.Cell[3, 3] = -1;
                    m.Cell[3, 4] = OriginPointGeometry.Z;
                }
                else
                {
                    m.Cell[3, 4] = -OriginPointGeometry.Z;
                }
                return m;
            }
        }

        internal T Add<T>(T e) where T : SketchEntity
        {
            Entities.Add(e);
            return e;
        }

        internal void Remove(SketchEntity e) => Entities.Remove(e);

        /// <summary>
        /// Empty in this stub: Profiles finds the closed loops afresh on every read, so there is
        /// nothing to refresh, whereas Inventor recomputes the sketch's profiles when this is
        /// called.
        /// </summary>
        public void UpdateProfiles()
        {
        }

        public void Delete() => owner.Sketches.Remove(this);

        /// <summary>A straight slot: two parallel lines joined by half-circle arcs around the two centres.</summary>
        public SketchEntitiesEnumerator AddStraightSlotBySlotCenter(object centerPoint1, object centerPoint2, double width)
        {
            var c1 = SketchPoints.Resolve(centerPoint1);
            var c2 = SketchPoints.Resolve(centerPoint2);
            var r = width / 2;
            var d = c1.Geometry.VectorTo(c2.Geometry);
            d.Normalize();
            var nx = -d.Y * r;
            var ny = d.X * r;
            var p1 = SketchPoints.Add(new Point2d(c1.Geometry.X + nx, c1.Geometry.Y + ny));
            var p2 = SketchPoints.Add(new Point2d(c2.Geometry.X + nx, c2.Geometry.Y + ny));
            var p3 = SketchPoints.Add(new Point2d(c2.Geometry.X - nx, c2.Geometry.Y - ny));
            var p4 = SketchPoints.Add(new Point2d(c1.Geometry.X - nx, c1.Geometry.Y - ny));
            return new SketchEntitiesEnumerator(new SketchEntity[]
            {
                SketchLines.AddByTwoPoints(p1, p2),
                SketchArcs.AddByCenterStartEndPoint(c2, p2, p3, false),
                SketchLines.AddByTwoPoints(p3, p4),
                SketchArcs.AddByCenterStartEndPoint(c1, p4, p1, false),
            });
        }
    }

    public partial class SketchEntitiesEnumerator : ItemList<SketchEntity>
    {
        internal SketchEntitiesEnumerator(IEnumerable<SketchEntity> items)
        {
            foreach (var e in items)
            {
                AddItem(e);
            }
        }
    }

    public partial class SketchLinesEnumerator : ItemList<SketchLine>
    {
        internal SketchLinesEnumerator(IEnumerable<SketchLine> items)
        {
            foreach (var e in items)
            {
                AddItem(e);
            }
        }
    }

    public partial class SketchEntity : AttributedObject
    {
        internal SketchEntity(PlanarSketch parent)
        {
            Parent = parent;
        }

        public PlanarSketch Parent { get; }
        public bool Construction { get; set; }
        public bool Reference { get; set; }

        public virtual void Delete() => Parent.Remove(this);

        /// <summary>End points of a curve (none for points and closed curves).</summary>
        internal virtual SketchPoint[] Ends => new SketchPoint[0];
    }

    public partial class SketchPoint : SketchEntity
    {
        internal SketchPoint(PlanarSketch parent, Point2d geometry) : base(parent)
        {
            Geometry = geometry.Copy();
        }

        public Point2d Geometry { get; private set; }

        public void MoveTo(Point2d p) => Geometry = p.Copy();
    }

    public partial class SketchPoints : IEnumerable
    {
        private readonly PlanarSketch sketch;

        internal SketchPoints(PlanarSketch sketch)
        {
            this.sketch = sketch;
        }

        private IEnumerable<SketchPoint> Points => sketch.Entities.OfType<SketchPoint>();

        public int Count => Points.Count();

        public SketchPoint this[int index] => Points.ElementAt(index - 1);

        /// <summary>
        /// holePoint is ignored here; in Inventor, true makes the new point a hole centre.
        /// </summary>
        public SketchPoint Add(Point2d point, bool holePoint = false) => sketch.Add(new SketchPoint(sketch, point));

        internal SketchPoint Resolve(object p) => p as SketchPoint ?? Add((Point2d)p);

        public IEnumerator GetEnumerator() => Points.ToList().GetEnumerator();
    }

    public partial class SketchLine : SketchEntity
    {
        internal SketchLine(PlanarSketch parent, SketchPoint start, SketchPoint end) : base(parent)
        {
            StartSketchPoint = start;
            EndSketchPoint = end;
        }

        public SketchPoint StartSketchPoint { get; private set; }
        public SketchPoint EndSketchPoint { get; private set; }
        public double Length => StartSketchPoint.Geometry.DistanceTo(EndSketchPoint.Geometry);
        internal override SketchPoint[] Ends => new[] { StartSketchPoint, EndSketchPoint };
    }

    public partial class SketchLines : IEnumerable
    {
        private readonly PlanarSketch sketch;

        internal SketchLines(PlanarSketch sketch)
        {
            this.sketch = sketch;
        }

        private IEnumerable<SketchLine> Lines => sketch.Entities.OfType<SketchLine>();

        public int Count => Lines.Count();

        public SketchLine this[int index] => Lines.ElementAt(index - 1);

        public SketchLine AddByTwoPoints(object startPoint, object endPoint) =>
            sketch.Add(new SketchLine(sketch, sketch.SketchPoints.Resolve(startPoint), sketch.SketchPoints.Resolve(endPoint)));

        /// <summary>A rectangle centred on the first point, with a corner at the second and its other side through the third.</summary>
        public SketchEntitiesEnumerator AddAsThreePointCenteredRectangle(object centerPoint, object secondPoint, object thirdPoint)
        {
            var c = sketch.SketchPoints.Resolve(centerPoint).Geometry;
            var a = sketch.SketchPoints.Resolve(secondPoint).Geometry;
            var b = sketch.SketchPoints.Resolve(thirdPoint).Geometry;
            var ux = a.X - c.X;
            var uy = a.Y - c.Y;
            var ul = Math.Sqrt(ux * ux + uy * uy);
            var vx = -uy / ul;
            var vy = ux / ul;
            var h = (b.X - c.X) * vx + (b.Y - c.Y) * vy;
            var corners = new[]
            {
                new Point2d(c.X + ux + vx * h, c.Y + uy + vy * h), new Point2d(c.X - ux + vx * h, c.Y - uy + vy * h),
                new Point2d(c.X - ux - vx * h, c.Y - uy - vy * h), new Point2d(c.X + ux - vx * h, c.Y + uy - vy * h),
            }.Select(p => sketch.SketchPoints.Add(p)).ToArray();
            return new SketchEntitiesEnumerator(Enumerable.Range(0, 4).Select(i => (SketchEntity)AddByTwoPoints(corners[i], corners[(i + 1) % 4])));
        }

        public IEnumerator GetEnumerator() => Lines.ToList().GetEnumerator();
    }

    public partial class SketchArc : SketchEntity
    {
        internal SketchArc(PlanarSketch parent, SketchPoint center, SketchPoint start, SketchPoint end, bool counterClockwise) : base(parent)
        {
            CenterSketchPoint = center;
            StartSketchPoint = start;
            EndSketchPoint = end;
            CounterClockwise = counterClockwise;
        }

        public SketchPoint CenterSketchPoint { get; private set; }
        public SketchPoint StartSketchPoint { get; private set; }
        public SketchPoint EndSketchPoint { get; private set; }
        internal bool CounterClockwise { get; }
        public double Radius => CenterSketchPoint.Geometry.DistanceTo(StartSketchPoint.Geometry);

        /// <summary>The swept angle in radians, positive counter-clockwise.</summary>
        public double SweepAngle
        {
            get
            {
                var c = CenterSketchPoint.Geometry;
                var a0 = Math.Atan2(StartSketchPoint.Geometry.Y - c.Y, StartSketchPoint.Geometry.X - c.X);
                var a1 = Math.Atan2(EndSketchPoint.Geometry.Y - c.Y, EndSketchPoint.Geometry.X - c.X);
                var sweep = a1 - a0;
                if (CounterClockwise && sweep <= 0)
                {
                    sweep += 2 * Math.PI;
                }
                if (!CounterClockwise && sweep >= 0)
                {
                    sweep -= 2 * Math.PI;
                }
                return sweep;
            }
        }

        internal override SketchPoint[] Ends => new[] { StartSketchPoint, EndSketchPoint };
    }

    public partial class SketchArcs : IEnumerable
    {
        private readonly PlanarSketch sketch;

        internal SketchArcs(PlanarSketch sketch)
        {
            this.sketch = sketch;
        }

        private IEnumerable<SketchArc> Arcs => sketch.Entities.OfType<SketchArc>();

        public int Count => Arcs.Count();

        public SketchArc AddByCenterStartEndPoint(object centerPoint, object startPoint, object endPoint, bool counterClockwise = true) =>
            sketch.Add(new SketchArc(sketch, sketch.SketchPoints.Resolve(centerPoint), sketch.SketchPoints.Resolve(startPoint), sketch.SketchPoints.Resolve(endPoint), counterClockwise));

        /// <summary>The arc through three points: its centre is where the chords' perpendicular bisectors meet.</summary>
        public SketchArc AddByThreePoints(object startPoint, object pointOnArc, object endPoint)
        {
            var s = sketch.SketchPoints.Resolve(startPoint);
            var e = sketch.SketchPoints.Resolve(endPoint);
            var m = pointOnArc as Point2d ?? ((SketchPoint)pointOnArc).Geometry;
            double ax = s.Geometry.X, ay = s.Geometry.Y, bx = m.X, by = m.Y, cx = e.Geometry.X, cy = e.Geometry.Y;
            var d = 2 * (ax * (by - cy) + bx * (cy - ay) + cx * (ay - by));
            var ux = ((ax * ax + ay * ay) * (by - cy) + (bx * bx + by * by) * (cy - ay) + (cx * cx + cy * cy) * (ay - by)) / d;
            var uy = ((ax * ax + ay * ay) * (cx - bx) + (bx * bx + by * by) * (ax - cx) + (cx * cx + cy * cy) * (bx - ax)) / d;
            var ccw = (bx - ax) * (cy - ay) - (by - ay) * (cx - ax) > 0;
            return AddByCenterStartEndPoint(new Point2d(ux, uy), s, e, ccw);
        }

        /// <summary>Rounds the corner two lines share: both lines are trimmed back by the fillet's tangent length.</summary>
        public SketchArc AddByFillet(SketchEntity entity1, SketchEntity entity2, double radius, Point2d entityOnePoint, Point2d entityTwoPoint)
        {
            // Both entities must be SketchLine here, since the casts throw for any other curve,
            // and entityOnePoint and entityTwoPoint are ignored; Inventor also fillets other
            // curves and uses the two points to choose where the fillet goes.
            var l1 = (SketchLine)entity1;
            var l2 = (SketchLine)entity2;
            var corner = l1.Ends.First(p => l2.Ends.Contains(p) || l2.Ends.Any(q => q.Geometry.IsEqualTo(p.Geometry, 1e-9)));
            var o1 = l1.Ends.First(p => p != corner).Geometry;
            var o2 = l2.Ends.First(p => !p.Geometry.IsEqualTo(corner.Geometry, 1e-9)).Geometry;
            var v1 = corner.Geometry.VectorTo(o1);
            var v2 = corner.Geometry.VectorTo(o2);
            v1.Normalize();
            v2.Normalize();
            var angle = Math.Acos(Math.Max(-1, Math.Min(1, v1.X * v2.X + v1.Y * v2.Y)));
            var t = radius / Math.Tan(angle / 2);
            var p1 = new Point2d(corner.Geometry.X + v1.X * t, corner.Geometry.Y + v1.Y * t);
            var p2 = new Point2d(corner.Geometry.X + v2.X * t, corner.Geometry.Y + v2.Y * t);
            var bis = new Vector2d(v1.X + v2.X, v1.Y + v2.Y);
            bis.Normalize();
            var h = radius / Math.Sin(angle / 2);
            var center = new Point2d(corner.Geometry.X + bis.X * h, corner.Geometry.Y + bis.Y * h);
            var s1 = sketch.SketchPoints.Add(p1);
            var s2 = sketch.SketchPoints.Add(p2);
            // The lines now end at the tangent points.
            var n1 = sketch.SketchLines.AddByTwoPoints(l1.Ends.First(p => p != corner), s1);
            var n2 = sketch.SketchLines.AddByTwoPoints(s2, l2.Ends.First(p => !p.Geometry.IsEqualTo(corner.Geometry, 1e-9)));
            l1.Delete();
            l2.Delete();
            var ccw = v1.X * v2.Y - v1.Y * v2.X < 0;
            return AddByCenterStartEndPoint(center, s1, s2, ccw);
        }

        public IEnumerator GetEnumerator() => Arcs.ToList().GetEnumerator();
    }

    public partial class SketchCircle : SketchEntity
    {
        internal SketchCircle(PlanarSketch parent, SketchPoint center, double radius) : base(parent)
        {
            CenterSketchPoint = center;
            Radius = radius;
        }

        public SketchPoint CenterSketchPoint { get; }
        public double Radius { get; set; }
    }

    public partial class SketchCircles : IEnumerable
    {
        private readonly PlanarSketch sketch;

        internal SketchCircles(PlanarSketch sketch)
        {
            this.sketch = sketch;
        }

        private IEnumerable<SketchCircle> Circles => sketch.Entities.OfType<SketchCircle>();

        public int Count => Circles.Count();

        public SketchCircle AddByCenterRadius(object centerPoint, double radius) =>
            sketch.Add(new SketchCircle(sketch, sketch.SketchPoints.Resolve(centerPoint), radius));

        public IEnumerator GetEnumerator() => Circles.ToList().GetEnumerator();
    }

    public partial class SketchEllipse : SketchEntity
    {
        internal SketchEllipse(PlanarSketch parent, SketchPoint center, UnitVector2d majorAxis, double majorRadius, double minorRadius) : base(parent)
        {
            CenterSketchPoint = center;
            MajorAxisVector = majorAxis;
            MajorRadius = majorRadius;
            MinorRadius = minorRadius;
        }

        public SketchPoint CenterSketchPoint { get; }
        public UnitVector2d MajorAxisVector { get; }
        public double MajorRadius { get; }
        public double MinorRadius { get; }
    }

    public partial class SketchEllipticalArc : SketchEntity
    {
        internal SketchEllipticalArc(PlanarSketch parent) : base(parent)
        {
        }

        public SketchPoint CenterSketchPoint { get; internal set; }
        public SketchPoint StartSketchPoint { get; internal set; }
        public SketchPoint EndSketchPoint { get; internal set; }
        public UnitVector2d MajorAxisVector { get; internal set; }
        public double MajorRadius { get; internal set; }
        public double MinorRadius { get; internal set; }
        public double SweepAngle { get; internal set; }
        internal override SketchPoint[] Ends => new[] { StartSketchPoint, EndSketchPoint };
    }

    public partial class SketchEllipses : IEnumerable
    {
        private readonly PlanarSketch sketch;

        internal SketchEllipses(PlanarSketch sketch)
        {
            this.sketch = sketch;
        }

        public SketchEllipse Add(object centerPoint, UnitVector2d majorAxisVector, double majorRadius, double minorRadius) =>
            sketch.Add(new SketchEllipse(sketch, sketch.SketchPoints.Resolve(centerPoint), majorAxisVector, majorRadius, minorRadius));

        public IEnumerator GetEnumerator() => sketch.Entities.OfType<SketchEllipse>().ToList().GetEnumerator();
    }

    public partial class SketchSpline : SketchEntity
    {
        internal SketchSpline(PlanarSketch parent) : base(parent)
        {
        }
    }

    public partial class SketchControlPointSpline : SketchEntity
    {
        internal SketchControlPointSpline(PlanarSketch parent) : base(parent)
        {
        }
    }

    public partial class SketchEquationCurve : SketchEntity
    {
        internal SketchEquationCurve(PlanarSketch parent) : base(parent)
        {
        }
    }

    public partial class SketchImage : SketchEntity
    {
        internal SketchImage(PlanarSketch parent, string fileName, Point2d position) : base(parent)
        {
            ReferencedFileDescriptor = new DocumentDescriptor(fileName);
            Position = position.Copy();
        }

        public string Name { get; set; }
        public DocumentDescriptor ReferencedFileDescriptor { get; }
        public Point2d Position { get; }
        public double Width { get; set; }
        public double Height { get; set; }
        public bool Mirrored { get; private set; }

        public void MirrorVertical() => Mirrored = !Mirrored;
    }

    public partial class SketchImages : IEnumerable
    {
        private readonly PlanarSketch sketch;

        internal SketchImages(PlanarSketch sketch)
        {
            this.sketch = sketch;
        }

        /// <summary>
        /// link is ignored here; in Inventor, true links the image file instead of embedding it in
        /// the document.
        /// </summary>
        public SketchImage Add(string fullFileName, Point2d position, bool link = false)
        {
            if (!System.IO.File.Exists(fullFileName))
            {
                throw new System.IO.FileNotFoundException("Cannot insert image", fullFileName);
            }
            return sketch.Add(new SketchImage(sketch, fullFileName, position));
        }

        public IEnumerator GetEnumerator() => sketch.Entities.OfType<SketchImage>().ToList().GetEnumerator();
    }

    // Profiles ------------------------------------------------------------------------------------------------

    public partial class Profiles : IEnumerable
    {
        private readonly PlanarSketch sketch;

        internal Profiles(PlanarSketch sketch)
        {
            this.sketch = sketch;
        }

        /// <summary>Each closed loop of the sketch is one profile (only loops of non-construction curves).</summary>
        private List<Profile> Loops => Profile.FindLoops(sketch, sketch.Entities.Where(e => !e.Construction && !(e is SketchPoint) && !(e is SketchImage)))
            .Select(loop => new Profile(sketch, new[] { loop })).ToList();

        public int Count => Loops.Count;

        public Profile this[int index] => Loops[index - 1];

        /// <summary>One profile of every closed loop of the sketch, or of the given curves only.</summary>
        public Profile AddForSolid(bool combine = true, ObjectCollection curves = null, object reserved = null)
        {
            // combine and reserved are ignored: every loop found goes into the one profile
            // returned, which is what Inventor does only when combine is true.
            var entities = curves == null
                ? sketch.Entities.Where(e => !e.Construction && !(e is SketchPoint) && !(e is SketchImage))
                : curves.OfType<SketchEntity>();
            var loops = Profile.FindLoops(sketch, entities);
            if (loops.Count == 0)
            {
                throw new ArgumentException("The sketch has no closed profile.");
            }
            return new Profile(sketch, loops);
        }

        public Profile AddForSurface(object curves = null) => AddForSolid(true, curves as ObjectCollection);

        public IEnumerator GetEnumerator() => Loops.GetEnumerator();
    }

    public partial class Profile : IEnumerable
    {
        private readonly List<ProfilePath> paths;

        internal Profile(PlanarSketch sketch, IEnumerable<List<SketchEntity>> loops)
        {
            Parent = sketch;
            paths = loops.Select(l => new ProfilePath(this, l)).ToList();
        }

        public PlanarSketch Parent { get; }
        public int Count => paths.Count;
        public ProfilePath this[int index] => paths[index - 1];

        public IEnumerator GetEnumerator() => paths.ToList().GetEnumerator();

        /// <summary>Bounds of the profile's curves in sketch coordinates.</summary>
        internal (double minX, double minY, double maxX, double maxY) Bounds
        {
            get
            {
                var pts = paths.SelectMany(p => p.Entities).SelectMany(Extent).ToList();
                return (pts.Min(p => p.X), pts.Min(p => p.Y), pts.Max(p => p.X), pts.Max(p => p.Y));
            }
        }

        private static IEnumerable<Point2d> Extent(SketchEntity e)
        {
            switch (e)
            {
                case SketchCircle c:
                    var g = c.CenterSketchPoint.Geometry;
                    return new[] { new Point2d(g.X - c.Radius, g.Y - c.Radius), new Point2d(g.X + c.Radius, g.Y + c.Radius) };
                case SketchEllipse el:
                    var h = el.CenterSketchPoint.Geometry;
                    return new[] { new Point2d(h.X - el.MajorRadius, h.Y - el.MajorRadius), new Point2d(h.X + el.MajorRadius, h.Y + el.MajorRadius) };
                default:
                    return e.Ends.Select(p => p.Geometry);
            }
        }

        /// <summary>Closed curves are loops by themselves; open curves are chained end to end (ends within 1e-6)
        /// until a chain returns to its start.</summary>
        internal static List<List<SketchEntity>> FindLoops(PlanarSketch sketch, IEnumerable<SketchEntity> entities)
        {
            var loops = new List<List<SketchEntity>>();
            var open = new List<SketchEntity>();
            foreach (var e in entities)
            {
                if (e is SketchCircle || e is SketchEllipse)
                {
                    loops.Add(new List<SketchEntity> { e });
                }
                else if (e.Ends.Length == 2)
                {
                    open.Add(e);
                }
            }
            bool Same(SketchPoint a, SketchPoint b) => a == b || a.Geometry.IsEqualTo(b.Geometry, 1e-6);
            while (open.Count > 0)
            {
                var chain = new List<SketchEntity> { open[0] };
                open.RemoveAt(0);
                var start = chain[0].Ends[0];
                var end = chain[0].Ends[1];
                var grown = true;
                while (!Same(start, end) && grown)
                {
                    grown = false;
                    var next = open.FirstOrDefault(o => o.Ends.Any(p => Same(p, end)));
                    if (next != null)
                    {
                        open.Remove(next);
                        chain.Add(next);
                        end = Same(next.Ends[0], end) ? next.Ends[1] : next.Ends[0];
                        grown = true;
                    }
                }
                if (Same(start, end))
                {
                    loops.Add(chain);
                }
            }
            return loops;
        }
    }

    public partial class ProfilePath : IEnumerable
    {
        internal ProfilePath(Profile parent, List<SketchEntity> entities)
        {
            Parent = parent;
            Entities = entities;
        }

        public Profile Parent { get; }
        internal List<SketchEntity> Entities { get; }
        public int Count => Entities.Count;
        /// <summary>
        /// Always false in this stub, which has no text boxes; in Inventor it is true for a path
        /// made from a sketch text box.
        /// </summary>
        public bool TextBoxPath => false;
        public bool AddsMaterial { get; set; } = true;
        public ProfileEntity this[int index] => new ProfileEntity(Entities[index - 1]);

        public IEnumerator GetEnumerator() => Entities.Select(e => new ProfileEntity(e)).ToList().GetEnumerator();
    }

    public partial class ProfileEntity
    {
        internal ProfileEntity(SketchEntity entity)
        {
            SketchEntity = entity;
        }

        public SketchEntity SketchEntity { get; }

        public Curve2dTypeEnum CurveType
        {
            get
            {
                switch (SketchEntity)
                {
                    case SketchLine _:
                        return Curve2dTypeEnum.kLineSegmentCurve2d;
                    case SketchArc _:
                        return Curve2dTypeEnum.kCircleArcCurve2d;
                    case SketchCircle _:
                        return Curve2dTypeEnum.kCircleCurve2d;
                    case SketchEllipse _:
                        return Curve2dTypeEnum.kEllipseFullCurve2d;
                    case SketchEllipticalArc _:
                        return Curve2dTypeEnum.kEllipticalArcCurve2d;
                    default:
                        return Curve2dTypeEnum.kUnknownCurve2d;
                }
            }
        }
    }
}

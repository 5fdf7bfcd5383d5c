// Stand-in for the Inventor program's part features: extrusions (distance and through-all, two directions, the
// solid or surface body they make, with start/end faces), holes (drilled, counterbore, countersink, at sketch
// points), decals, full revolutions, fillets and chamfers, and the kinds of feature the add-in only counts.
// Bodies are described by their bounds, faces by their plane height and outline edges.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Inventor
{
    public partial class PartFeatures : IEnumerable
    {
        private readonly PartComponentDefinition owner;
        private readonly List<PartFeature> all = new List<PartFeature>();

        internal PartFeatures(PartComponentDefinition owner)
        {
            this.owner = owner;
            ExtrudeFeatures = new ExtrudeFeatures(owner, all);
            HoleFeatures = new HoleFeatures(owner, all);
            DecalFeatures = new DecalFeatures(owner, all);
            RevolveFeatures = new RevolveFeatures(owner, all);
        }

        internal IEnumerable<PartFeature> All => all;

        public int Count => all.Count;
        public ExtrudeFeatures ExtrudeFeatures { get; }
        public HoleFeatures HoleFeatures { get; }
        public DecalFeatures DecalFeatures { get; }
        public RevolveFeatures RevolveFeatures { get; }
        /// <summary>
        /// These lists only count, index and enumerate, and none has a public Add, so a part holds
        /// such features only when stub code puts them in the shared list; Inventor's own
        /// collections, FilletFeatures for one, have methods that create features.
        /// </summary>
        public FeatureList<FilletFeature> FilletFeatures => new FeatureList<FilletFeature>(all);
        public FeatureList<ChamferFeature> ChamferFeatures => new FeatureList<ChamferFeature>(all);
        public FeatureList<AliasFreeformFeature> AliasFreeformFeatures => new FeatureList<AliasFreeformFeature>(all);
        public FeatureList<BendPartFeature> BendPartFeatures => new FeatureList<BendPartFeature>(all);
        public FeatureList<BossFeature> BossFeatures => new FeatureList<BossFeature>(all);
        public FeatureList<BoundaryPatchFeature> BoundaryPatchFeatures => new FeatureList<BoundaryPatchFeature>(all);
        public FeatureList<CircularPatternFeature> CircularPatternFeatures => new FeatureList<CircularPatternFeature>(all);
        public FeatureList<ClientFeature> ClientFeatures => new FeatureList<ClientFeature>(all);
        public FeatureList<CoilFeature> CoilFeatures => new FeatureList<CoilFeature>(all);
        public FeatureList<CombineFeature> CombineFeatures => new FeatureList<CombineFeature>(all);
        public FeatureList<CoreCavityFeature> CoreCavityFeatures => new FeatureList<CoreCavityFeature>(all);
        public FeatureList<DeleteFaceFeature> DeleteFaceFeatures => new FeatureList<DeleteFaceFeature>(all);
        public FeatureList<DirectEditFeature> DirectEditFeatures => new FeatureList<DirectEditFeature>(all);
        public FeatureList<EmbossFeature> EmbossFeatures => new FeatureList<EmbossFeature>(all);
        public FeatureList<ExtendFeature> ExtendFeatures => new FeatureList<ExtendFeature>(all);
        public FeatureList<FaceDraftFeature> FaceDraftFeatures => new FeatureList<FaceDraftFeature>(all);
        public FeatureList<FaceOffsetFeature> FaceOffsetFeatures => new FeatureList<FaceOffsetFeature>(all);
        public FeatureList<FreeformFeature> FreeformFeatures => new FeatureList<FreeformFeature>(all);
        public FeatureList<GrillFeature> GrillFeatures => new FeatureList<GrillFeature>(all);
        public FeatureList<KnitFeature> KnitFeatures => new FeatureList<KnitFeature>(all);
        public FeatureList<LipFeature> LipFeatures => new FeatureList<LipFeature>(all);
        public FeatureList<LoftFeature> LoftFeatures => new FeatureList<LoftFeature>(all);
        public FeatureList<MidSurfaceFeature> MidSurfaceFeatures => new FeatureList<MidSurfaceFeature>(all);
        public FeatureList<MirrorFeature> MirrorFeatures => new FeatureList<MirrorFeature>(all);
        public FeatureList<MoveFaceFeature> MoveFaceFeatures => new FeatureList<MoveFaceFeature>(all);
        public FeatureList<MoveFeature> MoveFeatures => new FeatureList<MoveFeature>(all);
        public FeatureList<RectangularPatternFeature> RectangularPatternFeatures => new FeatureList<RectangularPatternFeature>(all);
        public FeatureList<ReferenceFeature> ReferenceFeatures => new FeatureList<ReferenceFeature>(all);
        public FeatureList<ReplaceFaceFeature> ReplaceFaceFeatures => new FeatureList<ReplaceFaceFeature>(all);
        public FeatureList<RestFeature> RestFeatures => new FeatureList<RestFeature>(all);
        public FeatureList<RibFeature> RibFeatures => new FeatureList<RibFeature>(all);
        public FeatureList<RuledSurfaceFeature> RuledSurfaceFeatures => new FeatureList<RuledSurfaceFeature>(all);
        public FeatureList<RuleFilletFeature> RuleFilletFeatures => new FeatureList<RuleFilletFeature>(all);
        public FeatureList<SculptFeature> SculptFeatures => new FeatureList<SculptFeature>(all);
        public FeatureList<ShellFeature> ShellFeatures => new FeatureList<ShellFeature>(all);
        public FeatureList<SketchDrivenPatternFeature> SketchDrivenPatternFeatures => new FeatureList<SketchDrivenPatternFeature>(all);
        public FeatureList<SnapFitFeature> SnapFitFeatures => new FeatureList<SnapFitFeature>(all);
        public FeatureList<SplitFeature> SplitFeatures => new FeatureList<SplitFeature>(all);
        public FeatureList<SweepFeature> SweepFeatures => new FeatureList<SweepFeature>(all);
        public FeatureList<ThickenFeature> ThickenFeatures => new FeatureList<ThickenFeature>(all);
        public FeatureList<ThreadFeature> ThreadFeatures => new FeatureList<ThreadFeature>(all);
        public FeatureList<TrimFeature> TrimFeatures => new FeatureList<TrimFeature>(all);

        public IEnumerator GetEnumerator() => all.ToList().GetEnumerator();
    }

    /// <summary>The features of one kind, in the order they were made.</summary>
    public class FeatureList<T> : IEnumerable where T : PartFeature
    {
        protected readonly List<PartFeature> all;

        internal FeatureList(List<PartFeature> all)
        {
            this.all = all;
        }

        public int Count => all.OfType<T>().Count();
        public T this[int index] => all.OfType<T>().ElementAt(index - 1);
        /// <summary>
        /// A name that matches no feature gives null here, where Inventor's Item raises an error
        /// instead.
        /// </summary>
        public T this[string name] => all.OfType<T>().FirstOrDefault(f => f.Name == name);

        internal T AddFeature(T f)
        {
            all.Add(f);
            f.Parent.OwnerDocument.Register(f);
            var app = f.Parent.OwnerDocument.Application;
            app.SimulateNewFeature((PartDocument)f.Parent.OwnerDocument, f);
            return f;
        }

        public IEnumerator GetEnumerator() => all.OfType<T>().ToList().GetEnumerator();
    }

    public partial class PartFeature : AttributedObject
    {
        internal PartFeature(PartComponentDefinition parent)
        {
            Parent = parent;
        }

        public PartComponentDefinition Parent { get; }
        public object Application => Parent.Application;
        public string Name { get; set; }
        public bool Suppressed { get; set; }
        public Asset Appearance { get; set; }

        /// <summary>Takes the feature out of the part (the flags keep or delete the sketches and planes it uses).</summary>
        public void Delete(bool doNotDeleteParentPlanesAndSketches = false, bool doNotDeleteSketches = false, bool AllowAssociatedPlaneDeletion = false)
        {
            // The three flags are ignored: the feature is only dropped from the part's list and
            // unregistered, and the sketches and planes it used stay, whereas Inventor deletes or
            // keeps them as the flags say.
            Parent.Features.Remove(this);
            Parent.OwnerDocument.Unregister(this);
        }

        /// <summary>Moves the end-of-part marker right after (true) or before this feature.</summary>
        public void SetEndOfPart(bool before)
        {
            // Both values of the argument set the same state here: the marker is recorded right
            // after this feature, whereas Inventor puts it on the side the argument names.
            Parent.EndOfPartAtBottom = false;
            Parent.EndOfPartAfter = this;
        }
    }

    public partial class PartFeatures
    {
        internal void Remove(PartFeature f) => all.Remove(f);
    }

    // Extrusions -------------------------------------------------------------------------------------------------

    public partial class ExtrudeFeatures : FeatureList<ExtrudeFeature>
    {
        private readonly PartComponentDefinition owner;

        internal ExtrudeFeatures(PartComponentDefinition owner, List<PartFeature> all) : base(all)
        {
            this.owner = owner;
        }

        public ExtrudeDefinition CreateExtrudeDefinition(Profile profile, PartFeatureOperationEnum operation) => new ExtrudeDefinition(profile, operation);

        public ExtrudeFeature Add(ExtrudeDefinition definition)
        {
            if (definition.Extent == null)
            {
                throw new ArgumentException("The extrusion has no extent.");
            }
            var n = all.OfType<ExtrudeFeature>().Count() + 1;
            return AddFeature(new ExtrudeFeature(owner, definition) { Name = $"Extrusion{n}" });
        }
    }

    public partial class ExtrudeDefinition
    {
        internal ExtrudeDefinition(Profile profile, PartFeatureOperationEnum operation)
        {
            Profile = profile;
            Operation = operation;
        }

        public Profile Profile { get; set; }
        public PartFeatureOperationEnum Operation { get; set; }
        public object Extent { get; private set; }
        public object ExtentTwo { get; private set; }
        public PartFeatureExtentEnum ExtentType { get; private set; }
        public bool IsTwoDirectional => ExtentTwo != null;

        public void SetDistanceExtent(object distance, PartFeatureExtentDirectionEnum direction)
        {
            Extent = new DistanceExtent(Convert.ToDouble(distance), direction);
            ExtentType = PartFeatureExtentEnum.kDistanceExtent;
        }

        /// <summary>Extends the other direction by the distance (a two-directional extrusion).</summary>
        public void SetDistanceExtentTwo(object distance)
        {
            ExtentTwo = new DistanceExtent(Convert.ToDouble(distance), PartFeatureExtentDirectionEnum.kNegativeExtentDirection);
        }

        public void SetThroughAllExtent(PartFeatureExtentDirectionEnum direction)
        {
            Extent = new ThroughAllExtent(direction);
            ExtentType = PartFeatureExtentEnum.kThroughAllExtent;
        }
    }

    public partial class DistanceExtent
    {
        internal DistanceExtent(double distance, PartFeatureExtentDirectionEnum direction)
        {
            Distance = new Parameter("d", distance);
            Direction = direction;
        }

        public Parameter Distance { get; }
        public PartFeatureExtentDirectionEnum Direction { get; set; }
    }

    public partial class ThroughAllExtent
    {
        internal ThroughAllExtent(PartFeatureExtentDirectionEnum direction)
        {
            Direction = direction;
        }

        public PartFeatureExtentDirectionEnum Direction { get; set; }
    }

    /// <summary>A model parameter: its value in internal units (cm, radians).</summary>
    public partial class Parameter
    {
        internal Parameter(string name, double value)
        {
            Name = name;
            _Value = value;
        }

        public string Name { get; }
        public double _Value { get; set; }

        public dynamic Value
        {
            get { return _Value; }
            set { _Value = Convert.ToDouble(value); }
        }
    }

    public partial class ExtrudeFeature : PartFeature
    {
        internal ExtrudeFeature(PartComponentDefinition parent, ExtrudeDefinition definition) : base(parent)
        {
            Definition = definition;
        }

        /// <summary>Setting a changed definition rebuilds the extrusion from it.</summary>
        public ExtrudeDefinition Definition { get; set; }
        public Profile Profile => Definition.Profile;
        public object Extent => Definition.Extent;

        /// <summary>Heights (model Z) of the start and end of the extrusion: from the sketch plane along the
        /// sketch normal for the positive direction, against it for the negative one, both ways when symmetric or
        /// two-directional; through-all spans 1000 cm.</summary>
        internal (double from, double to) ZRange
        {
            get
            {
                var sketch = Profile.Parent;
                var z0 = sketch.OriginPointGeometry.Z;
                var normal = sketch.NaturalAxisDirection ? 1 : -1;
                double d1, d2 = 0;
                PartFeatureExtentDirectionEnum dir;
                if (Definition.Extent is DistanceExtent de)
                {
                    d1 = de.Distance._Value;
                    dir = de.Direction;
                }
                else
                {
                    d1 = 1000;
                    dir = ((ThroughAllExtent)Definition.Extent).Direction;
                }
                if (Definition.ExtentTwo is DistanceExtent two)
                {
                    d2 = two.Distance._Value;
                }
                double a, b;
                switch (dir)
                {
                    case PartFeatureExtentDirectionEnum.kSymmetricExtentDirection:
                        a = -d1 / 2;
                        b = d1 / 2;
                        break;
                    case PartFeatureExtentDirectionEnum.kNegativeExtentDirection:
                        a = -d1;
                        b = d2;
                        break;
                    default:
                        a = -d2;
                        b = d1;
                        break;
                }
                var za = z0 + normal * a;
                var zb = z0 + normal * b;
                return (Math.Min(za, zb), Math.Max(za, zb));
            }
        }

        public Box RangeBox
        {
            get
            {
                var (minX, minY, maxX, maxY) = Profile.Bounds;
                var flip = Profile.Parent.NaturalAxisDirection ? 1 : -1;
                var (z0, z1) = ZRange;
                return new Box(new Point(minX, Math.Min(minY * flip, maxY * flip), z0), new Point(maxX, Math.Max(minY * flip, maxY * flip), z1));
            }
        }

        /// <summary>The cap face on the side the extrusion starts (its sketch) and the one it ends at.</summary>
        public Faces StartFaces => new Faces(new Face(this, StartZ));
        public Faces EndFaces => new Faces(new Face(this, EndZ));

        private double StartZ => Profile.Parent.OriginPointGeometry.Z;
        private double EndZ
        {
            get
            {
                var (z0, z1) = ZRange;
                return Math.Abs(z0 - StartZ) > Math.Abs(z1 - StartZ) ? z0 : z1;
            }
        }

        public SurfaceBodies SurfaceBodies
        {
            get
            {
                var b = new SurfaceBodies();
                if (Definition.Operation == PartFeatureOperationEnum.kNewBodyOperation || Definition.Operation == PartFeatureOperationEnum.kJoinOperation
                    || Definition.Operation == PartFeatureOperationEnum.kSurfaceOperation)
                {
                    b.AddItem(body ??= new SurfaceBody(this));
                }
                return b;
            }
        }

        /// <summary>The one body the extrusion makes (null when it only cuts or intersects).</summary>
        public SurfaceBody SurfaceBody => SurfaceBodies.Count > 0 ? SurfaceBodies[1] : null;

        private SurfaceBody body;
    }

    public partial class SurfaceBodies : ItemList<SurfaceBody>
    {
        internal new void AddItem(SurfaceBody b) => base.AddItem(b);
    }

    public partial class SurfaceBody
    {
        internal SurfaceBody(PartFeature parent)
        {
            Parent = parent;
        }

        public object Parent { get; }
        public bool Visible { get; set; } = true;
    }

    public partial class Faces : ItemList<Face>
    {
        internal Faces(params Face[] faces)
        {
            foreach (var f in faces)
            {
                AddItem(f);
            }
        }
    }

    /// <summary>A planar cap face of an extrusion at a height, bounded by the edges of its profile's curves.</summary>
    public partial class Face : AttributedObject
    {
        internal Face(ExtrudeFeature feature, double z)
        {
            Feature = feature;
            Z = z;
        }

        internal ExtrudeFeature Feature { get; }
        internal double Z { get; }

        public Edges Edges
        {
            get
            {
                var edges = new Edges();
                var flip = Feature.Profile.Parent.NaturalAxisDirection ? 1 : -1;
                foreach (ProfilePath path in Feature.Profile)
                {
                    // Only entities whose Ends hold exactly two points give an edge, and an edge
                    // carries only its two end vertices, with no curve between them; Inventor's
                    // face edges follow the profile's curves, closed ones included.
                    foreach (var e in path.Entities.Where(x => x.Ends.Length == 2))
                    {
                        var s = e.Ends[0].Geometry;
                        var t = e.Ends[1].Geometry;
                        edges.Add(new Edge(new Vertex(new Point(s.X, s.Y * flip, Z)), new Vertex(new Point(t.X, t.Y * flip, Z))));
                    }
                }
                return edges;
            }
        }
    }

    public partial class Edges : ItemList<Edge>
    {
        internal void Add(Edge e) => AddItem(e);
    }

    public partial class Edge
    {
        internal Edge(Vertex start, Vertex stop)
        {
            StartVertex = start;
            StopVertex = stop;
        }

        public Vertex StartVertex { get; }
        public Vertex StopVertex { get; }
    }

    public partial class Vertex
    {
        internal Vertex(Point point)
        {
            Point = point;
        }

        public Point Point { get; }
    }

    // Holes ------------------------------------------------------------------------------------------------------

    public partial class HoleFeatures : FeatureList<HoleFeature>
    {
        private readonly PartComponentDefinition owner;

        internal HoleFeatures(PartComponentDefinition owner, List<PartFeature> all) : base(all)
        {
            this.owner = owner;
        }

        private HoleFeature Make(ObjectCollection points, object diameter, HoleTypeEnum type)
        {
            var sketchPoints = points.OfType<SketchPoint>().ToList();
            if (sketchPoints.Count == 0)
            {
                throw new ArgumentException("A hole needs sketch points.");
            }
            var n = all.OfType<HoleFeature>().Count() + 1;
            return new HoleFeature(owner, sketchPoints, Convert.ToDouble(diameter), type) { Name = $"Hole{n}" };
        }

        /// <summary>
        /// The direction argument is ignored and the hole records no extent or depth, while
        /// Inventor drills through all in the given direction; the counterbore and countersink
        /// forms below ignore it in the same way.
        /// </summary>
        public HoleFeature AddDrilledByThroughAllExtent(object placement, object holeDiameter, PartFeatureExtentDirectionEnum direction) =>
            AddFeature(Make((ObjectCollection)placement, holeDiameter, HoleTypeEnum.kDrilledHole));

        public HoleFeature AddCBoreByThroughAllExtent(object placement, object holeDiameter, PartFeatureExtentDirectionEnum direction, object cboreDiameter, object cboreDepth)
        {
            var h = Make((ObjectCollection)placement, holeDiameter, HoleTypeEnum.kCounterBoreHole);
            h.CBoreDiameter._Value = Convert.ToDouble(cboreDiameter);
            h.CBoreDepth._Value = Convert.ToDouble(cboreDepth);
            return AddFeature(h);
        }

        public HoleFeature AddCSinkByThroughAllExtent(object placement, object holeDiameter, PartFeatureExtentDirectionEnum direction, object csinkDiameter, object csinkAngle)
        {
            var h = Make((ObjectCollection)placement, holeDiameter, HoleTypeEnum.kCounterSinkHole);
            h.CSinkDiameter._Value = Convert.ToDouble(csinkDiameter);
            h.CSinkAngle._Value = Convert.ToDouble(csinkAngle);
            return AddFeature(h);
        }
    }

    public partial class HoleFeature : PartFeature
    {
        internal HoleFeature(PartComponentDefinition parent, List<SketchPoint> points, double diameter, HoleTypeEnum type) : base(parent)
        {
            var c = new ObjectCollection();
            points.ForEach(c.Add);
            HoleCenterPoints = c;
            Sketch = points[0].Parent;
            HoleDiameter = new Parameter("HoleDiameter", diameter);
            HoleType = type;
        }

        public ObjectCollection HoleCenterPoints { get; }
        public PlanarSketch Sketch { get; }
        public Parameter HoleDiameter { get; }
        public Parameter CBoreDiameter { get; } = new Parameter("CBoreDiameter", 0);
        public Parameter CBoreDepth { get; } = new Parameter("CBoreDepth", 0);
        public Parameter CSinkDiameter { get; } = new Parameter("CSinkDiameter", 0);
        public Parameter CSinkAngle { get; } = new Parameter("CSinkAngle", 0);
        public HoleTypeEnum HoleType { get; }
        public PlacementTypeEnum PlacementType => PlacementTypeEnum.kSketchPlacement;
        public bool Tapped => TapInfo != null;

        /// <summary>The thread of a tapped hole (StandardThreadInfo or TaperedThreadInfo); null for plain holes.</summary>
        public object TapInfo { get; set; }
    }

    public partial class StandardThreadInfo
    {
        public bool Metric { get; set; }
        public double MinorDiameterMin { get; set; }
    }

    public partial class TaperedThreadInfo
    {
        public bool Metric { get; set; }
        public double BasicMinorDiameter { get; set; }
    }

    // Decals and revolutions ------------------------------------------------------------------------------------

    public partial class DecalFeatures : FeatureList<DecalFeature>
    {
        private readonly PartComponentDefinition owner;

        internal DecalFeatures(PartComponentDefinition owner, List<PartFeature> all) : base(all)
        {
            this.owner = owner;
        }

        /// <summary>Projects a sketch image onto a face.</summary>
        public DecalFeature Add(SketchImage image, object faces, bool chainFaces = false, bool autoProject = false)
        {
            var n = all.OfType<DecalFeature>().Count() + 1;
            // chainFaces and autoProject are ignored, and faces is kept only when it is a single
            // Face, anything else, a collection included, being stored as null; nothing is
            // projected, unlike Inventor, which wraps the image onto the faces.
            return AddFeature(new DecalFeature(owner, image, faces as Face) { Name = $"Decal{n}" });
        }
    }

    public partial class DecalFeature : PartFeature
    {
        internal DecalFeature(PartComponentDefinition parent, SketchImage image, Face face) : base(parent)
        {
            Image = image;
            Face = face;
        }

        public SketchImage Image { get; }
        internal Face Face { get; }
    }

    public partial class RevolveFeatures : FeatureList<RevolveFeature>
    {
        private readonly PartComponentDefinition owner;

        internal RevolveFeatures(PartComponentDefinition owner, List<PartFeature> all) : base(all)
        {
            this.owner = owner;
        }

        public RevolveFeature AddFull(Profile profile, object axisEntity, PartFeatureOperationEnum operation)
        {
            var n = all.OfType<RevolveFeature>().Count() + 1;
            // axisEntity is ignored: the revolution keeps only its profile and operation, with no
            // axis and no body, whereas Inventor revolves the profile a full turn about that axis.
            return AddFeature(new RevolveFeature(owner, profile, operation) { Name = $"Revolution{n}" });
        }
    }

    public partial class RevolveFeature : PartFeature
    {
        internal RevolveFeature(PartComponentDefinition parent, Profile profile, PartFeatureOperationEnum operation) : base(parent)
        {
            Profile = profile;
            Operation = operation;
        }

        public Profile Profile { get; }
        public PartFeatureOperationEnum Operation { get; }
    }

    // Fillets and chamfers (read by the add-in; made by the user) ------------------------------------------------

    public partial class FilletFeature : PartFeature
    {
        /// <summary>
        /// Constructing a fillet this way does not add it to the part's features, and the stub's
        /// fillet list has no public Add; in Inventor fillets are made through the FilletFeatures
        /// collection.
        /// </summary>
        public FilletFeature(PartComponentDefinition parent, PartFeatureFilletTypeEnum type, double radius, params Edge[] edges) : base(parent)
        {
            FilletDefinition = new FilletDefinition(type, radius, edges);
        }

        public FilletDefinition FilletDefinition { get; }
    }

    public partial class FilletDefinition
    {
        private readonly List<FilletRadiusEdgeSet> sets = new List<FilletRadiusEdgeSet>();

        internal FilletDefinition(PartFeatureFilletTypeEnum type, double radius, Edge[] edges)
        {
            FilletType = type;
            sets.Add(new FilletConstantRadiusEdgeSet(radius, edges));
        }

        public PartFeatureFilletTypeEnum FilletType { get; }
        public int EdgeSetCount => sets.Count;
        /// <summary>The edge sets by 1-based index (EdgeSetItem[i]).</summary>
        public IndexedProperty<int, FilletRadiusEdgeSet> EdgeSetItem => new IndexedProperty<int, FilletRadiusEdgeSet>(index => sets[index - 1]);
    }

    public partial class FilletRadiusEdgeSet
    {
        public virtual ObjectTypeEnum Type => ObjectTypeEnum.kFilletConstantRadiusEdgeSetObject;
    }

    public partial class FilletConstantRadiusEdgeSet : FilletRadiusEdgeSet
    {
        internal FilletConstantRadiusEdgeSet(double radius, Edge[] edges)
        {
            Radius = new Parameter("Radius", radius);
            var c = new EdgeCollection();
            foreach (var e in edges)
            {
                c.Add(e);
            }
            Edges = c;
        }

        public Parameter Radius { get; }
        public EdgeCollection Edges { get; }
        public PartFeatureContinuityEnum ContinuityType { get; set; } = PartFeatureContinuityEnum.kTangentContinuity;
    }

    public partial class EdgeCollection : ItemList<Edge>
    {
        internal void Add(Edge e) => AddItem(e);
    }

    public partial class ChamferFeature : PartFeature
    {
        /// <summary>
        /// As with fillets, constructing a chamfer does not put it in the part's features, and
        /// DefinitionType always reports a distance chamfer, where Inventor reports the chamfer's
        /// actual kind.
        /// </summary>
        public ChamferFeature(PartComponentDefinition parent, double distance, params Edge[] edges) : base(parent)
        {
            Definition = new ChamferDefinition(distance);
            ChamferedEdges = new EdgeCollection();
            foreach (var e in edges)
            {
                ChamferedEdges.Add(e);
            }
        }

        public ChamferDefinition Definition { get; }
        public PartFeatureChamferTypeEnum DefinitionType => PartFeatureChamferTypeEnum.kDistanceChamferType;
        public EdgeCollection ChamferedEdges { get; }
    }

    public partial class ChamferDefinition
    {
        internal ChamferDefinition(double distance)
        {
            Distance = new Parameter("Distance", distance);
        }

        public Parameter Distance { get; }
    }

    public partial class AliasFreeformFeature : PartFeature
    {
        internal AliasFreeformFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class BendPartFeature : PartFeature
    {
        internal BendPartFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class BossFeature : PartFeature
    {
        internal BossFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class BoundaryPatchFeature : PartFeature
    {
        internal BoundaryPatchFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class CircularPatternFeature : PartFeature
    {
        internal CircularPatternFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class ClientFeature : PartFeature
    {
        internal ClientFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class CoilFeature : PartFeature
    {
        internal CoilFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class CombineFeature : PartFeature
    {
        internal CombineFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class CoreCavityFeature : PartFeature
    {
        internal CoreCavityFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class DeleteFaceFeature : PartFeature
    {
        internal DeleteFaceFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class DirectEditFeature : PartFeature
    {
        internal DirectEditFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class EmbossFeature : PartFeature
    {
        internal EmbossFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class ExtendFeature : PartFeature
    {
        internal ExtendFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class FaceDraftFeature : PartFeature
    {
        internal FaceDraftFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class FaceOffsetFeature : PartFeature
    {
        internal FaceOffsetFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class FreeformFeature : PartFeature
    {
        internal FreeformFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class GrillFeature : PartFeature
    {
        internal GrillFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class KnitFeature : PartFeature
    {
        internal KnitFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class LipFeature : PartFeature
    {
        internal LipFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class LoftFeature : PartFeature
    {
        internal LoftFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class MidSurfaceFeature : PartFeature
    {
        internal MidSurfaceFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class MirrorFeature : PartFeature
    {
        internal MirrorFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class MoveFaceFeature : PartFeature
    {
        internal MoveFaceFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class MoveFeature : PartFeature
    {
        internal MoveFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class RectangularPatternFeature : PartFeature
    {
        internal RectangularPatternFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class ReferenceFeature : PartFeature
    {
        internal ReferenceFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class ReplaceFaceFeature : PartFeature
    {
        internal ReplaceFaceFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class RestFeature : PartFeature
    {
        internal RestFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class RibFeature : PartFeature
    {
        internal RibFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class RuledSurfaceFeature : PartFeature
    {
        internal RuledSurfaceFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class RuleFilletFeature : PartFeature
    {
        internal RuleFilletFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class SculptFeature : PartFeature
    {
        internal SculptFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class ShellFeature : PartFeature
    {
        internal ShellFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class SketchDrivenPatternFeature : PartFeature
    {
        internal SketchDrivenPatternFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class SnapFitFeature : PartFeature
    {
        internal SnapFitFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class SplitFeature : PartFeature
    {
        internal SplitFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class SweepFeature : PartFeature
    {
        internal SweepFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class ThickenFeature : PartFeature
    {
        internal ThickenFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class ThreadFeature : PartFeature
    {
        internal ThreadFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

    public partial class TrimFeature : PartFeature
    {
        internal TrimFeature(PartComponentDefinition parent) : base(parent)
        {
        }
    }

}

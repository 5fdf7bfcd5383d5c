// Plain stand-in for the NX program's .NET API: features (NXOpen.Features) and the builders that make and edit
// them. A builder holds the parameters it was given; CommitFeature makes the feature (or updates the edited one)
// with those parameters and adds it to its part's feature list in timeline order. Features keep their parents
// (the sketch or section curves they were built on); body features get a body whose faces carry the section's
// edges (an extrusion's and a tab's also their two caps). No solid modelling is done: bodies are not cut, united or measured.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace NXOpen.Features
{
    public class Feature : NXObject
    {
        internal readonly List<Feature> parents = new List<Feature>();
        internal readonly List<NXObject> entities = new List<NXObject>();
        internal readonly List<Body> bodies = new List<Body>();

        internal Feature(string featureType)
        {
            FeatureType = featureType;
        }

        public string FeatureType { get; }

        public int Timestamp { get; internal set; }

        public bool Suppressed { get; private set; }

        public Point3d Location { get; internal set; }

        public bool IsInternal { get; internal set; }

        public bool BodiesHidden { get; private set; }

        /// <summary>The update error of the feature, or null when it updated.</summary>
        internal string Error { get; set; }

        internal double Tolerance { get; set; }

        public override string Name => base.Name;

        public string GetFeatureName() => string.IsNullOrEmpty(Name) ? $"{FeatureTypeName}({Timestamp})" : $"{Name}({Timestamp})";

        private string FeatureTypeName => FeatureType.Length == 0 ? "Feature" : char.ToUpperInvariant(FeatureType[0]) + FeatureType.Substring(1).ToLowerInvariant();

        public override string JournalIdentifier => $"{FeatureType}({Timestamp})";

        public Feature[] GetParents() => parents.ToArray();

        public Feature[] GetChildren() => OwningPart == null ? new Feature[0] : OwningPart.Features.Where(f => f.parents.Contains(this)).ToArray();

        public Feature[] GetAllChildren()
        {
            var result = new List<Feature>();
            var queue = new Queue<Feature>(GetChildren());
            while (queue.Count > 0)
            {
                var f = queue.Dequeue();
                if (!result.Contains(f))
                {
                    result.Add(f);
                    foreach (var c in f.GetChildren())
                    {
                        queue.Enqueue(c);
                    }
                }
            }
            return result.ToArray();
        }

        public NXObject[] GetEntities() => entities.ToArray();

        public Body[] GetBodies() => bodies.ToArray();

        public Face[] GetFaces() => bodies.SelectMany(b => b.GetFaces()).ToArray();

        public Edge[] GetEdges() => bodies.SelectMany(b => b.GetEdges()).Distinct().ToArray();

        public Expression[] GetExpressions() => entities.OfType<Expression>().ToArray();

        /// <summary>
        /// Only a flag is set here: the bodies stay and nothing updates, whereas NX takes a
        /// suppressed feature's effect out of the model.
        /// </summary>
        public void Suppress() => Suppressed = true;

        public void Unsuppress() => Suppressed = false;

        public void HideBody()
        {
            BodiesHidden = true;
            foreach (var b in bodies)
            {
                b.Blank();
            }
        }

        public void ShowBody(bool moveCurves)
        {
            BodiesHidden = false;
            foreach (var b in bodies)
            {
                b.Unblank();
            }
        }

        public void MakeCurrentFeature() => OwningPart?.Features.MakeCurrent(this);

        /// <summary>
        /// Empty here, so the feature keeps its parameters, while NX removes them.
        /// </summary>
        public void RemoveParameters() { }

        /// <summary>The colour of the feature's first body (the part's default colour 1 without a body).</summary>
        public NXColor GetFeatureColor() => new NXColor(bodies.Count > 0 ? bodies[0].Color : 1);

        /// <summary>
        /// Empty here, so nothing is highlighted, unlike NX, which highlights the feature.
        /// </summary>
        public void Highlight() { }

        public void Unhighlight() { }

        internal void SetParents(IEnumerable<Feature> newParents)
        {
            parents.Clear();
            parents.AddRange(newParents.Where(p => p != null && p != this).Distinct());
        }

        /// <summary>Gives the feature one body with a face over the given curves (its profile).</summary>
        internal Body MakeBody(IEnumerable<NXObject> profile, bool sheet)
        {
            foreach (var old in bodies)
            {
                OwningPart?.Remove(old);
            }
            bodies.Clear();
            var body = new Body { IsSheetBody = sheet, OwningFeature = this };
            var edges = profile.OfType<Curve>().Select(c => new Edge(c.StartPoint, c.EndPoint, c is Line ? Edge.EdgeType.Linear : c is Arc ? Edge.EdgeType.Circular : Edge.EdgeType.Spline)).ToList();
            body.AddFace(Face.FaceType.Planar, edges);
            // An extrusion's caps (a tab's two sides likewise, about its profile): the profile moved to its start and to
            // its end, their edges ordered so that the start cap faces back along the direction and the end cap faces along it.
            var caps = this is Extrude extrude && extrude.Parameters != null
                ? (extrude.Parameters.Direction, extrude.Parameters.Start, extrude.Parameters.End) : (this as Tab)?.Sides(edges);
            if (caps is var (d, start, end))
            {
                var n = Tab.Normal(edges);
                var along = n.X * d.X + n.Y * d.Y + n.Z * d.Z >= 0;
                Point3d At(Point3d p, double t) => new Point3d(p.X + d.X * t, p.Y + d.Y * t, p.Z + d.Z * t);
                IEnumerable<Edge> Cap(double t, bool forward) => forward
                    ? edges.Select(e => new Edge(At(e.Start, t), At(e.End, t), e.SolidEdgeType))
                    : edges.AsEnumerable().Reverse().Select(e => new Edge(At(e.End, t), At(e.Start, t), e.SolidEdgeType));
                body.AddFace(Face.FaceType.Planar, Cap(start, !along));
                body.AddFace(Face.FaceType.Planar, Cap(end, along));
            }
            OwningPart?.Add(body);
            bodies.Add(body);
            return body;
        }
    }

    public class BodyFeature : Feature
    {
        internal BodyFeature(string featureType) : base(featureType) { }

        public Face[] GetFaces(bool includeInternal) => GetFaces();
    }

    public class Extrude : BodyFeature
    {
        internal Extrude() : base("EXTRUDE") { }

        internal ExtrudeParameters Parameters { get; set; }
    }

    internal class ExtrudeParameters
    {
        public NXObject[] ProfileCurves = new NXObject[0];
        public Vector3d Direction;
        public double Start;
        public double End;
        public GeometricUtilities.BooleanOperation.BooleanType Boolean;
        public Body[] Targets = new Body[0];
    }

    public class Revolve : BodyFeature
    {
        internal Revolve() : base("REVOLVED") { }
    }

    public class SketchFeature : Feature
    {
        internal SketchFeature(Sketch sketch) : base("SKETCH")
        {
            Sketch = sketch;
        }

        public Sketch Sketch { get; }
    }

    public class HolePackage : BodyFeature
    {
        internal HolePackage() : base("HOLE PACKAGE") { }

        internal HolePackageBuilder.Types HoleType { get; set; }

        internal double Diameter { get; set; }

        internal double Depth { get; set; }

        internal double CounterDiameter { get; set; }

        internal double CounterDepth { get; set; }

        internal double CounterAngle { get; set; }

        internal Point3d[] Origins { get; set; } = new Point3d[0];

        public void GetOrigins(ref Point3d[] origins) => origins = Origins.ToArray();

        /// <summary>The hole features the package made, one per position.</summary>
        internal List<HoleFeature> Holes { get; } = new List<HoleFeature>();

        public Sketch[] Sketches => parents.OfType<SketchFeature>().Select(s => s.Sketch).ToArray();

        public void MakeSketchInternal()
        {
            foreach (var s in parents.OfType<SketchFeature>())
            {
                s.IsInternal = true;
            }
        }

        public void MakeSketchExternal()
        {
            foreach (var s in parents.OfType<SketchFeature>())
            {
                s.IsInternal = false;
            }
        }
    }

    /// <summary>One hole of a hole package ("SIMPLE HOLE", "CBORE_HOLE" or "CSUNK_HOLE" after the package's form).</summary>
    internal class HoleFeature : BodyFeature
    {
        internal HoleFeature(HolePackage package, Point3d origin) : base(
            package.HoleType == HolePackageBuilder.Types.Counterbored ? "CBORE_HOLE"
            : package.HoleType == HolePackageBuilder.Types.Countersink ? "CSUNK_HOLE" : "SIMPLE HOLE")
        {
            Package = package;
            Location = origin;
            parents.Add(package);
        }

        internal HolePackage Package { get; }
    }

    public class Divideface : Feature
    {
        internal Divideface() : base("DIVIDE_FACE") { }
    }

    public class EdgeBlend : BodyFeature
    {
        internal EdgeBlend() : base("BLEND") { }

        internal double Radius { get; set; }
    }

    public class ApexRangeChamfer : BodyFeature
    {
        internal ApexRangeChamfer() : base("APEX_RANGE_CHAMFER") { }
    }

    public class DatumCsys : Feature
    {
        internal DatumCsys() : base("DATUM_CSYS") { }

        internal CartesianCoordinateSystem Csys { get; set; }

        public CartesianCoordinateSystem GetCsys() => Csys;
    }

    public class DatumPlaneFeature : Feature
    {
        internal DatumPlaneFeature() : base("DATUM_PLANE") { }

        public DatumPlane DatumPlane { get; internal set; }
    }

    public class DatumAxisFeature : Feature
    {
        internal DatumAxisFeature() : base("DATUM_AXIS") { }

        public DatumAxis DatumAxis { get; internal set; }
    }

    public class PointFeature : Feature
    {
        internal PointFeature() : base("POINT") { }
    }

    /// <summary>The features of a part in timeline order.</summary>
    public class FeatureCollection : IEnumerable<Feature>
    {
        private readonly BasePart part;
        private int lastTimestamp;

        internal FeatureCollection(BasePart part)
        {
            this.part = part;
            SheetmetalManager = new SheetMetal.SheetmetalManager(part);
            DetailFeatureCollection = new DetailFeatureCollection(part);
            SynchronousCurveCollection = new SynchronousCurveCollection(part);
        }

        public SheetMetal.SheetmetalManager SheetmetalManager { get; }

        public DetailFeatureCollection DetailFeatureCollection { get; }

        public SynchronousCurveCollection SynchronousCurveCollection { get; }

        public Feature CurrentFeature { get; private set; }

        internal void MakeCurrent(Feature feature) => CurrentFeature = feature;

        public IEnumerator<Feature> GetEnumerator() => part.Objects.OfType<Feature>().OrderBy(f => f.Timestamp).ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public Feature[] GetFeatures() => this.ToArray();

        public Feature[] ToArray() => Enumerable.ToArray(this);

        public Feature FindObject(string journalIdentifier)
        {
            var found = this.FirstOrDefault(f => f.JournalIdentifier == journalIdentifier || f.Name == journalIdentifier);
            if (found == null)
            {
                throw new NXException(3520016, "No object found with this name: " + journalIdentifier);
            }
            return found;
        }

        internal T Add<T>(T feature) where T : Feature
        {
            feature.Timestamp = ++lastTimestamp;
            part.Add(feature);
            CurrentFeature = feature;
            return feature;
        }

        public ExtrudeBuilder CreateExtrudeBuilder(Feature extrude) => new ExtrudeBuilder(part, extrude as Extrude);

        public RevolveBuilder CreateRevolveBuilder(Feature revolve) => new RevolveBuilder(part, revolve as Revolve);

        public HolePackageBuilder CreateHolePackageBuilder(HolePackage hole) => new HolePackageBuilder(part, hole);

        public DividefaceBuilder CreateDividefaceBuilder(Feature divideface) => new DividefaceBuilder(part, divideface as Divideface);

        public EdgeBlendBuilder CreateEdgeBlendBuilder(Feature blend) => new EdgeBlendBuilder(part, blend as EdgeBlend);

        public DatumPlaneBuilder CreateDatumPlaneBuilder(Feature datumPlane) => new DatumPlaneBuilder(part, datumPlane as DatumPlaneFeature);

        public DatumCsysBuilder CreateDatumCsysBuilder(Feature datumCsys) => new DatumCsysBuilder(part, datumCsys as DatumCsys);

        /// <summary>
        /// The feature argument is ignored here, so this builder never edits an existing feature,
        /// whereas NX takes the feature to edit, or null for a new one.
        /// </summary>
        public ResizePlaneBuilder CreateResizePlaneBuilder(Feature feature) => new ResizePlaneBuilder(part);

        public ColorFeatureBuilder CreateColorFeatureBuilder() => new ColorFeatureBuilder(part);
    }

    public class DetailFeatureCollection
    {
        private readonly BasePart part;

        internal DetailFeatureCollection(BasePart part)
        {
            this.part = part;
        }

        public ApexRangeChamferBuilder CreateApexRangeChamferBuilder(Feature chamfer) => new ApexRangeChamferBuilder(part, chamfer as ApexRangeChamfer);
    }

    public class SynchronousCurveCollection
    {
        private readonly BasePart part;

        internal SynchronousCurveCollection(BasePart part)
        {
            this.part = part;
        }

        /// <summary>
        /// The feature argument is ignored here, as with the resize plane builder, whereas NX takes
        /// the feature to edit, or null for a new one.
        /// </summary>
        public MoveCurveBuilder CreateMoveCurveBuilder(Feature feature) => new MoveCurveBuilder(part);
    }

    /// <summary>Builder of one feature: CommitFeature makes it, or updates the feature it was made for.</summary>
    public abstract class FeatureBuilder : Builder
    {
        protected FeatureBuilder(BasePart part, Feature edited)
        {
            Part = part;
            Edited = edited;
        }

        internal BasePart Part { get; }

        internal Feature Edited { get; }

        protected Feature Committed { get; private set; }

        public bool ParentFeatureInternal { get; set; }

        protected abstract Feature Build(Feature existing);

        /// <summary>Called once the feature is in its part.</summary>
        protected virtual void AfterCommit(Feature feature) { }

        public Feature CommitFeature()
        {
            var feature = Build(Edited);
            if (Edited == null)
            {
                Part.Features.Add(feature);
            }
            else
            {
                Part.MarkModified();
            }
            foreach (var sketch in feature.parents.OfType<SketchFeature>())
            {
                sketch.IsInternal = ParentFeatureInternal || sketch.IsInternal;
            }
            Committed = feature;
            AfterCommit(feature);
            return feature;
        }

        public override NXObject Commit() => CommitFeature();

        public override NXObject GetCommittedObject() => Committed;

        public Feature GetFeature() => Committed ?? Edited;

        protected static IEnumerable<Feature> ParentsOf(IEnumerable<NXObject> curves)
        {
            foreach (var c in curves)
            {
                var sketch = Sketch.OwnerOf(c);
                if (sketch?.Feature != null)
                {
                    yield return sketch.Feature;
                }
            }
        }
    }
}

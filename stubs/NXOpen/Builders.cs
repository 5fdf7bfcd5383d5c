// Plain stand-in for the NX program's .NET API: the feature builders the add-in uses (extrude, revolve, hole
// package, divide face, edge blend, chamfer, datum plane/csys, resize plane, colour, move curve) and the
// GeometricUtilities parts they are made of (limits, boolean operation, feature options, projection options).
// Each builder keeps what it is given and makes or edits its feature on CommitFeature.
using System;
using System.Collections.Generic;
using System.Linq;

namespace NXOpen
{
    public enum ApplicationContext { None, FormFeature, Sheetmetal }

    public class ScCollector : NXObject
    {
        internal readonly List<SelectionIntentRule> rules = new List<SelectionIntentRule>();

        public void ReplaceRules(SelectionIntentRule[] newRules, bool createRulesWoUpdate)
        {
            rules.Clear();
            rules.AddRange(newRules);
        }

        public TaggedObject[] GetObjects() => rules.SelectMany(r => r.Objects).Cast<TaggedObject>().ToArray();
    }

    public class SelectNXObjectList
    {
        internal readonly List<NXObject> objects = new List<NXObject>();

        public bool Add(NXObject obj)
        {
            objects.Add(obj);
            return true;
        }

        public bool Add(NXObject[] objs)
        {
            objects.AddRange(objs);
            return true;
        }

        public NXObject[] GetArray() => objects.ToArray();

        public void Clear() => objects.Clear();
    }

    public class SelectObjectList : SelectNXObjectList { }

    public class SelectFace : SelectNXObjectList { }
}

namespace NXOpen.GeometricUtilities
{
    public class BooleanOperation
    {
        public enum BooleanType { Create, Unite, Subtract, Intersect, Sew, Inferred }

        internal Body[] Targets { get; private set; } = new Body[0];

        public BooleanType Type { get; set; }

        public void SetTargetBodies(Body[] bodies) => Targets = bodies?.Where(b => b != null).ToArray() ?? new Body[0];

        public Body[] GetTargetBodies() => Targets;
    }

    public class FeatureOptions
    {
        public enum BodyStyle { Solid, Sheet }

        public BodyStyle BodyType { get; set; }
    }

    public class Extend
    {
        public enum ExtendType { Value, Symmetric, UntilNext, UntilSelected, UntilExtended, ThroughAll, UntilEntity }

        public ExtendType TrimType { get; set; }

        public Expression Value { get; } = Expression.Number(0);

        public NXObject Target { get; set; }
    }

    public class Limits
    {
        public Extend StartExtend { get; } = new Extend();

        public Extend EndExtend { get; } = new Extend();
    }

    public class ProjectionOptions
    {
        public enum DirectionType { AlongFaceNormal, AlongVector, AlongViewDirection, AlongZAxis }

        public DirectionType ProjectDirectionMethod { get; set; }

        public Direction ProjectVector { get; set; }
    }

    public class SelectDividingObject
    {
        public SelectNXObjectList DividingObjectsList { get; } = new SelectNXObjectList();
    }
}

namespace NXOpen.Features
{
    using NXOpen.GeometricUtilities;

    public class ExtrudeBuilder : FeatureBuilder
    {
        internal ExtrudeBuilder(BasePart part, Extrude edited) : base(part, edited)
        {
            var p = edited?.Parameters;
            if (p != null)
            {
                Limits.StartExtend.Value.Value = p.Start;
                Limits.EndExtend.Value.Value = p.End;
                BooleanOperation.Type = p.Boolean;
                BooleanOperation.SetTargetBodies(p.Targets);
                Section = new Section();
                Section.AddToSection(new SelectionIntentRule[] { new CurveDumbRule(p.ProfileCurves) }, null, null, null, new Point3d(), Section.Mode.Create, false);
                Direction = new Direction(new Point3d(), p.Direction);
            }
        }

        public Limits Limits { get; } = new Limits();

        public BooleanOperation BooleanOperation { get; } = new BooleanOperation();

        public FeatureOptions FeatureOptions { get; } = new FeatureOptions();

        public Section Section { get; set; }

        public Direction Direction { get; set; }

        public double DistanceTolerance { get; set; }

        public bool SelfIntersectingSectionAllowed { get; private set; }

        public void AllowSelfIntersectingSection(bool allow) => SelfIntersectingSectionAllowed = allow;

        /// <summary>
        /// Limit trim types, DistanceTolerance and the self-intersection flag are not read here;
        /// only the two limit values are used. For Unite, Subtract or Intersect with targets, no
        /// body is made and no target is changed, whereas NX combines the extruded body with the
        /// targets.
        /// </summary>
        protected override Feature Build(Feature existing)
        {
            if (Section == null || !Section.IsValid())
            {
                throw new NXException(670011, "The extrude has no section");
            }
            var extrude = existing as Extrude ?? new Extrude();
            var curves = Section.Curves().ToArray();
            extrude.Parameters = new ExtrudeParameters
            {
                ProfileCurves = curves,
                Direction = Direction?.Vector ?? new Vector3d(0, 0, 1),
                Start = Limits.StartExtend.Value.Value,
                End = Limits.EndExtend.Value.Value,
                Boolean = BooleanOperation.Type,
                Targets = BooleanOperation.Targets,
            };
            extrude.SetParents(ParentsOf(curves));
            if (existing == null)
            {
                Part.Features.Add(extrude);
                Part.Remove(extrude);
            }
            extrude.OwningPart = Part;
            if (BooleanOperation.Type == BooleanOperation.BooleanType.Create || BooleanOperation.Targets.Length == 0)
            {
                extrude.MakeBody(curves, FeatureOptions.BodyType == FeatureOptions.BodyStyle.Sheet);
            }
            return extrude;
        }
    }

    public class RevolveBuilder : FeatureBuilder
    {
        internal RevolveBuilder(BasePart part, Revolve edited) : base(part, edited) { }

        public Limits Limits { get; } = new Limits();

        public BooleanOperation BooleanOperation { get; } = new BooleanOperation();

        public FeatureOptions FeatureOptions { get; } = new FeatureOptions();

        public Section Section { get; set; }

        public Axis Axis { get; set; }

        public double Tolerance { get; set; }

        internal double[] StartHelper { get; private set; }

        internal double[] EndHelper { get; private set; }

        public void SetStartLimitHelperPoint(double[] point) => StartHelper = point;

        public void SetEndLimitHelperPoint(double[] point) => EndHelper = point;

        /// <summary>
        /// The limits, helper points, tolerance and BooleanOperation are not read here: the body is
        /// built from the section curves alone, while NX revolves through the start and end angles
        /// and applies the boolean to the targets.
        /// </summary>
        protected override Feature Build(Feature existing)
        {
            if (Section == null || !Section.IsValid() || Axis == null)
            {
                throw new NXException(670011, "The revolve needs a section and an axis");
            }
            var revolve = existing as Revolve ?? new Revolve();
            var curves = Section.Curves().ToArray();
            revolve.SetParents(ParentsOf(curves));
            revolve.OwningPart = Part;
            revolve.MakeBody(curves, FeatureOptions.BodyType == FeatureOptions.BodyStyle.Sheet);
            return revolve;
        }
    }

    public class HolePackageBuilder : FeatureBuilder
    {
        public enum Types { Simple, Counterbored, Countersink, Tapered, ThreadedHole, HoleSeries }

        public enum HoleSizes { Custom, Standard }

        public enum HoleDepthLimitOptions { Value, UntilSelected, UntilNext, ThroughBody }

        public enum CounterBoreDepthLimitOptions { Value, TipLocation }

        internal HolePackageBuilder(BasePart part, HolePackage edited) : base(part, edited)
        {
            if (edited != null)
            {
                HoleType = edited.HoleType;
                GeneralSimpleHoleDiameter.Value = edited.Diameter;
                GeneralSimpleHoleDepth.Value = edited.Depth;
            }
        }

        public Types HoleType { get; set; }

        public HoleSizes HoleSize { get; set; }

        public HoleDepthLimitOptions HoleDepthLimitOption { get; set; }

        public CounterBoreDepthLimitOptions CounterboreDepthLimitOption { get; set; }

        public BooleanOperation BooleanOperation { get; } = new BooleanOperation();

        public Section HolePosition { get; } = new Section();

        public ProjectionOptions ProjectionDirection { get; } = new ProjectionOptions();

        public bool StartExtensionEnabled { get; set; }

        public double Tolerance { get; set; }

        public Expression GeneralSimpleHoleDiameter { get; } = Expression.Number(0);

        public Expression GeneralSimpleHoleDepth { get; } = Expression.Number(0);

        public Expression GeneralCounterboreDiameter { get; } = Expression.Number(0);

        public Expression GeneralCounterboreDepth { get; } = Expression.Number(0);

        public Expression GeneralCounterboreHoleDiameter { get; } = Expression.Number(0);

        public Expression GeneralCountersinkDiameter { get; } = Expression.Number(0);

        public Expression GeneralCountersinkAngle { get; } = Expression.Number(90);

        public Expression GeneralCountersinkHoleDiameter { get; } = Expression.Number(0);

        /// <summary>
        /// BooleanOperation, ProjectionDirection and StartExtensionEnabled are not read here, and a
        /// depth limit other than Value gives depth 0. In NX these choose the bodies the hole cuts,
        /// how the points are projected, and how deep the hole goes.
        /// </summary>
        protected override Feature Build(Feature existing)
        {
            var points = HolePosition.Curves().OfType<Point>().ToArray();
            if (points.Length == 0)
            {
                throw new NXException(675006, "The hole has no position");
            }
            var hole = existing as HolePackage ?? new HolePackage();
            hole.HoleType = HoleType;
            hole.Diameter = HoleType == Types.Counterbored ? GeneralCounterboreHoleDiameter.Value
                : HoleType == Types.Countersink ? GeneralCountersinkHoleDiameter.Value
                : GeneralSimpleHoleDiameter.Value;
            hole.Depth = HoleDepthLimitOption == HoleDepthLimitOptions.Value ? GeneralSimpleHoleDepth.Value : 0;
            hole.CounterDiameter = HoleType == Types.Counterbored ? GeneralCounterboreDiameter.Value : GeneralCountersinkDiameter.Value;
            hole.CounterDepth = GeneralCounterboreDepth.Value;
            hole.CounterAngle = GeneralCountersinkAngle.Value;
            hole.Tolerance = Tolerance;
            hole.Origins = points.Select(p => p.Coordinates).ToArray();
            hole.Location = hole.Origins[0];
            hole.SetParents(ParentsOf(points));
            hole.OwningPart = Part;
            return hole;
        }

        /// <summary>The package's holes are remade for its positions.</summary>
        protected override void AfterCommit(Feature feature)
        {
            var package = (HolePackage)feature;
            foreach (var old in package.Holes)
            {
                Part.Remove(old);
            }
            package.Holes.Clear();
            foreach (var origin in package.Origins)
            {
                package.Holes.Add(Part.Features.Add(new HoleFeature(package, origin)));
            }
        }
    }

    public class DividefaceBuilder : FeatureBuilder
    {
        internal DividefaceBuilder(BasePart part, Divideface edited) : base(part, edited) { }

        public bool BlankOption { get; set; }

        public double Tolerance { get; set; }

        public ScCollector FacesToDivide { get; set; }

        public SelectDividingObject SelectDividingObject { get; } = new SelectDividingObject();

        public ProjectionOptions ProjectionOption { get; } = new ProjectionOptions();

        /// <summary>
        /// FacesToDivide and ProjectionOption are never read here, so no face is split. Only the
        /// dividing curves become parents, whereas NX divides the selected faces along the
        /// projected curves.
        /// </summary>
        protected override Feature Build(Feature existing)
        {
            var divide = existing as Divideface ?? new Divideface();
            var curves = SelectDividingObject.DividingObjectsList.GetArray().OfType<Section>().SelectMany(s => s.Curves()).ToArray();
            divide.SetParents(ParentsOf(curves));
            divide.OwningPart = Part;
            return divide;
        }
    }

    public class EdgeBlendBuilder : FeatureBuilder
    {
        public enum FaceContinuity { Tangent, Curvature }

        public enum Section { Circular, Conic, Partial }

        private readonly List<Tuple<ScCollector, Expression>> chainsets = new List<Tuple<ScCollector, Expression>>();

        internal EdgeBlendBuilder(BasePart part, EdgeBlend edited) : base(part, edited)
        {
            if (edited != null)
            {
                var collector = new ScCollector();
                collector.ReplaceRules(new SelectionIntentRule[] { new CurveDumbRule(edited.GetEdges()) }, false);
                chainsets.Add(Tuple.Create(collector, Expression.Number(edited.Radius)));
            }
        }

        public FaceContinuity BlendFaceContinuity { get; set; }

        public Section SectionType { get; set; }

        public double Tolerance { get; set; }

        public int AddChainset(ScCollector collector, string radius)
        {
            var e = Expression.Number(0);
            e.SetFormula(radius);
            chainsets.Add(Tuple.Create(collector, e));
            return chainsets.Count - 1;
        }

        /// <summary>
        /// rho and depth come back null here, and both radii come back as the chainset's single
        /// radius, while NX gives separate expressions for each section value.
        /// </summary>
        public void GetChainsetAndSectionValue(int index, out ScCollector collector, out Section section, out Expression radius, out Expression rho, out Expression primaryRadius, out Expression secondaryRadius, out Expression depth)
        {
            var chainset = chainsets[index];
            collector = chainset.Item1;
            section = SectionType;
            radius = chainset.Item2;
            rho = null;
            primaryRadius = chainset.Item2;
            secondaryRadius = chainset.Item2;
            depth = null;
        }

        public void GetChainsetAndStatus(int index, out ScCollector collector, out Expression radius, out bool isValid)
        {
            isValid = index < chainsets.Count;
            collector = isValid ? chainsets[index].Item1 : null;
            radius = isValid ? chainsets[index].Item2 : null;
        }

        /// <summary>
        /// Only the first chainset's radius is kept here. Its edges, the continuity and the section
        /// type are not stored on the feature, whereas NX blends every chainset's edges with its
        /// own radius.
        /// </summary>
        protected override Feature Build(Feature existing)
        {
            var blend = existing as EdgeBlend ?? new EdgeBlend();
            blend.Radius = chainsets.Count > 0 ? chainsets[0].Item2.Value : 0;
            blend.OwningPart = Part;
            return blend;
        }
    }

    public class ChamferEdgeChainSetBuilder
    {
        public enum CrossSectionType { Symmetric, Asymmetric, OffsetAndAngle }

        internal ChamferEdgeChainSetBuilder(ScCollector edges, CrossSectionType crossSection)
        {
            Edges = edges;
            CrossSectionOptions = crossSection;
        }

        public ScCollector Edges { get; }

        public Expression Distance1 { get; } = Expression.Number(0);

        public CrossSectionType CrossSectionOptions { get; set; }
    }

    public class ChamferEdgeChainSetBuilderList
    {
        internal readonly List<ChamferEdgeChainSetBuilder> items = new List<ChamferEdgeChainSetBuilder>();

        public ChamferEdgeChainSetBuilder[] GetContents() => items.ToArray();

        public void Append(ChamferEdgeChainSetBuilder item) => items.Add(item);
    }

    public class ChamferEdgeManager
    {
        public ChamferEdgeChainSetBuilderList EdgeChainSetList { get; } = new ChamferEdgeChainSetBuilderList();
    }

    public class ApexRangeChamferBuilder : FeatureBuilder
    {
        internal ApexRangeChamferBuilder(BasePart part, ApexRangeChamfer edited) : base(part, edited)
        {
            if (edited != null)
            {
                var collector = new ScCollector();
                collector.ReplaceRules(new SelectionIntentRule[] { new CurveDumbRule(edited.GetEdges()) }, false);
                EdgeManager.EdgeChainSetList.Append(new ChamferEdgeChainSetBuilder(collector, ChamferEdgeChainSetBuilder.CrossSectionType.Symmetric));
            }
        }

        public ChamferEdgeManager EdgeManager { get; } = new ChamferEdgeManager();

        /// <summary>
        /// The edge chain sets and their distances are not read here, so the chamfer keeps no edges
        /// or sizes, unlike NX, which chamfers the listed edges.
        /// </summary>
        protected override Feature Build(Feature existing)
        {
            var chamfer = existing as ApexRangeChamfer ?? new ApexRangeChamfer();
            chamfer.OwningPart = Part;
            return chamfer;
        }
    }

    public class DatumPlaneBuilder : FeatureBuilder
    {
        private Plane plane;

        internal DatumPlaneBuilder(BasePart part, DatumPlaneFeature edited) : base(part, edited)
        {
            if (edited?.DatumPlane != null)
            {
                plane = new Plane(edited.DatumPlane.Origin, edited.DatumPlane.Normal) { OwningPart = part };
            }
        }

        public Plane GetPlane() => plane ?? (plane = new Plane(new Point3d(), new Vector3d(0, 0, 1)) { OwningPart = Part });

        public bool ResizeDuringUpdate { get; set; }

        public void SetPointAndDirection(Point point, Direction direction)
        {
            GetPlane().Origin = point.Coordinates;
            GetPlane().Normal = direction.Vector;
        }

        /// <summary>
        /// Empty in this stub: the plane is set only through SetPointAndDirection. In NX, the
        /// constraints define the plane.
        /// </summary>
        public void SetConstraints(DatumConstraint[] constraints) { }

        public Feature UpdateFeature() => CommitFeature();

        protected override Feature Build(Feature existing)
        {
            var feature = existing as DatumPlaneFeature ?? new DatumPlaneFeature();
            var p = GetPlane();
            if (feature.DatumPlane == null)
            {
                feature.DatumPlane = new DatumPlane(p.Origin, p.Normal) { Feature = feature };
                Part.Add(feature.DatumPlane);
            }
            else
            {
                feature.DatumPlane.Origin = p.Origin;
                feature.DatumPlane.Normal = p.Normal;
            }
            feature.OwningPart = Part;
            return feature;
        }
    }

    public class DatumCsysBuilder : FeatureBuilder
    {
        internal DatumCsysBuilder(BasePart part, DatumCsys edited) : base(part, edited)
        {
            Csys = edited?.Csys;
        }

        public CartesianCoordinateSystem Csys { get; set; }

        public bool DisplayScaleFactor { get; set; }

        protected override Feature Build(Feature existing)
        {
            var feature = existing as DatumCsys ?? new DatumCsys();
            feature.Csys = Csys ?? new CartesianCoordinateSystem(new Point3d(), Matrix3x3.Identity);
            feature.OwningPart = Part;
            return feature;
        }
    }

    public class ResizePlaneBuilder : Builder
    {
        private readonly BasePart part;

        internal ResizePlaneBuilder(BasePart part)
        {
            this.part = part;
        }

        public SelectDatumPlane Plane { get; } = new SelectDatumPlane();

        public bool ResizeDuringUpdate { get; set; }

        public double[] CornerPoint1 { get; private set; }

        public void SetCornerPoints(Point3d[] corners) => CornerPoint1 = corners.SelectMany(c => new[] { c.X, c.Y, c.Z }).ToArray();

        /// <summary>
        /// The corner points are stored but not applied, so the plane is returned unchanged,
        /// whereas NX resizes the datum plane to the corners.
        /// </summary>
        public override NXObject Commit() => Plane.Value;
    }

    public class SelectDatumPlane
    {
        public DatumPlane Value { get; set; }
    }

    public class ColorFeatureBuilder : Builder
    {
        public enum OperationType { SelectFeature, SelectBody, SelectFace }

        private readonly BasePart part;

        internal ColorFeatureBuilder(BasePart part)
        {
            this.part = part;
        }

        public OperationType SpecifyColor { get; set; }

        public SelectNXObjectList SelectFeature { get; } = new SelectNXObjectList();

        public NXColor Color { get; set; }

        /// <summary>
        /// SpecifyColor is ignored here: only features in SelectFeature are coloured, through their
        /// bodies. A null Color leaves each body as it was, and Commit gives null.
        /// </summary>
        public override NXObject Commit()
        {
            foreach (var feature in SelectFeature.GetArray().OfType<Feature>())
            {
                foreach (var body in feature.GetBodies())
                {
                    body.Color = Color?.Index ?? body.Color;
                }
            }
            return null;
        }
    }

    public class MoveCurveBuilder : Builder
    {
        private readonly BasePart part;

        internal MoveCurveBuilder(BasePart part)
        {
            this.part = part;
        }

        public CurveFinder CurveFinder { get; } = new CurveFinder();

        public ModlMotion TransformMotion { get; } = new ModlMotion();

        /// <summary>Moves the selected curves by the motion (point to point: the translation between the two points).</summary>
        public override NXObject Commit()
        {
            if (TransformMotion.Option != ModlMotion.Options.PointToPoint || TransformMotion.FromPoint == null || TransformMotion.ToPoint == null)
            {
                throw new NXException(1100012, "Only point-to-point motions are made by the stand-in");
            }
            var from = TransformMotion.FromPoint.Coordinates;
            var to = TransformMotion.ToPoint.Coordinates;
            var delta = new Point3d(to.X - from.X, to.Y - from.Y, to.Z - from.Z);
            Point3d Move(Point3d p) => new Point3d(p.X + delta.X, p.Y + delta.Y, p.Z + delta.Z);
            // Only lines and arcs are moved here; any other curve stays where it is, while NX
            // moves every selected curve.
            foreach (var curve in CurveFinder.Curves)
            {
                if (curve is Line line)
                {
                    line.SetEndpoints(Move(line.StartPoint), Move(line.EndPoint));
                }
                else if (curve is Arc arc)
                {
                    arc.MoveCenter(Move(arc.CenterPoint));
                }
            }
            return null;
        }
    }

    public class CurveFinder
    {
        internal readonly List<Curve> Curves = new List<Curve>();

        public bool UseCurveFinder { get; set; }

        public void SelectCurves(NXObject[] curves) => Curves.AddRange(curves.OfType<Curve>());

        /// <summary>
        /// Empty in this stub; NX uses the reference for symmetric motion.
        /// </summary>
        public void SelectSymmetryReference(NXObject reference) { }

        public void RemoveEngineNodes() { }
    }
}

namespace NXOpen
{
    public class ModlMotion
    {
        public enum Options { Dynamic, Distance, Angle, PointToPoint, Csys }

        public Options Option { get; set; }

        public Point FromPoint { get; set; }

        public Point ToPoint { get; set; }

        /// <summary>
        /// Empty in this stub; NX keeps the option to control how moved objects update.
        /// </summary>
        public void SetUpdateOption(SmartObject.UpdateOption option) { }
    }

    public class DatumConstraint { }
}

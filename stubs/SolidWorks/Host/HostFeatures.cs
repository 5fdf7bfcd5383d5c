// Plain stand-in for the SOLIDWORKS feature tree as the add-in (027) builds and reads it, kept in memory: reference
// planes, sketches (lines, arcs, circles and the other curves the add-in draws; construction lines apart; points), the
// closed contours their curves make and the regions those bound (loops of edges meeting at shared vertices), extrusions
// and cuts of a sketch (depth, a top, a bottom and side faces), hole-wizard features (their holes the points of their
// sketch), attribute instances on features and faces, suppression, selection by name (or of an extrusion's end face at
// a point) and, in an assembly, distance mates. No solid is modelled: a face is its feature's profile at one
// end, a cut removes nothing.
using System;
using System.Collections.Generic;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorks.StandIn
{
    /// <summary>A feature of a document's tree (or a sub-feature: a feature's sketch, an attribute, a mate).</summary>
    public class HostFeature : Feature, Entity
    {
        public HostFeature(HostDocument document, string name, string typeName, string typeName2 = null)
        {
            Document = document;
            Name = name;
            TypeName = typeName;
            TypeName2 = typeName2 ?? typeName;
            Id = document == null ? 0 : ++document.LastId;
        }

        public HostDocument Document { get; }
        public string Name { get; set; }
        public string TypeName { get; set; }
        public string TypeName2 { get; set; }
        public int Id { get; }
        /// <summary>The feature this one is a sub-feature of; null for one of the tree's top.</summary>
        public HostFeature Owner { get; set; }
        public List<HostFeature> SubFeatures { get; } = new List<HostFeature>();
        /// <summary>What GetSpecificFeature gives (an attribute, a mate); the feature itself when null.</summary>
        public object Specific { get; set; }
        public object Definition { get; set; }
        public List<HostFace> Faces { get; } = new List<HostFace>();
        public bool Suppressed { get; set; }
        public List<HostAttribute> Attributes { get; } = new List<HostAttribute>();

        public string GetTypeName() => TypeName;
        public string GetTypeName2() => TypeName2;
        public int GetID() => Id;
        public bool IsSuppressed() => Suppressed;
        public object GetSpecificFeature() => Specific ?? this;
        public object GetSpecificFeature2() => Specific ?? this;
        public object GetDefinition() => Definition;
        public bool ModifyDefinition(object definition, object topDoc, object component) => ReferenceEquals(definition, Definition);
        public object GetFirstSubFeature() => SubFeatures.FirstOrDefault();

        public object GetNextSubFeature()
        {
            var siblings = Owner?.SubFeatures;
            var index = siblings?.IndexOf(this) ?? -1;
            return index >= 0 && index + 1 < siblings.Count ? siblings[index + 1] : null;
        }

        public Feature GetNextFeature()
        {
            if (Owner != null)
                return null;
            var index = Document.Features.IndexOf(this);
            return index >= 0 && index + 1 < Document.Features.Count ? Document.Features[index + 1] : null;
        }

        public object GetFaces() => Faces.Count == 0 ? null : Faces.Cast<object>().ToArray();

        public string GetNameForSelection(out string ownerName)
        {
            ownerName = Document?.Title;
            return Name;
        }

        public bool Select2(bool append, int mark) => Document.Select(this, append);
        public bool Select(bool append) => Document.Select(this, append);
        public bool Select4(bool append, SelectData data) => Document.Select(this, append);

        public object FindAttribute(object attributeDef, int whichOne) =>
            Attributes.Where(a => a.GetDefinition() == attributeDef).ElementAtOrDefault(whichOne);

        /// <summary>The feature and its sub-features, depth first.</summary>
        public IEnumerable<HostFeature> Tree() => new[] { this }.Concat(SubFeatures.SelectMany(f => f.Tree()));

        public void AddSubFeature(HostFeature feature)
        {
            feature.Owner?.SubFeatures.Remove(feature);
            Document?.Features.Remove(feature);
            feature.Owner = this;
            SubFeatures.Add(feature);
        }
    }

    /// <summary>An instance of an attribute definition on a feature or a face, with its parameters' values.</summary>
    public class HostAttribute : SolidWorks.Interop.sldworks.Attribute
    {
        private readonly Dictionary<string, HostParameter> _parameters = new Dictionary<string, HostParameter>();

        public HostAttribute(HostAttributeDef definition, string name, object owner)
        {
            Definition = definition;
            Name = name;
            Owner = owner;
            foreach (var parameter in definition.Parameters.Keys)
                _parameters[parameter] = new HostParameter { Value = definition.DefaultValues[parameter] };
        }

        public HostAttributeDef Definition { get; }
        public string Name { get; }
        public object Owner { get; }

        public string GetName() => Name;
        public object GetDefinition() => Definition;
        public Parameter GetParameter(string name) => _parameters.TryGetValue(name, out var parameter) ? parameter : null;
        public bool GetEntityState(int whichState) => false;
    }

    /// <summary>An attribute parameter: a number or a text.</summary>
    public class HostParameter : Parameter
    {
        public double Value { get; set; }
        public string Text { get; set; } = "";

        public string GetStringValue() => Text;
        public bool SetStringValue(string value) { Text = value ?? ""; return true; }
        public double GetDoubleValue() => Value;
        public bool SetDoubleValue(double value) { Value = value; return true; }
    }

    /// <summary>A plane face of an extrusion: its profile at one end, or a side along one of its edges.</summary>
    public class HostFace : Face, Face2, Entity
    {
        public HostFace(HostFeature feature, double[] normal)
        {
            Feature = feature;
            Normal = normal;
        }

        public HostFeature Feature { get; }
        public object Normal { get; }
        /// <summary>The height of an end face (meters).</summary>
        public double Z { get; set; }
        public List<HostAttribute> Attributes { get; } = new List<HostAttribute>();

        public int GetShellType() => 0;

        /// <summary>An end face holds a point at its height inside its profile (inside an odd number of its closed loops).</summary>
        internal bool Holds(double x, double y, double z) =>
            ((double[])Normal)[2] != 0 && Math.Abs(Z - z) < 1e-9
            && Feature.SubFeatures.OfType<HostSketch>().SelectMany(s => s.GetClosedLoops()).Count(l => l.Inside(new[] { x, y })) % 2 == 1;

        public object FindAttribute(object attributeDef, int whichOne) =>
            Attributes.Where(a => a.GetDefinition() == attributeDef).ElementAtOrDefault(whichOne);
        public bool Select(bool append) => Feature.Document.Select(this, append);
        public bool Select4(bool append, SelectData data) => Feature.Document.Select(this, append);
    }

    /// <summary>What an extrusion or cut keeps: its profile sketch and its depth (meters).</summary>
    public class HostExtrudeData : ExtrudeFeatureData2
    {
        private double _depth;

        public HostExtrudeData(HostFeature feature, double depth)
        {
            Feature = feature;
            _depth = depth;
        }

        public HostFeature Feature { get; }
        public dynamic Contours { get; set; }
        public double GetDepth(bool forward) => forward ? _depth : 0;

        /// <summary>A new depth moves the top face.</summary>
        public void SetDepth(bool forward, double depth)
        {
            if (!forward)
                return;
            _depth = depth;
            foreach (var face in Feature.Faces.Where(f => ((double[])f.Normal)[2] > 0))
                face.Z = face.Feature.SubFeatures.OfType<HostSketch>().Select(s => s.Z).FirstOrDefault() + depth;
        }
    }

    /// <summary>A distance mate between two selected entities of an assembly's components.</summary>
    public class HostMate : Mate2
    {
        public HostMate(int type, bool flipped, double distance, IEnumerable<HostMateEntity> entities)
        {
            Type = type;
            Flipped = flipped;
            Distance = distance;
            Entities = entities.ToList();
        }

        public int Type { get; set; }
        public bool Flipped { get; set; }
        public double Distance { get; set; }
        public int Alignment { get; set; }
        public List<HostMateEntity> Entities { get; }

        public int GetMateEntityCount() => Entities.Count;
        public MateEntity2 MateEntity(int index) => Entities[index];
    }

    public class HostMateEntity : MateEntity2
    {
        public object Reference { get; set; }
        public Component2 ReferenceComponent { get; set; }
    }

    /// <summary>A plane selected in an assembly by its "plane@component@assembly" name.</summary>
    public class HostComponentEntity : Entity
    {
        public HostFeature Feature { get; set; }
        public HostComponent Component { get; set; }

        public object FindAttribute(object attributeDef, int whichOne) => Feature.FindAttribute(attributeDef, whichOne);
        public bool Select(bool append) => Component.Assembly.Select(this, append);
        public bool Select4(bool append, SelectData data) => Component.Assembly.Select(this, append);
    }

    /// <summary>
    /// The document's feature manager: its tree (top level), extrusions and cuts of the selected sketch, the tree's
    /// switches.
    /// </summary>
    public class HostFeatureManager : FeatureManager
    {
        private readonly HostDocument _document;

        public HostFeatureManager(HostDocument document)
        {
            _document = document;
        }

        public bool EnableFeatureTree { get; set; } = true;
        public bool EnableFeatureTreeWindow { get; set; } = true;

        public dynamic GetFeatures(bool topLevelOnly) =>
            (topLevelOnly ? _document.Features : _document.Features.SelectMany(f => f.Tree())).Cast<object>().ToArray();

        /// <summary>Extrudes the selected sketch's closed contours by d1 (meters) from its plane: "Extrusion" features.</summary>
        public Feature FeatureExtrusion2(bool sd, bool flip, bool dir, int t1, int t2, double d1, double d2, bool dchk1, bool dchk2, bool ddir1, bool ddir2,
            double dang1, double dang2, bool offsetReverse1, bool offsetReverse2, bool translateSurface1, bool translateSurface2, bool merge,
            bool useFeatScope, bool useAutoSelect, int startCondition, double startOffset, bool flipStartOffset) =>
            Extrude("Extrusion", "Boss-Extrude", d1);

        /// <summary>A cut of the selected sketch: a "Cut" feature (the stand-in removes nothing).</summary>
        public Feature FeatureCut3(bool sd, bool flip, bool dir, int t1, int t2, double d1, double d2, bool dchk1, bool dchk2, bool ddir1, bool ddir2,
            double dang1, double dang2, bool offsetReverse1, bool offsetReverse2, bool translateSurface1, bool translateSurface2, bool normalCut,
            bool useFeatScope, bool useAutoSelect, bool assemblyFeatureScope, bool autoSelectComponents, bool propagateFeatureToParts,
            int startCondition, double startOffset, bool flipStartOffset) =>
            Extrude("Cut", "Cut-Extrude", d1);

        private Feature Extrude(string typeName, string baseName, double depth)
        {
            var sketch = _document.Selection.OfType<HostSketch>().FirstOrDefault();
            if (sketch == null || sketch.Owner != null || !sketch.GetClosedLoops().Any())
                return null;
            var feature = new HostFeature(_document, baseName + (_document.AllFeatures().Count(f => f.TypeName == typeName) + 1), typeName);
            feature.Definition = new HostExtrudeData(feature, depth);
            _document.Features.Insert(_document.Features.IndexOf(sketch), feature);
            feature.AddSubFeature(sketch);
            feature.Faces.Add(new HostFace(feature, new double[] { 0, 0, 1 }) { Z = sketch.Z + depth });
            feature.Faces.Add(new HostFace(feature, new double[] { 0, 0, -1 }) { Z = sketch.Z });
            foreach (var segment in sketch.Segments.Where(s => !s.IsConstruction && s.Kind == HostSketchSegment.LineKind))
            {
                double dx = segment.End[0] - segment.Start[0], dy = segment.End[1] - segment.Start[1], length = Math.Sqrt(dx * dx + dy * dy);
                feature.Faces.Add(new HostFace(feature, new[] { dy / length, -dx / length, 0 }));
            }
            _document.ClearSelection2(true);
            return feature;
        }

        /// <summary>A hole-wizard definition (type 25); the stand-in makes no other.</summary>
        public object CreateDefinition(int type) =>
            type == HostWizardHoleData.DefinitionType ? new HostWizardHoleData() : throw HostApp.NotStoodIn(nameof(CreateDefinition) + "(" + type + ")");

        /// <summary>
        /// A hole-wizard feature ("HoleWzd") of the definition on the selected end face: its sketch on that face holds a
        /// point where the face was picked. Null when no face is selected.
        /// </summary>
        public Feature CreateFeature(object definition)
        {
            var face = _document.Selection.OfType<HostFace>().FirstOrDefault();
            var data = definition as HostWizardHoleData ?? throw HostApp.NotStoodIn(nameof(CreateFeature));
            if (face == null)
                return null;
            var feature = new HostFeature(_document, "Hole" + (_document.AllFeatures().Count(f => f.TypeName == "HoleWzd") + 1), "HoleWzd") { Definition = data };
            data.Sketch = HostSketch.OnPlane(_document, face.Z);
            if (_document.PickedAt != null)
                data.Sketch.AddPoint(_document.PickedAt[0], _document.PickedAt[1], 0);
            feature.AddSubFeature(data.Sketch);
            _document.Features.Add(feature);
            _document.ClearSelection2(true);
            return feature;
        }
        public Feature HoleWizard5(int genericHoleType, int standardIndex, int fastenerTypeIndex, string size, int endType, double diameter, double depth,
            double length, double value1, double value2, double value3, double value4, double value5, double value6, double value7, double value8,
            double value9, double value10, double value11, double value12, string threadClass, bool removeThread, bool addThread, bool tapDrill,
            bool threadCosmetic, bool threadBothEnds, bool reverseDirection) => throw HostApp.NotStoodIn(nameof(HoleWizard5));
    }

    /// <summary>Sketching: a new sketch on the selected plane or face, the curves drawn in the sketch being edited.</summary>
    public class HostSketchManager : SketchManager
    {
        private readonly HostDocument _document;

        public HostSketchManager(HostDocument document)
        {
            _document = document;
        }

        public bool AddToDB { get; set; }
        public bool DisplayWhenAdded { get; set; } = true;
        public bool AutoInference { get; set; } = true;
        public bool AutoSolve { get; set; } = true;

        /// <summary>Closes the sketch being edited; else opens a new one on the selected plane or end face.</summary>
        public void InsertSketch(bool updateEditRebuild)
        {
            if (_document.ActiveSketch != null)
            {
                _document.ActiveSketch = null;
                return;
            }
            var face = _document.Selection.OfType<HostFace>().FirstOrDefault();
            var sketch = HostSketch.OnPlane(_document, face?.Z ?? 0);
            _document.Features.Add(sketch);
            _document.ClearSelection2(true);
            _document.ActiveSketch = sketch;
        }

        private HostSketch Sketch => _document.ActiveSketch ?? throw new InvalidOperationException("No sketch is being edited.");

        private SketchSegment Add(HostSketchSegment segment)
        {
            Sketch.Segments.Add(segment);
            return segment;
        }

        public SketchPoint CreatePoint(double x, double y, double z) => Sketch.AddPoint(x, y, z);

        public SketchSegment CreateCenterLine(double x1, double y1, double z1, double x2, double y2, double z2) =>
            Add(new HostSketchSegment(Sketch, HostSketchSegment.LineKind, new[] { x1, y1, z1 }, new[] { x2, y2, z2 }) { IsConstruction = true });

        public SketchSegment CreateLine(double x1, double y1, double z1, double x2, double y2, double z2) =>
            Add(new HostSketchSegment(Sketch, HostSketchSegment.LineKind, new[] { x1, y1, z1 }, new[] { x2, y2, z2 }));

        public SketchSegment CreateCircleByRadius(double xc, double yc, double zc, double radius) =>
            Add(new HostSketchSegment(Sketch, HostSketchSegment.CircleKind, null, null) { Center = new[] { xc, yc, zc }, Radius = radius });

        public SketchSegment CreateArc(double xc, double yc, double zc, double x1, double y1, double z1, double x2, double y2, double z2, short direction) =>
            Add(new HostSketchSegment(Sketch, HostSketchSegment.ArcKind, new[] { x1, y1, z1 }, new[] { x2, y2, z2 })
            {
                Center = new[] { xc, yc, zc },
                Radius = Math.Sqrt((x1 - xc) * (x1 - xc) + (y1 - yc) * (y1 - yc)),
                CounterClockwise = direction > 0,
            });

        public SketchSegment CreateEllipse(double xc, double yc, double zc, double xMajor, double yMajor, double zMajor, double xMinor, double yMinor, double zMinor) =>
            throw HostApp.NotStoodIn(nameof(CreateEllipse));
        public SketchSegment CreateEllipticalArc(double xc, double yc, double zc, double xMajor, double yMajor, double zMajor, double xMinor, double yMinor, double zMinor,
            double x1, double y1, double z1, double x2, double y2, double z2, short direction) => throw HostApp.NotStoodIn(nameof(CreateEllipticalArc));
        public SketchSegment CreateParabola(double xFocus, double yFocus, double zFocus, double xApex, double yApex, double zApex,
            double x1, double y1, double z1, double x2, double y2, double z2) => throw HostApp.NotStoodIn(nameof(CreateParabola));
        public SketchSegment CreateSpline2(object pointData, bool simulateNaturalEnds) => throw HostApp.NotStoodIn(nameof(CreateSpline2));
        public SketchSlot CreateSketchSlot(double x1, double y1, double x2, double y2, double width) => throw HostApp.NotStoodIn(nameof(CreateSketchSlot));
    }

    /// <summary>
    /// A sketch: its curves, and from them its contours (curves joined end to end) and the regions its closed contours
    /// bound (a loop with the loops directly inside it). Construction lines take no part in contours.
    /// </summary>
    public class HostSketch : HostFeature, Sketch
    {
        public HostSketch(HostDocument document, string name) : base(document, name, "ProfileFeature")
        {
        }

        /// <summary>A new sketch (not yet in the tree) on the plane at height z (meters).</summary>
        internal static HostSketch OnPlane(HostDocument document, double z) =>
            new HostSketch(document, "Sketch" + (document.AllFeatures().Count(f => f is HostSketch) + 1))
            {
                Z = z,
                ModelToSketchTransform = new HostMathTransform(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, -z, 1, 0, 0, 0 }),
            };

        /// <summary>The height of the sketch's plane (meters).</summary>
        public double Z { get; set; }
        public List<HostSketchSegment> Segments { get; } = new List<HostSketchSegment>();
        /// <summary>The points drawn in the sketch (not the curves' end points).</summary>
        public List<HostSketchPoint> Points { get; } = new List<HostSketchPoint>();
        public MathTransform ModelToSketchTransform { get; set; } = new HostMathTransform(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 });
        public SketchRelationManager RelationManager => throw HostApp.NotStoodIn(nameof(RelationManager));

        public dynamic GetSketchSegments() => Segments.Cast<object>().ToArray();
        public object GetSketchContours() => Contours().Cast<object>().ToArray();

        public object GetSketchRegions()
        {
            var loops = GetClosedLoops().ToList();
            // A loop's parent is the smallest loop holding it; a region is a loop with the loops whose parent it is.
            HostLoop Parent(HostLoop loop) => loops.Where(l => l != loop && l.Holds(loop)).OrderBy(l => l.Area).FirstOrDefault();
            return loops.Select(outer => (object)new HostSketchRegion(new[] { outer }.Concat(loops.Where(l => Parent(l) == outer).Select(l => l.AsInner())).ToList()))
                .ToArray();
        }

        public dynamic GetSketchPoints2() => Points.Cast<object>().ToArray();

        /// <summary>A point drawn in the sketch.</summary>
        internal HostSketchPoint AddPoint(double x, double y, double z)
        {
            var point = new HostSketchPoint(new[] { x, y, z }, HostSketchSegment.NextId(), this);
            Points.Add(point);
            return point;
        }

        public object GetReferenceEntity(ref int entityType) => throw HostApp.NotStoodIn(nameof(GetReferenceEntity));

        /// <summary>The vertex at a point (shared by the curves meeting there).</summary>
        internal HostVertex VertexAt(double[] point)
        {
            var vertex = _vertices.FirstOrDefault(v => Math.Abs(v.X - point[0]) < 1e-9 && Math.Abs(v.Y - point[1]) < 1e-9);
            if (vertex == null)
                _vertices.Add(vertex = new HostVertex(this, point[0], point[1], point.Length > 2 ? point[2] : 0));
            return vertex;
        }

        private readonly List<HostVertex> _vertices = new List<HostVertex>();

        /// <summary>The curves (not construction lines) joined end to end: open chains and closed loops.</summary>
        internal List<HostSketchContour> Contours()
        {
            var left = Segments.Where(s => !s.IsConstruction).ToList();
            var result = new List<HostSketchContour>();
            while (left.Count > 0)
            {
                var chain = new List<HostSketchSegment> { left[0] };
                left.RemoveAt(0);
                if (chain[0].Kind != HostSketchSegment.CircleKind)
                {
                    foreach (var end in new[] { true, false })
                    {
                        for (var tip = end ? chain[0].GetEndVertex() : chain[0].GetStartVertex(); tip != null;)
                        {
                            var next = left.FirstOrDefault(s => s.GetStartVertex() == tip || s.GetEndVertex() == tip);
                            if (next == null)
                                break;
                            left.Remove(next);
                            if (end) chain.Add(next); else chain.Insert(0, next);
                            tip = next.GetStartVertex() == tip ? next.GetEndVertex() : next.GetStartVertex();
                        }
                    }
                }
                result.Add(new HostSketchContour(chain));
            }
            return result;
        }

        internal IEnumerable<HostLoop> GetClosedLoops() => Contours().Where(c => c.IsClosed()).Select(c => new HostLoop(c.Segments, true));
    }

    /// <summary>A curve of a sketch, and the edge it makes (its end points are the sketch's shared vertices).</summary>
    public class HostSketchSegment : SketchSegment, ISketchSegment, SketchLine, ISketchLine, Entity, Edge, Curve, CurveParamData
    {
        public const int LineKind = (int)swSketchSegments_e.swSketchLINE;
        public const int ArcKind = (int)swSketchSegments_e.swSketchARC;
        public const int CircleKind = (int)swSketchSegments_e.swSketchCIRCLE;

        private static int _lastId;

        public HostSketchSegment(HostSketch sketch, int kind, double[] start, double[] end)
        {
            Sketch = sketch;
            Kind = kind;
            Start = start;
            End = end;
            Id = NextId();
        }

        /// <summary>A new id for a curve or point of a sketch.</summary>
        internal static int NextId() => ++_lastId;

        public HostSketch Sketch { get; }
        public int Kind { get; }
        public double[] Start { get; set; }
        public double[] End { get; set; }
        public double[] Center { get; set; }
        public double Radius { get; set; }
        public bool CounterClockwise { get; set; } = true;
        public bool IsConstruction { get; set; }
        public bool ConstructionGeometry { get => IsConstruction; set => IsConstruction = value; }
        public int Id { get; }

        int ISketchSegment.GetType() => Kind;
        public object GetID() => new[] { Sketch.Id, Id };
        public int IGetID() => Id;
        public Curve IGetCurve() => this;
        public object GetCurve() => this;
        Curve Edge.GetCurve() => this;
        public SketchSlot GetSketchSlot() => null;

        public double GetLength()
        {
            switch (Kind)
            {
                case LineKind:
                    return Math.Sqrt(Math.Pow(End[0] - Start[0], 2) + Math.Pow(End[1] - Start[1], 2));
                case CircleKind:
                    return 2 * Math.PI * Radius;
                default:
                    return Radius * Sweep();
            }
        }

        /// <summary>The arc's angle (radians), from its start round to its end in its direction.</summary>
        private double Sweep()
        {
            double a1 = Math.Atan2(Start[1] - Center[1], Start[0] - Center[0]), a2 = Math.Atan2(End[1] - Center[1], End[0] - Center[0]);
            var sweep = CounterClockwise ? a2 - a1 : a1 - a2;
            return sweep <= 0 ? sweep + 2 * Math.PI : sweep;
        }

        public double Angle => Math.Atan2(End[1] - Start[1], End[0] - Start[0]);
        public SketchPoint GetStartPoint2() => new HostSketchPoint(Start, Id);
        public SketchPoint GetEndPoint2() => new HostSketchPoint(End, Id);

        public object FindAttribute(object attributeDef, int whichOne) => null;
        public bool Select(bool append) => Sketch.Document.Select(this, append);
        public bool Select4(bool append, SelectData data) => Sketch.Document.Select(this, append);

        // The edge: a full circle has no vertices.
        public Vertex GetStartVertex() => Kind == CircleKind ? null : Sketch.VertexAt(Start);
        public Vertex GetEndVertex() => Kind == CircleKind ? null : Sketch.VertexAt(End);
        public CurveParamData GetCurveParams3() => this;
        public object GetCurveParams2() => new double[] { 0, 0, 0, 0, 0, 0, UMinValue, UMaxValue };
        public bool EdgeInFaceSense(object face) => true;
        dynamic Edge.Evaluate2(double parameter, int derivatives) => Evaluate2(parameter, derivatives);

        // The curve parameters: lines from 0 to their length, circles and arcs by angle.
        public int CurveType => Kind == LineKind ? (int)swCurveTypes_e.LINE_TYPE : (int)swCurveTypes_e.CIRCLE_TYPE;
        public bool Sense => true;
        public object StartPoint => Kind == CircleKind ? Evaluate(0) : Start;
        public object EndPoint => Kind == CircleKind ? Evaluate(0) : End;
        public double UMinValue => 0;
        public double UMaxValue => Kind == LineKind ? GetLength() : Kind == CircleKind ? 2 * Math.PI : Sweep();

        public object CircleParams => Kind == LineKind ? null : new[] { Center[0], Center[1], Center[2], 0, 0, CounterClockwise ? 1.0 : -1.0, Radius };
        public bool IsLine() => Kind == LineKind;
        public bool IsCircle() => Kind != LineKind;
        public bool IsBcurve() => false;

        public object Evaluate2(double parameter, int derivatives) => Evaluate(parameter);

        private double[] Evaluate(double parameter)
        {
            if (Kind == LineKind)
            {
                var t = GetLength() == 0 ? 0 : parameter / GetLength();
                return new[] { Start[0] + (End[0] - Start[0]) * t, Start[1] + (End[1] - Start[1]) * t, Start[2] };
            }
            var a = (Kind == CircleKind ? 0 : Math.Atan2(Start[1] - Center[1], Start[0] - Center[0])) + (CounterClockwise ? parameter : -parameter);
            return new[] { Center[0] + Radius * Math.Cos(a), Center[1] + Radius * Math.Sin(a), Center[2] };
        }

        /// <summary>Points along the curve (for inside tests).</summary>
        internal IEnumerable<double[]> Samples() =>
            Kind == LineKind ? new[] { Start } : Enumerable.Range(0, 16).Select(i => Evaluate(UMaxValue * i / 16));

        public object GetEllipseParams() => throw HostApp.NotStoodIn(nameof(GetEllipseParams));
        public object GetPCurveParams2() => throw HostApp.NotStoodIn(nameof(GetPCurveParams2));
        public SplineParamData GetBCurveParams5(bool wantCubic, bool wantNRational, bool forceNonPeriodic, bool isClosed) => throw HostApp.NotStoodIn(nameof(GetBCurveParams5));
        public dynamic GetClosestPointOn(double x, double y, double z) => throw HostApp.NotStoodIn(nameof(GetClosestPointOn));
        public Curve CreateTrimmedCurve2(double x1, double y1, double z1, double x2, double y2, double z2) => throw HostApp.NotStoodIn(nameof(CreateTrimmedCurve2));
    }

    /// <summary>A point where sketch curves meet.</summary>
    public class HostVertex : Vertex
    {
        private readonly HostSketch _sketch;

        public HostVertex(HostSketch sketch, double x, double y, double z)
        {
            _sketch = sketch;
            X = x;
            Y = y;
            Z = z;
        }

        public double X { get; }
        public double Y { get; }
        public double Z { get; }

        public object GetPoint() => new[] { X, Y, Z };

        public object GetEdges() => _sketch.Segments.Where(s => !s.IsConstruction && (s.GetStartVertex() == this || s.GetEndVertex() == this)).Cast<object>().ToArray();
    }

    /// <summary>Curves of a sketch joined end to end.</summary>
    public class HostSketchContour : SketchContour
    {
        public HostSketchContour(List<HostSketchSegment> segments)
        {
            Segments = segments;
        }

        public List<HostSketchSegment> Segments { get; }

        /// <summary>A circle, or curves each of whose ends meets one other curve's.</summary>
        public bool IsClosed() =>
            Segments.Count == 1 && Segments[0].Kind == HostSketchSegment.CircleKind
            || Segments.Count > 1 && Segments.Select(s => s.GetStartVertex()).Concat(Segments.Select(s => s.GetEndVertex())).GroupBy(v => v).All(g => g.Count() == 2);

        public object GetEdges() => Segments.Cast<object>().ToArray();
        public object GetSketchSegments() => Segments.Cast<object>().ToArray();
        public int GetSketchSegmentsCount() => Segments.Count;
        public bool Select(bool append, int mark) => Segments.All(s => s.Select(append || s != Segments[0]));
        public bool Select2(bool append, SelectData data) => Select(append, 0);
    }

    /// <summary>A closed contour as the boundary of a region: outer, or inner (a hole in the region).</summary>
    public class HostLoop : Loop2
    {
        public HostLoop(List<HostSketchSegment> edges, bool outer)
        {
            Edges = edges;
            Outer = outer;
            Polygon = edges.SelectMany(e => e.Samples()).ToList();
        }

        public List<HostSketchSegment> Edges { get; }
        public bool Outer { get; }
        public List<double[]> Polygon { get; }
        internal HostLoop Next { get; set; }

        public double Area => Math.Abs(Polygon.Select((p, i) => p[0] * Polygon[(i + 1) % Polygon.Count][1] - Polygon[(i + 1) % Polygon.Count][0] * p[1]).Sum() / 2);

        /// <summary>The other loop lies inside this one (its first point does).</summary>
        public bool Holds(HostLoop other) => Area > other.Area && Inside(other.Polygon[0]);

        internal bool Inside(double[] point)
        {
            var inside = false;
            for (int i = 0, j = Polygon.Count - 1; i < Polygon.Count; j = i++)
            {
                if ((Polygon[i][1] > point[1]) != (Polygon[j][1] > point[1])
                    && point[0] < (Polygon[j][0] - Polygon[i][0]) * (point[1] - Polygon[i][1]) / (Polygon[j][1] - Polygon[i][1]) + Polygon[i][0])
                    inside = !inside;
            }
            return inside;
        }

        public HostLoop AsInner() => new HostLoop(Edges, false);

        public bool IsOuter() => Outer;
        public Loop2 GetNext() => Next;
        public Face2 GetFace() => throw HostApp.NotStoodIn(nameof(GetFace));
        public object GetEdges() => Edges.Cast<object>().ToArray();
        public EnumEdges EnumEdges() => throw HostApp.NotStoodIn(nameof(EnumEdges));
    }

    /// <summary>An area of a sketch: its outer loop, then its inner loops.</summary>
    public class HostSketchRegion : SketchRegion
    {
        public HostSketchRegion(List<HostLoop> loops)
        {
            for (var i = 0; i + 1 < loops.Count; i++)
                loops[i].Next = loops[i + 1];
            Loops = loops;
        }

        public List<HostLoop> Loops { get; }

        public Loop2 GetFirstLoop() => Loops[0];
    }

    /// <summary>
    /// A point drawn in a sketch (Type and Status 1: the add-in takes only those as hole locations), selectable; or an
    /// end point of a sketch curve (0, not selectable).
    /// </summary>
    public class HostSketchPoint : SketchPoint
    {
        private readonly int _id;
        private readonly HostSketch _sketch;

        public HostSketchPoint(double[] point, int id, HostSketch sketch = null)
        {
            X = point[0];
            Y = point[1];
            Z = point.Length > 2 ? point[2] : 0;
            _id = id;
            _sketch = sketch;
        }

        public double X { get; set; }
        public double Y { get; set; }
        public double Z { get; set; }
        public int Type => _sketch == null ? 0 : 1;
        public int Status => _sketch == null ? 0 : 1;
        public int IGetID() => _id;
        public int GetRelationsCount() => 0;
        public dynamic GetRelations() => null;
        public bool Select(bool append) => _sketch != null && _sketch.Document.Select(this, append);
    }

    /// <summary>
    /// A hole-wizard feature's definition: the hole type it was initialised with (its first argument), the through-hole
    /// diameter and length (meters), and its holes' locations, the points of its sketch.
    /// </summary>
    public class HostWizardHoleData : WizardHoleFeatureData2
    {
        public const int DefinitionType = 25;

        public HostSketch Sketch { get; set; }
        public int Type { get; set; }
        public double ThruHoleDiameter { get; set; }
        public double Length { get; set; }

        public void InitializeHole(int holeType, int standard, int fastenerType, string size, int endCondition) => Type = holeType;
        public object GetSketchPoints() => Sketch?.GetSketchPoints2();
    }
}

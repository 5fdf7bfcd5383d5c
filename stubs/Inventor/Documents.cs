// Stand-in for the Inventor program's documents: part and assembly documents, their component definitions,
// occurrences (placed parts/assemblies with a transformation), work planes/axes/points, constraints, selection,
// appearances, property sets and attributes (named attribute sets on objects, searched by the AttributeManager).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Inventor
{
    /// <summary>An object that can carry attribute sets; it registers with its document so FindObjects sees it.</summary>
    public abstract class AttributedObject
    {
        private AttributeSets attributeSets;

        public AttributeSets AttributeSets => attributeSets ??= new AttributeSets();

        internal bool HasAttributeSets => attributeSets != null && attributeSets.Count > 0;
    }

    public partial class Document : AttributedObject
    {
        private readonly List<AttributedObject> attributed = new List<AttributedObject>();
        private string fullFileName = "";
        private static int untitled;

        internal Document(Application application, DocumentTypeEnum type, string extension)
        {
            Application = application;
            DocumentType = type;
            DisplayName = $"{(type == DocumentTypeEnum.kPartDocumentObject ? "Part" : "Assembly")}{++untitled}";
            Extension = extension;
            AttributeManager = new AttributeManager(this);
            PropertySets = new PropertySets();
            Assets = new Assets();
            AppearanceAssets = Assets;
            SelectSet = new SelectSet();
        }

        private string Extension { get; }
        public Application Application { get; }
        public DocumentTypeEnum DocumentType { get; }
        public string DisplayName { get; set; }
        public AttributeManager AttributeManager { get; }
        public PropertySets PropertySets { get; }
        public Assets Assets { get; }
        public Assets AppearanceAssets { get; }
        public SelectSet SelectSet { get; }
        public bool Dirty { get; set; }

        public string FullFileName
        {
            get { return fullFileName; }
            internal set
            {
                fullFileName = value ?? "";
                if (!string.IsNullOrEmpty(fullFileName))
                {
                    DisplayName = Path.GetFileName(fullFileName);
                }
            }
        }

        public string FullDocumentName => FullFileName;

        internal void Register(AttributedObject o) => attributed.Add(o);

        internal void Unregister(AttributedObject o) => attributed.Remove(o);

        internal IEnumerable<AttributedObject> AttributedObjects => new AttributedObject[] { this }.Concat(attributed);

        /// <summary>Saves under a new path (or, with saveCopyAs, writes a copy and keeps the current path).</summary>
        public void SaveAs(string fileName, bool saveCopyAs)
        {
            Application.ApplicationEvents.RaiseSave(this, EventTimingEnum.kBefore);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(fileName)));
            WriteFile(fileName);
            if (!saveCopyAs)
            {
                FullFileName = fileName;
                Dirty = false;
            }
            Application.ApplicationEvents.RaiseSave(this, EventTimingEnum.kAfter);
        }

        public void Save()
        {
            if (string.IsNullOrEmpty(FullFileName))
            {
                throw new InvalidOperationException("The document has no file name; use SaveAs.");
            }
            SaveAs(FullFileName, false);
        }

        /// <summary>
        /// Save2 ignores both arguments here and saves only this document, unlike Inventor, where
        /// saveDependents also saves the modified documents it references.
        /// </summary>
        public void Save2(bool saveDependents = true, object documentsToSave = null) => Save();

        public void Close(bool skipSave = false)
        {
            if (!skipSave && Dirty && !string.IsNullOrEmpty(FullFileName))
            {
                Save();
            }
            Application.Documents.Close(this);
        }

        /// <summary>
        /// Update does nothing in this stub, unlike Inventor, which recomputes the document.
        /// </summary>
        public void Update()
        {
        }

        /// <summary>
        /// Rebuild does nothing in this stub, unlike Inventor, which recomputes every feature of
        /// the document.
        /// </summary>
        public void Rebuild()
        {
        }

        /// <summary>The file a saved document leaves: its kind and name (the program's binary format is not written).</summary>
        protected virtual void WriteFile(string fileName) => File.WriteAllText(fileName, $"{DocumentType} {DisplayName}\n");
    }

    public partial class PartDocument : Document
    {
        public PartDocument(Application application) : base(application, DocumentTypeEnum.kPartDocumentObject, ".ipt")
        {
            ComponentDefinition = new PartComponentDefinition(this);
        }

        public PartComponentDefinition ComponentDefinition { get; }

        public Asset ActiveAppearance { get; set; }
    }

    public partial class AssemblyDocument : Document
    {
        public AssemblyDocument(Application application) : base(application, DocumentTypeEnum.kAssemblyDocumentObject, ".iam")
        {
            ComponentDefinition = new AssemblyComponentDefinition(this);
        }

        public AssemblyComponentDefinition ComponentDefinition { get; }
    }

    public partial class ComponentDefinition
    {
        internal ComponentDefinition(Document document)
        {
            Document = document;
            WorkPlanes = new WorkPlanes(this);
            WorkAxes = new WorkAxes();
            WorkPoints = new WorkPoints();
            // The three origin planes (YZ, XZ, XY), axes (X, Y, Z) and the centre point, as every program document has.
            WorkPlanes.AddOrigin("YZ Plane", new Point(0, 0, 0), new UnitVector(0, 1, 0), new UnitVector(0, 0, 1));
            WorkPlanes.AddOrigin("XZ Plane", new Point(0, 0, 0), new UnitVector(1, 0, 0), new UnitVector(0, 0, 1));
            WorkPlanes.AddOrigin("XY Plane", new Point(0, 0, 0), new UnitVector(1, 0, 0), new UnitVector(0, 1, 0));
            WorkAxes.Add(new WorkAxis("X Axis", new UnitVector(1, 0, 0)));
            WorkAxes.Add(new WorkAxis("Y Axis", new UnitVector(0, 1, 0)));
            WorkAxes.Add(new WorkAxis("Z Axis", new UnitVector(0, 0, 1)));
            WorkPoints.Add(new WorkPoint("Center Point", new Point(0, 0, 0)));
        }

        public object Document { get; }
        public object Application => ((Document)Document).Application;
        public WorkPlanes WorkPlanes { get; }
        public WorkAxes WorkAxes { get; }
        public WorkPoints WorkPoints { get; }

        internal Document OwnerDocument => (Document)Document;

        /// <summary>The bodies of a part (none for an assembly).</summary>
        public SurfaceBodies SurfaceBodies => (this as PartComponentDefinition)?.PartBodies ?? new SurfaceBodies();

        /// <summary>The occurrences of an assembly (none for a part).</summary>
        public ComponentOccurrences Occurrences => (this as AssemblyComponentDefinition)?.AssemblyOccurrences;

        public ObjectTypeEnum Type => this is AssemblyComponentDefinition ? ObjectTypeEnum.kAssemblyComponentDefinitionObject : ObjectTypeEnum.kPartComponentDefinitionObject;
    }

    public partial class PartComponentDefinition : ComponentDefinition
    {
        internal PartComponentDefinition(PartDocument document) : base(document)
        {
            Sketches = new PlanarSketches(this);
            Features = new PartFeatures(this);
            ReferenceComponents = new ReferenceComponents(this);
        }

        public PlanarSketches Sketches { get; }
        public PartFeatures Features { get; }
        public ReferenceComponents ReferenceComponents { get; }
        public bool IsContentMember { get; set; }

        /// <summary>The bodies of the part: one per solid or surface extrude not under the end-of-part marker.</summary>
        internal SurfaceBodies PartBodies
        {
            get
            {
                var bodies = new SurfaceBodies();
                // Only extrude features yield bodies in this stub, whereas in Inventor every
                // body-making feature (revolves, sweeps, lofts, imported bodies and so on)
                // contributes its bodies.
                foreach (var f in Features.All.OfType<ExtrudeFeature>().Where(f => !f.Suppressed))
                {
                    foreach (SurfaceBody b in f.SurfaceBodies)
                    {
                        bodies.AddItem(b);
                    }
                }
                return bodies;
            }
        }

        /// <summary>The end-of-part marker: features after it are rolled back. The position is the feature it
        /// follows (null = at the top).</summary>
        internal PartFeature EndOfPartAfter { get; set; }

        internal bool EndOfPartAtBottom { get; set; } = true;

        public void GetEndOfPartPosition(out object feature, out object occurrence)
        {
            feature = EndOfPartAtBottom ? null : EndOfPartAfter;
            occurrence = null;
        }

        public void SetEndOfPartToTopOrBottom(bool setToTop)
        {
            EndOfPartAtBottom = !setToTop;
            EndOfPartAfter = null;
        }
    }

    public partial class AssemblyComponentDefinition : ComponentDefinition
    {
        internal AssemblyComponentDefinition(AssemblyDocument document) : base(document)
        {
            AssemblyOccurrences = new ComponentOccurrences(this);
            Constraints = new AssemblyConstraints();
        }

        internal ComponentOccurrences AssemblyOccurrences { get; }
        public AssemblyConstraints Constraints { get; }

        /// <summary>The occurrence being edited in place, or null.</summary>
        public ComponentOccurrence ActiveOccurrence { get; internal set; }
    }

    public partial class ComponentOccurrences : ItemList<ComponentOccurrence>
    {
        private readonly AssemblyComponentDefinition owner;

        internal ComponentOccurrences(AssemblyComponentDefinition owner)
        {
            this.owner = owner;
        }

        /// <summary>Places the document saved at the path (opening it if needed) with the given transformation.</summary>
        public ComponentOccurrence Add(string fullDocumentName, Matrix position)
        {
            var app = owner.OwnerDocument.Application;
            var doc = app.Documents.Find(fullDocumentName) ?? app.Documents.Open(fullDocumentName, false);
            return Place(doc, fullDocumentName, position);
        }

        public ComponentOccurrence AddByComponentDefinition(ComponentDefinition definition, Matrix position) =>
            Place(definition.OwnerDocument, definition.OwnerDocument.FullFileName, position);

        private ComponentOccurrence Place(Document doc, string path, Matrix position)
        {
            var name = Path.GetFileNameWithoutExtension(string.IsNullOrEmpty(path) ? doc.DisplayName : path);
            var n = 1;
            while (Items.Any(o => o.Name == $"{name}:{n}"))
            {
                n++;
            }
            var occ = new ComponentOccurrence(owner, doc, $"{name}:{n}", position?.Copy() ?? new Matrix());
            AddItem(occ);
            owner.OwnerDocument.Register(occ);
            owner.OwnerDocument.Dirty = true;
            return occ;
        }

        internal void Remove(ComponentOccurrence o)
        {
            RemoveItem(o);
            owner.OwnerDocument.Unregister(o);
        }

        public ComponentOccurrence get_ItemByName(string name) => Items.FirstOrDefault(o => o.Name == name);

        public ComponentOccurrencesEnumerator AllLeafOccurrences => new ComponentOccurrencesEnumerator(Items.SelectMany(o => o.Leaves()));
    }

    public partial class ComponentOccurrencesEnumerator : ItemList<ComponentOccurrence>
    {
        internal ComponentOccurrencesEnumerator(IEnumerable<ComponentOccurrence> items)
        {
            foreach (var o in items)
            {
                AddItem(o);
            }
        }
    }

    public partial class ComponentOccurrence : AttributedObject
    {
        private readonly AssemblyComponentDefinition parent;
        private Matrix transformation;
        private Document document;

        internal ComponentOccurrence(AssemblyComponentDefinition parent, Document document, string name, Matrix transformation)
        {
            this.parent = parent;
            this.document = document;
            Name = name;
            this.transformation = transformation;
        }

        public string Name { get; set; }
        public AssemblyComponentDefinition Parent => parent;
        public object Application => parent.OwnerDocument.Application;

        /// <summary>The component definition of the placed document (PartComponentDefinition or AssemblyComponentDefinition).</summary>
        public ComponentDefinition Definition => document is PartDocument p ? (ComponentDefinition)p.ComponentDefinition : ((AssemblyDocument)document).ComponentDefinition;

        public DocumentTypeEnum DefinitionDocumentType => document.DocumentType;
        public DocumentDescriptor ReferencedFileDescriptor => new DocumentDescriptor(document.FullFileName);
        public ComponentOccurrence ParentOccurrence { get; internal set; }
        public bool Grounded { get; set; }
        public bool Visible { get; set; } = true;
        public bool Transparent { get; set; }
        public bool Suppressed { get; private set; }
        public bool HasAssociativeImportedComponent { get; set; }
        public Asset Appearance { get; set; }

        /// <summary>The placement; setting it sends the occurrence-change notifications ("Transformation").</summary>
        public Matrix Transformation
        {
            get { return transformation.Copy(); }
            set
            {
                var asm = (AssemblyDocument)parent.OwnerDocument;
                asm.Application.AssemblyEvents.RaiseOccurrenceChange(asm, this, "Transformation", () => transformation = value.Copy());
            }
        }

        /// <summary>The occurrences inside a placed assembly.</summary>
        public ComponentOccurrencesEnumerator SubOccurrences =>
            new ComponentOccurrencesEnumerator(document is AssemblyDocument a ? a.ComponentDefinition.Occurrences.Items : Enumerable.Empty<ComponentOccurrence>());

        public ComponentOccurrencesEnumerator OccurrencePath => new ComponentOccurrencesEnumerator(PathFromTop());

        private IEnumerable<ComponentOccurrence> PathFromTop()
        {
            var path = new List<ComponentOccurrence>();
            for (var o = this; o != null; o = o.ParentOccurrence)
            {
                path.Insert(0, o);
            }
            return path;
        }

        /// <summary>Constraints of the parent assembly that involve this occurrence.</summary>
        public AssemblyConstraints Constraints
        {
            get
            {
                var c = new AssemblyConstraints();
                foreach (AssemblyConstraint x in parent.Constraints)
                {
                    if (ReferenceEquals(x.OccurrenceOne, this) || ReferenceEquals(x.OccurrenceTwo, this))
                    {
                        c.AddItem(x);
                    }
                }
                return c;
            }
        }

        /// <summary>The bounding box of the placed part's bodies in the assembly.</summary>
        public Box RangeBox
        {
            get
            {
                // The box is built only from the extrude features' boxes. A placed assembly, or a
                // part without extrudes, gives a zero-size box at the occurrence's translation,
                // unlike Inventor, whose box covers the actual geometry, including that of
                // subassemblies.
                var boxes = (document as PartDocument)?.ComponentDefinition.Features.All.OfType<ExtrudeFeature>().Select(f => f.RangeBox).ToList();
                if (boxes == null || boxes.Count == 0)
                {
                    var t = transformation.Translation;
                    return new Box(new Point(t.X, t.Y, t.Z), new Point(t.X, t.Y, t.Z));
                }
                var pts = boxes.SelectMany(b => new[] { b.MinPoint.Copy(), b.MaxPoint.Copy() }).ToList();
                pts.ForEach(p => p.TransformBy(transformation));
                return new Box(new Point(pts.Min(p => p.X), pts.Min(p => p.Y), pts.Min(p => p.Z)), new Point(pts.Max(p => p.X), pts.Max(p => p.Y), pts.Max(p => p.Z)));
            }
        }

        internal IEnumerable<ComponentOccurrence> Leaves() =>
            document is AssemblyDocument a ? a.ComponentDefinition.Occurrences.Items.SelectMany(o => o.Leaves()) : new[] { this };

        public void Delete()
        {
            foreach (AssemblyConstraint c in Constraints)
            {
                c.Delete();
            }
            parent.Occurrences.Remove(this);
        }

        /// <summary>
        /// skipDocumentSave is ignored here and only the flag changes, whereas Inventor actually
        /// suppresses the component.
        /// </summary>
        public void Suppress(bool skipDocumentSave = false) => Suppressed = true;

        public void Unsuppress() => Suppressed = false;

        /// <summary>Places another document in this occurrence's stead, keeping the transformation.</summary>
        public void Replace(string fileName, bool replaceAll)
        {
            // replaceAll is ignored, so only this occurrence changes, unlike Inventor, where true
            // replaces every occurrence of the same document.
            var app = parent.OwnerDocument.Application;
            document = app.Documents.Find(fileName) ?? app.Documents.Open(fileName, false);
        }

        /// <summary>Enters in-place editing of the occurrence's document.</summary>
        public void Edit()
        {
            parent.ActiveOccurrence = this;
            parent.OwnerDocument.Application.ActiveEditObject = Definition;
        }

        public void ExitEdit(ExitTypeEnum exitTo)
        {
            // exitTo is ignored, and editing always ends at the top assembly, unlike Inventor,
            // where kExitToParent returns only one level up.
            parent.ActiveOccurrence = null;
            parent.OwnerDocument.Application.ActiveEditObject = null;
        }
    }

    public partial class DocumentDescriptor
    {
        internal DocumentDescriptor(string fullFileName)
        {
            FullFileName = fullFileName;
        }

        public string FullFileName { get; }
    }

    public partial class AssemblyConstraints : ItemList<AssemblyConstraint>
    {
        /// <summary>
        /// The stub mates two occurrences directly, unlike Inventor, whose AddMateConstraint takes
        /// the two geometric entities, an offset and inference arguments.
        /// </summary>
        public AssemblyConstraint AddMateConstraint(ComponentOccurrence one, ComponentOccurrence two, string name)
        {
            var c = new AssemblyConstraint(this, one, two) { Name = name };
            AddItem(c);
            return c;
        }

        internal void Remove(AssemblyConstraint c) => RemoveItem(c);
    }

    public partial class AssemblyConstraint : AttributedObject
    {
        private readonly AssemblyConstraints owner;

        internal AssemblyConstraint(AssemblyConstraints owner, ComponentOccurrence one, ComponentOccurrence two)
        {
            this.owner = owner;
            OccurrenceOne = one;
            OccurrenceTwo = two;
        }

        public string Name { get; set; }
        public ComponentOccurrence OccurrenceOne { get; }
        public ComponentOccurrence OccurrenceTwo { get; }
        public ObjectTypeEnum Type => ObjectTypeEnum.kCoincidentConstraintObject;

        public void Delete() => owner.Remove(this);
    }

    public partial class SelectSet : IEnumerable
    {
        private readonly List<object> items = new List<object>();

        public int Count => items.Count;

        public void Clear() => items.Clear();

        public void Select(object o) => items.Add(o);

        public void SelectMultiple(ObjectCollection objects)
        {
            foreach (var o in objects)
            {
                items.Add(o);
            }
        }

        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
    }

    public partial class WorkPlanes : ItemList<WorkPlane>
    {
        private readonly ComponentDefinition owner;

        internal WorkPlanes(ComponentDefinition owner)
        {
            this.owner = owner;
        }

        public WorkPlane this[string name] => Items.FirstOrDefault(p => p.Name == name) ?? throw new ArgumentException("No work plane " + name);

        internal void AddOrigin(string name, Point origin, UnitVector x, UnitVector y) => AddItem(new WorkPlane(owner, name, origin, x, y));

        /// <summary>A plane through the point along the two axes, not tied to other geometry.</summary>
        public WorkPlane AddFixed(Point originPoint, UnitVector xAxis, UnitVector yAxis, bool construction = false)
        {
            var p = new WorkPlane(owner, $"Work Plane{Count - 2}", originPoint.Copy(), xAxis, yAxis);
            AddItem(p);
            owner.OwnerDocument.Register(p);
            return p;
        }

        /// <summary>A plane parallel to another plane (or planar face) at the offset along its normal.</summary>
        public WorkPlane AddByPlaneAndOffset(object plane, object offset, bool construction = false)
        {
            var d = Convert.ToDouble(offset);
            WorkPlane result;
            if (plane is WorkPlane wp)
            {
                var n = wp.Normal;
                var o = wp.Origin;
                result = new WorkPlane(owner, $"Work Plane{Count - 2}", new Point(o.X + n.X * d, o.Y + n.Y * d, o.Z + n.Z * d), wp.XAxisVector, wp.YAxisVector);
            }
            else if (plane is Face f)
            {
                // A face is treated here as a horizontal plane at its Z height, so the new plane
                // is always parallel to XY, unlike Inventor, which offsets along the face's own
                // normal.
                result = new WorkPlane(owner, $"Work Plane{Count - 2}", new Point(0, 0, f.Z + d), new UnitVector(1, 0, 0), new UnitVector(0, 1, 0));
            }
            else
            {
                throw new ArgumentException("Not a plane", nameof(plane));
            }
            AddItem(result);
            owner.OwnerDocument.Register(result);
            return result;
        }
    }

    public partial class WorkPlane : AttributedObject
    {
        private readonly ComponentDefinition owner;

        internal WorkPlane(ComponentDefinition owner, string name, Point origin, UnitVector x, UnitVector y)
        {
            this.owner = owner;
            Name = name;
            SetFixed(origin, x, y);
        }

        public string Name { get; set; }
        public bool Visible { get; set; }
        public ComponentDefinition Parent => owner;
        internal Point Origin { get; private set; }
        internal UnitVector XAxisVector { get; private set; }
        internal UnitVector YAxisVector { get; private set; }

        internal UnitVector Normal => new UnitVector(
            XAxisVector.Y * YAxisVector.Z - XAxisVector.Z * YAxisVector.Y,
            XAxisVector.Z * YAxisVector.X - XAxisVector.X * YAxisVector.Z,
            XAxisVector.X * YAxisVector.Y - XAxisVector.Y * YAxisVector.X);

        public Plane Geometry => new Plane(Origin, Normal);

        /// <summary>A fixed plane's definition: AssemblyWorkPlaneDef (origin and axes) in an assembly, FixedWorkPlaneDef in a part.</summary>
        public object Definition => owner is AssemblyComponentDefinition ? new AssemblyWorkPlaneDef(Origin, XAxisVector, YAxisVector) : (object)new FixedWorkPlaneDef(Origin);

        public void SetFixed(Point origin, UnitVector xAxis, UnitVector yAxis)
        {
            Origin = origin.Copy();
            XAxisVector = xAxis;
            YAxisVector = yAxis;
        }

        public void Delete() => owner.WorkPlanes.RemoveItem(this);
    }

    public partial class AssemblyWorkPlaneDef
    {
        internal AssemblyWorkPlaneDef(Point origin, UnitVector x, UnitVector y)
        {
            OriginPoint = origin.Copy();
            XAxis = x;
            YAxis = y;
        }

        public Point OriginPoint { get; }
        public UnitVector XAxis { get; }
        public UnitVector YAxis { get; }
    }

    public partial class WorkAxes : ItemList<WorkAxis>
    {
        internal void Add(WorkAxis a)
        {
            a.Owner = this;
            AddItem(a);
        }
    }

    public partial class WorkAxis
    {
        internal WorkAxis(string name, UnitVector direction)
        {
            Name = name;
            Direction = direction;
        }

        public string Name { get; set; }
        public UnitVector Direction { get; }
    }

    public partial class WorkPoints : ItemList<WorkPoint>
    {
        internal void Add(WorkPoint p) => AddItem(p);
    }

    public partial class WorkPoint
    {
        internal WorkPoint(string name, Point point)
        {
            Name = name;
            Point = point;
        }

        public string Name { get; set; }
        public Point Point { get; }
    }

    public partial class ReferenceComponents
    {
        internal ReferenceComponents(PartComponentDefinition owner)
        {
            ImportedComponents = new ImportedComponents(owner);
        }

        public ImportedComponents ImportedComponents { get; }
    }

    public partial class ImportedComponents : ItemList<ImportedGenericComponentDefinition>
    {
        private readonly PartComponentDefinition owner;

        internal ImportedComponents(PartComponentDefinition owner)
        {
            this.owner = owner;
        }

        public ImportedGenericComponentDefinition CreateDefinition(string fullFileName) => new ImportedGenericComponentDefinition(fullFileName);

        /// <summary>Imports the file into the part (its bodies are not read by this stand-in).</summary>
        public object Add(ImportedGenericComponentDefinition definition)
        {
            if (!File.Exists(definition.FileName))
            {
                throw new FileNotFoundException("Cannot import", definition.FileName);
            }
            AddItem(definition);
            return definition;
        }
    }

    public partial class ImportedGenericComponentDefinition
    {
        internal ImportedGenericComponentDefinition(string fileName)
        {
            FileName = fileName;
        }

        public string FileName { get; }
        public ImportedAssemblyOrganizationTypeEnum ImportAssemblyAsSingleComposite { get; set; }
        public ImportedAssemblyOrganizationTypeEnum ImportedAssemblyOrganizationType { get; set; }
    }

    // Attributes --------------------------------------------------------------------------------------------------

    public partial class AttributeManager
    {
        private readonly Document document;

        internal AttributeManager(Document document)
        {
            this.document = document;
        }

        /// <summary>The document's objects holding the attribute set (name may end in "*") with the attribute, and,
        /// when given, that value.</summary>
        public ObjectCollection FindObjects(string attributeSetName = "*", string attributeName = "*", object value = null)
        {
            var result = new ObjectCollection();
            foreach (var o in DocumentObjects())
            {
                foreach (AttributeSet set in o.AttributeSets)
                {
                    if (!Matches(set.Name, attributeSetName))
                    {
                        continue;
                    }
                    if (set.Attributes.Any(a => Matches(a.Name, attributeName) && (value == null || Equals(a.Value?.ToString(), value.ToString()))))
                    {
                        result.Add(o);
                        break;
                    }
                }
            }
            return result;
        }

        private IEnumerable<AttributedObject> DocumentObjects() => document.AttributedObjects.Where(o => o.HasAttributeSets);

        private static bool Matches(string name, string pattern) =>
            pattern == null || pattern == "*" || (pattern.EndsWith("*") ? name.StartsWith(pattern.TrimEnd('*')) : name == pattern);
    }

    public partial class AttributeSets : ItemList<AttributeSet>
    {
        public AttributeSets()
        {
            NameIsUsed = new IndexedProperty<string, bool>(n => Items.Any(s => s.Name == n));
        }

        public IndexedProperty<string, bool> NameIsUsed { get; }

        public AttributeSet this[string name] => Items.FirstOrDefault(s => s.Name == name) ?? throw new ArgumentException("No attribute set " + name);

        /// <summary>
        /// copyWithOwner is ignored in this stub.
        /// </summary>
        public AttributeSet Add(string name, bool copyWithOwner = false)
        {
            if (NameIsUsed[name])
            {
                throw new ArgumentException("Attribute set exists: " + name);
            }
            var s = new AttributeSet(this, name);
            AddItem(s);
            return s;
        }

        internal void Remove(AttributeSet s) => RemoveItem(s);
    }

    public partial class AttributeSet : IEnumerable
    {
        private readonly AttributeSets owner;
        private readonly List<Attribute> attributes = new List<Attribute>();

        internal AttributeSet(AttributeSets owner, string name)
        {
            this.owner = owner;
            Name = name;
            Item = new IndexedProperty<object, Attribute>(k => k is int i ? attributes[i - 1] : attributes.FirstOrDefault(a => a.Name == (string)k) ?? throw new ArgumentException("No attribute " + k));
            NameIsUsed = new IndexedProperty<string, bool>(n => attributes.Any(a => a.Name == n));
        }

        public string Name { get; }
        public int Count => attributes.Count;
        public IndexedProperty<object, Attribute> Item { get; }
        public IndexedProperty<string, bool> NameIsUsed { get; }
        internal IEnumerable<Attribute> Attributes => attributes;

        public Attribute Add(string name, ValueTypeEnum valueType, object value)
        {
            if (NameIsUsed[name])
            {
                throw new ArgumentException("Attribute exists: " + name);
            }
            var a = new Attribute(this, name, valueType, value);
            attributes.Add(a);
            return a;
        }

        internal void Remove(Attribute a) => attributes.Remove(a);

        public void Delete() => owner.Remove(this);

        public IEnumerator GetEnumerator() => attributes.ToList().GetEnumerator();
    }

    public partial class Attribute
    {
        private readonly AttributeSet owner;
        private object value;

        internal Attribute(AttributeSet owner, string name, ValueTypeEnum valueType, object value)
        {
            this.owner = owner;
            Name = name;
            ValueType = valueType;
            Value = value;
        }

        public string Name { get; }
        public ValueTypeEnum ValueType { get; }

        /// <summary>The value, held in the attribute's type (integer, double, string).</summary>
        public object Value
        {
            get { return value; }
            set
            {
                switch (ValueType)
                {
                    case ValueTypeEnum.kIntegerType:
                        this.value = Convert.ToInt32(value);
                        break;
                    case ValueTypeEnum.kDoubleType:
                        this.value = Convert.ToDouble(value);
                        break;
                    default:
                        this.value = value?.ToString();
                        break;
                }
            }
        }

        public void Delete() => owner.Remove(this);
    }

    // Properties and appearances -------------------------------------------------------------------------------

    public partial class PropertySets : ItemList<PropertySet>
    {
        public PropertySets()
        {
            // Only these two property sets exist here, and both start empty, unlike Inventor,
            // whose documents also carry the summary-information sets and come with the standard
            // design-tracking properties, such as the part number, already present.
            AddItem(new PropertySet("Inventor User Defined Properties"));
            AddItem(new PropertySet("Design Tracking Properties"));
        }

        public PropertySet this[string name] => Items.FirstOrDefault(s => s.Name == name) ?? throw new ArgumentException("No property set " + name);
    }

    public partial class PropertySet : ItemList<Property>
    {
        internal PropertySet(string name)
        {
            Name = name;
        }

        public string Name { get; }

        public Property this[string name] => Items.FirstOrDefault(p => p.Name == name) ?? throw new ArgumentException("No property " + name);

        public Property Add(object value, string name)
        {
            var p = new Property(name) { Value = value };
            AddItem(p);
            return p;
        }
    }

    public partial class Property
    {
        internal Property(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public object Value { get; set; }
    }

    public partial class Assets : ItemList<Asset>
    {
        public Asset this[string name] => Items.FirstOrDefault(a => a.Name == name || a.DisplayName == name);

        /// <summary>
        /// assetType and assetLibraryAssetName are both ignored, so every new asset starts as a
        /// mid-grey diffuse colour with zero transparency, rather than as a copy of the named
        /// library asset as in Inventor.
        /// </summary>
        public Asset Add(AssetTypeEnum assetType, string assetLibraryAssetName, string name, string displayName)
        {
            var a = new Asset(name, displayName);
            AddItem(a);
            return a;
        }

        internal void AddCopy(Asset a) => AddItem(a);
    }

    /// <summary>An appearance: named values, of which "generic_diffuse" (a colour) and "generic_transparency"
    /// (a float) are the ones add-ins set.</summary>
    public partial class Asset : IEnumerable
    {
        private readonly List<object> values = new List<object>();

        internal Asset(string name, string displayName)
        {
            Name = name;
            DisplayName = displayName;
            values.Add(new ColorAssetValue("generic_diffuse"));
            values.Add(new FloatAssetValue("generic_transparency"));
        }

        public string Name { get; }
        public string DisplayName { get; set; }

        public object this[string name] => values.FirstOrDefault(v => (v as ColorAssetValue)?.Name == name || (v as FloatAssetValue)?.Name == name);

        public Asset CopyTo(object document, bool replaceExisting = false)
        {
            // replaceExisting is ignored, and the copy carries only the diffuse colour, with
            // transparency back at zero, whereas Inventor copies the whole asset.
            var copy = new Asset(Name, DisplayName);
            ((ColorAssetValue)copy["generic_diffuse"]).Value = ((ColorAssetValue)this["generic_diffuse"]).Value;
            ((Document)document).Assets.AddCopy(copy);
            return copy;
        }

        public IEnumerator GetEnumerator() => values.ToList().GetEnumerator();
    }

    public partial class ColorAssetValue
    {
        internal ColorAssetValue(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public Color Value { get; set; } = new Color(128, 128, 128, 1.0);
    }

    public partial class FloatAssetValue
    {
        internal FloatAssetValue(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public double Value { get; set; }
    }
}

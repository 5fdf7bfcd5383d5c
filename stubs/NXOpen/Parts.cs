// Plain stand-in for the NX program's .NET API: parts (NXOpen.BasePart, Part), the session's part collection and
// the per-part object collections (bodies, curves, points, planes, directions, sketches, sections, coordinate
// systems, features, images). A part keeps every object made in it in one in-memory list; the collections are
// views of that list and their Create* methods add to it. A part file on disk is only a marker that the part was
// saved under that path: opening a path gives the part of the session saved there, or a new empty part.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace NXOpen
{
    /// <summary>
    /// Holds a session's parts in one list, tracks the display part, work part and work component,
    /// and opens, creates, saves and closes parts. Each part's collections filter that part's
    /// object list by type. Opening with display, NewPart and FileNew.Commit all call Add and then
    /// SetDisplay, which calls SetWork. So opened handlers run before work-changed handlers.
    /// Closing goes through Remove, which makes the last part still in the displayed list the
    /// display part.
    /// </summary>
    public enum DisplayPartOption { ReplaceExisting, AllowAdditional, CloseOthers }

    public enum PartDisplayPartWorkPartOption { SameAsDisplay, UseLast }

    public enum PartLoadState { PartNotOpen, Fully, Partially, Minimally, Structure }

    public class PartLoadStatus : IDisposable
    {
        /// <summary>
        /// The count is fixed at 0 here, so a load never reports parts that failed to load, whereas
        /// NX counts the parts it could not load.
        /// </summary>
        public int NumberUnloadedParts => 0;

        public void Dispose() { }
    }

    public class LoadOptions
    {
        public enum LoadOption { FullyLoad, PartiallyLoad, MinimallyLoad, StructureOnly }

        public LoadOption PartLoadOption { get; set; } = LoadOption.PartiallyLoad;
    }

    public class PartCollection : IEnumerable<BasePart>
    {
        public delegate void WorkPartChangedHandler(BasePart part);

        public delegate void PartOpenedHandler(BasePart part);

        private readonly Session session;
        private readonly List<BasePart> parts = new List<BasePart>();
        private readonly List<WorkPartChangedHandler> workChanged = new List<WorkPartChangedHandler>();
        private readonly List<PartOpenedHandler> opened = new List<PartOpenedHandler>();
        private readonly List<BasePart> displayed = new List<BasePart>();

        internal PartCollection(Session session)
        {
            this.session = session;
        }

        internal Session Session => session;

        public LoadOptions LoadOptions { get; } = new LoadOptions();

        public Part Work { get; private set; }

        public Part Display { get; private set; }

        public Assemblies.Component WorkComponent { get; private set; }

        public BasePart BaseWork => Work;

        public BasePart BaseDisplay => Display;

        internal IReadOnlyList<BasePart> All => parts;

        public IEnumerator<BasePart> GetEnumerator() => parts.ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public BasePart[] ToArray() => parts.ToArray();

        public int AddWorkPartChangedHandler(WorkPartChangedHandler handler)
        {
            workChanged.Add(handler);
            return workChanged.Count;
        }

        public int AddPartOpenedHandler(PartOpenedHandler handler)
        {
            opened.Add(handler);
            return opened.Count;
        }

        internal void Add(BasePart part, bool raiseOpened)
        {
            if (!parts.Contains(part))
            {
                parts.Add(part);
                if (raiseOpened)
                {
                    foreach (var h in opened.ToArray())
                    {
                        h(part);
                    }
                }
            }
        }

        internal void Remove(BasePart part)
        {
            parts.Remove(part);
            displayed.Remove(part);
            if (Work == part)
            {
                Work = null;
                WorkComponent = null;
            }
            if (Display == part)
            {
                Display = displayed.OfType<Part>().LastOrDefault();
            }
        }

        /// <summary>Stand-in only: a new part of the given path, loaded and displayed, as the program's File/New makes it.</summary>
        public Part NewPart(string fullPath, bool display)
        {
            var part = new Part(session, fullPath);
            Add(part, true);
            if (display)
            {
                SetDisplay(part, false, false, out _);
            }
            return part;
        }

        public FileNew FileNew() => new FileNew(this);

        public BasePart FindObject(string name)
        {
            var found = parts.FirstOrDefault(p => string.Equals(p.Leaf, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(p.FullPath, name, StringComparison.OrdinalIgnoreCase)
                || string.Equals(p.JournalIdentifier, name, StringComparison.OrdinalIgnoreCase));
            if (found == null)
            {
                throw new NXException(3520016, "No object found with this name: " + name);
            }
            return found;
        }

        public PartLoadState GetPartLoadStateOfFileName(string fileName)
            => parts.Any(p => string.Equals(p.FullPath, fileName, StringComparison.OrdinalIgnoreCase)) ? PartLoadState.Fully : PartLoadState.PartNotOpen;

        /// <summary>The loaded part of that path, or the part saved there (a new empty part when only the file is there).</summary>
        public void EnsurePartsLoadedFully(BasePart[] partsToLoad, bool loadComponents) { }

        public Part Open(string fileName, out PartLoadStatus loadStatus) => (Part)OpenBase(fileName, out loadStatus);

        public BasePart OpenBase(string fileName, out PartLoadStatus loadStatus)
        {
            loadStatus = new PartLoadStatus();
            var loaded = parts.FirstOrDefault(p => string.Equals(p.FullPath, fileName, StringComparison.OrdinalIgnoreCase));
            if (loaded != null)
            {
                return loaded;
            }
            if (!File.Exists(fileName))
            {
                throw new NXException(1020001, "File not found: " + fileName);
            }
            var part = new Part(session, fileName);
            part.IsModified = false;
            Add(part, true);
            return part;
        }

        public BasePart OpenDisplay(string fileName, out PartLoadStatus loadStatus)
        {
            var part = OpenBase(fileName, out loadStatus);
            SetDisplay(part, false, false, out _);
            return part;
        }

        public BasePart OpenActiveDisplay(string fileName, DisplayPartOption option, out PartLoadStatus loadStatus)
        {
            var part = OpenBase(fileName, out loadStatus);
            SetActiveDisplay(part, option, PartDisplayPartWorkPartOption.SameAsDisplay, out _);
            return part;
        }

        public BasePart[] GetDisplayedParts() => displayed.ToArray();

        /// <summary>As the program does, a part other than the displayed one is made work in the context of an
        /// occurrence of it in the displayed assembly: the work component stays if it is one, else the first found.</summary>
        public void SetWork(BasePart part)
        {
            Work = part as Part;
            if (part == null || part == Display)
            {
                WorkComponent = null;
            }
            else if (WorkComponent?.Prototype != part)
            {
                WorkComponent = FindOccurrence(Display?.ComponentAssembly?.RootComponent, part);
            }
            foreach (var h in workChanged.ToArray())
            {
                h(part);
            }
        }

        private static Assemblies.Component FindOccurrence(Assemblies.Component parent, BasePart part)
        {
            foreach (var child in parent?.GetChildren() ?? new Assemblies.Component[0])
            {
                var found = child.Prototype == part ? child : FindOccurrence(child, part);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        public void SetWorkComponent(Assemblies.Component component, out PartLoadStatus loadStatus)
        {
            loadStatus = new PartLoadStatus();
            SetWork(component?.Prototype as BasePart ?? Display);
            WorkComponent = component;
        }

        public void SetWorkComponent(Assemblies.Component component, PartCollection.RefsetOption refset, PartCollection.WorkComponentOption option, out PartLoadStatus loadStatus)
            => SetWorkComponent(component, out loadStatus);

        public enum RefsetOption { Current, Entire }

        public enum WorkComponentOption { Given, Visible }

        public void SetDisplay(BasePart part, bool useLastWorkPart, bool useLastWorkPartAsWork, out PartLoadStatus loadStatus)
        {
            loadStatus = new PartLoadStatus();
            Display = part as Part;
            if (part != null && !displayed.Contains(part))
            {
                displayed.Add(part);
            }
            SetWork(part);
        }

        public PartCollection.SdpsStatus SetActiveDisplay(BasePart part, DisplayPartOption option, PartDisplayPartWorkPartOption workOption, out PartLoadStatus loadStatus)
        {
            if (option == DisplayPartOption.ReplaceExisting || option == DisplayPartOption.CloseOthers)
            {
                displayed.Clear();
            }
            SetDisplay(part, false, false, out loadStatus);
            return SdpsStatus.Success;
        }

        public enum SdpsStatus { Success, DisplayPartAdded }

        /// <summary>
        /// Both arguments are ignored here and every part is closed, modified or not, whereas NX
        /// with DontCloseModified leaves modified parts open.
        /// </summary>
        public void CloseAll(BasePart.CloseModified closeModified, PartCloseResponses responses)
        {
            foreach (var p in parts.ToArray())
            {
                Remove(p);
            }
        }
    }

    public class PartCloseResponses { }

    /// <summary>Builder of a new part file (File/New).</summary>
    public class FileNew : Builder
    {
        private readonly PartCollection parts;
        private Part created;

        internal FileNew(PartCollection parts)
        {
            this.parts = parts;
        }

        public string TemplateFileName { get; set; }

        public bool UseBlankTemplate { get; set; }

        public string ApplicationName { get; set; }

        public Part.Units Units { get; set; } = Part.Units.Millimeters;

        public string RelationType { get; set; }

        public string UsesMasterModel { get; set; }

        public FileNewTemplateType TemplateType { get; set; }

        public string TemplatePresentationName { get; set; }

        public string ItemType { get; set; }

        public string Specialization { get; set; }

        public bool CanCreateAltrep { get; private set; }

        public void SetCanCreateAltrep(bool canCreate) => CanCreateAltrep = canCreate;

        public string NewFileName { get; set; }

        public string MasterFileName { get; set; }

        public bool MakeDisplayedPart { get; set; }

        public DisplayPartOption DisplayPartOption { get; set; }

        /// <summary>Template files in the program's template folder (UGII_TEMPLATE_DIR); none when it is not set.</summary>
        public string[] GetAvailableTemplates()
        {
            var folder = parts.Session.GetEnvironmentVariableValue("UGII_TEMPLATE_DIR");
            return string.IsNullOrEmpty(folder) || !Directory.Exists(folder) ? new string[0] : Directory.GetFiles(folder, "*.prt").Select(Path.GetFileName).ToArray();
        }

        /// <summary>The templates of GetAvailableTemplates: millimetre ones unless the name says inch.</summary>
        public FileNewTemplate[] GetTemplates() => GetAvailableTemplates().Select(t => new FileNewTemplate(t)).ToArray();

        public PDM.PartOperationCreateBuilder GetPartCreateBuilder() => new PDM.PartOperationCreateBuilder();

        public void SetPartOperationCreateBuilder(PDM.PartOperationCreateBuilder builder) { }

        public void SetPartCreateBuilder(PDM.PartOperationCreateBuilder builder) { }

        public PDM.PartOperationCreateBuilder PartOperationCreateBuilder { get; } = new PDM.PartOperationCreateBuilder();

        public override NXObject Commit()
        {
            if (string.IsNullOrEmpty(NewFileName))
            {
                throw new NXException(3515001, "A new part needs a file name");
            }
            created = parts.NewPart(NewFileName, MakeDisplayedPart);
            created.PartUnits = Units;
            created.UnitCollection.PartUnits = Units;
            if (!UseBlankTemplate)
            {
                // A part made from a template holds the template's datum coordinate system, at the part's origin.
                created.Features.CreateDatumCsysBuilder(null).Commit();
            }
            return created;
        }

        public override NXObject GetCommittedObject() => created;
    }

    public enum FileNewTemplateType { Item, None }

    public class FileNewTemplate
    {
        private readonly string fileName;

        internal FileNewTemplate(string fileName)
        {
            this.fileName = fileName;
        }

        public string GetName() => Path.GetFileNameWithoutExtension(fileName);

        public bool IsBlank() => fileName.IndexOf("blank", StringComparison.OrdinalIgnoreCase) >= 0;

        public Part.Units GetUnits() => fileName.IndexOf("inch", StringComparison.OrdinalIgnoreCase) >= 0 ? BasePart.Units.Inches : BasePart.Units.Millimeters;
    }

    public class BasePart : NXObject
    {
        public enum CloseWholeTree { False, True }

        public enum CloseModified { UseResponses, CloseModified, DontCloseModified }

        public enum SaveComponents { False, True }

        public enum CloseAfterSave { False, True }

        public enum Units { Inches, Millimeters }

        private readonly List<NXObject> objects = new List<NXObject>();

        internal BasePart(Session session, string fullPath)
        {
            Session = session;
            FullPath = fullPath ?? string.Empty;
            OwningPart = this;
            base.SetName(Path.GetFileNameWithoutExtension(FullPath).ToUpperInvariant());
            ComponentAssembly = new Assemblies.ComponentAssembly(this);

            Bodies = new BodyCollection(this);
            Curves = new CurveCollection(this);
            Points = new PointCollection(this);
            Planes = new PlaneCollection(this);
            Directions = new DirectionCollection(this);
            Sketches = new SketchCollection(this);
            Sections = new SectionCollection(this);
            CoordinateSystems = new CoordinateSystemCollection(this);
            Xforms = new XformCollection(this);
            Scalars = new ScalarCollection(this);
            Datums = new DatumCollection(this);
            Expressions = new ExpressionCollection(this);
            Features = new Features.FeatureCollection(this);
            Images = new Display.ImageCollection(this);
            ScRuleFactory = new ScRuleFactory(this);
            AssemblyManager = new Assemblies.PartAssemblyManager(this);
            ImportManager = new ImportManager(this);
            UnitCollection = new UnitCollection();
            ModelingViews = new ModelingViewCollection();
            Axes = new AxisCollection(this);
        }

        internal Session Session { get; }

        public string FullPath { get; private set; }

        public string Leaf => Path.GetFileNameWithoutExtension(FullPath);

        public bool IsModified { get; internal set; } = true;

        public Units PartUnits { get; internal set; } = Units.Millimeters;

        /// <summary>
        /// Both values are fixed here, so every part reads as fully loaded, whereas in NX they
        /// follow how the part was loaded, which can be partial or minimal.
        /// </summary>
        public bool IsFullyLoaded => true;

        public PartLoadState PartLoadState => PartLoadState.Fully;

        public string UniqueIdentifier => FullPath + "#" + (uint)Tag;

        public override string JournalIdentifier => Leaf;

        public Assemblies.ComponentAssembly ComponentAssembly { get; }

        public BodyCollection Bodies { get; }

        public CurveCollection Curves { get; }

        public PointCollection Points { get; }

        public PlaneCollection Planes { get; }

        public DirectionCollection Directions { get; }

        public SketchCollection Sketches { get; }

        public SectionCollection Sections { get; }

        public CoordinateSystemCollection CoordinateSystems { get; }

        public XformCollection Xforms { get; }

        public ScalarCollection Scalars { get; }

        public DatumCollection Datums { get; }

        public ExpressionCollection Expressions { get; }

        public Features.FeatureCollection Features { get; }

        public Display.ImageCollection Images { get; }

        public ScRuleFactory ScRuleFactory { get; }

        public Assemblies.PartAssemblyManager AssemblyManager { get; }

        public ImportManager ImportManager { get; }

        public UnitCollection UnitCollection { get; }

        public ModelingViewCollection ModelingViews { get; }

        public AxisCollection Axes { get; }

        public ScCollectorCollection ScCollectors { get; } = new ScCollectorCollection();

        public ColorManager Colors { get; } = new ColorManager();


        internal IReadOnlyList<NXObject> Objects => objects;

        internal T Add<T>(T obj) where T : NXObject
        {
            obj.OwningPart = this;
            objects.Add(obj);
            MarkModified();
            return obj;
        }

        internal void Remove(NXObject obj)
        {
            objects.Remove(obj);
            ComponentAssembly.Positioner.constraints.Remove(obj as Positioning.Constraint);
            MarkModified();
        }

        internal void MarkModified() => IsModified = true;

        /// <summary>
        /// Only a one-line text marker is written, not an NX part file, so none of the part's
        /// objects survive on disk. Reopening the path in a new session gives an empty part.
        /// </summary>
        public PartSaveStatus Save(SaveComponents saveComponents, CloseAfterSave closeAfterSave)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(FullPath)));
            File.WriteAllText(FullPath, "NX part (stand-in): " + Leaf);
            IsModified = false;
            if (saveComponents == SaveComponents.True)
            {
                foreach (var child in ComponentAssembly.AllComponents().Select(c => c.Prototype).OfType<BasePart>().Distinct())
                {
                    if (child.IsModified)
                    {
                        child.Save(SaveComponents.False, CloseAfterSave.False);
                    }
                }
            }
            if (closeAfterSave == CloseAfterSave.True)
            {
                Close(CloseWholeTree.False, CloseModified.CloseModified, null);
            }
            return new PartSaveStatus();
        }

        public PartSaveStatus SaveAs(string newFileName)
        {
            FullPath = newFileName;
            return Save(SaveComponents.False, CloseAfterSave.False);
        }

        /// <summary>
        /// The closeModified and responses arguments are ignored for this part itself, so a
        /// modified part is closed as well.
        /// </summary>
        public void Close(CloseWholeTree wholeTree, CloseModified closeModified, PartCloseResponses responses)
        {
            Session.Parts.Remove(this);
            if (wholeTree == CloseWholeTree.True)
            {
                foreach (var child in ComponentAssembly.AllComponents().Select(c => c.Prototype).OfType<BasePart>().Distinct().ToArray())
                {
                    if (Session.Parts.All.Contains(child))
                    {
                        child.Close(CloseWholeTree.True, closeModified, responses);
                    }
                }
            }
        }

        public void Undisplay() => Session.Parts.Remove(this);

        /// <summary>
        /// Nothing is loaded here and the status reports no unloaded parts, whereas in NX this call
        /// loads a partially loaded part fully.
        /// </summary>
        public PartLoadStatus LoadFully() => new PartLoadStatus();

        public void AssignPermanentName(string fileName) => FullPath = fileName;

        public NXObject FindObject(string journalIdentifier)
        {
            var found = objects.FirstOrDefault(o => o.JournalIdentifier == journalIdentifier || o.Name == journalIdentifier);
            if (found == null)
            {
                throw new NXException(3520016, "No object found with this name: " + journalIdentifier);
            }
            return found;
        }

        public NXObject[] GetUserAttributeSourceObjects() => new NXObject[] { this };
    }

    public class PartSaveStatus : IDisposable
    {
        public int NumberUnsavedParts => 0;

        public void Dispose() { }
    }

    public class Part : BasePart
    {
        internal Part(Session session, string fullPath) : base(session, fullPath)
        {
        }

        public bool CoordinateSystemShown { get; private set; } = true;

        public void HideCoordinateSystem() => CoordinateSystemShown = false;
    }

    /// <summary>A view of the objects of one kind that a part holds.</summary>
    public class PartObjectCollection<T> : IEnumerable<T> where T : NXObject
    {
        internal PartObjectCollection(BasePart part)
        {
            Part = part;
        }

        internal BasePart Part { get; }

        public IEnumerator<T> GetEnumerator() => Part.Objects.OfType<T>().ToList().GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public T[] ToArray() => Part.Objects.OfType<T>().ToArray();

        public T FindObject(string journalIdentifier)
        {
            var found = Part.Objects.OfType<T>().FirstOrDefault(o => o.JournalIdentifier == journalIdentifier || o.Name == journalIdentifier);
            if (found == null)
            {
                throw new NXException(3520016, "No object found with this name: " + journalIdentifier);
            }
            return found;
        }
    }

    public class ModelingViewCollection
    {
        public ModelingView WorkView { get; } = new ModelingView();
    }

    public class ModelingView
    {
        public int FitCount { get; private set; }

        public void Fit() => FitCount++;
    }

    public static class Fit
    {
        public static void HaveAndFitModelingView(Part part) => part?.ModelingViews.WorkView.Fit();
    }
}

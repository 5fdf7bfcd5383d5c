// Stand-in for the Inventor program's application object and its services: documents, templates, transactions,
// commands, dockable windows, add-ins and translators, transient objects, event sources and the error manager.
// One Application is one running program, kept in memory; documents are saved as small marker files so that the
// paths the add-in writes exist on disk. The user's side (running a command, creating a feature, moving an
// occurrence) is driven through the Simulate* methods.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace Inventor
{
    public delegate void ModelingEventsSink_OnNewFeatureEventHandler(_Document DocumentObject, PartFeature Feature, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void UserInputEventsSink_OnStopCommandEventHandler(CommandIDEnum CommandID);
    public delegate void AssemblyEventsSink_OnOccurrenceChangeEventHandler(_AssemblyDocument DocumentObject, ComponentOccurrence Occurrence, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ApplicationEventsSink_OnSaveDocumentEventHandler(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ApplicationEventsSink_OnActivateDocumentEventHandler(_Document DocumentObject, EventTimingEnum BeforeOrAfter, NameValueMap Context, out HandlingCodeEnum HandlingCode);
    public delegate void ButtonDefinitionSink_OnExecuteEventHandler(NameValueMap Context);

    public partial class Application
    {
        public Application(int majorVersion = 27, string installPath = null)
        {
            SoftwareVersion = new SoftwareVersion(majorVersion);
            InstallPath = installPath ?? Path.Combine(Path.GetTempPath(), "Inventor");
            Documents = new Documents(this);
            FileManager = new FileManager();
            TransactionManager = new TransactionManager();
            TransientGeometry = new TransientGeometry();
            TransientObjects = new TransientObjects();
            CommandManager = new CommandManager(this);
            UserInterfaceManager = new UserInterfaceManager();
            ApplicationAddIns = new ApplicationAddIns();
            ErrorManager = new ErrorManager();
            ModelingEvents = new ModelingEvents();
            UserInputEvents = new UserInputEvents();
            AssemblyEvents = new AssemblyEvents();
            ApplicationEvents = new ApplicationEvents();
            AssetLibraries = new AssetLibraries();
        }

        public SoftwareVersion SoftwareVersion { get; }
        public string InstallPath { get; }
        /// <summary>
        /// The handle is always 0 in this stub, unlike Inventor, which gives the handle of its main
        /// window, so nothing can be parented to it.
        /// </summary>
        public int MainFrameHWND => 0;
        public bool ScreenUpdating { get; set; } = true;
        public Documents Documents { get; }
        public FileManager FileManager { get; }
        public TransactionManager TransactionManager { get; }
        public TransientGeometry TransientGeometry { get; }
        public TransientObjects TransientObjects { get; }
        public CommandManager CommandManager { get; }
        public UserInterfaceManager UserInterfaceManager { get; }
        public ApplicationAddIns ApplicationAddIns { get; }
        public ErrorManager ErrorManager { get; }
        public ModelingEvents ModelingEvents { get; }
        public UserInputEvents UserInputEvents { get; }
        public AssemblyEvents AssemblyEvents { get; }
        public ApplicationEvents ApplicationEvents { get; }
        public AssetLibraries AssetLibraries { get; }

        /// <summary>The document shown in the active window.</summary>
        public Document ActiveDocument { get; set; }

        public DocumentTypeEnum ActiveDocumentType => ActiveDocument?.DocumentType ?? DocumentTypeEnum.kUnknownDocumentObject;

        /// <summary>The document being edited: an occurrence's part while in-place editing, else the active one.</summary>
        public Document ActiveEditDocument => (ActiveEditObject as PartComponentDefinition)?.Document as Document
                                             ?? (ActiveEditObject as AssemblyComponentDefinition)?.Document as Document
                                             ?? ActiveDocument;

        public object ActiveEditObject { get; internal set; }

        /// <summary>The user finishes a feature: the before and after notifications are sent; a handler that
        /// cancels it stops the after one.</summary>
        public HandlingCodeEnum SimulateNewFeature(PartDocument document, PartFeature feature)
        {
            var code = ModelingEvents.RaiseNewFeature(document, feature, EventTimingEnum.kBefore);
            if (code == HandlingCodeEnum.kEventCanceled)
            {
                return code;
            }
            return ModelingEvents.RaiseNewFeature(document, feature, EventTimingEnum.kAfter);
        }
    }

    public partial class SoftwareVersion
    {
        public SoftwareVersion(int major)
        {
            Major = major;
        }

        public int Major { get; }
        public string DisplayVersion => $"{Major + 1996}";
    }

    public partial class Documents : ItemList<Document>
    {
        private readonly Application application;
        private readonly Dictionary<string, Document> closed = new Dictionary<string, Document>(StringComparer.OrdinalIgnoreCase);

        internal Documents(Application application)
        {
            this.application = application;
        }

        /// <summary>
        /// The template file name is ignored in this stub, so every part or assembly starts empty.
        /// Only part and assembly types are made; any other type, drawings and presentations
        /// included, throws ArgumentException, while Inventor creates those too.
        /// </summary>
        public Document Add(DocumentTypeEnum documentType, string templateFileName = "", bool createVisible = true)
        {
            Document doc;
            switch (documentType)
            {
                case DocumentTypeEnum.kPartDocumentObject:
                    doc = new PartDocument(application);
                    break;
                case DocumentTypeEnum.kAssemblyDocumentObject:
                    doc = new AssemblyDocument(application);
                    break;
                default:
                    throw new ArgumentException("Unsupported document type " + documentType);
            }
            AddItem(doc);
            if (createVisible)
            {
                application.ActiveDocument = doc;
            }
            return doc;
        }

        /// <summary>Opens a document by path: the one already open under that path, else the one this session
        /// saved there and closed (as the program reads its file back), else a new empty document of the file's
        /// kind (.ipt part, .iam assembly) named after it.</summary>
        public Document Open(string fullDocumentName, bool openVisible = true)
        {
            var doc = Items.FirstOrDefault(d => string.Equals(d.FullFileName, fullDocumentName, StringComparison.OrdinalIgnoreCase));
            if (doc == null && closed.TryGetValue(Path.GetFullPath(fullDocumentName), out doc) && File.Exists(fullDocumentName))
            {
                AddItem(doc);
            }
            else if (doc == null)
            {
                if (!File.Exists(fullDocumentName))
                {
                    throw new FileNotFoundException("Cannot open document", fullDocumentName);
                }
                doc = Add(string.Equals(Path.GetExtension(fullDocumentName), ".iam", StringComparison.OrdinalIgnoreCase)
                    ? DocumentTypeEnum.kAssemblyDocumentObject : DocumentTypeEnum.kPartDocumentObject, "", false);
                doc.FullFileName = fullDocumentName;
            }
            if (openVisible)
            {
                application.ActiveDocument = doc;
            }
            return doc;
        }

        internal void Close(Document doc)
        {
            RemoveItem(doc);
            if (!string.IsNullOrEmpty(doc.FullFileName) && !doc.Dirty)
            {
                closed[Path.GetFullPath(doc.FullFileName)] = doc;
            }
            if (application.ActiveDocument == doc)
            {
                application.ActiveDocument = Items.LastOrDefault();
            }
        }

        /// <summary>The open document saved under the given path, if any.</summary>
        internal Document Find(string path) => Items.FirstOrDefault(d => string.Equals(d.FullFileName, path, StringComparison.OrdinalIgnoreCase));
    }

    public partial class FileManager
    {
        /// <summary>
        /// This stub gives a bare file name with no folder, unlike Inventor, which gives the full
        /// path of the template installed for the document type.
        /// </summary>
        public string GetTemplateFile(DocumentTypeEnum documentType) =>
            documentType == DocumentTypeEnum.kAssemblyDocumentObject ? "Standard.iam" : "Standard.ipt";
    }

    public partial class TransactionManager
    {
        private readonly List<Transaction> open = new List<Transaction>();

        public Transaction StartTransaction(object document, string displayName)
        {
            var t = new Transaction(this, document, displayName);
            open.Add(t);
            return t;
        }

        /// <summary>Names of the transactions ended (committed), oldest first.</summary>
        public List<string> Committed { get; } = new List<string>();

        internal void Close(Transaction t, bool commit)
        {
            open.Remove(t);
            if (commit)
            {
                Committed.Add(t.DisplayName);
            }
        }
    }

    public partial class Transaction
    {
        private readonly TransactionManager manager;

        internal Transaction(TransactionManager manager, object document, string displayName)
        {
            this.manager = manager;
            Document = document;
            DisplayName = displayName;
        }

        public object Document { get; }
        public string DisplayName { get; }

        public void End() => manager.Close(this, true);

        public void Abort() => manager.Close(this, false);
    }

    public partial class CommandManager
    {
        private readonly Application application;

        internal CommandManager(Application application)
        {
            this.application = application;
            ControlDefinitions = new ControlDefinitions(this);
        }

        public ControlDefinitions ControlDefinitions { get; }

        public bool SelectionActive { get; internal set; }

        /// <summary>The program command started last and still running (its internal name), or null.</summary>
        public string ActiveCommand { get; internal set; }

        public void StopActiveCommand()
        {
            ActiveCommand = null;
            SelectionActive = false;
        }
    }

    public partial class ControlDefinitions : IEnumerable
    {
        private readonly CommandManager manager;
        private readonly Dictionary<string, ControlDefinition> definitions = new Dictionary<string, ControlDefinition>();

        internal ControlDefinitions(CommandManager manager)
        {
            this.manager = manager;
        }

        /// <summary>A definition by internal name; the program's own commands (e.g. "PartExtrudeCmd") exist
        /// from the start and running one makes it the active command.</summary>
        public ControlDefinition this[string internalName]
        {
            get
            {
                // An unknown name gives a new definition here, and running it only records that
                // name as the active command. Inventor fails on a name it has no definition for,
                // so a misspelt name passes in this stub.
                if (!definitions.TryGetValue(internalName, out var d))
                {
                    d = new ControlDefinition(internalName, internalName, () => manager.ActiveCommand = internalName);
                    definitions[internalName] = d;
                }
                return d;
            }
        }

        /// <summary>
        /// Only the display and internal names are kept in this stub. The classification, client
        /// id, description, tooltip, icons and display mode are dropped, while Inventor stores them
        /// and shows the icons on the ribbon.
        /// </summary>
        public ButtonDefinition AddButtonDefinition(string displayName, string internalName, CommandTypesEnum classification,
            object clientId = null, string descriptionText = "", string toolTipText = "", object standardIcon = null,
            object largeIcon = null, ButtonDisplayEnum buttonDisplay = ButtonDisplayEnum.kDisplayTextInLearningMode)
        {
            if (definitions.ContainsKey(internalName))
            {
                throw new ArgumentException("A control definition named " + internalName + " exists.");
            }
            var b = new ButtonDefinition(displayName, internalName);
            definitions[internalName] = b;
            return b;
        }

        internal void Remove(string internalName) => definitions.Remove(internalName);

        public IEnumerator GetEnumerator() => definitions.Values.ToList().GetEnumerator();
    }

    public partial class ControlDefinition
    {
        private readonly Action run;

        internal ControlDefinition(string displayName, string internalName, Action run)
        {
            DisplayName = displayName;
            InternalName = internalName;
            this.run = run;
        }

        public string DisplayName { get; }
        public string InternalName { get; }
        public bool Enabled { get; set; } = true;

        public virtual void Execute() => run?.Invoke();
    }

    public partial class ButtonDefinition : ControlDefinition
    {
        internal ButtonDefinition(string displayName, string internalName) : base(displayName, internalName, null)
        {
        }

        public event ButtonDefinitionSink_OnExecuteEventHandler OnExecute;

        public override void Execute() => OnExecute?.Invoke(new NameValueMap());

        /// <summary>Set when the definition is taken off the program's command list.</summary>
        public bool Deleted { get; private set; }

        /// <summary>
        /// Only the flag is set in this stub. The definition stays in ControlDefinitions under its
        /// internal name, so adding a button with the same name afterwards still throws. Inventor
        /// removes the definition from its list.
        /// </summary>
        public void Delete() => Deleted = true;
    }

    public partial class UserInterfaceManager
    {
        public DockableWindows DockableWindows { get; } = new DockableWindows();

        public Ribbons Ribbons { get; } = new Ribbons();
    }

    public partial class DockableWindows : ItemList<DockableWindow>
    {
        public DockableWindow Add(string clientId, string internalName, string title)
        {
            var w = new DockableWindow(clientId, internalName, title, this);
            AddItem(w);
            return w;
        }

        internal void Remove(DockableWindow w) => RemoveItem(w);
    }

    public partial class DockableWindow
    {
        private readonly DockableWindows owner;

        internal DockableWindow(string clientId, string internalName, string title, DockableWindows owner)
        {
            ClientId = clientId;
            InternalName = internalName;
            Title = title;
            this.owner = owner;
        }

        public string ClientId { get; }
        public string InternalName { get; }
        public string Title { get; }
        public bool Visible { get; set; }
        public bool ShowTitleBar { get; set; }

        /// <summary>Window handles docked into this window.</summary>
        public List<IntPtr> Children { get; } = new List<IntPtr>();

        /// <summary>
        /// The handle is only recorded in this stub. Inventor re-parents that window into the
        /// dockable window, so here no window is moved or shown.
        /// </summary>
        public void AddChild(IntPtr hwnd) => Children.Add(hwnd);

        public void Delete() => owner.Remove(this);
    }

    /// <summary>The ribbons by name ("Assembly", "Part", "ZeroDoc"); each holds tabs of panels of command controls.</summary>
    public partial class Ribbons
    {
        private readonly Dictionary<string, Ribbon> ribbons = new Dictionary<string, Ribbon>();

        public Ribbon this[string name] => ribbons.TryGetValue(name, out var r) ? r : ribbons[name] = new Ribbon();
    }

    public partial class Ribbon
    {
        public RibbonTabs RibbonTabs { get; } = new RibbonTabs();
    }

    public partial class RibbonTabs : ItemList<RibbonTab>
    {
        public RibbonTab this[string internalName] => Items.FirstOrDefault(t => t.InternalName == internalName);

        public RibbonTab Add(string displayName, string internalName, string clientId)
        {
            var t = new RibbonTab(displayName, internalName, this);
            AddItem(t);
            return t;
        }

        internal void Remove(RibbonTab t) => RemoveItem(t);
    }

    public partial class RibbonTab
    {
        private readonly RibbonTabs owner;

        internal RibbonTab(string displayName, string internalName, RibbonTabs owner)
        {
            DisplayName = displayName;
            InternalName = internalName;
            this.owner = owner;
        }

        public string DisplayName { get; }
        public string InternalName { get; }
        public RibbonPanels RibbonPanels { get; } = new RibbonPanels();

        public void Delete() => owner.Remove(this);
    }

    public partial class RibbonPanels : ItemList<RibbonPanel>
    {
        public RibbonPanel Add(string displayName, string internalName, string clientId)
        {
            var p = new RibbonPanel(displayName, internalName);
            AddItem(p);
            return p;
        }
    }

    public partial class RibbonPanel
    {
        internal RibbonPanel(string displayName, string internalName)
        {
            DisplayName = displayName;
            InternalName = internalName;
        }

        public string DisplayName { get; }
        public string InternalName { get; }
        public CommandControls CommandControls { get; } = new CommandControls();
    }

    public partial class CommandControls : ItemList<ControlDefinition>
    {
        public ControlDefinition AddButton(ButtonDefinition buttonDefinition, bool useLargeIcon = false, bool showText = true)
        {
            AddItem(buttonDefinition);
            return buttonDefinition;
        }
    }

    public partial class ApplicationAddIns : ItemList<ApplicationAddIn>
    {
        public ApplicationAddIn this[string clientId] => Items.FirstOrDefault(a => string.Equals(a.ClientId, clientId, StringComparison.OrdinalIgnoreCase));

        /// <summary>Installs an add-in in the program (as its setup would).</summary>
        public void Install(ApplicationAddIn addIn) => AddItem(addIn);
    }

    public partial class ApplicationAddIn
    {
        public ApplicationAddIn(string clientId, string displayName, ApplicationAddInTypeEnum addInType)
        {
            ClientId = clientId;
            DisplayName = displayName;
            AddInType = addInType;
        }

        public string ClientId { get; }
        public string DisplayName { get; }
        public ApplicationAddInTypeEnum AddInType { get; }
        public bool Activated { get; private set; }

        public void Activate() => Activated = true;

        public void Deactivate() => Activated = false;
    }

    public partial class ErrorManager
    {
        public List<string> Messages { get; } = new List<string>();

        /// <summary>
        /// Only the text is kept in this stub. The terminate flag and the context are ignored, and
        /// nothing is shown to the user.
        /// </summary>
        public void AddMessage(string message, bool terminate = false, object context = null) => Messages.Add(message);
    }

    public partial class ModelingEvents
    {
        public event ModelingEventsSink_OnNewFeatureEventHandler OnNewFeature;

        internal HandlingCodeEnum RaiseNewFeature(PartDocument document, PartFeature feature, EventTimingEnum timing)
        {
            var result = HandlingCodeEnum.kEventNotHandled;
            if (OnNewFeature == null)
            {
                return result;
            }
            foreach (ModelingEventsSink_OnNewFeatureEventHandler h in OnNewFeature.GetInvocationList())
            {
                h(document, feature, timing, new NameValueMap(), out var code);
                if (code == HandlingCodeEnum.kEventCanceled)
                {
                    result = code;
                }
            }
            return result;
        }
    }

    public partial class UserInputEvents
    {
        public event UserInputEventsSink_OnStopCommandEventHandler OnStopCommand;

        public void RaiseStopCommand(CommandIDEnum commandId) => OnStopCommand?.Invoke(commandId);
    }

    public partial class AssemblyEvents
    {
        public event AssemblyEventsSink_OnOccurrenceChangeEventHandler OnOccurrenceChange;

        /// <summary>Sends the before and after notifications of a change of the occurrence (e.g. "Transformation").</summary>
        internal void RaiseOccurrenceChange(AssemblyDocument document, ComponentOccurrence occurrence, string what, Action change)
        {
            var context = new NameValueMap();
            context.Add(what, null);
            HandlingCodeEnum code;
            OnOccurrenceChange?.Invoke(document, occurrence, EventTimingEnum.kBefore, context, out code);
            change();
            OnOccurrenceChange?.Invoke(document, occurrence, EventTimingEnum.kAfter, context, out code);
        }
    }

    public partial class ApplicationEvents
    {
        public event ApplicationEventsSink_OnSaveDocumentEventHandler OnSaveDocument;
        public event ApplicationEventsSink_OnActivateDocumentEventHandler OnActivateDocument;

        internal void RaiseSave(Document document, EventTimingEnum timing)
        {
            HandlingCodeEnum code;
            OnSaveDocument?.Invoke(document, timing, new NameValueMap(), out code);
        }
    }

    public partial class TransientObjects
    {
        public ObjectCollection CreateObjectCollection(object seed = null)
        {
            var c = new ObjectCollection();
            if (seed is IEnumerable e)
            {
                foreach (var o in e)
                {
                    c.Add(o);
                }
            }
            return c;
        }

        public NameValueMap CreateNameValueMap() => new NameValueMap();

        public Color CreateColor(int red, int green, int blue, double opacity = 1.0) => new Color(red, green, blue, opacity);

        public TranslationContext CreateTranslationContext() => new TranslationContext();

        public DataMedium CreateDataMedium() => new DataMedium();
    }

    public partial class ObjectCollection : IEnumerable
    {
        private readonly List<object> items = new List<object>();

        public int Count => items.Count;

        public object this[int index] => items[index - 1];

        public void Add(object item) => items.Add(item);

        public void RemoveByObject(object item) => items.Remove(item);

        public void Clear() => items.Clear();

        public IEnumerator GetEnumerator() => items.ToList().GetEnumerator();
    }

    /// <summary>Ordered name/value pairs; get_Name/get_Value count from 1 or take a name.</summary>
    public partial class NameValueMap
    {
        private readonly List<KeyValuePair<string, object>> items = new List<KeyValuePair<string, object>>();

        public NameValueMap()
        {
            Value = new IndexedProperty<string, object>(get_Value, set_Value);
        }

        public int Count => items.Count;

        public IndexedProperty<string, object> Value { get; }

        public void Add(string name, object value) => items.Add(new KeyValuePair<string, object>(name, value));

        public string get_Name(int index) => index >= 1 && index <= items.Count ? items[index - 1].Key : null;

        public object get_Value(object index)
        {
            if (index is int i)
            {
                return items[i - 1].Value;
            }
            return items.FirstOrDefault(p => p.Key == (string)index).Value;
        }

        public void set_Value(object index, object value)
        {
            var name = index is int i ? items[i - 1].Key : (string)index;
            var at = items.FindIndex(p => p.Key == name);
            if (at < 0)
            {
                items.Add(new KeyValuePair<string, object>(name, value));
            }
            else
            {
                items[at] = new KeyValuePair<string, object>(name, value);
            }
        }
    }

    public partial class Color
    {
        public Color(int red, int green, int blue, double opacity)
        {
            Red = (byte)red;
            Green = (byte)green;
            Blue = (byte)blue;
            Opacity = opacity;
        }

        public byte Red { get; set; }
        public byte Green { get; set; }
        public byte Blue { get; set; }
        public double Opacity { get; set; }
    }

    public partial class TranslationContext
    {
        public IOMechanismEnum Type { get; set; }
        public object OpenIntoExisting { get; set; }
    }

    public partial class DataMedium
    {
        public string FileName { get; set; }
    }

    /// <summary>A translator add-in (STEP, Parasolid): writes a copy of a document to a file in its format, and
    /// opens such a file into a document. This stand-in writes the document's name and parts list as text.</summary>
    public partial class TranslatorAddIn : ApplicationAddIn
    {
        public TranslatorAddIn(string clientId, string displayName) : base(clientId, displayName, ApplicationAddInTypeEnum.kTranslationApplicationAddInType)
        {
        }

        /// <summary>
        /// This stub always answers true and leaves the options map empty, unlike Inventor, which
        /// fills the map with the translator's default save options.
        /// </summary>
        public bool get_HasSaveCopyAsOptions(object sourceObject, TranslationContext context, NameValueMap options) => true;

        public void SaveCopyAs(object sourceObject, TranslationContext context, NameValueMap options, DataMedium targetData)
        {
            if (!Activated)
            {
                throw new InvalidOperationException("The translator is not active.");
            }
            var doc = (Document)sourceObject;
            File.WriteAllText(targetData.FileName, $"{DisplayName}\n{doc.DisplayName}\n");
        }

        public void Open(DataMedium sourceData, TranslationContext context, NameValueMap options, out object targetObject)
        {
            if (!Activated)
            {
                throw new InvalidOperationException("The translator is not active.");
            }
            if (!File.Exists(sourceData.FileName))
            {
                throw new FileNotFoundException("Cannot translate", sourceData.FileName);
            }
            // This stub reads nothing from the file. It hands back whatever the context's
            // OpenIntoExisting holds, which may be null, while Inventor builds the document from
            // the file's contents.
            targetObject = context.OpenIntoExisting;
        }
    }

    public partial class AssetLibraries
    {
        private readonly Dictionary<string, AssetLibrary> libraries = new Dictionary<string, AssetLibrary>();

        public AssetLibrary this[string name] => libraries.TryGetValue(name, out var l) ? l : null;

        public void Add(string name, AssetLibrary library) => libraries[name] = library;
    }

    public partial class AssetLibrary
    {
        public Assets AppearanceAssets { get; } = new Assets();
    }
}

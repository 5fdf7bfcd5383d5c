// Plain stand-in for the running SOLIDWORKS program (the host side of the interop declarations): an in-memory
// application with documents (parts and assemblies with custom properties and components; a saved one that is closed
// is opened again by its path), attribute definitions, user preferences, a math utility and task panes. It starts an
// add-in as the program does (ConnectToSW with itself and a cookie) and raises the application events the add-in
// listens to. Members no add-in path uses throw NotSupportedException naming themselves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using SolidWorks.Interop.swpublished;

namespace SolidWorks.StandIn
{
    public class HostApp : SldWorks
    {
        private readonly List<HostDocument> _documents = new List<HostDocument>();
        /// <summary>Closed documents that were saved: their files, which OpenDoc6 opens again by path.</summary>
        private readonly List<HostDocument> _saved = new List<HostDocument>();
        private readonly Dictionary<int, bool> _toggles = new Dictionary<int, bool>();
        private readonly Dictionary<int, double> _doubles = new Dictionary<int, double>();
        private readonly Dictionary<int, int> _integers = new Dictionary<int, int>();
        private readonly Dictionary<int, string> _strings = new Dictionary<int, string>();

        public event DSldWorksEvents_ActiveDocChangeNotifyEventHandler ActiveDocChangeNotify;
        public event DSldWorksEvents_DestroyNotifyEventHandler DestroyNotify;
        public event DSldWorksEvents_FileOpenPostNotifyEventHandler FileOpenPostNotify;
        public event DSldWorksEvents_OnIdleNotifyEventHandler OnIdleNotify;

        internal static NotSupportedException NotStoodIn(string member) =>
            new NotSupportedException("SolidWorks stand-in: " + member + " is not implemented");

        /// <summary>The attribute definitions the add-in registered, by name.</summary>
        public Dictionary<string, HostAttributeDef> AttributeDefinitions { get; } = new Dictionary<string, HostAttributeDef>();

        /// <summary>The task panes the add-in made.</summary>
        public List<HostTaskpaneView> TaskPanes { get; } = new List<HostTaskpaneView>();

        /// <summary>The add-in object and cookie the add-in handed back (SetAddinCallbackInfo2).</summary>
        public object AddinCallback { get; private set; }

        public IReadOnlyList<HostDocument> Documents => _documents;

        public HostDocument Active { get; private set; }

        public object ActiveDoc => Active;
        public bool Visible { get; set; } = true;
        public bool UserControlBackground { get; set; }

        /// <summary>Loads an add-in as the program does: ConnectToSW with the application and the add-in's cookie.</summary>
        public bool LoadAddin(ISwAddin addin, int cookie) => addin.ConnectToSW(this, cookie);

        /// <summary>Adds a document as if the user had opened it, makes it active and raises the open and activation events.</summary>
        public HostDocument Open(HostDocument document)
        {
            document.App = this;
            _documents.Add(document);
            FileOpenPostNotify?.Invoke(document.PathName);
            Activate(document);
            return document;
        }

        public void Activate(HostDocument document)
        {
            Active = document;
            ActiveDocChangeNotify?.Invoke();
        }

        public void RaiseIdle() => OnIdleNotify?.Invoke();

        public void RaiseDestroy() => DestroyNotify?.Invoke();

        public bool SetAddinCallbackInfo2(long instance, object addin, int cookie)
        {
            AddinCallback = addin;
            return true;
        }

        public TaskpaneView CreateTaskpaneView2(string bitmap, string toolTip)
        {
            var view = new HostTaskpaneView(toolTip);
            TaskPanes.Add(view);
            return view;
        }

        public int GetDocumentCount() => _documents.Count;

        public object GetDocuments() => _documents.Cast<object>().ToArray();

        private HostDocument Find(string nameOrPath) =>
            _documents.FirstOrDefault(d => string.Equals(d.PathName, nameOrPath, StringComparison.OrdinalIgnoreCase)
                                           || string.Equals(d.Title, nameOrPath, StringComparison.OrdinalIgnoreCase));

        public object GetOpenDocumentByName(string documentName) => Find(documentName);

        /// <summary>
        /// Opens a document of the session by path, or opens again a saved one that was closed (a file the stand-in has
        /// not saved is not found: null, error 2).
        /// </summary>
        public ModelDoc2 OpenDoc6(string fileName, int type, int options, string configuration, ref int errors, ref int warnings)
        {
            var document = Find(fileName);
            if (document == null)
            {
                var saved = _saved.LastOrDefault(d => string.Equals(d.PathName, fileName, StringComparison.OrdinalIgnoreCase));
                if (saved == null)
                {
                    errors = 2;
                    return null;
                }
                _saved.Remove(saved);
                return Open(saved);
            }
            Activate(document);
            return document;
        }

        public object NewDocument(string templateName, int paperSize, double width, double height)
        {
            var type = templateName != null && templateName.EndsWith(".asmdot", StringComparison.OrdinalIgnoreCase)
                ? swDocumentTypes_e.swDocASSEMBLY
                : swDocumentTypes_e.swDocPART;
            var document = new HostDocument(type, "");
            return Open(document);
        }

        public object ActivateDoc3(string name, bool useUserPreferences, int option, ref int errors)
        {
            var document = Find(name);
            if (document == null)
            {
                errors = 2;
                return null;
            }
            Activate(document);
            return document;
        }

        public void CloseDoc(string name)
        {
            var document = Find(name);
            if (document == null)
                return;
            _documents.Remove(document);
            if (document.SaveCount > 0)
                _saved.Add(document);
            if (Active != document)
                return;
            // Another document becomes active (and the change is reported); when none is left, nothing is active and no
            // activation event is raised.
            var next = _documents.LastOrDefault();
            if (next != null)
                Activate(next);
            else
                Active = null;
        }

        public void DocumentVisible(bool visible, int type)
        {
        }

        public object DefineAttribute(string name)
        {
            var definition = new HostAttributeDef(this, name);
            return definition;
        }

        public bool GetUserPreferenceToggle(int userPreferenceValue) => _toggles.TryGetValue(userPreferenceValue, out var value) && value;
        public void SetUserPreferenceToggle(int userPreferenceValue, bool onFlag) => _toggles[userPreferenceValue] = onFlag;
        public double GetUserPreferenceDoubleValue(int userPreferenceValue) => _doubles.TryGetValue(userPreferenceValue, out var value) ? value : 0;
        public bool SetUserPreferenceDoubleValue(int userPreferenceValue, double value) { _doubles[userPreferenceValue] = value; return true; }
        public int GetUserPreferenceIntegerValue(int userPreferenceValue) => _integers.TryGetValue(userPreferenceValue, out var value) ? value : 0;
        public bool SetUserPreferenceIntegerValue(int userPreferenceValue, int value) { _integers[userPreferenceValue] = value; return true; }

        public string GetUserPreferenceStringValue(int userPreferenceValue)
        {
            if (_strings.TryGetValue(userPreferenceValue, out var value))
                return value;
            return userPreferenceValue == (int)swUserPreferenceStringValue_e.swDefaultTemplateAssembly ? "Assembly.asmdot" : "Part.prtdot";
        }

        public object GetModeler() => throw NotStoodIn(nameof(GetModeler));

        public object GetMathUtility() => new HostMathUtility();
    }

    /// <summary>A task pane: the window shown in it.</summary>
    public class HostTaskpaneView : TaskpaneView
    {
        public HostTaskpaneView(string title)
        {
            Title = title;
        }

        public string Title { get; }

        public long WindowHandle { get; private set; }

        public bool Deleted { get; private set; }

        public bool DisplayWindowFromHandlex64(long handle)
        {
            WindowHandle = handle;
            return true;
        }

        public bool DeleteView()
        {
            Deleted = true;
            return true;
        }
    }

    /// <summary>An attribute definition: its parameters and whether it was registered.</summary>
    public class HostAttributeDef : AttributeDef
    {
        private readonly HostApp _app;

        public HostAttributeDef(HostApp app, string name)
        {
            _app = app;
            Name = name;
        }

        public string Name { get; }

        public bool Registered { get; private set; }

        public Dictionary<string, int> Parameters { get; } = new Dictionary<string, int>();

        public Dictionary<string, double> DefaultValues { get; } = new Dictionary<string, double>();

        public bool AddParameter(string nameIn, int type, double defaultValue, int options)
        {
            if (Registered || Parameters.ContainsKey(nameIn))
                return false;
            Parameters.Add(nameIn, type);
            DefaultValues.Add(nameIn, defaultValue);
            return true;
        }

        /// <summary>Registers the definition with the application; a second definition of the same name is refused.</summary>
        public bool Register()
        {
            if (Registered || _app.AttributeDefinitions.ContainsKey(Name))
                return false;
            Registered = true;
            _app.AttributeDefinitions.Add(Name, this);
            return true;
        }

        /// <summary>
        /// An instance on a feature (it shows as the feature's "Attribute" sub-feature) or on a face; one of the same name
        /// on that owner is replaced. Null for another owner or before registering.
        /// </summary>
        public SolidWorks.Interop.sldworks.Attribute CreateInstance5(object ownerDoc, object ownerObj, string nameIn, int options, int configurationOption)
        {
            if (!Registered)
                return null;
            var attribute = new HostAttribute(this, nameIn, ownerObj);
            switch (ownerObj)
            {
                case HostFeature feature:
                    feature.SubFeatures.RemoveAll(f => f.Specific is HostAttribute a && a.Name == nameIn);
                    feature.AddSubFeature(new HostFeature(feature.Document, nameIn, "Attribute") { Specific = attribute });
                    feature.Attributes.Add(attribute);
                    return attribute;
                case HostFace face:
                    face.Attributes.RemoveAll(a => a.Name == nameIn);
                    face.Attributes.Add(attribute);
                    return attribute;
                default:
                    return null;
            }
        }
    }

    /// <summary>Transforms from arrays (rotation [0..8], translation [9..11], scale [12]).</summary>
    public class HostMathUtility : MathUtility
    {
        public object CreateTransform(object arrayData) => new HostMathTransform((double[])arrayData);

        public object CreateVector(object arrayData) => throw HostApp.NotStoodIn(nameof(CreateVector));
    }

    public class HostMathTransform : MathTransform
    {
        public HostMathTransform(double[] data)
        {
            var copy = new double[16];
            Array.Copy(data, copy, Math.Min(16, data.Length));
            ArrayData = copy;
        }

        public object ArrayData { get; set; }

        /// <summary>The inverse placement: the transposed rotation and the translation taken back through it.</summary>
        public object Inverse()
        {
            var m = (double[])ArrayData;
            var result = new double[16];
            for (int row = 0; row < 3; row++)
                for (int col = 0; col < 3; col++)
                    result[row * 3 + col] = m[col * 3 + row];
            for (int i = 0; i < 3; i++)
                result[9 + i] = -(m[9] * result[i] + m[10] * result[3 + i] + m[11] * result[6 + i]);
            result[12] = m[12] == 0 ? 1 : 1 / m[12];
            return new HostMathTransform(result);
        }
    }
}

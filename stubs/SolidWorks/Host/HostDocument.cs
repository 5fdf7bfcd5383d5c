// Plain stand-in for a SOLIDWORKS document (part or assembly) in the in-memory host: its path, title and type, its
// custom properties (per configuration), the feature manager's switches, the configurations, its selection and, for an
// assembly, its components (placed from open documents, selectable). Members no add-in path uses throw
// NotSupportedException naming themselves.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace SolidWorks.StandIn
{
    public class HostDocument : ModelDoc2, ModelDoc, AssemblyDoc, PartDoc
    {
        private readonly HostExtension _extension;
        private readonly HostFeatureManager _featureManager = new HostFeatureManager();
        private readonly List<string> _configurations = new List<string> { "Default" };
        private string _activeConfiguration = "Default";

        public HostDocument(swDocumentTypes_e type, string pathName)
        {
            Type = type;
            PathName = pathName ?? "";
            _extension = new HostExtension(this);
        }

        internal HostApp App { get; set; }

        public swDocumentTypes_e Type { get; }

        public string PathName { get; private set; }

        public string Title => string.IsNullOrEmpty(PathName) ? "Untitled" : Path.GetFileName(PathName);

        /// <summary>Custom properties by configuration name ("" = the document's own).</summary>
        public Dictionary<string, HostProperties> Properties { get; } = new Dictionary<string, HostProperties>();

        /// <summary>The assembly's components.</summary>
        public List<HostComponent> Components { get; } = new List<HostComponent>();

        public int SaveCount { get; private set; }

        public bool Visible { get; set; } = true;
        public object MaterialPropertyValues { get; set; }
        public bool EnableAssemblyRebuild { get; set; } = true;

        public string GetTitle() => Title;
        public string GetPathName() => PathName;
        int IModelDoc2.GetType() => (int)Type;

        public bool SaveAs(string NewName)
        {
            PathName = NewName;
            SaveCount++;
            return true;
        }

        public void Save() => SaveCount++;
        public int Save2(bool silent) { SaveCount++; return 0; }
        public bool Save3(int options, ref int errors, ref int warnings) { SaveCount++; errors = 0; warnings = 0; return true; }

        public FeatureManager FeatureManager => _featureManager;
        public ModelDocExtension Extension => _extension;
        public SketchManager SketchManager => throw HostApp.NotStoodIn(nameof(SketchManager));

        /// <summary>The stand-in keeps no feature tree: the document has no features.</summary>
        public dynamic FirstFeature() => null;

        /// <summary>No model view: the stand-in draws nothing.</summary>
        public object GetFirstModelView() => null;

        /// <summary>The objects selected in the document, in the order they were selected.</summary>
        public List<object> Selection { get; } = new List<object>();

        public void ClearSelection2(bool All) => Selection.Clear();

        public ConfigurationManager ConfigurationManager => new HostConfigurationManager(this);
        public object GetConfigurationNames() => _configurations.Cast<object>().ToArray();
        public object GetConfigurationByName(string name) => _configurations.Contains(name) ? new HostConfiguration(name) : null;

        public bool ShowConfiguration2(string name)
        {
            if (!_configurations.Contains(name))
                return false;
            _activeConfiguration = name;
            return true;
        }

        public object AddConfiguration3(string name, string comment, string alternateName, int options)
        {
            if (_configurations.Contains(name))
                return null;
            _configurations.Add(name);
            _activeConfiguration = name;
            return new HostConfiguration(name);
        }

        public bool DeleteConfiguration2(string name) => name != _activeConfiguration && _configurations.Remove(name);

        internal string ActiveConfigurationName => _activeConfiguration;

        /// <summary>The assembly's components; with topLevelOnly false also those of its sub-assemblies, named by their path.</summary>
        public object GetComponents(bool topLevelOnly) =>
            (topLevelOnly ? Components : Components.SelectMany(c => new[] { c }.Concat(c.Descendants()))).Cast<object>().ToArray();

        public bool ForceRebuild3(bool topOnly) => true;
        public void ForceRebuild()
        {
        }

        public void EditSketch() => throw HostApp.NotStoodIn(nameof(EditSketch));
        public void EditDelete() => throw HostApp.NotStoodIn(nameof(EditDelete));
        public object GetActiveSketch2() => throw HostApp.NotStoodIn(nameof(GetActiveSketch2));
        public void ViewZoomtofit2() => throw HostApp.NotStoodIn(nameof(ViewZoomtofit2));
        public object SelectionManager => new HostSelectionMgr(this);
        public bool DeleteSelection(bool confirm) => throw HostApp.NotStoodIn(nameof(DeleteSelection));
        public bool EditSuppress2() => throw HostApp.NotStoodIn(nameof(EditSuppress2));
        public bool EditUnsuppress2() => throw HostApp.NotStoodIn(nameof(EditUnsuppress2));
        public void SketchAddConstraints(string relation) => throw HostApp.NotStoodIn(nameof(SketchAddConstraints));

        /// <summary>
        /// Places an open document (by path or title) as a component named after it ("name-n"), translated to (x, y, z);
        /// null when no such document is open.
        /// </summary>
        public Component2 AddComponent5(string compName, int configOption, string newConfigName, bool useConfigForPartReferences, string existingConfigName, double x, double y, double z)
        {
            var model = App?.Documents.FirstOrDefault(d => string.Equals(d.PathName, compName, StringComparison.OrdinalIgnoreCase)
                                                          || string.Equals(d.Title, compName, StringComparison.OrdinalIgnoreCase));
            if (model == null)
                return null;
            var baseName = Path.GetFileNameWithoutExtension(model.Title);
            var number = 1;
            while (Components.Any(c => c.Name2 == baseName + "-" + number))
                number++;
            var component = new HostComponent(model, baseName + "-" + number) { Assembly = this };
            component.Transform = new HostMathTransform(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1, x, y, z, 1, 0, 0, 0 });
            Components.Add(component);
            return component;
        }
        public object AddComponents3(object names, object transforms, object coordinateSystemNames) => throw HostApp.NotStoodIn(nameof(AddComponents3));
        public Mate2 AddMate5(int mateType, int align, bool flip, double distance, double distanceUpper, double distanceLower, double gearNumerator, double gearDenominator,
            double angle, double angleUpper, double angleLower, bool forPositioningOnly, bool lockRotation, int widthOption, out int errorStatus) =>
            throw HostApp.NotStoodIn(nameof(AddMate5));
        public bool EditMate3(int mateType, int align, bool flip, double distance, double distanceUpper, double distanceLower, double gearNumerator, double gearDenominator,
            double angle, double angleUpper, double angleLower, bool forPositioningOnly, bool lockRotation, int widthOption, out int errorStatus) =>
            throw HostApp.NotStoodIn(nameof(EditMate3));
        public bool CompConfigProperties4(int suppression, int solving, bool visible, bool featureDetails, string configurationName, bool excludeFromBom) =>
            throw HostApp.NotStoodIn(nameof(CompConfigProperties4));
        public bool SetComponentSuppression(int state) => throw HostApp.NotStoodIn(nameof(SetComponentSuppression));
        public void FixComponent() => throw HostApp.NotStoodIn(nameof(FixComponent));
        public void UnfixComponent() => throw HostApp.NotStoodIn(nameof(UnfixComponent));
        public dynamic GetBodies2(int bodyType, bool visibleOnly) => throw HostApp.NotStoodIn(nameof(GetBodies2));

        internal HostProperties PropertiesOf(string configuration)
        {
            if (!Properties.TryGetValue(configuration ?? "", out var properties))
                Properties.Add(configuration ?? "", properties = new HostProperties());
            return properties;
        }
    }

    /// <summary>Custom properties: text values by name, in the order they were added.</summary>
    public class HostProperties : CustomPropertyManager
    {
        private readonly List<KeyValuePair<string, string>> _values = new List<KeyValuePair<string, string>>();

        private int IndexOf(string name) => _values.FindIndex(p => string.Equals(p.Key, name, StringComparison.OrdinalIgnoreCase));

        public string Get(string fieldName)
        {
            var index = IndexOf(fieldName);
            return index < 0 ? "" : _values[index].Value;
        }

        /// <summary>Sets an existing property; 0 when set, 1 when there is no such property.</summary>
        public int Set(string fieldName, string fieldValue)
        {
            var index = IndexOf(fieldName);
            if (index < 0)
                return 1;
            _values[index] = new KeyValuePair<string, string>(_values[index].Key, fieldValue);
            return 0;
        }

        /// <summary>Adds a property; 1 when added, 0 when one of that name exists (it is left as it is).</summary>
        public int Add2(string fieldName, int fieldType, string fieldValue)
        {
            if (IndexOf(fieldName) >= 0)
                return 0;
            _values.Add(new KeyValuePair<string, string>(fieldName, fieldValue));
            return 1;
        }

        public int Delete(string fieldName)
        {
            var index = IndexOf(fieldName);
            if (index < 0)
                return 1;
            _values.RemoveAt(index);
            return 0;
        }

        public object GetNames() => _values.Count == 0 ? null : _values.Select(p => (object)p.Key).ToArray();
    }

    public class HostExtension : ModelDocExtension, CustomPropertyManagers
    {
        private readonly HostDocument _document;

        public HostExtension(HostDocument document)
        {
            _document = document;
        }

        public CustomPropertyManager this[string configName] => _document.PropertiesOf(configName);

        public CustomPropertyManagers CustomPropertyManager => this;

        public bool SaveAs(string name, int version, int options, object exportData, ref int errors, ref int warnings)
        {
            errors = 0;
            warnings = 0;
            return _document.SaveAs(name);
        }

        public bool Rebuild(int options) => true;

        public bool SelectByID2(string name, string type, double x, double y, double z, bool append, int mark, object callout, int selectOption) =>
            throw HostApp.NotStoodIn(nameof(SelectByID2));
        public bool DeleteSelection2(int options) => throw HostApp.NotStoodIn(nameof(DeleteSelection2));
        public bool MoveOrCopy(bool copy, int numCopies, bool keepRelations, double x1, double y1, double z1, double x2, double y2, double z2) =>
            throw HostApp.NotStoodIn(nameof(MoveOrCopy));
        public bool RotateOrCopy(bool copy, int numCopies, bool keepRelations, double xc, double yc, double zc, double xAxis, double yAxis, double zAxis, double angle) =>
            throw HostApp.NotStoodIn(nameof(RotateOrCopy));
        public Decal CreateDecal() => throw HostApp.NotStoodIn(nameof(CreateDecal));
        public bool AddDecal(Decal decal, out int errors) => throw HostApp.NotStoodIn(nameof(AddDecal));
        public bool DeleteAllDecals() => throw HostApp.NotStoodIn(nameof(DeleteAllDecals));
    }

    /// <summary>The feature manager's switches; the stand-in makes no features.</summary>
    public class HostFeatureManager : FeatureManager
    {
        public bool EnableFeatureTree { get; set; } = true;
        public bool EnableFeatureTreeWindow { get; set; } = true;

        public dynamic GetFeatures(bool topLevelOnly) => new object[0];

        public object CreateDefinition(int type) => throw HostApp.NotStoodIn(nameof(CreateDefinition));
        public Feature CreateFeature(object definition) => throw HostApp.NotStoodIn(nameof(CreateFeature));
        public Feature FeatureExtrusion2(bool sd, bool flip, bool dir, int t1, int t2, double d1, double d2, bool dchk1, bool dchk2, bool ddir1, bool ddir2,
            double dang1, double dang2, bool offsetReverse1, bool offsetReverse2, bool translateSurface1, bool translateSurface2, bool merge,
            bool useFeatScope, bool useAutoSelect, int startCondition, double startOffset, bool flipStartOffset) => throw HostApp.NotStoodIn(nameof(FeatureExtrusion2));
        public Feature FeatureCut3(bool sd, bool flip, bool dir, int t1, int t2, double d1, double d2, bool dchk1, bool dchk2, bool ddir1, bool ddir2,
            double dang1, double dang2, bool offsetReverse1, bool offsetReverse2, bool translateSurface1, bool translateSurface2, bool normalCut,
            bool useFeatScope, bool useAutoSelect, bool assemblyFeatureScope, bool autoSelectComponents, bool propagateFeatureToParts,
            int startCondition, double startOffset, bool flipStartOffset) => throw HostApp.NotStoodIn(nameof(FeatureCut3));
        public Feature HoleWizard5(int genericHoleType, int standardIndex, int fastenerTypeIndex, string size, int endType, double diameter, double depth,
            double length, double value1, double value2, double value3, double value4, double value5, double value6, double value7, double value8,
            double value9, double value10, double value11, double value12, string threadClass, bool removeThread, bool addThread, bool tapDrill,
            bool threadCosmetic, bool threadBothEnds, bool reverseDirection) => throw HostApp.NotStoodIn(nameof(HoleWizard5));
    }

    public class HostConfiguration : Configuration
    {
        public HostConfiguration(string name)
        {
            Name = name;
        }

        public string Name { get; set; }
    }

    public class HostConfigurationManager : ConfigurationManager
    {
        private readonly HostDocument _document;

        public HostConfigurationManager(HostDocument document)
        {
            _document = document;
        }

        public Configuration ActiveConfiguration => new HostConfiguration(_document.ActiveConfigurationName);
    }

    /// <summary>A component of an assembly: the document it places and its transform.</summary>
    public class HostComponent : Component2
    {
        public HostComponent(HostDocument model, string name)
        {
            Model = model;
            Name = name;
            Name2 = name;
            ComponentReference = "";
            Transform = new HostMathTransform(new double[] { 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0, 1, 0, 0, 0 });
        }

        public HostDocument Model { get; }

        /// <summary>The assembly document the component is placed in (where selecting it selects it).</summary>
        public HostDocument Assembly { get; set; }

        /// <summary>The components of the component's own document (a sub-assembly), named by their path from this one.</summary>
        internal IEnumerable<HostComponent> Descendants() =>
            Model.Components.SelectMany(c => new[] { new HostComponent(c.Model, Name2 + "/" + c.Name2) { Assembly = Assembly, ParentComponent = this } }
                .Concat(c.Descendants().Select(d => new HostComponent(d.Model, Name2 + "/" + d.Name2) { Assembly = Assembly, ParentComponent = this })));

        internal HostComponent ParentComponent { get; set; }

        public string Name { get; set; }
        public string Name2 { get; set; }
        public string ComponentReference { get; set; }
        public MathTransform Transform { get; set; }

        public MathTransform Transform2
        {
            get => Transform;
            set => Transform = value;
        }

        public int Suppression { get; private set; } = (int)swComponentSuppressionState_e.swComponentFullyResolved;

        public bool Fixed { get; set; }

        public string GetPathName() => Model.PathName;
        public dynamic GetModelDoc2() => Model;
        public Component2 GetParent() => ParentComponent;
        public int GetSuppression() => Suppression;
        public int SetSuppression(int state) { Suppression = state; return 1; }
        public int SetSuppression2(int state) { Suppression = state; return 1; }
        public bool IsEnvelope() => false;
        public bool IsFixed() => Fixed;
        public object GetMates() => null;

        public object GetBodies2(int bodyType) => throw HostApp.NotStoodIn(nameof(GetBodies2));
        /// <summary>Selects the component in its assembly (after clearing the selection unless appending).</summary>
        public bool Select4(bool append, SelectData data, bool showPopup)
        {
            if (Assembly == null)
                return false;
            if (!append)
                Assembly.Selection.Clear();
            Assembly.Selection.Add(this);
            return true;
        }
        public bool Select(bool append) => throw HostApp.NotStoodIn(nameof(Select));
    }

    /// <summary>A document's selection, as the selection manager gives it (indices from 1; any mark).</summary>
    public class HostSelectionMgr : SelectionMgr
    {
        private readonly HostDocument _document;

        public HostSelectionMgr(HostDocument document)
        {
            _document = document;
        }

        public int GetSelectedObjectCount() => _document.Selection.Count;
        public int GetSelectedObjectCount2(int mark) => _document.Selection.Count;
        public object GetSelectedObject6(int index, int mark) => index >= 1 && index <= _document.Selection.Count ? _document.Selection[index - 1] : null;
        public SelectData CreateSelectData() => throw HostApp.NotStoodIn(nameof(CreateSelectData));
    }
}

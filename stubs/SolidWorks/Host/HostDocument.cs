// Plain stand-in for a SOLIDWORKS document (part or assembly) in the in-memory host: its path, title and type, its
// custom properties (per configuration), its feature tree (HostFeatures.cs), the configurations, its selection and, for
// an assembly, its components (placed from open documents, selectable) and their mates. Members no add-in path uses
// throw NotSupportedException naming themselves.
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
        private readonly HostFeatureManager _featureManager;
        private readonly List<string> _configurations = new List<string> { "Default" };
        private string _activeConfiguration = "Default";

        public HostDocument(swDocumentTypes_e type, string pathName)
        {
            Type = type;
            PathName = pathName ?? "";
            _extension = new HostExtension(this);
            _featureManager = new HostFeatureManager(this);
            SketchManager = new HostSketchManager(this);
            foreach (var plane in new[] { "Front Plane", "Top Plane", "Right Plane" })
                Features.Add(new HostFeature(this, plane, "RefPlane"));
            if (type == swDocumentTypes_e.swDocASSEMBLY)
                Features.Add(new HostFeature(this, "Mates", "MateGroup"));
        }

        /// <summary>The feature tree's top level (reference planes first; an assembly's mates folder).</summary>
        public List<HostFeature> Features { get; } = new List<HostFeature>();

        internal int LastId { get; set; }

        /// <summary>The sketch being edited.</summary>
        public HostSketch ActiveSketch { get; set; }

        /// <summary>The point a face was last picked at (meters).</summary>
        internal double[] PickedAt { get; set; }

        /// <summary>Selects an object (a feature, face, sketch curve, component or plane of one).</summary>
        internal bool Select(object item, bool append)
        {
            if (!append)
                Selection.Clear();
            if (!Selection.Contains(item))
                Selection.Add(item);
            return true;
        }

        /// <summary>Every feature of the tree and their sub-features, depth first.</summary>
        public IEnumerable<HostFeature> AllFeatures() => Features.SelectMany(f => f.Tree());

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
        public SketchManager SketchManager { get; }

        public dynamic FirstFeature() => Features.FirstOrDefault();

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

        /// <summary>Edits the selected sketch.</summary>
        public void EditSketch() => ActiveSketch = Selection.OfType<HostSketch>().FirstOrDefault();

        /// <summary>Deletes the selected curves and points of the sketch being edited.</summary>
        public void EditDelete()
        {
            ActiveSketch?.Segments.RemoveAll(s => Selection.Contains(s));
            ActiveSketch?.Points.RemoveAll(p => Selection.Contains(p));
            Selection.Clear();
        }

        public object GetActiveSketch2() => ActiveSketch;

        /// <summary>No view to fit: the stand-in draws nothing.</summary>
        public void ViewZoomtofit2()
        {
        }
        public object SelectionManager => new HostSelectionMgr(this);
        /// <summary>Deletes the selected features (with their sub-features) and components.</summary>
        public bool DeleteSelection(bool confirm)
        {
            var any = false;
            foreach (var feature in Selection.OfType<HostFeature>())
                any |= (feature.Owner?.SubFeatures ?? Features).Remove(feature);
            foreach (var component in Selection.OfType<HostComponent>())
                any |= Components.Remove(component);
            foreach (var mates in Features.Where(f => f.TypeName == "MateGroup"))
                mates.SubFeatures.RemoveAll(m => m.Specific is HostMate mate && mate.Entities.Any(e => e.ReferenceComponent != null && !Components.Contains(e.ReferenceComponent as HostComponent)));
            Selection.Clear();
            return any;
        }

        public bool EditSuppress2() => Suppress(true);
        public bool EditUnsuppress2() => Suppress(false);

        private bool Suppress(bool suppressed)
        {
            var features = Selection.OfType<HostFeature>().ToList();
            features.ForEach(f => f.Suppressed = suppressed);
            return features.Count > 0;
        }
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
        /// <summary>Places each named open document as AddComponent5 does, at its transform (16 values each); null for one not open.</summary>
        public object AddComponents3(object names, object transforms, object coordinateSystemNames) =>
            ((string[])names).Select((name, i) =>
            {
                var component = AddComponent5(name, 0, "", false, "", 0, 0, 0);
                if (component != null)
                    component.Transform = new HostMathTransform(((double[])transforms).Skip(i * 16).Take(16).ToArray());
                return (object)component;
            }).ToArray();
        /// <summary>A distance mate between the two selected component planes, in the mates folder; null (error 1) otherwise.</summary>
        public Mate2 AddMate5(int mateType, int align, bool flip, double distance, double distanceUpper, double distanceLower, double gearNumerator, double gearDenominator,
            double angle, double angleUpper, double angleLower, bool forPositioningOnly, bool lockRotation, int widthOption, out int errorStatus)
        {
            // A component's plane, or one of the assembly's own planes.
            var entities = Selection.Where(e => e is HostComponentEntity || e is HostFeature feature && feature.TypeName == "RefPlane").ToList();
            if (mateType != (int)swMateType_e.swMateDISTANCE || entities.Count != 2)
            {
                errorStatus = 1;
                return null;
            }
            var mate = new HostMate(mateType, flip, distance, entities.Select(e => new HostMateEntity { Reference = e, ReferenceComponent = (e as HostComponentEntity)?.Component })) { Alignment = align };
            var folder = Features.First(f => f.TypeName == "MateGroup");
            folder.AddSubFeature(new HostFeature(this, "Distance" + (folder.SubFeatures.Count + 1), "MateDistanceDim") { Specific = mate });
            Selection.Clear();
            errorStatus = 0;
            return mate;
        }

        /// <summary>Changes the selected mate (its feature is selected): distance, alignment, flip.</summary>
        public bool EditMate3(int mateType, int align, bool flip, double distance, double distanceUpper, double distanceLower, double gearNumerator, double gearDenominator,
            double angle, double angleUpper, double angleLower, bool forPositioningOnly, bool lockRotation, int widthOption, out int errorStatus)
        {
            var mate = Selection.OfType<HostFeature>().Select(f => f.Specific).OfType<HostMate>().FirstOrDefault();
            errorStatus = mate == null ? 1 : 0;
            if (mate == null)
                return false;
            mate.Distance = distance;
            mate.Alignment = align;
            mate.Flipped = flip;
            return true;
        }

        /// <summary>The mates of the assembly's mates folder that name the component.</summary>
        internal IEnumerable<HostMate> MatesOf(HostComponent component) =>
            Features.Where(f => f.TypeName == "MateGroup").SelectMany(f => f.SubFeatures).Select(f => f.Specific).OfType<HostMate>()
                .Where(m => m.Entities.Any(e => e.ReferenceComponent == component));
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

        /// <summary>
        /// Selects a feature of the document by name, or, in an assembly, a component's plane or feature by its
        /// "name@component@assembly" name, or, with no name, the end face of an extrusion at the point; false when there
        /// is none.
        /// </summary>
        public bool SelectByID2(string name, string type, double x, double y, double z, bool append, int mark, object callout, int selectOption)
        {
            if (string.IsNullOrEmpty(name) && type == "FACE")
            {
                var face = _document.AllFeatures().Where(f => f.TypeName == "Extrusion" && !f.Suppressed).SelectMany(f => f.Faces).FirstOrDefault(f => f.Holds(x, y, z));
                _document.PickedAt = new[] { x, y, z };
                return face != null && _document.Select(face, append);
            }
            var parts = (name ?? "").Split('@');
            if (parts.Length == 3)
            {
                var component = _document.Components.FirstOrDefault(c => c.Name2 == parts[1]);
                var feature = component?.Model.AllFeatures().FirstOrDefault(f => f.Name == parts[0]);
                return feature != null && _document.Select(new HostComponentEntity { Feature = feature, Component = component }, append);
            }
            var own = _document.AllFeatures().FirstOrDefault(f => f.Name == name);
            return own != null && _document.Select(own, append);
        }

        public bool DeleteSelection2(int options) => _document.DeleteSelection(false);
        public bool MoveOrCopy(bool copy, int numCopies, bool keepRelations, double x1, double y1, double z1, double x2, double y2, double z2) =>
            throw HostApp.NotStoodIn(nameof(MoveOrCopy));
        public bool RotateOrCopy(bool copy, int numCopies, bool keepRelations, double xc, double yc, double zc, double xAxis, double yAxis, double zAxis, double angle) =>
            throw HostApp.NotStoodIn(nameof(RotateOrCopy));
        public Decal CreateDecal() => throw HostApp.NotStoodIn(nameof(CreateDecal));
        public bool AddDecal(Decal decal, out int errors) => throw HostApp.NotStoodIn(nameof(AddDecal));
        public bool DeleteAllDecals() => throw HostApp.NotStoodIn(nameof(DeleteAllDecals));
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
        public object GetMates()
        {
            var mates = Assembly?.MatesOf(this).Cast<object>().ToArray();
            return mates == null || mates.Length == 0 ? null : mates;
        }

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
        public bool Select(bool append) => Select4(append, null, false);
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

using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;
using Melnotro.Designer.Mechatronic.Utils;
using LocalizedStrings = Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// The members of 021's IDocumentService that SwDocumentService.cs (written for an older form of the contract) does
    /// not hold. As the other add-ins' document services do, the enclosure bodies are kept in the active assembly (a
    /// custom property naming each body's component path) and the board areas are the board part's surface extrusions
    /// with their keepout properties (custom properties of the board part, by feature name); the harness design is not
    /// kept in this host (SwHostingService: IsHarnessSupported is false), so a new empty one is given.
    /// </summary>
    partial class SwDocumentService
    {
        private DocumentProjectData _activeProjectContext;
        private bool _activeDocNotificationSuspended;

        public event EventHandler<string> EnclosureModelsUpdated;

        public event EventHandler<BoardObject> RequestBoardObjectSelection;

        public event EventHandler<string> CurrentDocumentChanged;

        public DocumentProjectData ActiveProjectContext
        {
            get => _activeProjectContext;
            set
            {
                _activeProjectContext = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(ActiveProjectContext)));
            }
        }

        public bool ActiveDocNotificationSuspended
        {
            get => _activeDocNotificationSuspended;
            set
            {
                _activeDocNotificationSuspended = value;
                PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(nameof(ActiveDocNotificationSuspended)));
            }
        }

        /// <summary>The active assembly's board is a multi-region (rigid-flex) board.</summary>
        public bool IsMultiRegionBoardOpened
        {
            get
            {
                using (var doc = SwHostingService.SwHostApp?.SolidActiveDoc)
                {
                    if (doc == null || !doc.IsAssembly)
                        return false;

                    var context = new SwBoardContext { Assembly = (AssemblyDoc)doc.UnsafeObject };
                    SwComponents.TryFindBoardOutlinePart(context);
                    context.MultiRegionContext.Initialize();
                    return context.MultiRegionContext.IsMultiRegionBoard;
                }
            }
        }

        /// <summary>The add-in adds no commands to the host's menus: the panel shows its own command bar.</summary>
        public bool SupportsCommandBar => true;

        public bool HasAssemblyDocumentOpened
        {
            get
            {
                using (var doc = SwHostingService.SwHostApp?.SolidActiveDoc)
                {
                    return doc != null && doc.IsAssembly;
                }
            }
        }

        public bool IsActiveDocumentSupported
        {
            get
            {
                using (var doc = SwHostingService.SwHostApp?.SolidActiveDoc)
                {
                    return doc != null && (doc.IsAssembly || doc.IsPart);
                }
            }
        }

        public string ActiveDocumentProjectId => ActiveProjectManagedGuid;

        public const string AssemblyPropertyName_EnclosureBodies = "Mechatronic Enclosure Bodies";

        [System.ComponentModel.Composition.Import]
        private IServerConnectionService _serverConnectionService;

        [System.ComponentModel.Composition.Import]
        private IUiService _uiService;

        private static ModelDoc2 ActiveAssembly()
        {
            using (var doc = SwHostingService.SwHostApp?.SolidActiveDoc)
                return doc != null && doc.IsAssembly ? doc.UnsafeObject : null;
        }

        /// <summary>
        /// The selected parts of the active assembly become its enclosure bodies (a licensed feature). Not for an
        /// assembly that is itself a board project (unless a multiboard is active), nor for sub-assemblies or parts of
        /// the active project.
        /// </summary>
        public void AddEnclosureCommandExecute(bool silent = false)
        {
            var assembly = ActiveAssembly();
            if (assembly == null)
            {
                _uiService.ShowWarning(LocalizedStrings.MessageCannotFindActiveDocument, "");
                return;
            }

            if (!_serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_EnclosureExchange"))
            {
                _uiService.ShowUpgradeLicenseUi(new Contracts.UI.LicenseVm(null, null, false), true);
                return;
            }

            AddSelectedEnclosures(assembly, silent);
        }

        /// <summary>The enclosure command past its licence check.</summary>
        internal void AddSelectedEnclosures(ModelDoc2 assembly, bool silent)
        {
            var projectGuid = GetDocumentCustomProperty(assembly, PartPropertyName_ManagedProjectGuid);
            if (ActiveProjectContext?.IsMultiboard != true && !string.IsNullOrEmpty(projectGuid))
            {
                _uiService.ShowWarning(LocalizedStrings.MessageCurrentDocumentIsPCBAssemblyCannotAddToEnclosure, "");
                return;
            }

            var enclosures = EnclosureModels;
            bool subAssemblySelected = false, projectPartSelected = false, added = false;
            var selection = (SelectionMgr)assembly.SelectionManager;
            for (var i = 1; i <= selection.GetSelectedObjectCount2(-1); i++)
            {
                if (!(selection.GetSelectedObject6(i, -1) is Component2 component))
                    continue;
                if ((component.GetModelDoc2() as ModelDoc2)?.GetType() == (int)swDocumentTypes_e.swDocASSEMBLY)
                {
                    subAssemblySelected = true;
                    continue;
                }
                if (BelongsToProject(component, ActiveProjectContext?.ID))
                {
                    projectPartSelected = true;
                    continue;
                }

                var body = new EnclosureBody
                {
                    Name = component.Name2.Split('/').Last(),
                    Device = assembly.GetTitle(),
                    PathToComponent = component.Name2.Split('/').ToList(),
                    Component = component,
                };
                if (!enclosures.Any(e => e.PathToComponent.SequenceEqual(body.PathToComponent)))
                {
                    enclosures.Add(body);
                    added = true;
                }
            }

            if (subAssemblySelected)
            {
                _uiService.ShowWarning(LocalizedStrings.Only_part_can_be_chosed_as_enclosure, "");
                return;
            }
            if (!added)
            {
                _uiService.ShowWarning(projectPartSelected
                    ? LocalizedStrings.MessageActiveProjectPartsForEnclosureCannotBeSelected
                    : LocalizedStrings.MessagePartsForEnclosureWereNotSelected, "");
                return;
            }

            EnclosureModels = enclosures;
            RaiseEnclosureModelsUpdated(assembly.GetPathName());
            if (!silent)
                System.Windows.Forms.MessageBox.Show(LocalizedStrings.MessageEnclosureWasUpdatedForPcb, PlatformStrings.ProductName,
                    System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
        }

        /// <summary>A component inside an assembly bound to the project (its parents' documents name it).</summary>
        private static bool BelongsToProject(Component2 component, string projectGuid)
        {
            if (string.IsNullOrEmpty(projectGuid))
                return false;
            for (var parent = component.GetParent(); parent != null; parent = parent.GetParent())
            {
                if (parent.GetModelDoc2() is ModelDoc2 model && GetDocumentCustomProperty(model, PartPropertyName_ManagedProjectGuid) == projectGuid)
                    return true;
            }
            return false;
        }

        /// <summary>The enclosure was added in the active assembly (its device).</summary>
        public bool IsCurrentDeviceEnclosure(EnclosureBody enclosure)
        {
            var assembly = ActiveAssembly();
            return assembly != null && !string.IsNullOrEmpty(enclosure?.Device) && enclosure.Device.Equals(assembly.GetTitle(), StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>Selects the enclosures' components in the active assembly (those it holds).</summary>
        public void SelectEnclosure(List<EnclosureBody> enclosures)
        {
            var assembly = ActiveAssembly();
            if (assembly == null)
                return;
            assembly.ClearSelection2(true);
            foreach (var component in enclosures.Select(e => FindComponent(assembly, e.PathToComponent)).Where(c => c != null))
                component.Select4(true, null, false);
        }

        /// <summary>
        /// The active assembly's enclosure bodies, each with its component when the assembly holds it; a new list on every
        /// read, kept only when it is set again (names made unique).
        /// </summary>
        public List<EnclosureBody> EnclosureModels
        {
            get
            {
                var assembly = ActiveAssembly();
                if (assembly == null)
                    return new List<EnclosureBody>();
                var result = EnclosureUtils.DeserializeFromString(GetDocumentCustomProperty(assembly, AssemblyPropertyName_EnclosureBodies), null);
                foreach (var body in result)
                    body.Component = FindComponent(assembly, body.PathToComponent);
                return result;
            }
            set
            {
                EnclosureUtils.ResolveNamesDuplication(value);
                var assembly = ActiveAssembly();
                if (assembly != null)
                    SetDocumentCustomProperty(assembly, AssemblyPropertyName_EnclosureBodies, EnclosureUtils.SerializeToString(value));
            }
        }

        private static Component2 FindComponent(ModelDoc2 assembly, List<string> path) =>
            path == null || path.Count == 0 ? null
                : ((object[])((AssemblyDoc)assembly).GetComponents(false) ?? new object[0]).OfType<Component2>().FirstOrDefault(c => c.Name2 == string.Join("/", path));

        public void RaiseEnclosureModelsUpdated(string document)
        {
            EnclosureModelsUpdated?.Invoke(this, document);
        }

        /// <summary>Saves the enclosures' part documents.</summary>
        public void SaveEnclouseComponents()
        {
            foreach (var body in EnclosureModels)
            {
                if ((body.Component as Component2)?.GetModelDoc2() is ModelDoc2 part)
                    part.Save();
            }
        }

        /// <summary>
        /// Selects the board component with the object's designator in the active board assembly.
        /// </summary>
        public void SelectObject(BoardObject objectToSelect)
        {
            if (objectToSelect is BoardArea area)
            {
                var boardPart = ActiveBoardPart();
                var feature = boardPart == null ? null : GetAllBoardAreas(boardPart, false).FirstOrDefault(p => p.Key.Designator == area.Designator).Value;
                boardPart?.ClearSelection2(true);
                feature?.Select2(false, 0);
                return;
            }

            var assembly = _hostingServiceForSelection?.GetCurrentAssembly();
            if (assembly == null || string.IsNullOrEmpty(objectToSelect?.Designator))
                return;

            var component = ((object[])assembly.GetComponents(false) ?? new object[0]).Cast<Component2>()
                .FirstOrDefault(c => string.Equals(c.Name2, objectToSelect.Designator, StringComparison.OrdinalIgnoreCase)
                                     || (c.Name2 ?? "").StartsWith(objectToSelect.Designator + "-", StringComparison.OrdinalIgnoreCase));
            if (component == null)
                return;

            ((ModelDoc2)assembly).ClearSelection2(true);
            component.Select4(false, null, false);
        }

        [System.ComponentModel.Composition.Import]
        private ISwHostingService _hostingServiceForSelection;

        public const string PartPropertyName_BoardAreaPrefix = "Mechatronic Board Area ";

        /// <summary>A board area's keepout properties, as its custom property of the board part keeps them.</summary>
        private class BoardAreaProperties
        {
            public bool RestrictsCopper { get; set; }
            public bool RestrictsSMDPad { get; set; }
            public bool RestrictsTHPad { get; set; }
            public bool RestrictsTrack { get; set; }
            public bool RestrictsVia { get; set; }
            public string Comment { get; set; }
            public string Uid { get; set; }
        }

        /// <summary>The board part of the active assembly; null without one.</summary>
        private static ModelDoc2 ActiveBoardPart()
        {
            var assembly = ActiveAssembly();
            if (assembly == null)
                return null;
            var context = new SwBoardContext { Assembly = (AssemblyDoc)assembly };
            SwComponents.TryFindBoardOutlinePart(context);
            return (ModelDoc2)context.BoardOutlinePart;
        }

        /// <summary>
        /// The board part's bodies that can be board areas: its extrusions other than the board's own (its extrusion, its
        /// regions), by feature name. An area is such a body with keepout properties (the board part's custom property
        /// named after the feature); its side is where its sketch lies against the board's thickness.
        /// </summary>
        private static Dictionary<BoardArea, Feature> GetAllBoardAreas(ModelDoc2 boardPart, bool includePotential)
        {
            var result = new Dictionary<BoardArea, Feature>();
            var features = SwDocFeatures.GetDocumentFeatures(boardPart).ToList();
            var board = features.FirstOrDefault(SwDocFeatures.IsBoardExtrusionFeature);
            var thickness = (board?.GetDefinition() as ExtrudeFeatureData2)?.GetDepth(true) ?? 0;
            foreach (var feature in features.Where(f => f.GetTypeName2() == SwDocFeatures.FeatureTypeString_Extrusion && f != board
                                                        && !SwDocFeatures.IsBoardExtrusionFeature(f) && !SwDocFeatures.IsMultiRegionBoardRegionFeature(f)))
            {
                var stored = GetDocumentCustomProperty(boardPart, PartPropertyName_BoardAreaPrefix + feature.Name);
                if (string.IsNullOrEmpty(stored) && !includePotential)
                    continue;
                var sketch = SwDocFeatures.GetSubFeatures(feature).Select(f => f.GetSpecificFeature2() as Sketch).FirstOrDefault(x => x != null);
                if (sketch == null)
                    continue;

                var properties = string.IsNullOrEmpty(stored) ? new BoardAreaProperties() : Newtonsoft.Json.JsonConvert.DeserializeObject<BoardAreaProperties>(stored);
                // The sketch's plane height is the translation of its model-to-sketch transform, negated.
                var bottom = -((double[])sketch.ModelToSketchTransform.ArrayData)[11];
                var top = bottom + (((ExtrudeFeatureData2)feature.GetDefinition())?.GetDepth(true) ?? 0);
                var shape = SwShapeFactory.GetSketchShape(sketch);
                result.Add(new BoardArea
                {
                    Designator = feature.Name,
                    Shape = shape as ComplexShape ?? new ComplexShape { Shapes = new[] { shape } },
                    Placement = bottom >= thickness - 1e-9 ? BoardComponentPlacement.Top : top <= 1e-9 ? BoardComponentPlacement.Bottom : BoardComponentPlacement.Both,
                    RestrictsCopper = properties.RestrictsCopper,
                    RestrictsSMDPad = properties.RestrictsSMDPad,
                    RestrictsTHPad = properties.RestrictsTHPad,
                    RestrictsTrack = properties.RestrictsTrack,
                    RestrictsVia = properties.RestrictsVia,
                    Comment = string.IsNullOrEmpty(stored) ? null : properties.Comment ?? "",
                    UniqueID = properties.Uid,
                }, feature);
            }
            return result;
        }

        /// <summary>The active board's areas (with includePotentialKeppouts, also the bodies that can be made areas).</summary>
        public List<BoardArea> GetBoardAreas(bool includePotentialKeppouts)
        {
            var boardPart = ActiveBoardPart();
            return boardPart == null ? new List<BoardArea>() : GetAllBoardAreas(boardPart, includePotentialKeppouts).Keys.ToList();
        }

        /// <summary>Makes the active board's bodies of these designators areas with these keepout properties.</summary>
        public void UpdateBoardAreas(List<BoardArea> keepouts)
        {
            var boardPart = ActiveBoardPart();
            if (boardPart == null)
                return;
            var areas = GetAllBoardAreas(boardPart, true);
            foreach (var keepout in keepouts.Where(k => areas.Keys.Any(a => a.Designator == k.Designator)))
            {
                SetDocumentCustomProperty(boardPart, PartPropertyName_BoardAreaPrefix + keepout.Designator, Newtonsoft.Json.JsonConvert.SerializeObject(new BoardAreaProperties
                {
                    RestrictsCopper = keepout.RestrictsCopper,
                    RestrictsSMDPad = keepout.RestrictsSMDPad,
                    RestrictsTHPad = keepout.RestrictsTHPad,
                    RestrictsTrack = keepout.RestrictsTrack,
                    RestrictsVia = keepout.RestrictsVia,
                    Comment = keepout.Comment,
                    Uid = keepout.UniqueID,
                }));
            }
        }

        /// <summary>The active board's bodies of these designators are areas no more (their keepout properties emptied).</summary>
        public void RemoveBoardAreas(List<BoardArea> keepouts)
        {
            var boardPart = ActiveBoardPart();
            if (boardPart == null)
                return;
            var areas = GetAllBoardAreas(boardPart, false);
            foreach (var keepout in keepouts.Where(k => areas.Keys.Any(a => a.Designator == k.Designator)))
                SetDocumentCustomProperty(boardPart, PartPropertyName_BoardAreaPrefix + keepout.Designator, "");
        }

        public bool CloseActiveDocument()
        {
            using (var doc = SwHostingService.SwHostApp?.SolidActiveDoc)
            {
                if (doc == null)
                    return false;
                SwHostingService.SwHostApp.CloseDoc(doc.UnsafeObject.GetTitle());
                return true;
            }
        }

        /// <summary>The host keeps no harness design (IsHarnessSupported is false): a new empty one, as the other add-ins give.</summary>
        public IHarnessDesign GetSavedHarnessDesign(ProjectData project, bool createIfNotExist, bool forceUpdate) => new HarnessDesign();

        /// <summary>Nothing is kept (see GetSavedHarnessDesign).</summary>
        public void UpdateSavedHarnessDesign(IHarnessDesign design)
        {
        }

        public double AdToMcad(long coordsvalue) => SwUnitConverter.PcbToSw((int)coordsvalue);

        public long McadToAd(double value) => SwUnitConverter.SwToPcb(value);

        /// <summary>
        /// The project of the active document, when it is bound to one.
        /// </summary>
        public List<DocumentProjectData> GetAvailableProjects(bool forceGetCurrentActiveDocument = false)
        {
            var result = new List<DocumentProjectData>();
            using (var doc = SwHostingService.SwHostApp?.SolidActiveDoc)
            {
                var id = ActiveProjectManagedGuid;
                if (doc != null && !string.IsNullOrEmpty(id))
                {
                    result.Add(new DocumentProjectData
                    {
                        ID = id,
                        Name = ActiveProjectName,
                        ProjectAssemblyId = doc.PathName,
                        RootAssemblyId = doc.PathName,
                        ProjectAssembly = doc.UnsafeObject,
                        RootAssembly = doc.UnsafeObject,
                        AssemblyInstancePath = new List<string>()
                    });
                }
            }
            return result;
        }
    }
}

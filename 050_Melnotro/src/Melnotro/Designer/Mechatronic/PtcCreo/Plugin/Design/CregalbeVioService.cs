/*
 * Implements the Creo-side document service. It reads and writes project, board, enclosure and
 * harness data stored as string properties and parameters on the active Creo assembly, and it
 * drives Creo windows, selections and feature suppression. Board areas flow from GetBoardAssembly
 * into GetCurrentBoardAreas, whose map of areas to features the public board-area methods then
 * read, update or strip. Project discovery walks the active assembly tree recursively through
 * GetProjects, and UpdateView reuses that list to find a project's root assembly. Enclosures
 * round-trip through the EnclosureModels property, which serializes to and from one long string
 * property on the active project assembly. The add operations read that property, merge by
 * component path, write it back and raise EnclosureModelsUpdated.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using System.IO;
using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Design.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Hosting.CreoDesign;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Utils;
using CreoApp.CreoHost;
using PlatformStrings = Melnotro.Designer.Mechatronic.Contracts.PlatformStrings;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Utils;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design
{
    /// <summary>
    /// Exported through MEF under the IDocumentService contract, so consumers resolve it by that
    /// interface. The same composition fills the [Import] fields below, and they must be set before
    /// any member that uses them is called.
    /// </summary>
    [Export(typeof(IDocumentService))]
    public class CregalbeVioService : IDocumentService, INotifyPropertyChanged
    {
        /// <summary>
        /// Supplies ActiveDoc and ActiveProjectAssembly, which most members read again on every
        /// call rather than caching.
        /// </summary>
        [Import] private ICreoHostingService creoHost;
        [Import] private IErrorHandlingService errorHandlingService;
        [Import] private IProjectService projectService;
        [Import] private IUiService uiService;
        [Import] private IApplicationSpecificServiceFactory applicationSpecificServiceFactory;
        [Import] private IServerConnectionService serverConnectionService;
        [Import] private Melnotro.Designer.Mechatronic.Contracts.Design.Harness.IHarnessDesignService harnessDesignService;
        [Import] private IServerSettingsService serverSettingsService;

        #region property changed notification

        public event PropertyChangedEventHandler PropertyChanged;

        #region File Import Notification

        /// <summary>
        /// Raises PropertyChanged only on an actual transition, so assigning the current value
        /// again notifies nobody.
        /// </summary>
        public bool DocumentNotificationsSuspended
        {
            get { return this.documentNotificationsSuspended; }
            set
            {
                if (documentNotificationsSuspended == value)
                    return;
                documentNotificationsSuspended = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DocumentNotificationsSuspended)));
            }
        }

        private bool documentNotificationsSuspended;

        /// <summary>
        /// Same change-only notification as DocumentNotificationsSuspended, kept as a separate flag
        /// so active-document notifications can be suspended independently.
        /// </summary>
        public bool ActiveDocNotificationSuspended
        {
            get { return this.activeDocNotificationSuspended; }
            set
            {
                if (this.activeDocNotificationSuspended == value)
                    return;
                this.activeDocNotificationSuspended = value;
                this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ActiveDocNotificationSuspended)));
            }
        }

        private bool activeDocNotificationSuspended;

        #endregion

        #endregion

        #region events

        /// <summary>
        /// The null-conditional invoke drops the request silently when nothing is subscribed.
        /// </summary>
        public void RaiseRequestBoardObjectSelection(BoardObject boardObject) => RequestBoardObjectSelection?.Invoke(this, boardObject);

        public event System.EventHandler<BoardObject> RequestBoardObjectSelection;

        /// <summary>
        /// Builds a board view only when the active project assembly exists and carries a non-empty
        /// project GUID property; otherwise it returns null, which each caller in this class treats
        /// as no board. The design-data configuration comes from the Creo settings service for the
        /// current project; the as cast leaves Configuration null if that service returns a
        /// different configuration type.
        /// </summary>
        internal BoardAssembly GetBoardAssembly()
        {
            var rootAssembly = this.creoHost.ActiveProjectAssembly;
            if (rootAssembly == null)
                return null;

            if (string.IsNullOrEmpty(rootAssembly.GetModelStringProperty("MelnotroMCAD_ProjectGuid")))
                return null;

            var option = applicationSpecificServiceFactory.GetService<ISettingsService>(HostingApplicationType.Creo);
            var config = option.ApplicationSpecificDesignDataConfiguration(projectService.CurrentProject) as CreoDesignDataConfiguration;

            var boardContext = new BoardContext()
            {
                Assembly = rootAssembly,
                Configuration = config,
            };

            return new BoardAssembly(boardContext);
        }

        /// <summary>
        /// Returns null when there is no board assembly; callers such as UpdateBoardAreas and
        /// RemoveBoardAreas then return without changing anything.
        /// </summary>
        private Dictionary<BoardArea, List<ProFeature>> GetCurrentBoardAreas(bool includePotentialKeppouts)
        {
            var board = this.GetBoardAssembly();
            if (board == null)
                return null;

            var boardAreas = new Dictionary<BoardArea, List<ProFeature>>();
            // A board-outline part takes precedence: only its areas are used, region parts are
            // ignored, and each area maps to a list holding its single feature.
            if (board.BoardOutlinePart != null)
            {
                foreach (var outline in BoardAssemblyExporter.GetBoardAreas(board.BoardOutlinePart, false, includePotentialKeppouts))
                    boardAreas[outline.Key] = new List<ProFeature>() { outline.Value };

                return boardAreas;
            }

            // Without an outline part, areas are collected from each rigid region part and merged
            // across regions.
            foreach (var region in board.RegionRigidParts)
            {
                foreach (var boardArea in BoardAssemblyExporter.GetBoardAreas(region.Value, false, includePotentialKeppouts))
                {
                    // Keys are matched on UniqueID and Designator together, not by dictionary
                    // equality, so the same area seen in two regions gathers both features under
                    // one key. For example, regions R1 and R2 each returning {UniqueID 5,
                    // Designator "B1"} give one key with a two-feature list, while {5, "B2"} gets
                    // its own entry.
                    var key = boardAreas.Keys.FirstOrDefault(k => k.UniqueID == boardArea.Key.UniqueID && k.Designator == boardArea.Key.Designator);
                    if (key == null)
                        boardAreas[boardArea.Key] = new List<ProFeature>() { boardArea.Value };
                    else
                        boardAreas[key].Add(boardArea.Value);
                }
            }

            return boardAreas;
        }

        /// <summary>
        /// Returns only the merged area keys, and an empty list rather than null when there is no
        /// board assembly.
        /// </summary>
        public List<BoardArea> GetBoardAreas(bool includePotentialKeppouts)
        {
            var boardAreasDictionary = GetCurrentBoardAreas(includePotentialKeppouts);
            return boardAreasDictionary != null ? boardAreasDictionary.Keys.ToList() : new List<BoardArea>();
        }

        public void UpdateBoardAreas(List<BoardArea> boardareas)
        {
            // Potential keepouts are included so that incoming areas for keepouts can also find
            // their features.
            var boardFeaturesDictionary = GetCurrentBoardAreas(true);
            if (boardFeaturesDictionary == null)
                return;
            // Selects the keys whose first feature reports itself as an actual board area; the
            // query is deferred, so it is re-evaluated for each incoming area below.
            var actualBoardAreas = boardFeaturesDictionary.Where(k => k.Value.First().IsActualBoardArea()).Select(k => k.Key);

            foreach (var boardarea in boardareas)
            {
                // Matching is by Designator only, so when several keys share a designator the
                // first one found is the one updated.
                var oldboardarea = boardFeaturesDictionary.Keys.FirstOrDefault(k => k.Designator == boardarea.Designator);
                if (oldboardarea == null)
                    // this can happen if new keepout is created; but right now Collaboration is creating boardareas for keepout as well, so this case should not happen
                    continue;

                // Each feature under the matched key receives the incoming area's properties,
                // along with the actual board area that has the same designator, or null if only
                // non-actual keys carry it.
                boardFeaturesDictionary[oldboardarea].ForEach(k => k.SetProperties(boardarea, actualBoardAreas.FirstOrDefault(ba => ba.Designator == oldboardarea.Designator)));
            }
        }

        /// <summary>
        /// Clears the properties on every feature of each area matched by Designator; incoming
        /// areas with no match are skipped.
        /// </summary>
        public void RemoveBoardAreas(List<BoardArea> boardAreas)
        {
            var boardFeaturesDictionary = GetCurrentBoardAreas(true);
            if (boardFeaturesDictionary == null)
                return;
            foreach (var boardArea in boardAreas)
            {
                var oldboardarea = boardFeaturesDictionary.Keys.FirstOrDefault(k => k.Designator == boardArea.Designator);
                if (oldboardarea != null)
                    boardFeaturesDictionary[oldboardarea].ForEach(f => f.RemoveProperties());
            }
        }

        public void SelectObject(BoardObject objectToSelect)
        {
        }

        #endregion

        /// <summary>
        /// Read from the active project assembly's variant-name property, or empty when there is no
        /// such assembly; assigned values are discarded.
        /// </summary>
        public string ActiveProjectVariantName
        {
            get => this.creoHost.ActiveProjectAssembly == null ? string.Empty : this.creoHost.ActiveProjectAssembly.GetModelStringProperty("MelnotroMCAD_ProjectVariantName");
            set { return; }
        }

        /// <summary>
        /// False both when no board assembly exists and when the board has a single region.
        /// </summary>
        public bool IsMultiRegionBoardOpened => this.GetBoardAssembly()?.IsMultiregion ?? false;

        public bool SupportsCommandBar => true;

        private DocumentProjectData activeProjectContext;

        /// <summary>
        /// Assigning the same value again does nothing; otherwise the project service is given the
        /// new project assembly path, or null when the context is cleared.
        /// </summary>
        public DocumentProjectData ActiveProjectContext
        {
            get => this.activeProjectContext;
            set
            {
                if (activeProjectContext == value)
                    return;
                activeProjectContext = value;
                this.projectService.SetCurrentDocument(value?.ProjectAssemblyId);
            }
        }

        #region colaboration events

        public void RaiseCurrentDocumentChanged(string document) => this.CurrentDocumentChanged?.Invoke(this, document);

        public event System.EventHandler<string> CurrentDocumentChanged;

        /// <summary>
        /// Validates the project, then looks it up by ID among the projects found under the active
        /// document; each failure logs an error and returns without touching Creo. On success the
        /// assembly at RootAssemblyId is loaded, a window is created for it, activated and refit,
        /// and the model is displayed.
        /// </summary>
        public void UpdateView(ProjectData project)
        {
            using (new ScopesLogger(this.errorHandlingService, true))
            {
                if (project.LocalFolder == null || project.ModelName == null)
                {
                    this.errorHandlingService.Logger.Error("Can't update Creo view due to Project localFolder or modelName is null.");
                    return;
                }

                var targetProject = GetAvailableProjects().FirstOrDefault(p => p.ID == project.ID);
                if (targetProject == null)
                {
                    this.errorHandlingService.Logger.Error("Can't update Creo view due to Project not available.");
                    return;
                }

                var doc = ProFileManagement.CreateAssemblyByPath(targetProject.RootAssemblyId);
                if (doc == null)
                {
                    this.errorHandlingService.Logger.Error("Can't update Creo view due to assembly is null.");
                    return;
                }

                var w = ProWindow.Create(doc.ModelName, ProModel.MdlType.PRO_ASSEMBLY);
                w.Activate();
                w.Refit();

                doc.Display();
            }
        }

        /// <summary>
        /// Recursively collects projects from assemblyDoc and every sub-assembly below it, depth
        /// first, with a parent listed before its children. treeViewRootPath is copied, so each
        /// level extends its own path: a top call with an empty id keeps [], a child component with
        /// ModelItemId 42 gets ["42"], and that child's component with id 7 gets ["42","7"].
        /// rootasmDoc is passed down unchanged, so every project records the same root.
        /// </summary>
        private List<DocumentProjectData> GetProjects(ProAssembly rootasmDoc, ProAssembly assemblyDoc, string assemblyModelItemId, IReadOnlyList<string> treeViewRootPath)
        {
            var projects = new List<DocumentProjectData>();
            if (assemblyDoc == null)
                return projects;

            var assemblyInstancePath = treeViewRootPath.ToList();
            if (!string.IsNullOrEmpty(assemblyModelItemId))
                assemblyInstancePath.Add(assemblyModelItemId);

            if (IsAssemblyRelevant(assemblyDoc))
                projects.Add(GetProjectData(rootasmDoc, assemblyDoc, assemblyInstancePath));

            var inspector = new AssemblyInspector(assemblyDoc);
            var features = inspector.GetFeatures().ToList();
            // Only features with type code 1000 are turned into assembly components; null entries
            // are skipped, and components whose model is not an assembly are not descended into.
            foreach (var feature in features.Where(f => f?.FeatureType == 1000))
            {
                var m = ProAssemblyComponent.FromFeature(feature).ComponentModel;
                var subasm = m?.AsAssembly();
                if (subasm != null)
                    projects.AddRange(GetProjects(rootasmDoc, subasm, feature.ModelItemId.ToString(), assemblyInstancePath));
            }

            return projects;
        }

        /// <summary>
        /// An assembly counts as a project only when its project GUID parameter is non-empty and
        /// IsEmbedded is not true.
        /// </summary>
        private bool IsAssemblyRelevant(ProAssembly assemblyDoc)
        {
            if (string.IsNullOrEmpty(assemblyDoc.GetParameter("MelnotroMCAD_ProjectGuid")))
                return false;

            if (assemblyDoc.IsEmbedded == true)
                return false;

            return true;
        }

        /// <summary>
        /// The ID comes from the GUID parameter, the same source IsAssemblyRelevant checks, while
        /// name, type and variant come from model string properties. Both assembly ids are the
        /// directory path joined with the model name.
        /// </summary>
        private DocumentProjectData GetProjectData(ProAssembly rootasmDoc, ProAssembly assemblyDoc, List<string> subTree)
        {
            var projectName = assemblyDoc.GetModelStringProperty("MelnotroMCAD_ProjectName");
            var projectData = new DocumentProjectData()
            {
                ID = assemblyDoc.GetParameter("MelnotroMCAD_ProjectGuid"),
                Name = projectName,
                Type = assemblyDoc.GetModelStringProperty("MelnotroMCAD_ProjectType"),
                ActiveProjectVariantName = assemblyDoc.GetModelStringProperty("MelnotroMCAD_ProjectVariantName"),
                RootAssembly = rootasmDoc,
                RootAssemblyId = Path.Combine(rootasmDoc.DirectoryPath, rootasmDoc.ModelName),
                ProjectAssembly = assemblyDoc,
                ProjectAssemblyId = Path.Combine(assemblyDoc.DirectoryPath, assemblyDoc.ModelName),
                AssemblyInstancePath = subTree,
            };

            // The multiboard project id is assigned only when the property is non-empty; otherwise
            // the object keeps its default.
            var mbGuid = assemblyDoc.GetModelStringProperty("MelnotroMCAD_MbProjectGuid");
            if (!string.IsNullOrEmpty(mbGuid))
                projectData.MultiboardAssemblyProjectyId = mbGuid;

            return projectData;
        }

        /// <summary>
        /// Projects are searched under the host's active document, which serves as both the root
        /// and the start of the walk. When that is null and the caller forces it, the model of the
        /// current Creo window is used instead; with neither, GetProjects returns an empty list.
        /// </summary>
        public List<DocumentProjectData> GetAvailableProjects(bool forceGetCurrentActiveDocument = false)
        {
            using (var logger = new ScopesLogger(this.errorHandlingService, false))
            {
                ProAssembly currentActive = null;

                // candidate for root assemly
                var doc = (ProAssembly)ProWindow.CurrentGet()?.GetModel()?.AsAssembly();

                // The window model fetched above replaces the host's document only under the
                // forced fallback.
                currentActive = creoHost.ActiveDoc?.AsAssembly();
                if ((currentActive == null) && forceGetCurrentActiveDocument)
                {
                    currentActive = doc;
                    if (currentActive != null)
                    {
                        logger.Debug("Current active document was resolved by in-place call for ProWindow.CurrentGet()?.GetModel()?.AsAssembly()");
                    }
                }

                return GetProjects(currentActive, currentActive, string.Empty, new List<string>());
            }
        }

        public void RaiseEnclosureModelsUpdated(string document) => this.EnclosureModelsUpdated?.Invoke(this, document);

        public event System.EventHandler<string> EnclosureModelsUpdated;

        /// <summary>
        /// Resolves an enclosure to a component of the active assembly only when its Device matches
        /// the assembly's display name exactly. This comparison is case-sensitive, unlike
        /// IsCurrentDeviceEnclosure. componentsPath is handed to GetComponentByPath together with
        /// the stored path.
        /// </summary>
        public ProAssemblyComponent GetComponent(EnclosureBody enclosureBody, List<ProAssemblyComponent> componentsPath)
        {
            var currentActive = this.creoHost.ActiveDoc?.AsAssembly();
            if (currentActive == null)
                return null;

            if (enclosureBody?.Device != currentActive.DisplayName)
                return null;

           return currentActive.GetComponentByPath(enclosureBody.PathToComponent, componentsPath);
        }

        /// <summary>
        /// Stored as one serialized long string on the active project assembly; with no such
        /// assembly the getter returns an empty list. The getter also resolves each enclosure's
        /// Component against the active document, leaving it null for enclosures whose Device is
        /// another document.
        /// </summary>
        public List<EnclosureBody> EnclosureModels
        {
            get
            {
                var rootAssembly = this.creoHost.ActiveProjectAssembly;
                if (rootAssembly == null)
                    return new List<EnclosureBody>();

                var enclosureModels = EnclosureUtils.DeserializeFromString(rootAssembly.GetModelLongStringProperty("MelnotroMCAD_EnclosureBodies"), this.errorHandlingService);
                // will not add enclosures from mbboards, so updating from mb-assembly is coming from board-part (multiboard's XPressionPror with assembly rebuild will be not capable to update properties)
                foreach (var enclosure in enclosureModels)
                    enclosure.Component = GetComponent(enclosure, new List<ProAssemblyComponent>());
                return enclosureModels;
            }
            set
            {
                var rootAssembly = this.creoHost.ActiveProjectAssembly;
                // Name duplicates in the incoming list are resolved before serialization, and the
                // result overwrites the whole stored property.
                EnclosureUtils.ResolveNamesDuplication(value);
                rootAssembly.SetModelLongStringProperty("MelnotroMCAD_EnclosureBodies", EnclosureUtils.SerializeToString(value));
            }
        }

        /// <summary>
        /// Compares the device name with the active document's display name ignoring case; a null
        /// enclosure or an empty device gives false.
        /// </summary>
        public bool IsCurrentDeviceEnclosure(EnclosureBody enclosure)
        {
            if (creoHost.ActiveDoc == null)
                return false;

            var deviceName = enclosure?.Device;
            if (string.IsNullOrEmpty(deviceName))
                return false;

            return deviceName.Equals(creoHost.ActiveDoc.DisplayName, System.StringComparison.OrdinalIgnoreCase);
        }

        public bool HasAssemblyDocumentOpened => this.creoHost.ActiveDoc?.AsAssembly() != null;

        public string ActiveMultiboardProjectId
        {
            get
            {
                return DocumentProperties.GetModelStringProperty(this.creoHost.ActiveDoc?.AsAssembly(), "MelnotroMCAD_MbProjectGuid");
            }
            set
            {
                DocumentProperties.SetModelStringProperty(this.creoHost.ActiveDoc?.AsAssembly(), "MelnotroMCAD_MbProjectGuid", value);
            }
        }

        /// <summary>
        /// The active document counts as supported when it is either an assembly or a part.
        /// </summary>
        public bool IsActiveDocumentSupported => this.creoHost.ActiveDoc?.AsAssembly() != null || this.creoHost.ActiveDoc?.AsPart() != null;

        /// <summary>
        /// Get and set both go through the active document as an assembly; with no assembly the
        /// getter returns null and the setter does nothing.
        /// </summary>
        public string ActiveDocumentProjectId
        {
            get => this.creoHost.ActiveDoc?.AsAssembly()?.GetModelStringProperty("MelnotroMCAD_ProjectGuid");
            set => this.creoHost.ActiveDoc?.AsAssembly()?.SetModelStringProperty("MelnotroMCAD_ProjectGuid", value);
        }

        /// <summary>
        /// Toggles all bends of the flex regions together, and the first bend found decides the
        /// direction. If it is ACTIVE, every bend in every flex region is suppressed; otherwise all
        /// are resumed. For example, an active first bend in region 1 suppresses the bends of
        /// region 1 and region 2 alike, even if region 2's bends were already suppressed.
        /// </summary>
        public void SuppressUnsuppressBends()
        {
            using (var logger = new ScopesLogger(this.errorHandlingService, false))
            {
                var boardAssembly = this.GetBoardAssembly();
                if (boardAssembly == null)
                {
                    logger.Debug("There is no board assembly to suppress/unsuppress bends");
                    return;
                }

                bool done = false;
                bool suppress = false;
                foreach (var region_model in boardAssembly.RegionFlexParts.Select(x => x.Value))
                {
                    var inspeRegio = new AssemblyInspector(region_model);
                    // Features of type 953 are the ones treated as bends here.
                    var bends = inspeRegio.GetFeatures().Where(f => f.FeatureType == 953).ToList();
                    if (bends.Any())
                    {
                        if (!done)
                        {
                            var feat = bends.First();
                            done = true;
                            suppress = feat.FeatureStatus == ProFeature.Status.ACTIVE;
                        }

                        if (suppress)
                            bends.ForEach(f => f.Suppress());
                        else
                            bends.ForEach(f => f.Resume());
                    }
                }

                // Regeneration runs only if at least one bend was found, so a board without bends
                // is left as it is.
                if (done)
                    boardAssembly.RootAssembly.Regenerate();
            }
        }

        /// <summary>
        /// Adds each given component as an enclosure of the active project assembly. Its path has
        /// one element, the component's ModelItemId, and Device is set to that assembly's display
        /// name. Components whose path already matches a stored enclosure element by element are
        /// skipped.
        /// </summary>
        internal void AddEnclosuresForMbaBodyModels(List<ProAssemblyComponent> assemblyComponents)
        {
            using (new ScopesLogger(this.errorHandlingService, false))
            {
                var projAssm = this.creoHost.ActiveProjectAssembly;
                var currentActive = projAssm?.AsAssembly();
                if (currentActive == null)
                    return;

                var enclosures = this.EnclosureModels;
                foreach (var bodyComponent in assemblyComponents)
                {
                    var componentPath = new ProAsmcomppath(currentActive, new[] { bodyComponent.ModelItemId });

                    var bodyMcad = bodyComponent.ComponentModel;
                    var enclosure = new EnclosureBody()
                    {
                        Name = bodyMcad.DisplayName,
                        Component = bodyComponent,
                        PathToComponent = componentPath.ToArray().Select(itm => itm.ToString()).ToList(),
                        Device = projAssm.DisplayName
                    };

                    if (!enclosures.Any(c => enclosure.PathToComponent.SequenceEqual(c.PathToComponent)))
                    {
                        enclosures.Add(enclosure);
                        errorHandlingService.Logger.Debug("Adding body part '" + bodyComponent.ModelItemName + "' as enclosure");
                    }
                }

                // Reads the stored enclosures again and compares their count with the local list;
                // a difference means something was added, so the list is written back and
                // listeners receive the project assembly path. For example, 3 stored enclosures
                // plus 2 components, one already present, give 4 versus 3 and trigger the write.
                if (this.EnclosureModels.Count != enclosures.Count)
                {
                    this.EnclosureModels = enclosures;
                    RaiseEnclosureModelsUpdated(Path.Combine(projAssm.DirectoryPath, projAssm.DisplayName));
                }
            }
        }

        /// <summary>
        /// Checks run in order: an active project context, the enclosure-exchange license feature,
        /// an active document (retried after a host refresh), the document not being a PCB project
        /// assembly, then the selection. Each failed check warns and returns before any enclosure
        /// is written.
        /// </summary>
        public void AddEnclosureCommandExecute(bool silent = false)
        {
            using (var logger = new ScopesLogger(this.errorHandlingService, false))
            {
                if (this.ActiveProjectContext == null)
                {
                    this.uiService.ShowWarning(LocalizedStrings.MessageThereIsNoActivePCB, string.Empty);
                    return;
                }

                if (!this.serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_EnclosureExchange"))
                {
                    string msg = LocalizedStrings.OptionIsNotAllowedByLicense;
                    this.errorHandlingService.Logger.Warn(msg);
                    this.uiService.ShowUpgradeLicenseUi(new LicenseVm(), true);
                    return;
                }

                // RefreshCurrentDocument is reachable only through the concrete
                // CreoHostingService, so the cast throws if the host is a different
                // implementation.
                var currentActive = creoHost.ActiveDoc;
                if (currentActive == null)
                {
                    ((CreoHostingService)this.creoHost).RefreshCurrentDocument();
                    currentActive = creoHost.ActiveDoc;
                    if (currentActive != null)
                    {
                        logger.Debug("Current active document was resolved by calling CreoHostingService.RefreshCurrentDocument()");
                    }
                }

                currentActive = creoHost.ActiveDoc;

                if (currentActive == null)
                {
                    var msg = LocalizedStrings.MessageCannotFindActiveDocument;
                    this.uiService.ShowWarning(msg, "");
                    this.errorHandlingService.Logger.Warn(msg);
                    return;
                }

                // A document carrying a project GUID but no multiboard GUID is refused; a document
                // with both GUIDs passes.
                if (!string.IsNullOrEmpty(currentActive.GetModelStringProperty("MelnotroMCAD_ProjectGuid")) && string.IsNullOrEmpty(currentActive.GetModelStringProperty("MelnotroMCAD_MbProjectGuid")))
                {
                    var msg = LocalizedStrings.MessageCurrentDocumentIsPCBAssemblyCannotAddToEnclosure;
                    this.uiService.ShowWarning(msg, "");
                    this.errorHandlingService.Logger.Warn(msg);
                    return;
                }

                if (this.ActiveProjectContext == null)
                {
                    var msg = LocalizedStrings.MessageThereIsNoPcbProjectOpenedInCoDesigner;
                    this.uiService.ShowWarning(msg, string.Empty);
                    this.errorHandlingService.Logger.Warn(msg);
                    return;
                }

                var newSelected = new List<EnclosureBody>();
                var activeProjectPartSelected = false;
                var activeProjectId = this.ActiveProjectContext.ID;
                var selectedBuffer = ProSelectionBuffer.Get();
                foreach (var selection in selectedBuffer)
                {
                    // Only part and assembly selections are considered. Models owned by the active
                    // project never become enclosures, but they are recorded so the later warning
                    // can say why nothing was added.
                    if (selection.ModelItem.ModelItemType == ProType.PRO_PART || selection.ModelItem.ModelItemType == ProType.PRO_ASSEMBLY)
                    {
                        if (selection.ModelItem.Owner.GetModelStringProperty("MelnotroMCAD_ProjectGuid") == activeProjectId)
                        {
                            activeProjectPartSelected = true;
                            continue;
                        }

                        var enclosure = new EnclosureBody()
                        {
                            Name = selection.ModelItem.Owner.DisplayName,
                            PathToComponent = selection.Asmcomppath.ToArray().Select(itm => itm.ToString()).ToList(),
                            Device = currentActive.DisplayName
                        };
                        var path = new List<ProAssemblyComponent>();
                        enclosure.Component = GetComponent(enclosure, path);

                        // A selection is also rejected when any component on the path resolved by
                        // GetComponent has a model carrying the active project's GUID, for example
                        // a part picked inside that project's subassembly.
                        bool activeProjectModelUsedTopLevel = false;
                        foreach (var c in path)
                        {
                            if (c.ComponentModel.GetModelStringProperty("MelnotroMCAD_ProjectGuid") == activeProjectId)
                            {
                                // current active project's models cannot be used as enclosure
                                activeProjectPartSelected = true;
                                activeProjectModelUsedTopLevel = true;
                                break;
                            }
                        }

                        if (!activeProjectModelUsedTopLevel)
                            newSelected.Add(enclosure);
                    }
                }

                if (!newSelected.Any())
                {
                    // The warning explains the rejection when active-project parts were picked,
                    // and otherwise says that nothing usable was selected.
                    var msg = activeProjectPartSelected ? LocalizedStrings.MessageActiveProjectPartsForEnclosureCannotBeSelected : LocalizedStrings.MessagePartsForEnclosureWereNotSelected;
                    this.uiService.ShowWarning(msg, string.Empty);
                    this.errorHandlingService.Logger.Warn(msg);
                    return;
                }

                // New selections are merged into the stored list, skipping paths already stored.
                // The list is written back and the event raised even when nothing new was added,
                // but the information box appears only when the stored count grew.
                var existedEnclosuresCount = this.EnclosureModels.Count;
                var alEnclosures = this.EnclosureModels;
                foreach (var newSelectedItem in newSelected)
                    if (!alEnclosures.Any(c => newSelectedItem.PathToComponent.SequenceEqual(c.PathToComponent)))
                        alEnclosures.Add(newSelectedItem);

                this.EnclosureModels = alEnclosures;
                this.RaiseEnclosureModelsUpdated(Path.Combine(currentActive.DirectoryPath, currentActive.DisplayName));
                if (this.EnclosureModels.Count > existedEnclosuresCount)
                    System.Windows.Forms.MessageBox.Show(LocalizedStrings.MessageEnclosureWasUpdatedForPcb, PlatformStrings.ProductName, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Information);
            }
        }

        /// <summary>
        /// Replaces the current Creo selection with the enclosures' components; each Component must
        /// be a ProAssemblyComponent for the cast to succeed.
        /// </summary>
        public void SelectEnclosure(List<EnclosureBody> enclosures)
        {
            if ((creoHost.ActiveDoc.AsAssembly()) == null)
                return;
            ProSelectionBuffer.Clear();
            var selections = enclosures.Select(e => new ProSelection((ProModelitem)(ProAssemblyComponent)e.Component, null)).ToList();
            foreach (var selection in selections)
                ProSelectionBuffer.Add(selection);
        }

        #endregion

        #region harness document

        /// <summary>
        /// Closes the current Creo window and reports true unconditionally.
        /// </summary>
        public bool CloseActiveDocument()
        {
            ProWindow.CurrentClose();
            return true;
        }

        /// <summary>
        /// Works on the first harness of the active assembly and returns null when there is none.
        /// For harness projects the assembly structure is checked first, and an
        /// InformationMessageException from that check is shown to the user and ends the call with
        /// null.
        /// </summary>
        public IHarnessDesign GetSavedHarnessDesign(ProjectData project, bool createIfNotExist, bool forceUpdate)
        {
            var assembly = this.creoHost.ActiveDoc.AsAssembly();
            if (assembly == null)
                return null;

            if (project != null && project.ProjectType == ProjectType.Harness)
            {
                try
                {
                    HarnessAssemblyContext.EnsureSupportedStructure(assembly, CreoUtils.GetCreoVersion(this.errorHandlingService), this.errorHandlingService);
                }
                catch (InformationMessageException ex)
                {
                    this.uiService.ShowDefaultErrorUi(ex.Message, string.Empty);
                    return null;
                }
            }

            var mcadHarness = assembly.Harnesses.FirstOrDefault();
            if (mcadHarness == null)
                return null;

            var source = mcadHarness.GetModelLongStringProperty("MelnotroMCAD_Harness");
            // A fresh design is fetched and stored only when createIfNotExist is set and either
            // forceUpdate is set or nothing is stored. For example, stored JSON with forceUpdate
            // false is simply deserialized, and createIfNotExist false never fetches. An exception
            // while fetching or storing is logged and yields null.
            if (((forceUpdate || string.IsNullOrEmpty(source)) & createIfNotExist))
            {
                try
                {
                    var settingsCache = new ServerSettingsLazyCache(this.serverSettingsService, this.serverConnectionService, this.errorHandlingService);
                    var design = this.harnessDesignService.GetDesignData(project, settingsCache);

                    // The design is cast with as, so a design that is not a HarnessDesign reaches
                    // the serializer as null.
                    var serializer = StringUtilities.SerializeJsonPacked(design as HarnessDesign);
                    mcadHarness.SetModelLongStringProperty("MelnotroMCAD_Harness", serializer);
                    return design;
                }
                catch (System.Exception e)
                {
                    this.errorHandlingService.Logger.Error(e, "Cannot obtain the design to show wires length table");
                    return null;
                }
            }

            return StringUtilities.DeserializeJsonPacked<HarnessDesign>(source);
        }

        /// <summary>
        /// Overwrites the stored design on the first harness of the active assembly; without an
        /// assembly or a harness nothing is written.
        /// </summary>
        public void UpdateSavedHarnessDesign(IHarnessDesign design)
        {
            var assembly = this.creoHost.ActiveDoc.AsAssembly();
            if (assembly == null)
                return;

            var mcadHarness = assembly.Harnesses.FirstOrDefault();
            if (mcadHarness == null)
                return;

            var serializer = StringUtilities.SerializeJsonPacked(design as HarnessDesign);
            mcadHarness.SetModelLongStringProperty("MelnotroMCAD_Harness", serializer);
        }

        /// <summary>
        /// Converts an AD coordinate value to a Creo value with a converter built on the active
        /// assembly; double.MinValue signals that no assembly is open.
        /// </summary>
        public double AdToMcad(long coordsvalue)
        {
            var assembly = this.creoHost.ActiveDoc.AsAssembly();
            if (assembly == null)
                return double.MinValue;

            var converter = new GeometryTransformService(assembly);
            return converter.AdToCreo(coordsvalue);
        }

        /// <summary>
        /// Reverse of AdToMcad; long.MinValue is returned when no assembly is open, so callers must
        /// check for it before using the result.
        /// </summary>
        public long McadToAd(double value)
        {
            var assembly = this.creoHost.ActiveDoc.AsAssembly();
            if (assembly == null)
                return long.MinValue;

            var converter = new GeometryTransformService(assembly);
            return converter.CreoToAdLong(value);
        }

        public void SaveEnclouseComponents()
        {
        }

        #endregion
    }
}

/*
 * Serves as the NX-side document service: it reads and writes project and enclosure data kept as
 * parameters on NX parts, and it edits board areas on the active assembly. MEF exports it as
 * IDocumentService and fills the imported hosting, project, UI, error-handling and
 * server-connection services. Project entries are built from parameters on the displayed part and
 * on its components. The chosen entry is kept as the active project context and passed on to the
 * project service. Enclosure bodies are stored as one serialized string parameter. Each read
 * deserializes them and resolves every body to a live Component by path. Adding enclosures follows
 * the NX selection, merges by path, writes the list back and raises EnclosureModelsUpdated.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows;
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.NXCollaboration;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Design.Harness;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Utils;
using NXOpen;
using NXOpen.Assemblies;
using Component = NXOpen.Assemblies.Component;

namespace Melnotro.Designer.Mcad.NXAddIn.Services
{
    [Export(typeof(IDocumentService))]
    internal class DocumentService : IDocumentService, INotifyPropertyChanged
    {
        #region Fields

        #pragma warning disable 649
        /// <summary>
        /// Supplies the NX session and ActiveAssembly(), which most members here use as their
        /// starting point.
        /// </summary>
        [Import]
        private HostingService hostingService;

        [Import]
        private IProjectService projectService;

        [Import]
        private IUiService uiService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private IServerConnectionService serverConnectionService;

        /// <summary>
        /// Backing fields for the two suspension flags. This class only stores them and raises
        /// PropertyChanged when one changes; it never reads them itself.
        /// </summary>
        private bool documentNotificationsSuspended;
        private bool activeDocNotificationSuspended;
        /// <summary>
        /// Read directly by AddEnclosureCommandExecute and IsEnclosureAddable. Assignments go
        /// through ActiveProjectContext so that the project service is told about the change.
        /// </summary>
        private DocumentProjectData activeProjectContext;
        #pragma warning restore 649

        #endregion

        #region Events

        /// <summary>
        /// The string argument is the full path of the document whose enclosure list was written.
        /// </summary>
        public event EventHandler<string> EnclosureModelsUpdated;
        public event EventHandler<BoardObject> RequestBoardObjectSelection;
        public event EventHandler<string> CurrentDocumentChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion

        #region Properties

        /// <summary>
        /// True only when there is an active context with a project assembly, and GetRegionParts on
        /// that assembly as a Part yields at least one region part.
        /// </summary>
        public bool IsMultiRegionBoardOpened =>
            this.ActiveProjectContext != null &&
            this.ActiveProjectContext.ProjectAssembly != null &&
            (this.ActiveProjectContext.ProjectAssembly as Part).GetRegionParts().Any();

        public bool SupportsCommandBar => true;

        /// <summary>
        /// Gets the list of Enclosure
        /// </summary>
        /// <returns>Returns the list of Enclosure.</returns>
        public List<EnclosureBody> EnclosureModels
        {
            // Each read deserializes the stored string again, so changes to the returned list are
            // not stored. A caller must assign the list back through the setter, as
            // AddEnclosureCommandExecute does.
            get
            {
                var assemblyPart = this.hostingService.ActiveAssembly();
                if (assemblyPart == null)
                {
                    return new List<EnclosureBody>();
                }

                var serializedEnclosure = ParamsStorage.GetParameter(assemblyPart, "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterEnclosureBodies, false);
                var enclosures = EnclosureUtils.DeserializeFromString(serializedEnclosure, MechatronicAddIn.ErrorHandlingService);

                var session = AssemblyManager.GetInstance().GetSession();
                // Components are resolved against the displayed part's root component. When the
                // display part has no component assembly, each body keeps whatever Component the
                // deserializer gave it.
                var rootComponent = session.Parts.Display?.ComponentAssembly?.RootComponent;
                if (rootComponent != null)
                {
                    foreach (var enclosureMl in enclosures)
                    {
                        // If no component in the tree matches the stored path, this sets Component
                        // to null. SaveEnclouseComponents later logs such bodies and skips them.
                        enclosureMl.Component = FindEnclosureComponent(rootComponent, enclosureMl.PathToComponent);
                    }
                }

                return enclosures;
            }

            // With no active assembly the assigned list is dropped without any message.
            set
            {
                var assemblyPart = this.hostingService.ActiveAssembly();
                if (assemblyPart == null)
                {
                    return;
                }

                // The list passed in goes through this call before it is serialized. Whatever it
                // does to the names therefore ends up in the stored string.
                EnclosureUtils.ResolveNamesDuplication(value);

                var serializedEnclosure = EnclosureUtils.SerializeToString(value);
                ParamsStorage.SetParameter(assemblyPart, "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterEnclosureBodies, serializedEnclosure);
            }
        }

        public bool DocumentNotificationsSuspended
        {
            get
            {
                return this.documentNotificationsSuspended;
            }

            set
            {
                // The equality guard means PropertyChanged fires only on a real change. Setting
                // the same value twice raises it once.
                if (this.documentNotificationsSuspended != value)
                {
                    this.documentNotificationsSuspended = value;
                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.DocumentNotificationsSuspended)));
                }
            }
        }

        public bool ActiveDocNotificationSuspended
        {
            get
            {
                return this.activeDocNotificationSuspended;
            }

            set
            {
                if (this.activeDocNotificationSuspended != value)
                {
                    this.activeDocNotificationSuspended = value;
                    this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(this.ActiveDocNotificationSuspended)));
                }
            }
        }

        public string ActiveProjectVariantName
        {
            get
            {
                // Read from the active assembly's parameter set on every access, so there is no
                // cached value.
                return ParamsStorage.GetParameter(this.hostingService.ActiveAssembly(), "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterVariantName, false);
            }

            set
            {
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Returns true as soon as the server connection allows the feature. Otherwise it logs a
        /// warning, opens the upgrade-license UI and returns false, and callers are expected to
        /// abort.
        /// </summary>
        public bool CheckLicenseAndShowMessage(string featureId)
        {
            if (this.serverConnectionService.IsFeatureAllowed(featureId))
            {
                return true;
            }

            var message = LocalizedStrings.OptionIsNotAllowedByLicense;
            this.errorHandlingService.Logger.Warn(message);
            this.uiService.ShowUpgradeLicenseUi(new LicenseVm(null, null, false), true);

            return false;
        }

        /// <summary>
        /// Runs a fixed chain of checks: work part, license, document kind, then active project.
        /// Each failure shows a warning, logs it and returns before any enclosure is read or
        /// written.
        /// </summary>
        public void AddEnclosureCommandExecute(bool silent = false)
        {
            using (new ScopesLogger(this.errorHandlingService))
            {
                // Uses the NX work part, not the display part. Its Name becomes the Device of each
                // new enclosure and its FullPath becomes the event argument.
                var activeDocument = AssemblyManager.GetInstance().GetSession()?.Parts?.Work;
                if (activeDocument == null)
                {
                    var message = LocalizedStrings.MessageCannotFindActiveDocument;
                    this.uiService.ShowWarning(message, string.Empty);
                    this.errorHandlingService.Logger.Warn(message);
                    return;
                }

                if (!this.CheckLicenseAndShowMessage("Melnotro_AFS_MCAD_EnclosureExchange"))
                {
                    return;
                }

                if (!this.IsEnclosureAddable(activeDocument))
                {
                    string message = LocalizedStrings.MessageCurrentDocumentIsPCBAssemblyCannotAddToEnclosure;
                    this.uiService.ShowWarning(message, string.Empty);
                    this.errorHandlingService.Logger.Warn(message);
                    return;
                }

                if (this.ActiveProjectContext == null)
                {
                    var message = LocalizedStrings.MessageThereIsNoActivePCB;
                    this.uiService.ShowWarning(message, string.Empty);
                    this.errorHandlingService.Logger.Warn(message);
                    return;
                }

                // IsCurrentDeviceEnclosure later compares this name with the work part name,
                // ignoring case.
                var deviceName = activeDocument.Name;

                var enclosures = new List<EnclosureBody>();
                var ui = NXOpen.UI.GetUI();
                // Selected objects that are not Components are ignored.
                var count = ui.SelectionManager.GetNumSelectedObjects();

                bool canNotBeSelectedAsEnclosure = false;
                bool containsActiveProjectParts = false;
                for (int i = 0; i < count; i++)
                {
                    var componentToAdd = ui.SelectionManager.GetSelectedTaggedObject(i) as Component;

                    if (componentToAdd != null)
                    {
                        var part = componentToAdd.Prototype as Part;

                        // A prototype that has its own root component is an assembly. A single
                        // such selection aborts the whole command, even when other selected parts
                        // were valid.
                        if (part?.ComponentAssembly?.RootComponent != null)
                        {
                            canNotBeSelectedAsEnclosure = true;
                        }
                        else if (part != null)
                        {
                            // In a multiboard context the sub-part test is skipped, so any plain
                            // part qualifies. activeProjectContext is non-null here because the
                            // earlier check returned when it was null.
                            bool isSubPart = !activeProjectContext.IsMultiboard && IsSubPart(this.ActiveProjectContext.ProjectAssembly as Part, componentToAdd);

                            if (isSubPart)
                            {
                                containsActiveProjectParts = true;
                            }
                            else
                            {
                                // PathToComponent is the journal-id path. It serves both as the
                                // duplicate key below and as the lookup key for
                                // FindEnclosureComponent.
                                enclosures.Add(new EnclosureBody
                                {
                                    Name = part.Name,
                                    Device = deviceName,
                                    PathToComponent = componentToAdd.GetJournalIdPath(),
                                    Component = componentToAdd,
                                });
                            }
                        }
                    }
                }

                if (canNotBeSelectedAsEnclosure)
                {
                    string message = LocalizedStrings.Only_part_can_be_chosed_as_enclosure;
                    this.uiService.ShowWarning(message, string.Empty);
                    this.errorHandlingService.Logger.Warn(message);
                    return;
                }

                // The message depends on what the selection held. For example, selecting only
                // parts of the active PCB project gives the active-project message, while
                // selecting nothing or only non-components gives the "not selected" message.
                if (!enclosures.Any())
                {
                    string message;
                    if (containsActiveProjectParts)
                    {
                        message = LocalizedStrings.MessageActiveProjectPartsForEnclosureCannotBeSelected;
                    }
                    else
                    {
                        message = LocalizedStrings.MessagePartsForEnclosureWereNotSelected;
                    }

                    this.uiService.ShowWarning(message, string.Empty);
                    this.errorHandlingService.Logger.Warn(message);
                    return;
                }

                // Each EnclosureModels read deserializes again, so the count and the list come
                // from separate reads of the same stored string.
                var enclosureCount = this.EnclosureModels.Count;
                var existingEncls = this.EnclosureModels;
                foreach (var enc in enclosures)
                {
                    // New bodies are merged by exact path sequence. For example, with 2 stored
                    // bodies, selecting one already-stored part and one new part stores 3 bodies.
                    if (!existingEncls.Any(c => c.PathToComponent.SequenceEqual(enc.PathToComponent)))
                    {
                        existingEncls.Add(enc);
                    }
                }

                // Writing back goes through the setter, which resolves name duplicates and
                // serializes the list again. The event below is raised even when nothing new was
                // added.
                this.EnclosureModels = existingEncls;
                this.RaiseEnclosureModelsUpdated(activeDocument.FullPath);

                // Reads the stored list again to compare counts. In the example above 3 > 2, so
                // the information box appears; re-selecting only stored parts leaves the count
                // equal and shows nothing.
                if (this.EnclosureModels.Count > enclosureCount)
                {
                    NXOpen.UI.GetUI().NXMessageBox.Show(PlatformStrings.ProductName, NXMessageBox.DialogType.Information, LocalizedStrings.MessageEnclosureWasUpdatedForPcb);
                }
            }
        }

        public void RaiseEnclosureModelsUpdated(string document)
        {
            this.EnclosureModelsUpdated?.Invoke(this, document);
        }

        /// <summary>
        /// Searches the root part's assembly tree recursively, going down through each child's
        /// prototype part. A match needs the same prototype UniqueIdentifier and the same
        /// owning-component display name, so the same part under a different parent does not count.
        /// Returns false when the root has no assembly or the checked prototype is not a Part.
        /// </summary>
        private static bool IsSubPart(Part rootPart, Component partComponentToCheck)
        {
            if (rootPart?.ComponentAssembly?.RootComponent == null)
            {
                return false;
            }

            if (!(partComponentToCheck?.Prototype is Part componentToCheckPart))
            {
                return false;
            }

            foreach (Component child in rootPart.ComponentAssembly.RootComponent.GetChildren())
            {
                if (child?.Prototype is Part childPart)
                {
                    if (childPart.UniqueIdentifier == componentToCheckPart.UniqueIdentifier &&
                        partComponentToCheck.OwningComponent.DisplayName == child.OwningComponent.DisplayName)
                    {
                        return true;
                    }

                    if (IsSubPart(childPart, partComponentToCheck))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the project list from the display part first and then from its components. It
        /// returns an empty list when nothing is displayed.
        /// </summary>
        private List<DocumentProjectData> GetProjects()
        {
            var result = new List<DocumentProjectData>();

            var activeAssembly = hostingService.McadSession.Parts.Display;
            if (activeAssembly == null)
            {
                return result;
            }

            // A partially loaded display part is fully loaded before its parameters and component
            // tree are read.
            if (activeAssembly.PartLoadState != PartLoadState.Fully)
            {
                activeAssembly.LoadFully();
            }

            var rootProjectId = activeAssembly.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid);
            var multiboardProjectId = activeAssembly.GetParameter(ParamsStorage.ProjectParameterMultiboardProjectId);

            // There are three cases. A project GUID with no multiboard id gives one root entry.
            // Any multiboard id gives a root entry carrying that id, even if the GUID is empty.
            // Neither gives no root entry.
            if (!string.IsNullOrEmpty(rootProjectId) && string.IsNullOrEmpty(multiboardProjectId))
            {
                result.Add(new DocumentProjectData
                {
                    ID = rootProjectId,
                    Name = activeAssembly.GetParameter(ParamsStorage.ProjectParameterManagedProjectName),
                    ActiveProjectVariantName = activeAssembly.GetParameter(ParamsStorage.ProjectParameterVariantName),
                    RootAssembly = activeAssembly,
                    RootAssemblyId = activeAssembly.FullPath,
                    ProjectAssembly = activeAssembly,
                    ProjectAssemblyId = activeAssembly.FullPath,
                    AssemblyInstancePath = new List<string> { activeAssembly.Tag.ToString() },
                    Type = activeAssembly.GetParameter(ParamsStorage.ProjectParameterManagedProjectType),
                });
            }
            else if (!string.IsNullOrEmpty(multiboardProjectId))
            {
                result.Add(new DocumentProjectData
                {
                    ID = rootProjectId,
                    Name = activeAssembly.GetParameter(ParamsStorage.ProjectParameterManagedProjectName),
                    ActiveProjectVariantName = activeAssembly.GetParameter(ParamsStorage.ProjectParameterVariantName),
                    RootAssembly = activeAssembly,
                    RootAssemblyId = activeAssembly.FullPath,
                    ProjectAssembly = activeAssembly,
                    ProjectAssemblyId = activeAssembly.FullPath,
                    AssemblyInstancePath = new List<string> { activeAssembly.Tag.ToString() },
                    MultiboardAssemblyProjectyId = multiboardProjectId,
                    Type = activeAssembly.GetParameter(ParamsStorage.ProjectParameterManagedProjectType),
                });
            }

            // Without a component assembly the result holds at most the root entry.
            var rootComponent = activeAssembly.ComponentAssembly?.RootComponent;
            if (rootComponent == null)
            {
                return result;
            }

            var allChildren = rootComponent.GetAllChildren();
            // Every component returned by GetAllChildren whose prototype carries a project GUID
            // adds an entry rooted at the display part. For example, an assembly with GUID A
            // holding boards B and C gives [A, B, C]. A board placed twice gives two entries with
            // the same ID.
            foreach (var component in allChildren)
            {
                if (component.Prototype is Part componentPrototype)
                {
                    var childProjectId = componentPrototype.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid);
                    if (!string.IsNullOrEmpty(childProjectId))
                    {
                        result.Add(new DocumentProjectData
                        {
                            ID = childProjectId,
                            Name = componentPrototype.GetParameter(ParamsStorage.ProjectParameterManagedProjectName),
                            ActiveProjectVariantName = componentPrototype.GetParameter(ParamsStorage.ProjectParameterVariantName),
                            RootAssembly = activeAssembly,
                            RootAssemblyId = activeAssembly.FullPath,
                            ProjectAssembly = componentPrototype,
                            ProjectAssemblyId = componentPrototype.FullPath,
                            AssemblyInstancePath = component.GetJournalIdPath(),
                            Type = componentPrototype.GetParameter(ParamsStorage.ProjectParameterManagedProjectType),
                        });
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// True only while GetAvailableProjects is running.
        /// </summary>
        public bool IsGettingProjectsMode { get; set; }

        /// <summary>
        /// Gets the list of projects available.
        /// </summary>
        /// <returns>Returns the list of projects available.</returns>
        public List<DocumentProjectData> GetAvailableProjects(bool forceGetCurrentActiveDocument = false)
        {
            // The flag is set before the dispatch, and the finally block clears it even when
            // GetProjects throws.
            IsGettingProjectsMode = true;
            try
            {
                List<DocumentProjectData> projects = null;
                // Dispatcher.Invoke runs the lambda on the UI thread and blocks until it finishes,
                // so projects is assigned before it is returned. Exceptions from GetProjects are
                // rethrown here.
                Application.Current.Dispatcher.Invoke(() => { projects = this.GetProjects(); });

                return projects;
            }
            finally
            {
                IsGettingProjectsMode = false;
            }
        }

        /// <summary>
        /// Gets or sets the context of currently active project.
        /// </summary>
        /// <returns>Returns the context of currently active project.</returns>
        public DocumentProjectData ActiveProjectContext
        {
            get { return this.activeProjectContext; }

            // When the value compares equal, nothing happens. Otherwise the new context's
            // ProjectAssemblyId, or null when it is cleared, is passed to the project service.
            set
            {
                if (this.activeProjectContext == value)
                {
                    return;
                }

                this.activeProjectContext = value;
                projectService.SetCurrentDocument(value?.ProjectAssemblyId);
            }
        }

        /// <summary>
        /// Returns false when there is no work part or the enclosure has no Device. Otherwise it
        /// compares Device with the work part name, ignoring case.
        /// </summary>
        public bool IsCurrentDeviceEnclosure(EnclosureBody enclosure)
        {
            var session = AssemblyManager.GetInstance().GetSession();
            var assembly = session?.Parts?.Work;
            if (assembly == null)
            {
                return false;
            }

            var deviceName = enclosure?.Device;
            if (string.IsNullOrEmpty(deviceName))
            {
                return false;
            }

            return deviceName.Equals(assembly.Name, StringComparison.OrdinalIgnoreCase);
        }

        public bool HasAssemblyDocumentOpened
        {
            get
            {
                return this.hostingService.McadSession.Parts.Display != null;
            }
        }

        /// <summary>
        /// Gets or sets the Multiboard project ID of currently active document.
        /// </summary>
        public string ActiveMultiboardProjectId
        {
            // Reads and writes on the display part, while EnclosureModels uses
            // hostingService.ActiveAssembly().
            get
            {
                return ParamsStorage.GetParameter(
                    this.hostingService.McadSession.Parts.Display,
                    "Melnotro_NX_CollaborationAttribSet",
                    ParamsStorage.ProjectParameterMultiboardProjectId,
                    false);
            }

            set
            {
                ParamsStorage.SetParameter(
                    this.hostingService.McadSession.Parts.Display,
                    "Melnotro_NX_CollaborationAttribSet",
                    ParamsStorage.ProjectParameterMultiboardProjectId,
                    value);
            }
        }

        public bool IsActiveDocumentSupported => this.hostingService.McadSession.Parts.Display != null;

        /// <summary>
        /// Gets or sets the project ID of currently active document.
        /// </summary>
        public string ActiveDocumentProjectId
        {
            // Returns null when no part is displayed. The setter does nothing in that case.
            get
            {
                var assembly = this.hostingService.McadSession.Parts.Display;

                if (assembly == null)
                {
                    return null;
                }

                return ParamsStorage.GetParameter(assembly, "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterManagedProjectGuid, false);
            }

            set
            {
                var assembly = this.hostingService.McadSession.Parts.Display;

                if (assembly == null)
                {
                    return;
                }

                ParamsStorage.SetParameter(assembly, "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterManagedProjectGuid, value);
            }
        }

        public void RaiseCurrentDocumentChanged(string document)
        {
            this.CurrentDocumentChanged?.Invoke(this, document);
        }

        /// <summary>
        /// Rebuilds the whole project list on the UI thread on every call and returns the first
        /// entry whose ID matches, or null. With duplicate IDs, the root entry comes before
        /// component entries.
        /// </summary>
        public Part GetAssemblyByProject(ProjectData project)
        {
            var allPojects = this.GetAvailableProjects();

            var currentProject = allPojects.FirstOrDefault(p => p.ID == project.ID);
            return currentProject?.ProjectAssembly as Part;
        }

        /// <summary>
        /// Gets a list of board areas represented by extrusions.
        /// </summary>
        public List<BoardArea> GetBoardAreas(bool includePotentialKeppouts)
        {
            // Returns an empty list when there is no active assembly or no board part. Otherwise
            // it returns the keys of the area-to-feature map.
            var assembly = hostingService.ActiveAssembly();
            if (assembly == null)
            {
                return new List<BoardArea>();
            }

            var boardPartComponent = assembly.FindBoardPart();
            if (boardPartComponent == null)
            {
                return new List<BoardArea>();
            }

            return boardPartComponent.GetAllBoardAreas(null, includePotentialKeppouts).Keys.ToList();
        }

        public void RaiseRequestBoardObjectSelection(BoardObject boardObject)
        {
            this.RequestBoardObjectSelection?.Invoke(this, boardObject);
        }
        /// <summary>
        /// Removes a list of board areas represented by extrusions from active document.
        /// </summary>
        public void RemoveBoardAreas(List<BoardArea> keepouts)
        {
            // Each incoming keepout is matched to an existing area by Designator. The matched
            // entry's value has its keepout properties reset, and keepouts with no match are
            // skipped.
            var assembly = hostingService.ActiveAssembly();
            if (assembly == null)
            {
                return;
            }

            var oldBoardareas = assembly.FindBoardPart().GetAllBoardAreas(null);
            foreach (var keepout in keepouts)
            {
                var boardarea = oldBoardareas.Keys.FirstOrDefault(k => k.Designator == keepout.Designator);
                if (boardarea != null)
                {
                    oldBoardareas[boardarea].ResetKeepoutProperties(keepout);
                }
            }
        }

        public void SelectEnclosure(List<EnclosureBody> enclosures)
        {
            Part assembly = this.hostingService.ActiveAssembly();

            if (assembly == null)
            {
                var message = LocalizedStrings.MessageCannotFindActiveDocument;
                uiService.ShowWarning(message, string.Empty);
                errorHandlingService.LogWarning(message);
                return;
            }
        }

        public void SelectObject(BoardObject objectToSelect)
        {
            var assembly = this.hostingService.ActiveAssembly();
            if (assembly == null)
            {
                return;
            }

            if (objectToSelect is BoardArea)
            {
                var oldBoardareas = assembly.FindBoardPart().GetAllBoardAreas(null);
                var boardarea = oldBoardareas.Keys.FirstOrDefault(k => k.Designator == ((BoardArea)objectToSelect).Designator);
            }
        }

        public void UpdateBoardAreas(List<BoardArea> keepouts)
        {
            var assembly = hostingService.ActiveAssembly();
            if (assembly == null)
            {
                return;
            }

            // Passing true also fetches potential keepouts. boardAreas is a deferred query over
            // the actual board areas and is evaluated again for each FirstOrDefault below.
            var oldBoardareas = assembly.FindBoardPart().GetAllBoardAreas(null, true);
            var boardAreas = oldBoardareas.Where(k => k.Value.IsActualBoardArea()).Select(k => k.Key);

            foreach (var boardares in keepouts)
            {
                var existingboardarea = oldBoardareas.Keys.FirstOrDefault(k => k.Designator == boardares.Designator);
                if (existingboardarea != null)
                {
                    // The second argument is the actual board area with the same designator, or
                    // null. For example, if keepout "K1" matches entry K1 but K1 is not an actual
                    // board area, null is passed.
                    oldBoardareas[existingboardarea].SetKeepoutProperties(boardares, boardAreas.FirstOrDefault(ba => ba.Designator == existingboardarea.Designator));
                }
            }
        }

        public void UpdateView(ProjectData project)
        {
        }

        /// <summary>
        /// Searches depth-first and matches a child by either its journal-id path or its component
        /// path. A child whose prototype is not a Part is neither matched nor searched further. An
        /// empty path returns null, and a null path throws from Any().
        /// </summary>
        private static Component FindEnclosureComponent(Component rootComponent, List<string> enclosurePathToComponent)
        {
            if (rootComponent == null || !enclosurePathToComponent.Any())
            {
                return null;
            }

            var children = rootComponent.GetChildren();
            for (int i = 0; i < children.Length; i++)
            {
                if (children[i].Prototype is Part)
                {
                    var currentRootComponent = children[i];
                    var enclosurePath1 = currentRootComponent.GetJournalIdPath();
                    var enclosurePath2 = currentRootComponent.GetComponentPath();

                    if (enclosurePath1.SequenceEqual(enclosurePathToComponent) ||
                        enclosurePath2.SequenceEqual(enclosurePathToComponent))
                    {
                        return currentRootComponent;
                    }

                    currentRootComponent = FindEnclosureComponent(children[i], enclosurePathToComponent);
                    if (currentRootComponent != null)
                    {
                        return currentRootComponent;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Runs on the UI thread and closes the active assembly's whole tree, including modified
        /// parts. It returns true whether or not an assembly was open.
        /// </summary>
        public bool CloseActiveDocument()
        {
            Application.Current.Dispatcher.Invoke(() =>
            {
                var activeAssembly = this.hostingService.ActiveAssembly();
                activeAssembly?.Close(NXOpen.BasePart.CloseWholeTree.True, NXOpen.BasePart.CloseModified.CloseModified, null);
            });

            return true;
        }

        #endregion

        /// <summary>
        /// Gets the design of Harness.
        /// </summary>
        /// <param name="project">Project in which to search for harness design.</param>
        /// <returns>Returns the design of Harness.</returns>
        public IHarnessDesign GetSavedHarnessDesign(ProjectData project, bool createIfNotExist, bool forceUpdate)
        {
            return new HarnessDesign();
        }

        public void UpdateSavedHarnessDesign(IHarnessDesign design)
        {
            return;
        }

        public double AdToMcad(long coordsvalue)
        {
            return double.MinValue;
        }

        public long McadToAd(double value)
        {
            return long.MinValue;
        }

        /// <summary>
        /// Reads EnclosureModels once and saves each resolved component's owning part together with
        /// its components, without closing it. An owning part shared by two enclosures is saved
        /// twice.
        /// </summary>
        public void SaveEnclouseComponents()
        {
            foreach (var enc in this.EnclosureModels)
            {
                var encComponent = enc.Component as Component;
                if (encComponent == null)
                {
                    errorHandlingService.LogWarning(string.Format(LocalizedStrings.Enclosure_cant_be_resolved_0_, enc.Name));
                    continue;
                }

                var owningPart = encComponent.OwningPart;
                if (owningPart == null)
                {
                    errorHandlingService.LogWarning(string.Format(LocalizedStrings.Enclosure_cant_be_resolved_0_, enc.Name));
                    continue;
                }

                owningPart.Save(BasePart.SaveComponents.True, BasePart.CloseAfterSave.False);
            }
        }

        /// <summary>
        /// Adding is allowed when the active context is multiboard, the document is a multiboard
        /// assembly, or the document is not a managed project. A plain managed single-board
        /// document is refused.
        /// </summary>
        private bool IsEnclosureAddable(Part activeDocument)
        {
            return this.activeProjectContext?.IsMultiboard == true ||
                   activeDocument.IsMultiboardAssembly() ||
                   !activeDocument.IsManagedProject();
        }

        public class EnclosureComponent
        {
            public string ID { get; set; }
        }
    }
}

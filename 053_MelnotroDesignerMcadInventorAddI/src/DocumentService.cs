/*
 * Exposes the designer's document operations against the Inventor application by reading and
 * writing named parameters, keyed by ParamsStorage constants, on the active assembly document.
 * Project discovery walks the assembly's occurrence tree recursively and turns every assembly
 * carrying a managed-project or multiboard identifier into a DocumentProjectData. Enclosure bodies
 * live as one serialized string parameter on the active assembly and are re-resolved to live
 * occurrences by their name path on each read. Enclosure edits therefore follow read, modify,
 * assign back, then raise EnclosureModelsUpdated. Board-area calls match the caller's areas to the
 * document's areas by Designator.
 */
#region references

using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.Design.Harness;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using Melnotro.Designer.Mechatronic.Utils;
using Inventor;
using LocalizedStrings = Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings;

#endregion

namespace Melnotro.Designer.Mcad.InventorAddIn
{
    /// <summary>
    /// Exported through MEF as IDocumentService; the [Import] fields below are filled in by
    /// composition, so members that use them only work once composition has run.
    /// </summary>
    [Export(typeof (IDocumentService))]
    internal class DocumentService : IDocumentService, INotifyPropertyChanged
    {
        #region Fields

        /// <summary>
        /// Source of the Inventor application and of the active assembly; almost every member
        /// starts by asking it for the current document.
        /// </summary>
        [Import] private HostingService hostingService;

        [Import] private IProjectService projectService;
        [Import] private IErrorHandlingService errorHandlingService;
        [Import] private IUiService uiService;
        [Import] private IServerConnectionService serverConnectionService;

        /// <summary>
        /// Backing flags for the two suspension properties; within this class they are only stored
        /// and announced through PropertyChanged, never read to alter behaviour.
        /// </summary>
        private bool documentNotificationsSuspended;
        private bool activeDocNotificationSuspended;
        /// <summary>
        /// Backing field for ActiveProjectContext, also read directly by IsEnclosureAddable, where
        /// a null value counts as not multiboard.
        /// </summary>
        private DocumentProjectData activeProjectContext;

        #endregion

        public event PropertyChangedEventHandler PropertyChanged;

        #region Public properties

        public bool DocumentNotificationsSuspended
        {
            get => documentNotificationsSuspended;
            // Raises PropertyChanged only on a real change, so assigning the current value again
            // produces no notification.
            set
            {
                if (documentNotificationsSuspended == value)
                {
                    return;
                }
                documentNotificationsSuspended = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(DocumentNotificationsSuspended)));
            }
        }

        public bool ActiveDocNotificationSuspended
        {
            get => activeDocNotificationSuspended;
            // Same change-only notification rule as DocumentNotificationsSuspended.
            set
            {
                if (activeDocNotificationSuspended == value)
                {
                    return;
                }
                activeDocNotificationSuspended = value;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ActiveDocNotificationSuspended)));
            }
        }

        /// <summary>
        /// Each read of EnclosureModels deserializes the stored list and resolves occurrences
        /// afresh, so this loop works on the current state. An enclosure whose path no longer
        /// resolves is logged and skipped, and so is one whose definition is not a part document.
        /// Every other part document is saved and then closed.
        /// </summary>
        public void SaveEnclouseComponents()
        {
            foreach (var enclosure in EnclosureModels)
            {
                if (enclosure.Component == null)
                {
                    errorHandlingService.LogWarning(
                        string.Format(LocalizedStrings.Enclosure_cant_be_resolved_0_, enclosure.Name));
                    continue;
                }
                var occurance = enclosure.Component as ComponentOccurrence;
                var partDoc = occurance.Definition.Document as PartDocument;
                if (partDoc == null)
                {
                    errorHandlingService.LogWarning(
                        string.Format(LocalizedStrings.Enclosure_cant_be_resolved_0_, enclosure.Name));
                    continue;
                }

                partDoc.Save();
                partDoc.Close(false);
            }
        }

        /// <summary>
        /// Returns just the area keys of the dictionary built by GetAllBoardAreas; with no active
        /// assembly the result is an empty list rather than null.
        /// </summary>
        public List<BoardArea> GetBoardAreas(bool includePotentialKeppouts)
        {
            var asmDoc = hostingService.ActiveAssembly();
            if (asmDoc == null)
            {
                return new List<BoardArea>();
            }
            return asmDoc.GetAllBoardAreas(null, includePotentialKeppouts).Keys.ToList();
        }

        public void UpdateBoardAreas(List<BoardArea> boardareas)
        {
            var asmDoc = hostingService.ActiveAssembly();

            if (asmDoc == null)
            {
                return;
            }
            // Potential keepouts are included here so that the caller's areas can match them as
            // well as actual board areas.
            var areas = asmDoc.GetAllBoardAreas(null, true);

            // Lazily evaluated, so this filter is re-run on each FirstOrDefault below; it narrows
            // the areas to those whose value reports IsActualBoardArea.
            var existing = areas
                .Where(k => k.Value.IsActualBoardArea())
                .Select(k => k.Key);

            // Matching is by Designator only. Incoming areas with no match are ignored, and on
            // duplicate designators the first one found wins. The matching actual board area, or
            // null if the match is only a potential keepout, goes to SetKeepoutProperties along
            // with the incoming data.
            foreach (var boardares in boardareas)
            {
                var existingboardarea = areas.Keys.FirstOrDefault(k => k.Designator == boardares.Designator);
                if (existingboardarea != null)
                {
                    areas[existingboardarea].SetKeepoutProperties(boardares, existing.FirstOrDefault(ba => ba.Designator == existingboardarea.Designator));
                }
            }
        }

        public void RemoveBoardAreas(List<BoardArea> keepouts)
        {
            var asmDoc = hostingService.ActiveAssembly();
            if (asmDoc == null)
            {
                return;
            }

            // Mirrors UpdateBoardAreas, but uses GetAllBoardAreas' default arguments and resets
            // the keepout properties of each area whose Designator matches.
            var areas = asmDoc.GetAllBoardAreas();

            foreach (var keepout in keepouts)
            {
                var existingboardarea = areas.Keys.FirstOrDefault(k => k.Designator == keepout.Designator);
                if (existingboardarea != null)
                {
                    areas[existingboardarea].ResetKeepoutProperties(keepout);
                }
            }
        }

        public void SelectObject(BoardObject objectToSelect)
        {
            var asmDoc = hostingService.ActiveAssembly();

            if (asmDoc == null)
            {
                return;
            }

            if (objectToSelect is BoardArea)
            {
                var areas = asmDoc.GetAllBoardAreas();

                var keepout = objectToSelect as BoardArea;
                var existingboardarea = areas.Keys.FirstOrDefault(k => k.Designator == keepout.Designator);
            }
        }

        public string ActiveProjectVariantName
        {
            // Read from the active assembly's variant parameter; null when no assembly is active.
            get { return hostingService.ActiveAssembly()?.GetParameter(ParamsStorage.ProjectParameterVariantName); }
            set { }
        }

        public bool IsMultiRegionBoardOpened => false;

        public bool SupportsCommandBar => true;

        #endregion

        #region IDocumentService implementation

        public void UpdateView(ProjectData project)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// Lets other components ask listeners of RequestBoardObjectSelection to select the given
        /// board object.
        /// </summary>
        public void RaiseRequestBoardObjectSelection(BoardObject boardObject)
        {
            RequestBoardObjectSelection?.Invoke(this, boardObject);
        }

        /// <summary>
        /// Depth-first search for project assemblies. The current assembly is checked first, then
        /// each qualifying child assembly, so a parent project precedes its nested ones in the
        /// result. The instance path is copied before the occurrence name is appended, so sibling
        /// branches never share or alter one list. Example: root containing "Sub:1", which contains
        /// "Board:1", gives the board project the path ["Sub:1", "Board:1"], while a project on the
        /// root itself gets an empty path.
        /// </summary>
        private List<DocumentProjectData> GetProjects(AssemblyDocument rootasmDoc, AssemblyDocument assemblyDoc,
            string assemblyOccurenceName, IReadOnlyList<string> treeViewRootPath)
        {
            var result = new List<DocumentProjectData>();
            if (assemblyDoc == null)
            {
                return result;
            }

            var currentTreeViewPath = treeViewRootPath.ToList();
            if (!string.IsNullOrEmpty(assemblyOccurenceName))
            {
                currentTreeViewPath.Add(assemblyOccurenceName);
            }

            var projectGuid = assemblyDoc.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid);
            var multiboardId = assemblyDoc.GetParameter(ParamsStorage.ProjectParameterMultiboardProjectId);
            // A managed GUID without a multiboard id yields an ordinary project that carries a
            // variant name. Whenever a multiboard id is present, that id becomes both ID and
            // MultiboardAssemblyProjectyId, and no variant name is set.
            if (!string.IsNullOrEmpty(projectGuid) && string.IsNullOrEmpty(multiboardId))
            {
                var projectData = new DocumentProjectData
                {
                    ID = projectGuid,
                    Name = assemblyDoc.GetParameter(ParamsStorage.ProjectParameterManagedProjectName),
                    ActiveProjectVariantName = assemblyDoc.GetParameter(ParamsStorage.ProjectParameterVariantName),
                    RootAssembly = rootasmDoc,
                    RootAssemblyId = rootasmDoc.FullFileName,
                    ProjectAssembly = assemblyDoc,
                    ProjectAssemblyId = assemblyDoc.FullFileName,
                    AssemblyInstancePath = currentTreeViewPath,
                    Type = assemblyDoc.GetParameter(ParamsStorage.ProjectParameterManagedProjectType)
                };
                result.Add(projectData);
            }
            else if (!string.IsNullOrEmpty(multiboardId))
            {
                var projectData = new DocumentProjectData
                {
                    ID = multiboardId,
                    Name = assemblyDoc.GetParameter(ParamsStorage.ProjectParameterManagedProjectName),
                    RootAssembly = rootasmDoc,
                    RootAssemblyId = rootasmDoc.FullFileName,
                    ProjectAssembly = assemblyDoc,
                    ProjectAssemblyId = assemblyDoc.FullFileName,
                    AssemblyInstancePath = currentTreeViewPath,
                    MultiboardAssemblyProjectyId = multiboardId,
                    Type = assemblyDoc.GetParameter(ParamsStorage.ProjectParameterManagedProjectType)
                };
                result.Add(projectData);
            }

            var occurancesEnu = assemblyDoc.ComponentDefinition.Occurrences.OfType<ComponentOccurrence>();
            foreach (var occurance in occurancesEnu)
            {
                // Only unsuppressed, named assembly occurrences are descended into. A name already
                // on the current path is skipped, which stops a repeated occurrence name along one
                // branch from being walked again.
                if (!occurance.Suppressed && occurance.DefinitionDocumentType == DocumentTypeEnum.kAssemblyDocumentObject && 
                    !string.IsNullOrEmpty(occurance.Name) && !currentTreeViewPath.Contains(occurance.Name))
                {
                    result.AddRange(GetProjects(rootasmDoc, occurance.Definition.Document as AssemblyDocument, 
                        occurance.Name, currentTreeViewPath));
                }
            }

            return result;
        }

        public List<DocumentProjectData> GetAvailableProjects(bool forceGetCurrentActiveDocument = false)
        {
            // Uses the application's active document directly and returns an empty list when it is
            // not an assembly; the search starts at that document as both root and project
            // assembly.
            var assemblyDoc = hostingService.McadApplication?.ActiveDocument as AssemblyDocument;
            if (assemblyDoc == null)
            {
                return new List<DocumentProjectData>();
            }

            return GetProjects(assemblyDoc, assemblyDoc, string.Empty, new List<string>());
        }

        public DocumentProjectData ActiveProjectContext
        {
            get => activeProjectContext;
            // Skips repeated assignment of the same value (by ==). Otherwise it also points
            // projectService at the new context's ProjectAssemblyId, or at null when the context
            // is cleared.
            set
            {
                if (activeProjectContext == value)
                {
                    return;
                }
                activeProjectContext = value;
                projectService.SetCurrentDocument(value?.ProjectAssemblyId);
            }
        }

        public void RaiseCurrentDocumentChanged(string document)
        {
            CurrentDocumentChanged?.Invoke(this, document);
        }

        public event EventHandler<BoardObject> RequestBoardObjectSelection;

        /// <summary>
        /// Re-scans the whole occurrence tree on every call and returns the first project whose ID
        /// matches. Multiboard entries match on their multiboard id, because GetProjects stores it
        /// as ID.
        /// </summary>
        public AssemblyDocument GetAssemblyByProject(ProjectData project)
        {
            var docProject = GetAvailableProjects().FirstOrDefault(p => p.ID == project.ID);
            return docProject?.ProjectAssembly as AssemblyDocument;
        }

        public event EventHandler<string> CurrentDocumentChanged;
        /// <summary>
        /// Raised once AddEnclosureCommandExecute has written new enclosures, with the assembly's
        /// full file name as argument.
        /// </summary>
        public event EventHandler<string> EnclosureModelsUpdated;

        public void RaiseEnclosureModelsUpdated(string document)
        {
            EnclosureModelsUpdated?.Invoke(this, document);
        }

        public List<EnclosureBody> EnclosureModels
        {
            get
            {
                // The getter returns a new list on every call, so changes to it are lost unless
                // the list is assigned back through the setter.
                var assembly = hostingService.ActiveAssembly();

                var serializedString = assembly?.GetParameter(ParamsStorage.ProjectParameterEnclosureBodies);
                var result = EnclosureUtils.DeserializeFromString(serializedString, StandardAddInServer.ErrorHandlingService);
                
                foreach (var enclosureBody in result)
                {
                    // Component stays null when the stored path no longer resolves in the active
                    // assembly, for example after an occurrence is renamed or deleted.
                    enclosureBody.Component = GetOccurrence(enclosureBody);
                }

                return result;
            }
            set
            {
                var asmDoc = hostingService.ActiveAssembly();
                // Name duplication is resolved before the active-assembly check, so it is applied
                // to the given list even when nothing ends up stored.
                EnclosureUtils.ResolveNamesDuplication(value);
                if (asmDoc == null)
                {
                    return;
                }
                asmDoc.SetParameter(ParamsStorage.ProjectParameterEnclosureBodies,
                    EnclosureUtils.SerializeToString(value));
            }
        }

        /// <summary>
        /// An enclosure belongs to the current device when its Device text equals the active
        /// assembly's DisplayName, ignoring case; AddEnclosureCommandExecute fills Device from that
        /// same DisplayName. Example: "Board.iam" and "board.IAM" match. A null enclosure, an empty
        /// Device or a non-assembly document gives false.
        /// </summary>
        public bool IsCurrentDeviceEnclosure(EnclosureBody enclosure)
        {
            var assemblyDocument = hostingService.McadApplication.ActiveDocument as AssemblyDocument;
            if (assemblyDocument == null)
            {
                return false;
            }

            var device = enclosure?.Device;
            if (string.IsNullOrEmpty(device))
            {
                return false;
            }

            return device.Equals(assemblyDocument.DisplayName, StringComparison.OrdinalIgnoreCase);
        }
        
        public bool HasAssemblyDocumentOpened => hostingService.ActiveAssembly() != null;

        /// <summary>
        /// Stored as a parameter on the active assembly; the setter does nothing when no assembly
        /// is active.
        /// </summary>
        public string ActiveMultiboardProjectId
        {
            get { return hostingService.ActiveAssembly()?.GetParameter(ParamsStorage.ProjectParameterMultiboardProjectId); }
            set
            {
                var asmDoc = hostingService.ActiveAssembly();
                if (asmDoc == null)
                {
                    return;
                }
                asmDoc.SetParameter(ParamsStorage.ProjectParameterMultiboardProjectId, value);
            }
        }

        public bool IsActiveDocumentSupported
        {
            // True for assembly and part documents; with no application both comparisons fail and
            // the result is false.
            get { return hostingService.McadApplication?.ActiveDocumentType == DocumentTypeEnum.kAssemblyDocumentObject || 
                         hostingService.McadApplication?.ActiveDocumentType == DocumentTypeEnum.kPartDocumentObject; }
        }
        
        /// <summary>
        /// Same storage and no-op rule as ActiveMultiboardProjectId, using the managed project GUID
        /// parameter.
        /// </summary>
        public string ActiveDocumentProjectId
        {
            get { return hostingService.ActiveAssembly()?.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid); }
            set
            {
                var asmDoc = hostingService.ActiveAssembly();
                if (asmDoc == null)
                {
                    return;
                }
                asmDoc.SetParameter(ParamsStorage.ProjectParameterManagedProjectGuid, value);
            }
        }

        /// <summary>
        /// Walks upward through ParentOccurrence until an assembly carrying a managed project GUID
        /// is found; that GUID is returned through projectGuid. A null parent at the top, or a
        /// suppressed occurrence anywhere on the way, ends the walk with false and a null GUID.
        /// </summary>
        private bool IsManagedComponent(ComponentOccurrence component, out string projectGuid)
        {
            projectGuid = null;
            if (component == null || component.Suppressed)
            {
                return false;
            }
            var componentAssembly = component.Definition.Document as AssemblyDocument;
            var compProjectGuid = componentAssembly?.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid);
            if (!string.IsNullOrEmpty(compProjectGuid))
            {
                projectGuid = compProjectGuid;
                return true;
            }

            return IsManagedComponent(component.ParentOccurrence, out projectGuid);
        }

        /// <summary>
        /// Resolves a path of occurrence names one level at a time. At each level the first sibling
        /// whose name matches the head is used. If more segments remain and that sibling is an
        /// assembly, its result, even null, is returned without trying later siblings. Example:
        /// ["Sub:1", "Part:2"] finds "Sub:1" here, then "Part:2" among its SubOccurrences.
        /// </summary>
        private ComponentOccurrence FindOccurrence(ComponentOccurrencesEnumerator occurances, List<string> path)
        {
            if (!path.Any())
            {
                return null;
            }

            foreach (ComponentOccurrence occurance in occurances)
            {
                if (path.First() != occurance.Name)
                {
                    continue;
                }

                if (path.Count == 1)
                {
                    return occurance;
                }

                if (occurance.Definition is AssemblyComponentDefinition)
                {
                    return FindOccurrence(occurance.SubOccurrences, path.Skip(1).ToList());
                }
            }
            return null;
        }

        /// <summary>
        /// Applies FindOccurrence's matching rules to the active assembly's top-level occurrences,
        /// using the enclosure's stored path of occurrence names. A non-assembly active document or
        /// an empty path gives null.
        /// </summary>
        private ComponentOccurrence GetOccurrence(EnclosureBody enclosure)
        {
            var assemblyDocument = hostingService.McadApplication.ActiveDocument as AssemblyDocument;
            if (assemblyDocument == null)
            {
                return null;
            }

            if (!enclosure.PathToComponent.Any())
            {
                return null;
            }

            foreach (ComponentOccurrence occurance in assemblyDocument.ComponentDefinition.Occurrences)
            {
                if (enclosure.PathToComponent.First() != occurance.Name)
                {
                    continue;
                }

                if (enclosure.PathToComponent.Count == 1)
                {
                    return occurance;
                }

                if (occurance.Definition is AssemblyComponentDefinition)
                {
                    return FindOccurrence(occurance.SubOccurrences, enclosure.PathToComponent.Skip(1).ToList());
                }
            }
            return null;
        }

        /// <summary>
        /// Adds the selected part occurrences of the active assembly as enclosure bodies. It stops
        /// early with a warning when the license feature is not allowed, when no assembly is
        /// active, or when IsEnclosureAddable rejects the assembly.
        /// </summary>
        public void AddEnclosureCommandExecute(bool silent = false)
        {
            if (!serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_EnclosureExchange"))
            {
                var message = LocalizedStrings.OptionIsNotAllowedByLicense;
                errorHandlingService.Logger.Warn(message);
                uiService.ShowUpgradeLicenseUi(new LicenseVm(null, null, false), true);
                return;
            }

            var asmDoc = hostingService.McadApplication.ActiveDocument as AssemblyDocument;
            if (asmDoc == null)
            {
                var message = LocalizedStrings.MessageCannotFindActiveDocument;
                uiService.ShowWarning(message, "");
                errorHandlingService.Logger.Warn(message);
                return;
            }

            if (!IsEnclosureAddable(asmDoc))
            {
                var message = LocalizedStrings.MessageCurrentDocumentIsPCBAssemblyCannotAddToEnclosure;
                uiService.ShowWarning(message, "");
                errorHandlingService.Logger.Warn(message);
                return;
            }

            var selectPart = false;
            var addedPart = false;
            var selectPartBelongsActiveProject = false;

            // Read once before the loop so that new bodies are appended to, and de-duplicated
            // against, the stored list.
            var enclosures = EnclosureModels;
            
            foreach (var selectedObject in asmDoc.SelectSet)
            {
                if (!typeof (ComponentOccurrence).IsInstanceOfType(selectedObject))
                {
                    continue;
                }

                var component = (ComponentOccurrence) selectedObject;

                // Selecting any sub-assembly only sets a flag here. After the loop the whole
                // command aborts, so parts added in the same pass are never written.
                if (component.Definition.Type == ObjectTypeEnum.kAssemblyComponentDefinitionObject)
                {
                    selectPart = true;
                    continue;
                }

                string projectGuid;
                // Parts that sit inside an assembly belonging to the active project are refused as
                // enclosures.
                if (IsManagedComponent(component, out projectGuid) && ActiveProjectContext.ID == projectGuid)
                {
                    selectPartBelongsActiveProject = true;
                    continue;
                }

                var parentInstancesPaths = new List<string>();
                // The stored path is the chain of occurrence names in OccurrencePath, which
                // GetOccurrence later follows down from the top level.
                foreach (ComponentOccurrence occurrence in component.OccurrencePath)
                {
                    parentInstancesPaths.Add(occurrence.Name);
                }

                var newEnclosure = new EnclosureBody
                {
                    Name = component.Name,
                    PathToComponent = parentInstancesPaths,
                    Component = component,
                    Device = asmDoc.DisplayName
                };

                // De-duplication compares whole paths element by element, so the same part
                // selected twice, or already stored, adds nothing.
                if (!enclosures.Any(e => e.PathToComponent.SequenceEqual(newEnclosure.PathToComponent)))
                {
                    enclosures.Add(newEnclosure);
                    addedPart = true;
                }
            }

            if (selectPart)
            {
                var message = LocalizedStrings.Only_part_can_be_chosed_as_enclosure;
                uiService.ShowWarning(message, "");
                errorHandlingService.Logger.Warn(message);
                return;
            }

            if (!addedPart)
            {
                // When nothing new was added, the warning distinguishes parts refused for
                // belonging to the active project from an empty or duplicate-only selection.
                var message = selectPartBelongsActiveProject
                    ? LocalizedStrings.MessageActiveProjectPartsForEnclosureCannotBeSelected
                    : LocalizedStrings.MessagePartsForEnclosureWereNotSelected;
                uiService.ShowWarning(message, "");
                errorHandlingService.Logger.Warn(message);
                return;
            }

            // Writing back through the setter serializes the list into the assembly parameter
            // before listeners are told of the change.
            EnclosureModels = enclosures;
            RaiseEnclosureModelsUpdated(asmDoc.FullFileName);
            
            MessageBox.Show(LocalizedStrings.MessageEnclosureWasUpdatedForPcb, PlatformStrings.ProductName, 
                MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Replaces the current selection with the occurrences that the given enclosures resolve
        /// to. Unresolvable enclosures are skipped, so the resulting selection may be partial or
        /// empty.
        /// </summary>
        public void SelectEnclosure(List<EnclosureBody> enclosures)
        {
            var assemblyDocument = hostingService.McadApplication.ActiveDocument;
            if (assemblyDocument == null)
            {
                return;
            }

            assemblyDocument.SelectSet.Clear();

            var objs = hostingService.McadApplication.TransientObjects.CreateObjectCollection();
            
            foreach (var enclosure in enclosures)
            {
                var occurance = GetOccurrence(enclosure);

                if (occurance == null)
                {
                    continue;
                }

                objs.Add(occurance);
            }

            assemblyDocument.SelectSet.SelectMultiple(objs);
        }

        /// <summary>
        /// Saves the active document with Save2(true) and then closes it with Close(false); with no
        /// active document both calls are skipped, and the method returns true in every case.
        /// </summary>
        public bool CloseActiveDocument()
        {
            hostingService.McadApplication.ActiveDocument?.Save2(true);
            hostingService.McadApplication.ActiveDocument?.Close(false);
            return true;
        }

        public IHarnessDesign GetSavedHarnessDesign(ProjectData project, bool createIfNotExist, bool forceUpdate)
        {
            return new HarnessDesign();
        }

        public void UpdateSavedHarnessDesign(IHarnessDesign design)
        {
        }

        #endregion

        #region Public methods

        public double AdToMcad(long coordsvalue)
        {
            return double.MinValue;   
        }

        public long McadToAd(double value)
        {
            return long.MinValue;
        }

        /// <summary>
        /// Enclosures can be added in a multiboard context, or to any assembly that is not itself a
        /// managed project. A missing activeProjectContext counts as not multiboard.
        /// </summary>
        bool IsEnclosureAddable(AssemblyDocument activeDocument)
        {
            return activeProjectContext?.IsMultiboard == true || activeDocument.IsMultiboardAssembly() || !activeDocument.IsManagedProject();
        }
        #endregion
    }
}

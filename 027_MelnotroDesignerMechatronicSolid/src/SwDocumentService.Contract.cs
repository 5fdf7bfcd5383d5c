using System;
using System.Collections.Generic;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// The members of 021's IDocumentService that SwDocumentService.cs (written for an older form of the contract) does
    /// not hold. This host keeps no enclosure bodies, board areas or harness designs (SwHostingService:
    /// IsHarnessSupported is false), so those lists are empty and the commands on them refuse.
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

        public void AddEnclosureCommandExecute(bool silent = false)
        {
            throw new NotSupportedException("Enclosure bodies are not kept in this host.");
        }

        public bool IsCurrentDeviceEnclosure(EnclosureBody enclosure) => false;

        public void SelectEnclosure(List<EnclosureBody> enclosures)
        {
            throw new NotSupportedException("Enclosure bodies are not kept in this host.");
        }

        public List<EnclosureBody> EnclosureModels
        {
            get => new List<EnclosureBody>();
            set => throw new NotSupportedException("Enclosure bodies are not kept in this host.");
        }

        public void RaiseEnclosureModelsUpdated(string document)
        {
            EnclosureModelsUpdated?.Invoke(this, document);
        }

        /// <summary>There are no enclosure bodies to save (EnclosureModels is always empty).</summary>
        public void SaveEnclouseComponents()
        {
        }

        /// <summary>
        /// Selects the board component with the object's designator in the active board assembly.
        /// </summary>
        public void SelectObject(BoardObject objectToSelect)
        {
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

        /// <summary>This host keeps no board areas.</summary>
        public List<BoardArea> GetBoardAreas(bool includePotentialKeppouts) => new List<BoardArea>();

        /// <summary>No area passed in can match one of this host's (it keeps none): nothing changes.</summary>
        public void UpdateBoardAreas(List<BoardArea> keepouts)
        {
        }

        /// <summary>No area passed in can match one of this host's (it keeps none): nothing changes.</summary>
        public void RemoveBoardAreas(List<BoardArea> keepouts)
        {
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

        /// <summary>The host keeps no harness design (IsHarnessSupported is false): null, as for no saved design.</summary>
        public IHarnessDesign GetSavedHarnessDesign(ProjectData project, bool createIfNotExist, bool forceUpdate) => null;

        public void UpdateSavedHarnessDesign(IHarnessDesign design)
        {
            throw new NotSupportedException("Harness designs are not kept in this host.");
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

/*
 * Implements the add-in's document service, exported through MEF as IDocumentService. It finds
 * Fusion design documents by project id or file path, reads and writes project, board-area and
 * enclosure data held as attributes on those documents, and lists the projects found in an
 * assembly tree. Almost every call into the host is wrapped in MainThreadRunAction, which runs the
 * work synchronously on the WPF dispatcher thread. Edits aimed at a document other than the active
 * one follow a fixed order: OpenDocumentForDeviceContext, apply the change, Save, Close, then
 * DeepRefreshActiveDocument. The static isDeepRefreshingDocument flag is shared by every caller of
 * the static helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using System.Windows.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Design.Harness;
using Melnotro.Designer.Mechatronic.FusionAddIn.Extensions;
using Melnotro.Designer.Mechatronic.FusionAddIn.FusionCollaboration;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.Contracts.Design.Board;
using Application = System.Windows.Application;
using Melnotro.Designer.Mechatronic.Contracts.Harness;
using Melnotro.Designer.Mechatronic.Contracts.UI;
using Melnotro.Designer.Mechatronic.FusionAddIn.Properties;
using Melnotro.Designer.Mechatronic.Plugin.Common.Properties;
using LocalizedStrings = Melnotro.Designer.Mechatronic.Plugin.Common.Properties.LocalizedStrings;
using Melnotro.Designer.Mechatronic.Utils;
using Microsoft.Win32;
using PlatformStrings = Melnotro.Designer.Mechatronic.Contracts.PlatformStrings;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Services
{
    /// <summary>
    /// MEF fills the four [Import] fields after the constructor has run, so instance members that
    /// use projectService, errorHandlingService, uiService or serverConnectionService must not be
    /// called before composition has finished.
    /// </summary>
    [Export(typeof(IDocumentService))]
    internal class DocumentService : IDocumentService, INotifyPropertyChanged
    {
        #region Public events

        /// <summary>
        /// Within this class, PropertyChanged is raised by the two notification setters below, and
        /// each of the other three events is raised only through its matching public Raise method.
        /// </summary>
        public event EventHandler<BoardObject> RequestBoardObjectSelection;
        public event PropertyChangedEventHandler PropertyChanged;
        public event EventHandler<string> CurrentDocumentChanged;
        public event EventHandler<string> EnclosureModelsUpdated;

        #endregion

        #region Services and properties

        [Import]
        private IProjectService projectService;
        
        [Import]
        private IErrorHandlingService errorHandlingService;
        
        [Import]
        private IUiService uiService;

        [Import]
        private IServerConnectionService serverConnectionService;  
        
        /// <summary>
        /// Plain flag exposed through DocumentNotificationsSuspended; nothing in this class reads
        /// it to skip any work.
        /// </summary>
        private bool documentNotificationsSuspended = false;
        /// <summary>
        /// Static re-entry guard for DeepRefreshActiveDocument. It is set only while the refresh
        /// text command runs, so a nested call made during that command returns without starting a
        /// second refresh.
        /// </summary>
        private static bool isDeepRefreshingDocument;

        /// <summary>
        /// The setter raises PropertyChanged only when the value really changes; assigning the
        /// current value returns at once with no notification.
        /// </summary>
        public bool DocumentNotificationsSuspended
        {            
            get { return this.documentNotificationsSuspended; }
            set
            {
                if (this.documentNotificationsSuspended == value)
                {
                    return;
                }

                this.documentNotificationsSuspended = value;

                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(this.DocumentNotificationsSuspended)));
                }
            }
        }

        private bool activeDocNotificationSuspended = false;

        /// <summary>
        /// Works like DocumentNotificationsSuspended: PropertyChanged is raised only on an actual
        /// change of value.
        /// </summary>
        public bool ActiveDocNotificationSuspended
        {
            get { return this.activeDocNotificationSuspended; }
            set
            {
                if (this.activeDocNotificationSuspended == value)
                {
                    return;
                }

                this.activeDocNotificationSuspended = value;

                if (this.PropertyChanged != null)
                {
                    this.PropertyChanged(this, new PropertyChangedEventArgs(nameof(this.ActiveDocNotificationSuspended)));
                }
            }
        }

        #endregion

        #region Service methods

        /// <summary>
        /// Returns the first object in the document whose ComponentParameterType attribute in the
        /// Melnotro group equals "Board". The result is null when no object matches, or when the
        /// first match is not a FusionComponent.
        /// </summary>
        public static FusionComponent FindBoardComponent(FusionDesignDocument designDoc)
        {
            return designDoc.FindObjectsByAttribute(
                AttributesHelper.MelnotroAttributesGroupName,
                AttributesHelper.ComponentParameterType,
                "Board")
                .FirstOrDefault() as FusionComponent;
        }

        /// <summary>
        /// Reads the host's document list on each access rather than caching it, so callers always
        /// see the documents open at that moment.
        /// </summary>
        internal static IList<FusionDesignDocument> Documents => FusionApplication.Get().Documents;

        /// <summary>
        /// Searches the active document first and then, after a deep refresh, every document it
        /// references for a ManagedProjectGuid attribute equal to projectId. It returns null for an
        /// empty id, when nothing is active, or when no document matches.
        /// </summary>
        public static FusionDesignDocument FindDocumentByProjectIdUsingActiveDocument(string projectId)
        {
            if (string.IsNullOrEmpty(projectId))
            {
                return null;
            }

            // The active document is read on the calling thread, but its attributes and references
            // are only read inside the dispatcher call below.
            var active = FusionApplication.Get().ActiveDocument;
            if (active == null)
            {
                return null;
            }

            FusionDesignDocument document = null;
            MainThreadRunAction(() =>
            {
                if (active.GetAttributeValue(
                            AttributesHelper.MelnotroAttributesGroupName,
                            AttributesHelper.ProjectParameterManagedProjectGuid) == projectId)
                {
                    document = active;
                    return;
                }
                
                // The refresh runs only when the active document itself is not the match, so the
                // cheap check against the active document is tried before its reference list is
                // brought up to date.
                DeepRefreshActiveDocument();

                document = active.AllReferencedDocuments.FirstOrDefault(
                    x => x.GetAttributeValue(
                             AttributesHelper.MelnotroAttributesGroupName,
                             AttributesHelper.ProjectParameterManagedProjectGuid) == projectId);
            });
            
            return document;
        }

        /// <summary>
        /// Looks for a document whose DataFile path equals path, trying three places in turn: the
        /// active document, the documents it references (after a deep refresh), and finally every
        /// open document that is valid and visible. A null result means none of these matched.
        /// </summary>
        public static FusionDesignDocument GetDocumentByPath(string path)
        {
            if (string.IsNullOrEmpty(path))
            {
                return null;
            }

            var activeDocument = FusionApplication.Get().ActiveDocument;
            IEnumerable<FusionDesignDocument> foundDocs = null;
            FusionDesignDocument foundDoc = null;
            MainThreadRunAction(() =>
            {
                if (activeDocument?.DataFile?.Path == path)
                {
                    foundDoc = activeDocument;
                    return;
                }
                
                DeepRefreshActiveDocument();

                var document = activeDocument?.AllReferencedDocuments.FirstOrDefault(x => x.DataFile?.Path == path);
                if (document != null)
                {
                    foundDoc = document;
                    return;
                }

                // This is a deferred LINQ query, so Any, Count, First and ToList each enumerate
                // Documents again.
                foundDocs = Documents.Where(x => x.IsValid && x.IsVisible && x.DataFile?.Path == path);
                if (!foundDocs.Any())
                {
                    return;
                }

                // A single match has its references updated and is returned. With several matches,
                // all of them are updated and FindDocumentWithMaxVersion picks one; its first
                // candidate is used when it returns null.
                if (foundDocs.Count() == 1)
                {
                    foundDoc = foundDocs.First();
                    foundDoc.UpdateReferences();
                }
                else
                {
                    foundDocs.ToList().ForEach(x => x.UpdateReferences());
                    
                    document = FindDocumentWithMaxVersion(foundDocs);
                    if (document != null)
                    {
                        foundDoc = document;
                        return;
                    }

                    foundDoc = foundDocs.First();
                }
            });
            return foundDoc;
        }

        /// <summary>
        /// Picks the copy with the highest DataFile version, preferring one that IsUpToDate. For
        /// example, versions 3, 5 and 5, where only the second 5 is up to date, give maxVersion 5,
        /// two candidates, and the up-to-date one is returned. A document with no DataFile counts
        /// as version 0 in the first pass but is dropped from the candidates. Null is returned only
        /// when no document has a DataFile.
        /// </summary>
        private static FusionDesignDocument FindDocumentWithMaxVersion(IEnumerable<FusionDesignDocument> documents)
        {
            var maxVersion = 0;
            foreach (var docObject in documents)
            {
                var version = docObject.DataFile?.VersionNumber ?? 0;
                if (version > maxVersion)
                {
                    maxVersion = version;
                }
            }

            var documentsWithMaxVersion = documents
                .Where(x => x.DataFile != null)
                .Where(x => x.DataFile.VersionNumber >= maxVersion).ToList();
            if (!documentsWithMaxVersion.Any())
            {
                return null;
            }

            // When no candidate is up to date, the first candidate in input order is used.
            var resultDocList = documentsWithMaxVersion
                .Where(x => x.IsUpToDate).ToList();
            if (!resultDocList.Any())
            {
                return documentsWithMaxVersion.First();
            }

            return resultDocList.First();
        }

        /// <summary>
        /// Starts the host's PLM360DeepRefreshDocumentCommand for the active document, but only
        /// when that document is out of date, has at least one product type, is an assembly, and no
        /// refresh is already running. In every other case the call does nothing.
        /// </summary>
        public static void DeepRefreshActiveDocument()
        {
            MainThreadRunAction(() =>
            {
                var activeDocument = FusionApplication.Get().ActiveDocument;
                if (activeDocument != null && !activeDocument.IsUpToDate)
                {
                    if (!activeDocument.ProductTypes.Any())
                    {
                        return;
                    }

                    if (!activeDocument.IsAssemblyDocument)
                    {
                        return;
                    }
                    
                    if (isDeepRefreshingDocument)
                    {
                        return;
                    }

                    MechatronicAddIn.ErrorHandlingService.Logger.Debug(
                        $"Deep refresh for document: {activeDocument.Name}, Product types: {string.Join(",", activeDocument.ProductTypes)}");
                    // The flag is set before the command runs and cleared after it, which assumes
                    // ExecuteTextCommand returns only once the command has been handed off.
                    isDeepRefreshingDocument = true;
                    FusionApplication.ExecuteTextCommand("Commands.Start PLM360DeepRefreshDocumentCommand");
                    isDeepRefreshingDocument = false;
                }
            });
        }

        /// <summary>
        /// Dispatcher.Invoke blocks until the action has finished on the UI thread, and runs it
        /// inline when the caller is already on that thread. That is why the nested calls in this
        /// class, such as DeepRefreshActiveDocument inside another wrapped lambda, run directly and
        /// do not wait on each other.
        /// </summary>
        internal static void MainThreadRunAction(Action action)
        {
            Application.Current.Dispatcher.Invoke(DispatcherPriority.Normal, action);
        }


        /// <summary>
        /// Returns true when designDoc had to be opened as a separate document, with that document
        /// in openedDocument, which may still be null when opening or the save of the active
        /// document failed. Returns false when designDoc is already active.
        /// </summary>
        public static bool CheckForComplexAssemblyAndProcess(FusionDesignDocument designDoc, string saveComplexAssemblyComment,
            bool openDocumentVisibility, out FusionDesignDocument openedDocument)
        {
            var app = FusionApplication.Get();
            var activeDocument = app.ActiveDocument;
            openedDocument = null;

            // Starts as true, so every path except the "already active" one reports that designDoc
            // is to be handled as a separate document.
            bool result = true;
            FusionDesignDocument openedDoc = null;
            MainThreadRunAction(() =>
            {
                // Documents are compared by DataFile path, not by reference. activeDocument and
                // designDoc.DataFile are both used without null checks.
                if (activeDocument.DataFile?.Path == designDoc.DataFile.Path)
                {
                    result = false;
                    return;
                }

                // Unsaved changes to the active document are saved before another document is
                // opened; if that save fails the method returns with result true and opens
                // nothing.
                if (activeDocument.IsModified)
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Debug($"Saving active document document: {activeDocument.Name}");
                    if (!activeDocument.Save(saveComplexAssemblyComment))
                    {
                        MechatronicAddIn.ErrorHandlingService.LogError($"Failed to save document '{activeDocument.Name}'");
                        return;
                    }
                }

                if (openedDoc == null ||
                    (openDocumentVisibility && !openedDoc.IsVisible))
                {
                    MechatronicAddIn.ErrorHandlingService.Logger.Debug($"Opening document: {designDoc.DataFile.Path}");
                    openedDoc = app.OpenDocument(designDoc.DataFile, true);
                }

                if (openedDoc == null)
                {
                    MechatronicAddIn.ErrorHandlingService.LogError($"Failed to open document '{designDoc.DataFile.Path}'");
                }
            });
            // An out parameter cannot be captured by a lambda, so the result is collected in the
            // local openedDoc and copied out once the dispatcher call returns.
            openedDocument = openedDoc;

            return result;
        }

        /// <summary>
        /// Returns the separately opened document when designDoc is not the active one. It returns
        /// null in three cases: designDoc or its DataFile is null, opening or saving failed, or
        /// designDoc is already active. Callers tell these cases apart through isComplexAssembly
        /// and keep using designDoc when that flag is false.
        /// </summary>
        public static FusionDesignDocument OpenDocumentForDeviceContext(
            FusionDesignDocument designDoc,
            string saveComplexAssemblyComment,
            string errorMessage,            
            out bool isComplexAssembly,
            bool openDocumentVisibility = false)
        {
            isComplexAssembly = false;
            if (designDoc?.DataFile == null)
            {
                return null;
            }

            // A true result with a null openedDoc means opening or saving failed; the caller's errorMessage
            // is logged and null is returned.
            isComplexAssembly = CheckForComplexAssemblyAndProcess(designDoc, saveComplexAssemblyComment, openDocumentVisibility, out FusionDesignDocument openedDoc);

            if (isComplexAssembly)
            {
                if (openedDoc == null)
                {
                    MechatronicAddIn.ErrorHandlingService.LogError(errorMessage);
                    return null;
                }

                MechatronicAddIn.ErrorHandlingService.Logger.Debug($"Opened device context document '{openedDoc.Name}'");
                return openedDoc;
            }

            // Reached when designDoc is already active; isComplexAssembly is false, and the caller
            // is expected to work on designDoc directly.
            return null;
        }

        #endregion

        #region Implementation of IDocumentService

        /// <summary>
        /// Returns null when no project is current; otherwise the document comes from
        /// ProjectService.GetDocument for that project.
        /// </summary>
        public FusionDesignDocument GetCurrentDocument()
        {
            return projectService.CurrentProject == null ? null : ProjectService.GetDocument(projectService.CurrentProject);
        }
        
        /// <summary>
        /// Always returns a list, never null: it is empty when there is no current document or when
        /// CollectBoardAreas yields null.
        /// </summary>
        public List<BoardArea> GetBoardAreas(bool includePotentialKeppouts)
        {
            var designDoc = GetCurrentDocument();
            if (designDoc == null)
            {
                return new List<BoardArea>();
            }

            List<BoardArea> areas = null;
            MainThreadRunAction(() =>
            {
                areas = BoardExporter.CollectBoardAreas(designDoc, false, false)?.ToList();
            });
            return areas ?? new List<BoardArea>();
        }

        /// <summary>
        /// Copies keepout properties onto the board-area features of the current project's
        /// document, then saves it. When that document is not the active one, it is opened first,
        /// then closed, and the active document is deep-refreshed afterwards. Input areas whose
        /// Designator matches no existing feature are ignored.
        /// </summary>
        public void UpdateBoardAreas(List<BoardArea> keepouts)
        {
            MainThreadRunAction(() =>
            {
                var designDoc = GetCurrentDocument();
                if (designDoc != null)
                {
                    var activeDocument = FusionApplication.Get().ActiveDocument;
                    
                    FusionDesignDocument openedDoc = OpenDocumentForDeviceContext(designDoc, "Saved before updating the board areas", 
                        "Failed to update board areas", out bool isComplexAssembly);
                    if (isComplexAssembly)
                    {
                        // From here on designDoc refers to the separately opened copy, so the
                        // edits, Save and Close below all act on that copy.
                        designDoc = openedDoc;
                        if (openedDoc == null)
                        {
                            return;
                        }
                    }

                    // When the document has no board component, no areas are changed, but the
                    // document is still saved below.
                    var boardComponent = FindBoardComponent(designDoc);
                    if (boardComponent != null)
                    {
                        // Features are keyed by their designator attribute; ToDictionary throws if
                        // two features share the same designator.
                        var existingKeepouts = boardComponent.GetAllBoardAreaFeatures()
                            .ToDictionary(
                                f => f.GetAttributeValue(
                                        AttributesHelper.MelnotroAttributesGroupName,
                                        AttributesHelper.FeatureParameterDesignator),
                                f => f);

                        foreach (var keepout in keepouts)
                        {
                            var existingKeepoutDesignator = existingKeepouts.Keys.FirstOrDefault(k => k == keepout.Designator);
                            if (existingKeepoutDesignator != null)
                            {
                                existingKeepouts[existingKeepoutDesignator].SetKeepoutProperties(keepout);
                            }
                        }
                    }

                    // The name is captured before Close so that the log lines after closing can
                    // still report it.
                    var documentName = designDoc.Name;
                    errorHandlingService.Logger.Debug($"Saving document: '{documentName}'");
                    if (!designDoc.Save("Updated board areas"))
                    {
                        errorHandlingService.LogError($"Failed to save document: '{documentName}'");
                    }
                    
                    // Only a document opened by OpenDocumentForDeviceContext is closed; the active
                    // document is never closed here. The deep refresh then brings the active
                    // assembly up to date with the saved copy.
                    if (isComplexAssembly)
                    {
                        errorHandlingService.Logger.Debug($"Closing document: {documentName}");
                        if (!designDoc.Close())
                        {
                            errorHandlingService.LogError($"Failed to close document: '{documentName}'");
                        }

                        DeepRefreshActiveDocument();
                    }
                }
                else
                {
                    errorHandlingService.LogError("Cannot find document for current project");
                }
            });
        }

        /// <summary>
        /// Follows the same open, edit, save, close and refresh order as UpdateBoardAreas, but
        /// calls ResetKeepoutProperties on each matching feature instead of SetKeepoutProperties.
        /// </summary>
        public void RemoveBoardAreas(List<BoardArea> keepouts)
        {
            MainThreadRunAction(() =>
            {
                var designDoc = GetCurrentDocument();
                if (designDoc != null)
                {
                    var activeDocument = FusionApplication.Get().ActiveDocument;
                    
                    FusionDesignDocument openedDoc = OpenDocumentForDeviceContext(designDoc, "Saved before removing the board areas",
                    "Failed to remove board areas", out bool isComplexAssembly);
                    if (isComplexAssembly)
                    {
                        designDoc = openedDoc;
                        if (openedDoc == null)
                        {
                            return;
                        }
                    }

                    var boardComponent = FindBoardComponent(designDoc);
                    if (boardComponent != null)
                    {
                        var existingKeepouts = boardComponent.GetAllBoardAreaFeatures()
                            .ToDictionary(
                                f => f.GetAttributeValue(
                                    AttributesHelper.MelnotroAttributesGroupName,
                                    AttributesHelper.FeatureParameterDesignator),
                                f => f);

                        foreach (var keepout in keepouts)
                        {
                            var existingKeepoutDesignator = existingKeepouts.Keys.FirstOrDefault(k => k == keepout.Designator);
                            if (existingKeepoutDesignator != null)
                            {
                                // Matching is by Designator alone. An area whose designator is not
                                // present on the board component is skipped without any message.
                                existingKeepouts[existingKeepoutDesignator].ResetKeepoutProperties(keepout);
                            }
                        }
                    }

                    var documentName = designDoc.Name;
                    errorHandlingService.Logger.Debug($"Saving document: '{documentName}'");
                    if (!designDoc.Save("Removed board areas"))
                    {
                        errorHandlingService.LogError($"Failed to save document: '{documentName}'");
                    }
                    
                    if (isComplexAssembly)
                    {
                        errorHandlingService.Logger.Debug($"Closing document: {documentName}");
                        if (!designDoc.Close())
                        {
                            errorHandlingService.LogError($"Failed to close document: '{documentName}'");
                        }

                        DeepRefreshActiveDocument();
                    }
                }
                else
                {
                    errorHandlingService.LogError("Cannot find document for current project");
                }
            });
        }

        /// <summary>
        /// Returns early when there is no current document or no board component; the keepout
        /// lookup below is by Designator.
        /// </summary>
        public void SelectObject(BoardObject objectToSelect)
        {
            var designDoc = GetCurrentDocument();
            if (designDoc == null) 
            {
                return;
            }

            MainThreadRunAction(() =>
            {
                var boardComponent = FindBoardComponent(designDoc);
                if (boardComponent == null)
                {
                    return;
                }

                if (objectToSelect is BoardArea keepout)
                {
                    var existingKeepout = boardComponent.GetAllBoardAreaFeatures()
                        .ToDictionary(
                            f => f.GetAttributeValue(
                                AttributesHelper.MelnotroAttributesGroupName,
                                AttributesHelper.FeatureParameterDesignator),
                            f => f)
                        .FirstOrDefault(k => k.Key == keepout.Designator);
                }
            });
        }

        /// <summary>
        /// Reads the VariantName attribute from the current project's document on the UI thread; it
        /// returns null when there is no current document or the attribute is absent.
        /// </summary>
        public string ActiveProjectVariantName
        {
            get
            {
                var designDoc = GetCurrentDocument();
                string variantName = null;
                MainThreadRunAction(() =>
                {
                    if (designDoc != null)
                    {
                        variantName = designDoc.GetAttributeValue(
                            AttributesHelper.MelnotroAttributesGroupName,
                            AttributesHelper.ProjectParameterVariantName);
                    }
                });
                return variantName;
            }
            set
            {
            }
        }

        public bool IsMultiRegionBoardOpened => false;

        public bool SupportsCommandBar => true;

        private DocumentProjectData activeProjectContext;
        
        /// <summary>
        /// The setter compares by reference, so assigning a different object with equal contents
        /// still passes ProjectAssemblyId (a file path) to the project service. Assigning null
        /// passes a null path.
        /// </summary>
        public DocumentProjectData ActiveProjectContext
        {
            get => activeProjectContext;
            set
            {
                if (ReferenceEquals(activeProjectContext, value))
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

        /// <summary>
        /// Returns true only when the enclosure's Device equals the active document's name,
        /// ignoring case. A null enclosure, an empty Device or no active document gives false.
        /// </summary>
        public bool IsCurrentDeviceEnclosure(EnclosureBody enclosure)
        {
            var designDoc = FusionApplication.Get()?.ActiveDocument;
            if (designDoc == null)
            {
                return false;
            }

            var owner = enclosure?.Device;
            if (string.IsNullOrEmpty(owner))
            {
                return false;
            }

            return owner.Equals(designDoc.Name, StringComparison.OrdinalIgnoreCase);
        }

        public bool HasAssemblyDocumentOpened => false;

        public string ActiveMultiboardProjectId
        {
            get => string.Empty;
            set { }
        }

        #region Enclosures
        /// <summary>
        /// Each read deserializes a fresh list from the document attribute. Changes made to a
        /// returned list are therefore kept only if the whole list is assigned back through the
        /// setter.
        /// </summary>
        public List<EnclosureBody> EnclosureModels
        {
            get
            {
                // This empty list is what the getter returns when there is no current document.
                List<EnclosureBody> enclosures = new List<EnclosureBody>();
                MainThreadRunAction(() =>
                {
                    var designDoc = GetCurrentDocument();
                    if (designDoc != null)
                    {
                        string serializedEnclosures = designDoc.GetAttributeValue(
                            AttributesHelper.MelnotroSerializedComponentsGroupName,
                            AttributesHelper.ProjectParameterManagedProjectGuid);

                        // The list is stored as one serialized string under the Melnotro
                        // serialized-components group, keyed by
                        // ProjectParameterManagedProjectGuid.
                        enclosures = EnclosureUtils.DeserializeFromString(serializedEnclosures, MechatronicAddIn.ErrorHandlingService);
                        foreach (var enclosure in enclosures)
                        {
                            // Live components are attached again on each read by matching stored
                            // paths in the active document; GetOccurrence leaves Component null
                            // when the enclosure belongs to another document.
                            enclosure.Component = GetOccurrence(enclosure);
                        }
                    }
                });

                return enclosures;
            }

            // Writes the whole list back to the current project's document in one attribute,
            // following the same open, save, close and refresh order as the board-area updates.
            set
            {
                MainThreadRunAction(() =>
                {
                    var designDoc = GetCurrentDocument();
                    if (designDoc != null)
                    {
                        var app = FusionApplication.Get();
                        // Kept so that, after a separately opened copy has been closed, the
                        // project service can be pointed back at the original document's path.
                        var originalDocument = designDoc;
                        FusionDesignDocument openedDoc = OpenDocumentForDeviceContext(designDoc, "Saved before updating enclosures",
                            "Failed to update enclosures", out bool isComplexAssembly);
                        if (isComplexAssembly)
                        {
                            designDoc = openedDoc;
                            if (openedDoc == null)
                            {
                                return;
                            }
                        }
                        
                        // Duplicate names are resolved in the passed list before serialization, so
                        // the caller's objects may be changed by this assignment.
                        EnclosureUtils.ResolveNamesDuplication(value);
                        var serializedEnclosures = EnclosureUtils.SerializeToString(value);

                        designDoc.SetAttribute(
                            AttributesHelper.MelnotroSerializedComponentsGroupName,
                            AttributesHelper.ProjectParameterManagedProjectGuid,
                            serializedEnclosures);
                        var documentName = designDoc.Name;
                        errorHandlingService.Logger.Debug($"Saved document: '{documentName}'");
                        if (!designDoc.Save("Saved the enclosures"))
                        {
                            errorHandlingService.LogError($"Failed to save document: '{documentName}'");
                        }

                        if (isComplexAssembly)
                        {
                            errorHandlingService.Logger.Debug($"Closing document: {documentName}");
                            if (!designDoc.Close())
                            {
                                errorHandlingService.LogError($"Failed to close document: '{documentName}'");
                            }

                            DeepRefreshActiveDocument();
                        }
                        
                        // Runs whether or not the document was opened separately, re-selecting the
                        // original document after the save.
                        projectService.SetCurrentDocument(originalDocument.DataFile.Path);
                    }
                    else
                    {
                        errorHandlingService.LogError("Cannot find document for current project");
                    }
                });
            }
        }

        /// <summary>
        /// True whenever the host has any active document; the kind of document is not checked.
        /// </summary>
        public bool IsActiveDocumentSupported
        {
            get => FusionApplication.Get()?.ActiveDocument != null;
        }

        /// <summary>
        /// Unlike most members, this getter and setter touch the active document on the calling
        /// thread, without going through MainThreadRunAction. When nothing is active, the getter
        /// returns null and the setter does nothing.
        /// </summary>
        public string ActiveDocumentProjectId
        {
            get
            {
                var designDoc = FusionApplication.Get().ActiveDocument;
                if (designDoc == null)
                {
                    return null;
                }

                return designDoc.GetAttributeValue(
                    AttributesHelper.MelnotroAttributesGroupName,
                    AttributesHelper.ProjectParameterManagedProjectGuid);
            }
            set
            {
                var designDoc = FusionApplication.Get().ActiveDocument;
                if (designDoc != null)
                {
                    designDoc.SetAttribute(
                        AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.ProjectParameterManagedProjectGuid, value);
                }
            }
        }

        public void RaiseEnclosureModelsUpdated(string document)
        {
            EnclosureModelsUpdated?.Invoke(this, document);
        }
        #endregion Enclosures

        /// <summary>
        /// Forwards the project's full path to the project service; this does nothing when the
        /// import has not been filled.
        /// </summary>
        public void UpdateView(ProjectData project)
        {
            projectService?.SetCurrentDocument(project.ProjectFullPath);
        }

        public void RaiseRequestBoardObjectSelection(BoardObject boardObject)
        {
            RequestBoardObjectSelection?.Invoke(this, boardObject);
        }

        #endregion
        #region Enumerate available projecs


        /// <summary>
        /// Walks a component subtree depth-first. Each component that references a file whose
        /// document carries a ManagedProjectGuid produces one project entry, rooted at
        /// activeDocument, with the component's path as its instance path.
        /// </summary>
        private static List<DocumentProjectData> GetProjects(FusionDesignDocument activeDocument, FusionComponent component)
        {
            var projs = new List<DocumentProjectData>();

            // Components with no referenced file add no entry of their own, but their children are
            // still visited below.
            if (component.ReferencedFile != null)
            {
                var app = FusionApplication.Get();
                var doc = activeDocument
                    .AllReferencedDocuments
                    .FirstOrDefault(x => x.DataFile?.Path == component.ReferencedFile.Path);

                // When the referenced file is not among the active document's referenced
                // documents, the method returns here, so the children of this component are not
                // visited.
                if (doc == null)
                {
                    return projs;
                }

                string projId = doc.GetAttributeValue(
                            AttributesHelper.MelnotroAttributesGroupName,
                            AttributesHelper.ProjectParameterManagedProjectGuid);
                if (!string.IsNullOrEmpty(projId))
                {
                    string projName = doc.GetAttributeValue(
                                                AttributesHelper.MelnotroAttributesGroupName,
                                                AttributesHelper.ProjectParameterManagedProjectName);
                    string variantName = doc.GetAttributeValue(
                        AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.ProjectParameterVariantName);
                    
                    // RootAssembly is always the document the walk started from, while
                    // ProjectAssembly is the referenced document that holds the project
                    // attributes.
                    var proj = new DocumentProjectData
                    {
                        ID = projId,
                        Name = projName,
                        ActiveProjectVariantName = variantName,
                        RootAssembly = activeDocument,
                        RootAssemblyId = activeDocument.DataFile?.Path,
                        ProjectAssembly = doc,
                        ProjectAssemblyId = doc.DataFile?.Path,
                        AssemblyInstancePath = new List<string>
                                        {
                                            component.GetPath()
                                        }
                    };
                    projs.Add(proj);
                }
            }

            // Recursion collects entries from every depth, in depth-first order.
            foreach (var child in component.GetChildComponents())
            {
                projs.AddRange(GetProjects(activeDocument, child));
            }

            return projs;
        }

        //To get available projects, active document or selected document is needed, to allow user to modify board area of other documents.
        internal static List<DocumentProjectData> GetAvailableProjects(FusionDesignDocument document)
        {
            // Builds the project list for a document: first an entry for the document itself when
            // it carries a ManagedProjectGuid, then entries from every component in its tree. A
            // null document gives an empty list.
            var projectList = new List<DocumentProjectData>();

            if (document == null)
            {
                return projectList;
            }
            
            MainThreadRunAction(() =>
            {
                var activeDocument = FusionApplication.Get().ActiveDocument;
                // The active document is brought up to date through the host's deep-refresh
                // command; any other document only has UpdateReferences called on it. This happens
                // before any references are read.
                if (activeDocument == document)
                {
                    DeepRefreshActiveDocument();
                }
                else
                {
                    document.UpdateReferences();
                }

                // The root entry uses the document both as root and as project assembly, and its
                // instance path is just the document name.
                string projId = document.GetAttributeValue(
                                    AttributesHelper.MelnotroAttributesGroupName,
                                    AttributesHelper.ProjectParameterManagedProjectGuid);
                if (!string.IsNullOrEmpty(projId))
                {
                    string projName = document.GetAttributeValue(
                        AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.ProjectParameterManagedProjectName);
                    string variantName = document.GetAttributeValue(
                        AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.ProjectParameterVariantName);

                    var proj = new DocumentProjectData
                    {
                        ID = projId,
                        Name = projName,
                        ActiveProjectVariantName = variantName,
                        RootAssembly = document,
                        RootAssemblyId = document.DataFile?.Path,
                        ProjectAssembly = document,
                        ProjectAssemblyId = document.DataFile?.Path,
                        AssemblyInstancePath = new List<string>
                                    {
                                        document.Name
                                    }
                    };
                    projectList.Add(proj);
                }

                // Components are scanned even when the document has no project id of its own, so
                // an assembly that only contains boards still lists them.
                foreach (var component in document.GetComponents())
                {
                    projectList.AddRange(GetProjects(document, component));
                }
            });
            
            return projectList;
        }

        /// <summary>
        /// Returns an empty list when no project is current, unless forceGetCurrentActiveDocument
        /// is set; in both other cases it lists projects for the active document.
        /// </summary>
        public List<DocumentProjectData> GetAvailableProjects(bool forceGetCurrentActiveDocument = false)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                if (projectService.CurrentProject == null && !forceGetCurrentActiveDocument)
                {
                    return new List<DocumentProjectData>();
                }

                return GetAvailableProjects(FusionApplication.Get().ActiveDocument);
            }
        }

        #endregion Enumerate available projecs

        #region Enclosure command

        /// <summary>
        /// Adds the components selected in the active document to that document's stored enclosure
        /// list. It stops with a warning when nothing is active, the license feature is not
        /// allowed, the active document itself carries a project GUID, or no selected component
        /// qualifies. It returns without saving when every selected part is already stored.
        /// </summary>
        public void AddEnclosureCommandExecute(bool silent = false)
        {
            MainThreadRunAction(() =>
            {
                using (new ScopesLogger(errorHandlingService, false))
                {
                    var app = FusionApplication.Get();
                    var activeDocument = app.ActiveDocument;
                    if (activeDocument == null)
                    {
                        var message = LocalizedStrings.MessageCannotFindActiveDocument;
                        uiService.ShowWarning(message);
                        errorHandlingService.Logger.Warn(message);
                        return;
                    }

                    // The license check runs before any selection is read, so an unlicensed user
                    // sees the upgrade UI even with an empty selection.
                    if (!serverConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_EnclosureExchange"))
                    {
                        var message = LocalizedStrings.OptionIsNotAllowedByLicense;
                        errorHandlingService.Logger.Warn(message);
                        uiService.ShowUpgradeLicenseUi(new LicenseVm());
                        return;
                    }

                    // A ManagedProjectGuid on the active document marks it as a board assembly,
                    // and enclosures are not added to it.
                    var component = activeDocument.GetAttributeValue(
                        AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.ProjectParameterManagedProjectGuid);
                    if (!string.IsNullOrEmpty(component))
                    {
                        var message = LocalizedStrings.MessageCurrentDocumentIsPCBAssemblyCannotAddToEnclosure;
                        uiService.ShowWarning(message);
                        errorHandlingService.Logger.Warn(message);
                        return;
                    }

                    var name = app.ActiveDocument.Name;
                    var selected = new List<EnclosureBody>();
                    // Selected components that carry a ManagedProjectGuid are skipped, so board
                    // components never become enclosure bodies. Each enclosure body that is kept
                    // records the active document's name as its Device.
                    foreach (var selectedComponent in FusionApplication.GetSelectedComponents())
                    {
                        var pcbComponent = selectedComponent.GetAttributeValue(
                        AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.ProjectParameterManagedProjectGuid);
                        if (string.IsNullOrEmpty(pcbComponent))
                        {
                            selected.Add(new EnclosureBody
                            {
                                Name = selectedComponent.GetNameWithoutVersion(),
                                Device = name,
                                PathToComponent = new List<string> { selectedComponent.GetPath() },
                                Component = selectedComponent
                            });
                        }
                    }

                    if (!selected.Any())
                    {
                        var message = LocalizedStrings.MessagePartsForEnclosureWereNotSelected;
                        uiService.ShowWarning(message);
                        errorHandlingService.Logger.Warn(message);
                        return;
                    }

                    // Enclosures are compared by their whole PathToComponent sequence, so a part
                    // already stored is not added twice.
                    var foundPath = EnclosureModels;
                    foreach (var enclosure in selected)
                    {
                        if (!foundPath.Any(c => c.PathToComponent.SequenceEqual(enclosure.PathToComponent)))
                        {
                            foundPath.Add(enclosure);
                        }
                    }

                    // EnclosureModels is read again here and compared by count. For example, with
                    // 2 stored enclosures and 3 selected parts of which 1 is already stored,
                    // foundPath holds 4 against 2, so the list is written. Equal counts mean
                    // nothing new was added, and the method returns without saving.
                    if (EnclosureModels.Count == foundPath.Count)
                    {
                        return;
                    }
                    // Assigning the property runs the full save path of the setter before
                    // listeners are told about the update.
                    EnclosureModels = foundPath;
                    // notify PCB
                    RaiseEnclosureModelsUpdated(activeDocument.DataFile?.Path);

                    // Lets the host process pending events after the save and the notification,
                    // before the optional message box is shown.
                    FusionApplication.DoEvents();

                    if (!silent)
                    {
                        System.Windows.Forms.MessageBox.Show(LocalizedStrings.MessageEnclosureWasUpdatedForPcb,
                            PlatformStrings.ProductName,
                            System.Windows.Forms.MessageBoxButtons.OK,
                            MessageBoxIcon.Information);
                    }
                }
            });
        }

        /// <summary>
        /// Clears the host selection, then selects each enclosure's Component; entries whose
        /// Component is null or not a FusionComponent are skipped.
        /// </summary>
        public void SelectEnclosure(List<EnclosureBody> enclosures)
        {
            MainThreadRunAction(() =>
            {
                FusionApplication.ClearSelection();
                enclosures.Select(x => x.Component as FusionComponent).ToList().ForEach(e => e?.AddToSelect());
            });
        }

        #endregion Enclosures

        #region Private methods

        /// <summary>
        /// Finds the live component for a stored enclosure in the active document. It returns null
        /// when nothing is active, when the enclosure's Device differs from the active document's
        /// name, or when no component path matches.
        /// </summary>
        private static FusionComponent GetOccurrence(EnclosureBody enclosure)
        {
            var activeDoc = FusionApplication.Get().ActiveDocument;
            if (activeDoc == null || enclosure?.Device != activeDoc.Name)
            {
                return null;
            }

            // Only the first stored path entry is used for the search; an empty PathToComponent
            // gives null, and FindEnclosureComponent then returns null for every component.
            var path = enclosure.PathToComponent.FirstOrDefault();
            foreach (var component in activeDoc.GetComponents())
            {
                var found = FindEnclosureComponent(component, path);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        /// <summary>
        /// Depth-first search for the component whose GetPath equals enclosurePathToComponent; it
        /// returns the first match, or null.
        /// </summary>
        private static FusionComponent FindEnclosureComponent(FusionComponent component, string enclosurePathToComponent)
        {
            if (component == null || string.IsNullOrEmpty(enclosurePathToComponent))
            {
                return null;
            }

            // The starting component matches only when it also has no ManagedProjectGuid, which
            // keeps board components from being returned as enclosures.
            if (component.GetPath() == enclosurePathToComponent &&
                string.IsNullOrEmpty(component.GetAttributeValue(
                        AttributesHelper.MelnotroAttributesGroupName,
                        AttributesHelper.ProjectParameterManagedProjectGuid)))
            {
                return component;
            }

            // Direct children are matched by path alone, without the ManagedProjectGuid check
            // applied to the starting component; deeper levels are reached through the recursive
            // call.
            foreach (var child in component.GetChildComponents())
            {
                if (child.GetPath() == enclosurePathToComponent)
                {
                    return child;
                }

                var found = FindEnclosureComponent(child, enclosurePathToComponent);
                if (found != null)
                {
                    return found;
                }
            }

            return null;
        }

        #endregion Private methods
        #region IDocumentService on different platforms

        /// <summary>
        /// Returns false when there is no active document; otherwise it returns whatever the host's
        /// Close reports.
        /// </summary>
        public bool CloseActiveDocument()
        {
            return FusionApplication.Get().ActiveDocument?.Close() ?? false;
        }

        public IHarnessDesign GetSavedHarnessDesign(ProjectData project, bool createIfNotExist, bool forceUpdate)
        {
            return new HarnessDesign();
        }

       
        public void UpdateSavedHarnessDesign(IHarnessDesign design)
        {
        }

        public double AdToMcad(long coordsvalue)
        {
            return double.MinValue;
        }

        public long McadToAd(double value)
        {
            return int.MinValue;
        }

        public void SaveEnclouseComponents()
        {
            
        }

        #endregion
    }
}

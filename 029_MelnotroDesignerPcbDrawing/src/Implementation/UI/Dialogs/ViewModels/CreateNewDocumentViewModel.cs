/*
 * View model for a dialog that gathers the settings for a new drawing document. The user picks a
 * template, a workspace project, a source document from that project and four layer groups, and
 * Apply packs these into a DocumentCreationSettings stored in Result. Initialize loads the
 * templates through a service callback, then the projects and the layer groups. When the project
 * view's current item changes, the handler recomputes documentKind, refilters the templates and
 * reloads the documents. That shared documentKind also decides which templates are shown, which
 * source documents are listed, the new file's extension, HasLayers and whether Apply is allowed.
 */
using Melnotro.Controls.Wpf;
using Melnotro.Designer.PcbDrawing.Contracts;
using Melnotro.Designer.PcbDrawing.Implementation.Extensions;
using Melnotro.Designer.PcbDrawing.Interfaces.Board;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Data;
using System.Windows.Input;
using ICommand = System.Windows.Input.ICommand;
using System.Windows;
using DXP;
using System.ComponentModel.Composition;
using Melnotro.Designer.PcbDrawing.Interfaces.Data;

namespace Melnotro.Designer.PcbDrawing.Implementation.UI.Dialogs.ViewModels
{
    public class CreateNewDocumentViewModel : BaseDialogViewModel<DocumentCreationSettings>
    {
        #region Dependencies

        /// <summary>
        /// MEF-imported services stay null until composition fills them, so the constructor avoids
        /// them and only Initialize and the commands call them.
        /// </summary>
        [Import]
        private ITemplateService templateService;

        [Import]
        private IBoardDiscoveryService boardDiscoveryService;

        [Import]
        private IHostingInteractionService hostingInteractionService;

        [Import]
        private IDrawingDocumentUiService drawingDocumentUiService;

        #endregion Dependencies

        /// <summary>
        /// Last array handed back by the template service; it stays null until that callback runs,
        /// and until then UpdateTemplateViews returns without touching the list.
        /// </summary>
        private TemplateContainer[] templates;

        public CreateNewDocumentViewModel()
        {
            // Result is non-null from the start; ApplyCommandExecute replaces it with the
            // filled-in settings.
            Result = new DocumentCreationSettings();

            templateItems = new ObservableCollectionEx<TemplateItemViewModel>();
            // Each list is exposed as the default collection view of its observable collection,
            // and CanApplyCommandExecute tests the CurrentItem of these views.
            Templates = CollectionViewSource.GetDefaultView(templateItems);

            projectItems = new ObservableCollectionEx<ProjectItemViewModel>();
            Projects = CollectionViewSource.GetDefaultView(projectItems);
            // A project change cascades here into a new document kind, a new template filter and a
            // new document list.
            Projects.CurrentChanged += Projects_CurrentChanged;

            documentItems = new ObservableCollectionEx<DocumentItemViewModel>();
            Documents = CollectionViewSource.GetDefaultView(documentItems);

            layerGroupViewModels = new ObservableCollectionEx<LayerGroupViewModel>();
            LayerGroups = CollectionViewSource.GetDefaultView(layerGroupViewModels);

            // applyCommand is kept as a RelayCommand so UpdateTemplateViews can call
            // RaiseCanExecuteChanged once templates arrive.
            applyCommand = new RelayCommand<object>(ApplyCommandExecute, CanApplyCommandExecute);
            SelectTemplatesCommand = new RelayCommand<object>(SelectTemplatesCommandExecute, CanSelectTemplatesCommandExecute);
        }

        #region Commands

        private bool CanSelectTemplatesCommandExecute(object obj)
        {
            return true;
        }

        private void SelectTemplatesCommandExecute(object obj)
        {
            // Opens the host's template preferences page, then reloads templates so the list
            // reflects any change made there.
            hostingInteractionService.LaunchCommand("SetupPreferences", "Server=WorkspaceManager|PageName=Templates");
            LoadTemplates();
        }

        private bool CanApplyCommandExecute(object obj)
        {
            // Multi-board documents need GlobalOptions.MbaAvailable(); without it Apply stays
            // disabled whatever is selected.
            if (documentKind.IsMultiBoardDocument() && GlobalOptions.MbaAvailable() == false)
            {
                return false;
            }

            // A template, a project and a document must all be current in their views.
            return Templates.CurrentItem != null
                && Projects.CurrentItem != null
                && Documents.CurrentItem != null;
        }

        private void ApplyCommandExecute(object obj)
        {
            var project = SelectedProject.Project;
            // The source document's name gives the base name, made unique for the project and for
            // open drawings; see GetNewDraftsmanDocumentName.
            var documentName = GetNewDraftsmanDocumentName(project, SelectedDocument.DocumentName, documentKind);

            // The four layer flags are copied even when HasLayers is false, so they keep whatever
            // the shared layer group objects hold.
            Result = new DocumentCreationSettings
            {
                DocumentName = documentName,
                // The workspace objects implement both the DXP and the EDP interfaces.
                ParentProject = project as EDP.IDMObject,
                UseSignalLayers = signalLayerGroupViewModel.IsSelected,
                UseMaskLayers = maskLayerGroupViewModel.IsSelected,
                UsePastelLayers = pasteLayerGroupViewModel.IsSelected,
                UseSilkLayers = silkLayerGroupViewModel.IsSelected,
                SourceDocument = SelectedDocument.Document as EDP.IDocument,
                TemplateLocation = SelectedTemplate.Location,
                TemplateFileName = SelectedTemplate.FileName,
                DocumentKind = documentKind,
            };

            // The callback runs after Result is replaced, so it sees the new settings.
            ApplyAction?.Invoke();
        }

        #endregion Commands

        #region Properties

        public override Size DefaultWindowSize => new Size(600, 490);

        public override string HelpTopic => "CreateNewDocumentUi";

        #region Templates

        public ICollectionView Templates { get; }

        public TemplateItemViewModel SelectedTemplate { get; set; }

        #endregion Templates

        #region Projects

        public ICollectionView Projects { get; }

        public ProjectItemViewModel SelectedProject { get; set; }

        #endregion Projects

        #region Documents

        public ICollectionView Documents { get; }

        public DocumentItemViewModel SelectedDocument { get; set; }

        #endregion Documents

        #region LayerGroups

        public ICollectionView LayerGroups { get; }

        private LayerGroupViewModel signalLayerGroupViewModel = new LayerGroupViewModel("Signal/Plane")
        {
            IsSelected = true,
        };

        private LayerGroupViewModel maskLayerGroupViewModel = new LayerGroupViewModel("Mask")
        {
            IsSelected = true,
        };

        private LayerGroupViewModel pasteLayerGroupViewModel = new LayerGroupViewModel("Paste")
        {
            IsSelected = true,
        };

        private LayerGroupViewModel silkLayerGroupViewModel = new LayerGroupViewModel("Silk")
        {
            IsSelected = true,
        };

        /// <summary>
        /// Only regular documents show layer choices; LoadDocuments raises this change because
        /// documentKind changes with the project.
        /// </summary>
        public bool HasLayers => documentKind == DrawingDocumentKind.RegularDocument;

        #endregion LayerGroups

        #endregion Properties

        #region Methods

        private void LoadDocuments()
        {
            // Change notifications are held back while the list is rebuilt; Clear plus many Adds
            // would otherwise each raise an event.
            using (documentItems.DeclareSuppressChangeEventsBlock())
            {
                documentItems.Clear();

                if (SelectedProject != null)
                {
                    // A project item with a null Project is the placeholder from LoadProjects; one
                    // empty DocumentContainer keeps the document list from being empty. If
                    // SelectedProject itself is null, the list stays empty and Apply is disabled.
                    if (SelectedProject.Project == null)
                    {
                        documentItems.Add(new DocumentItemViewModel(new DocumentContainer()));
                    }
                    else
                    {
                        // Only documents of the source kind matching the current drawing kind are
                        // listed.
                        var documents = boardDiscoveryService.GetWorspaceProjectDocuments(SelectedProject.Project, documentKind.GetSourceDocumentKind());
                        foreach (var document in documents)
                        {
                            documentItems.Add(new DocumentItemViewModel(document));
                        }
                    }
                }
            }

            // The first document, or null for an empty list, becomes the selection.
            SelectedDocument = documentItems.FirstOrDefault();
            OnPropertyChanged(nameof(SelectedDocument));

            OnPropertyChanged(nameof(HasLayers));
        }

        private void UpdateTemplateViews()
        {
            if (templates == null)
            {
                return;
            }

            bool hasUserDefined = false;

            using (templateItems.DeclareSuppressChangeEventsBlock())
            {
                templateItems.Clear();

                // A template is kept if it matches documentKind or is a default one, then sorted
                // by location and then by name.
                var items = templates.Where(x => x.Kind == documentKind || x.IsDefault)
                    .Select(t => new TemplateItemViewModel(t))
                    .OrderBy(t => t.Location)
                    .ThenBy(t => t.TemplateName).ToList();

                // Templates are grouped by location only when both server and local templates are
                // present (the two kinds the location enum has). With one location there would be
                // nothing to group.
                hasUserDefined = items.Any(t => t.Location == TemplateLocation.Local)
                    && items.Any(t => t.Location == TemplateLocation.Server);

                templateItems.AddRange(items);
            }

            // Grouping is reset on every refresh, so a grouping from a previous project does not
            // remain when only one location is left.
            Templates.GroupDescriptions.Clear();

            if (hasUserDefined)
            {
                Templates.GroupDescriptions.Add(new PropertyGroupDescription(nameof(TemplateItemViewModel.Location)));
            }

            // The first listed template is selected, or null when the filter leaves none.
            SelectedTemplate = templateItems.FirstOrDefault();
            OnPropertyChanged(nameof(SelectedTemplate));

            // Apply's state depends on the template selection, which just changed.
            applyCommand.RaiseCanExecuteChanged();
        }

        /// <summary>
        /// Callback passed to GetTemplates; it stores the array so later project changes can
        /// refilter without reloading.
        /// </summary>
        private void HadleLoadTemplateFinished(TemplateContainer[] templates)
        {
            this.templates = templates;
            UpdateTemplateViews();
        }

        private void LoadTemplates()
        {
            templateService.GetTemplates(HadleLoadTemplateFinished);
        }

        private void LoadProjects()
        {
            using (projectItems.DeclareSuppressChangeEventsBlock())
            {
                projectItems.Clear();

                foreach (var item in boardDiscoveryService.GetWorkspaceProjects())
                {
                    projectItems.Add(new ProjectItemViewModel(item));
                }

                // With no workspace projects, one placeholder with an empty ProjectContainer is
                // added, so projectItems is never empty after this block.
                if (projectItems.Count == 0)
                {
                    projectItems.Add(new ProjectItemViewModel(new ProjectContainer()));
                }
            }

            var focusedProjectName = boardDiscoveryService.GetFocusedWorkspaceProject()?.Project?.DM_ProjectFileName();
            // The focused project is matched by project file name. If nothing is focused,
            // focusedProjectName is null and a placeholder item with a null Project matches.
            // First() is used otherwise and cannot throw because the list always has at least one
            // item.
            SelectedProject = projectItems.FirstOrDefault(p => p.Project?.DM_ProjectFileName() == focusedProjectName) ?? projectItems.First();

            OnPropertyChanged(nameof(SelectedProject));
        }

        private void LoadLayerGroups()
        {
            using (layerGroupViewModels.DeclareSuppressChangeEventsBlock())
            {
                layerGroupViewModels.Clear();
                // The same four instances are added each time, so their IsSelected values carry
                // over and are what Apply reads.
                layerGroupViewModels.Add(signalLayerGroupViewModel);
                layerGroupViewModels.Add(maskLayerGroupViewModel);
                layerGroupViewModels.Add(pasteLayerGroupViewModel);
                layerGroupViewModels.Add(silkLayerGroupViewModel);
            }
        }

        private string GetExtByProjectType(DrawingDocumentKind kind)
        {
            // Harness and multi-board kinds have their own extensions; every other kind, including
            // RegularDocument, gets ".PCBDwf".
            switch (kind)
            {
                case DrawingDocumentKind.HarnessDocument:
                    return ".HarDwf";

                case DrawingDocumentKind.MultiBoardDocument:
                    return ".MbDwf";

                default:
                    return ".PCBDwf";
            }
        }

        /// <summary>
        /// Builds a file name that is unused both in the project and among open drawing documents.
        /// For "Board1.PcbDoc" with a regular kind, it first tries "Board1.PCBDwf". If that name is
        /// taken, the next pass tries "Board1_1.PCBDwf", then "Board1_2.PCBDwf", and so on.
        /// </summary>
        private string GetNewDraftsmanDocumentName(IDXPProject project, string fileName, DrawingDocumentKind kind)
        {
            var fileExt = GetExtByProjectType(kind);
            var documentNameWithoutExt = System.IO.Path.GetFileNameWithoutExtension(fileName);
            var documentNameWithExt = documentNameWithoutExt + fileExt;

            for (int i = 1; i < int.MaxValue; i++)
            {
                // On pass i, the candidate checked is the one set on pass i-1; the unsuffixed name
                // is checked on pass 1.
                if (boardDiscoveryService.IsFileNameExistsInProject(project, documentNameWithExt))
                {
                    documentNameWithExt = $"{documentNameWithoutExt}_{i}{fileExt}";
                    continue;
                }

                if (drawingDocumentUiService.FindDocumentUiByFileName(documentNameWithExt) != null)
                {
                    documentNameWithExt = $"{documentNameWithoutExt}_{i}{fileExt}";
                    continue;
                }

                return documentNameWithExt;
            }

            // Reached only when every pass of the loop found its candidate taken.
            return documentNameWithExt;
        }

        #region HandleEvents

        private void Projects_CurrentChanged(object sender, EventArgs e)
        {
            // With no selected project or no Project object, the default enum value is used. This
            // must be set first because the template filter and document lookup below both read
            // it.
            documentKind = SelectedProject?.Project?.GetDrawingDocumentKind() ?? default(DrawingDocumentKind);

            UpdateTemplateViews();

            LoadDocuments();

            // Moves the document view's current item to the first document so CanApply sees it.
            Documents.MoveCurrentToFirst();
        }

        #endregion HandleEvents

        #region BaseDialogViewModel

        /// <summary>
        /// Templates are requested before projects exist, so UpdateTemplateViews may filter with
        /// the initial documentKind. The project change handler refilters later.
        /// </summary>
        public override void Initialize()
        {
            LoadTemplates();
            LoadProjects();
            LoadLayerGroups();
        }

        public override void Dispose()
        {
        }

        #endregion BaseDialogViewModel

        #region Private Fields

        // options
        private DrawingDocumentKind documentKind;

        // items
        private ObservableCollectionEx<TemplateItemViewModel> templateItems;

        private ObservableCollectionEx<ProjectItemViewModel> projectItems;

        private ObservableCollectionEx<DocumentItemViewModel> documentItems;

        private ObservableCollectionEx<LayerGroupViewModel> layerGroupViewModels;

        // commands
        private RelayCommand<object> applyCommand;

        #endregion Private Fields

        #region Public Commands

        /// <summary>
        /// Exposed as ICommand, while the RelayCommand field remains available for raising
        /// CanExecuteChanged.
        /// </summary>
        public ICommand ApplyCommand => applyCommand;

        public ICommand SelectTemplatesCommand { get; }

        #endregion Public Commands

        #endregion Methods
    }

    #region DrillSymbolConfiguration

    /// <summary>
    /// Holds a drill table logic value, given to the constructor and exposed read-only.
    /// </summary>
    public class DrillSymbolConfiguration
    {
        public DrillSymbolConfiguration(Interfaces.Data.Document.Board.DrillTable.DrillTableLogic logic)
        {
            Logic = logic;
        }

        public Interfaces.Data.Document.Board.DrillTable.DrillTableLogic Logic { get; }
    }

    #endregion DrillSymbolConfiguration
}

/*
 * Backs a dialog for picking a project from a server, listing projects as DataGrid rows,
 * optionally inside a folder tree. The constructor only stores the services; Initialize must run
 * next, because it supplies the dispatcher and grid, builds the filtered and sorted view, and
 * starts the first load. LoadProjects runs on the thread pool: it fetches the projects and, when
 * folders are shown, fetches the folders and links them into a tree at the same time. It then
 * hands off to UpdateView, which rebuilds the Projects collection on the dispatcher thread. Moving
 * through folders and toggling ShowFolders rebuild the list the same way, and the Filter text only
 * refreshes the view.
 */
using Melnotro.Designer.MelnotroShared;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Resources;
using Melnotro.Designer.Mechatronic.Data;
using Melnotro.Designer.Mechatronic.Plugin.Common.SDK;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.Util;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;

namespace Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels
{
    public class ProjectsBrowserViewModel : ViewModelBase, IAbstractVM, INotifyPropertyChanged, IWithIUiService
    {
        /// <summary>
        /// Compared with FolderData.FolderTypeGUID: a root folder is listed only if at least one
        /// folder below it has this type.
        /// </summary>
        public const string ProjectCatalog = "7676A6A2-E325-4EA2-A627-200B29ED7DB5";
        /// <summary>
        /// Folders of this type are never shown as folders; instead, their GUIDs are matched
        /// against project IDs to decide which projects appear inside the current folder.
        /// </summary>
        public const string Project = "9A7DAAEA-CA99-43D5-B8B4-FCAB074F82AD";
        /// <summary>
        /// HRID of the synthetic "go up" entry that UpdateView puts first inside any folder; it is
        /// also used to find that entry when choosing a default selection.
        /// </summary>
        public const string FolderUpHrid = "..";

        private ICollectionView filteredView;
        public ObservableCollection<ItemViewModel> Projects { get; } = new ObservableCollection<ItemViewModel>();
        /// <summary>
        /// Holds the task for the most recent load; a new load replaces it without waiting for the
        /// previous one.
        /// </summary>
        private Task loadProjectsTask;

        private IProjectService projectService;
        private IRepositoryService repositoryService;
        private ServerConnectionData connection;
        private IDesignImportService designImportService;
        private IErrorHandlingService errorHandlingService;
        private readonly IAnalyticsService analyticsService;
        private Dispatcher dispatcher;
        private DataGrid projectsDataGrid;

        private ItemViewModel selectedProject;
        public ItemViewModel SelectedItem
        {
            get => selectedProject;
            // Raises change notifications for every property derived from the selection, then
            // recomputes the license flag, so bindings on those properties stay in step with the
            // grid.
            set
            {
                selectedProject = value;
                OnPropertyChanged("SelectedItem");
                OnPropertyChanged("ProjectSelected");
                OnPropertyChanged("IsValidProjectSelected");
                OnPropertyChanged(nameof(SelectedProject));
                OnPropertyChanged(nameof(ItemSelected));
                IsSelectedProjectBlockedByLicense = selectedProject is ProjectViewModel pvm && pvm.BlockedByLicense;
            }
        }

        private bool isSelectedProjectBlockedByLicense;
        public bool IsSelectedProjectBlockedByLicense
        {
            get => isSelectedProjectBlockedByLicense;
            set => SetProperty(ref isSelectedProjectBlockedByLicense, value);
        }

        public bool SortAscending { get; set; }
        private bool loading;
        private bool isMultiboard;

        /// <summary>
        /// Created once per view model; its token goes to every ProjectViewModel built in
        /// UpdateView, so cancelling it reaches all of them.
        /// </summary>
        private CancellationTokenSource cancellationTokenSource = new CancellationTokenSource();

        public bool IsOnPermiseServer => connection.IsOnPermiseServer;
        public bool IsOnMelnotroServer => !IsOnPermiseServer;

        public ProjectViewModel SelectedProject => selectedProject as ProjectViewModel;
        public IErrorHandlingService ErrorHandlingService => errorHandlingService;
        public bool ProjectSelected => SelectedProject != null;

        public bool ItemSelected => SelectedItem != null;

        private string filter;
        private bool showFolders;
        private Window owner;
        private FolderData currentFolder;

        public List<IWorkspaceDefinition> Workspaces { get; set; }
        public int WorkspaceIndex { get; set; }

        public Window Owner => owner;

        public string Filter
        {
            get => filter;
            set
            {
                // An unchanged value returns early, so the view is not refreshed when the text has
                // not changed.
                if (filter == value)
                    return;

                filter = value;
                OnPropertyChanged("Filter");
                // Refresh re-runs the predicate set in Initialize; Filter therefore must not be
                // set before Initialize has created filteredView.
                filteredView.Refresh();
            }
        }

        public bool ShowFolders
        {
            get => showFolders;
            set
            {
                if (showFolders == value)
                    return;
                // While a load is running, the change is refused, but the notification is still
                // raised so the bound control reads back the old value and reverts.
                if (loading)
                {
                    OnPropertyChanged("ShowFolders");
                    return;
                }
                showFolders = value;
                OnPropertyChanged("ShowFolders");
                // The list is emptied at once so stale rows are not shown while the thread-pool
                // load rebuilds it.
                Projects.Clear();
                loadProjectsTask = Task.Run(() => LoadProjects());
            }
        }

        public FolderData CurrentFolder
        {
            get => currentFolder;
            set
            {
                // Setting the same folder does nothing, so no rebuild happens.
                if (currentFolder == value)
                    return;

                var prevfolder = currentFolder;
                currentFolder = value;
                OnPropertyChanged("CurrentFolder");
                OnPropertyChanged(nameof(SearchFieldWatermark));
                // Passing the folder being left lets UpdateView select it again: going back from
                // A\B to A makes B, now shown among A's subfolders, the selected row.
                UpdateView(prevfolder);
            }
        }

        public void Back()
        {
            // At the root (null) this does nothing; from a top-level folder, ParentFolder is null,
            // so the view returns to the root list.
            if (CurrentFolder != null)
            {
                CurrentFolder = CurrentFolder.ParentFolder;
            }
        }

        public string Title
        {
            get
            {
                // A WorkspaceIndex of -1 means no workspace is chosen, and the generic title is
                // used.
                if (Workspaces?.Count > 0 && WorkspaceIndex != -1)
                    return string.Format(Properties.LocalizedStrings.SelectProjectFrom0, Workspaces[WorkspaceIndex].Name);
                return Properties.LocalizedStrings.SelectProject;
            }
        }

        public void Refresh()
        {
            // Invoke blocks until the UI work finishes, so the notifications below are raised
            // after the view has been refreshed.
            Dispatcher.Invoke(new Action(() =>
            {
                filteredView.Refresh();
                projectsDataGrid.Focus();
                Keyboard.Focus(projectsDataGrid);
                if (projectsDataGrid.SelectedItems != null && projectsDataGrid.SelectedItems.Count > 0)
                {
                    // UpdateLayout makes the grid generate its row containers first; without it,
                    // ContainerFromItem can return null for the row that was just selected.
                    projectsDataGrid.UpdateLayout();
                    var selectedRow = projectsDataGrid.ItemContainerGenerator.ContainerFromItem(projectsDataGrid.SelectedItems[projectsDataGrid.SelectedItems.Count - 1]) as DataGridRow;
                    if (selectedRow != null && projectsDataGrid.SelectedCells != null && projectsDataGrid.SelectedCells.Count > 0)
                    {
                        // Keyboard focus goes back to the last selected cell, found through its
                        // column index within the row's cells presenter.
                        var cellInfo = projectsDataGrid.SelectedCells[projectsDataGrid.SelectedCells.Count - 1];
                        var cellIndex = projectsDataGrid.Columns.IndexOf(cellInfo.Column);
                        var cell = UiUtils.FindVisualChild<DataGridCellsPresenter>(selectedRow).ItemContainerGenerator.ContainerFromIndex(cellIndex) as DataGridCell;
                        cell?.Focus();
                    }
                }
            }));
            OnPropertyChanged("SelectedItem");
            OnPropertyChanged("IsValidProjectSelected");
        }

        public bool IsValidProjectSelected
        {
            get
            {
                // Only a project row whose CanSelect is true counts as valid; folder rows and a
                // null selection give false.
                if (SelectedItem is ProjectViewModel)
                {
                    return ((ProjectViewModel)SelectedItem)?.CanSelect ?? false;
                }
                return false;
            }
        }

        public bool IsFolderSelected
        {
            get
            {
                return SelectedItem is FolderViewModel;
            }
        }

        public string SearchFieldWatermark
        {
            get
            {
                var path = "";
                var f = currentFolder;
                // Walks from the current folder up to the root, adding each HRID to the front
                // followed by a backslash: inside B under root A, the loop gives "B\" and then
                // "A\B\".
                while (f != null)
                {
                    path = f.HRID + "\\" + path;
                    f = f.ParentFolder;
                }

                // At the root the path stays empty, so the field shows "Search".
                return string.IsNullOrEmpty(path) ? "Search" : path;
            }
        }

        /// <summary>
        /// Raises the validity notification and recomputes the license flag for the current
        /// selection when a project's state changes without the selection itself changing.
        /// </summary>
        public void UpdateProjectValidationState()
        {
            OnPropertyChanged("IsValidProjectSelected");
            IsSelectedProjectBlockedByLicense = selectedProject is ProjectViewModel pvm && pvm.BlockedByLicense;
        }

        public ProjectsBrowserViewModel(ServerConnectionData connection, IProjectService projectService, IRepositoryService repositoryService,
            IDesignImportService designImportService, IErrorHandlingService errorHandlingService, IAnalyticsService analyticsService,
            bool isMultiboard)
        {
            this.analyticsService = analyticsService;
            this.repositoryService = repositoryService;
            this.projectService = projectService;
            this.connection = connection;
            this.designImportService = designImportService;
            this.errorHandlingService = errorHandlingService;
            this.isMultiboard = isMultiboard;
        }

        public void Initialize(Dispatcher dispatcher, DataGrid projectsDataGrid, Window owner)
        {
            this.owner = owner;
            this.dispatcher = dispatcher;
            this.projectsDataGrid = projectsDataGrid;
            filteredView = System.Windows.Data.CollectionViewSource.GetDefaultView(Projects);
            // Project and folder rows pass when the filter is empty or when their Name contains
            // the text, ignoring case; rows of any other type are always hidden, and a row with an
            // empty Name passes only while the filter is empty.
            filteredView.Filter = p =>
            {
                if (p is ProjectViewModel)
                {
                    var pvm = p as ProjectViewModel;
                    var filter = this.Filter;
                    return string.IsNullOrEmpty(filter) || (!string.IsNullOrEmpty(pvm.Name) && pvm.Name.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) != -1);
                }
                if (p is FolderViewModel)
                {
                    var pvm = p as FolderViewModel;
                    var filter = this.Filter;
                    return string.IsNullOrEmpty(filter) || (!string.IsNullOrEmpty(pvm.Name) && pvm.Name.IndexOf(filter, StringComparison.InvariantCultureIgnoreCase) != -1);
                }


                return false;
            };
            projectsDataGrid.ItemsSource = filteredView;
            // Sorting by SortingPriority first keeps the row groups in priority order; within a
            // group, the newest Created value comes first. Both names are resolved as properties
            // on each row.
            filteredView.SortDescriptions.Clear();
            filteredView.SortDescriptions.Add(new SortDescription("SortingPriority", ListSortDirection.Ascending));
            filteredView.SortDescriptions.Add(new SortDescription("Created", ListSortDirection.Descending));

            loadProjectsTask = Task.Run(() => LoadProjects());
        }

        private void InitialiseChildren(List<FolderData> all, FolderData parent)
        {
            // Each call scans the whole list for direct children, so building the tree costs one
            // full scan per folder.
            var folders = all.Where(f => f.ParentFolderGUID == parent.GUID);
            // SubFolders is replaced rather than added to, so running the method again does not
            // duplicate children; ParentFolder links are set so Back and the watermark can walk
            // upward.
            parent.SubFolders = new List<FolderData>();
            foreach (var folder in folders)
            {
                parent.SubFolders.Add(folder);
                folder.ParentFolder = parent;
                InitialiseChildren(all, folder);
            }
        }

        private List<FolderData> GetFlatChildren(List<FolderData> all, FolderData parent)
        {
            var lst = new List<FolderData>();
            // Returns every folder below the parent in post-order, excluding the parent itself:
            // for R with child C and grandchild D, the result is [D, C].
            foreach (var folder in parent.SubFolders)
            {
                lst.AddRange(GetFlatChildren(all, folder));
                lst.Add(folder);
            }
            return lst;
        }

        List<FolderData> allProjectFolders;
        List<FolderData> allFoldersData;

        private void LoadProjects()
        {
            try
            {
            // The try block covers the whole load, so a failure from either service reaches the
            // catch below.
            Loading = true;
            Task loadfolders = null;
            if (ShowFolders)
            {
                // The folder fetch runs alongside the project fetch, and loadfolders.Wait below
                // joins the two before the view is built.
                loadfolders = Task.Run(() =>
                {
                    var all = repositoryService.GetFolders(connection).ToList();
                    allFoldersData = all;
                    var folders = new List<FolderData>();
                    foreach (var root in all.Where(f => string.IsNullOrEmpty(f.ParentFolderGUID)))
                    {
                        InitialiseChildren(all, root);
                        var children = GetFlatChildren(all, root);

                        // A root is kept only if some folder anywhere below it is a catalog; this
                        // is why allProjectFolders holds only root folders.
                        if (children.Any(c => c.FolderTypeGUID == ProjectCatalog))
                        {
                            folders.Add(root);
                        }
                    }

                    if (folders.Any())
                    {
                        allProjectFolders = folders;
                    }
                    else
                    {
                        // An empty list, not null, is stored so that the Any() check in UpdateView
                        // is safe when no catalog exists.
                        allProjectFolders = new List<FolderData>();
                    }
                });
            }

            availableProjects = projectService.GetAvailableProjects(connection, null);
            // The dialog shows either only multiboard projects or only non-multiboard projects,
            // depending on the flag given to the constructor.
            if (isMultiboard)
            {
                availableProjects = availableProjects.Where(p => p.ProjectType == ProjectType.Multiboard).ToArray();
            }
            else
            {
                availableProjects = availableProjects.Where(p => p.ProjectType != ProjectType.Multiboard).ToArray();
            }
            // Wait wraps a failure from the folder task in an AggregateException; GetBaseException
            // in the catch unwraps it to show the inner message.
            loadfolders?.Wait();
            UpdateView();
            }
            catch (Exception ex)
            {
                // The catch runs on a worker thread, so resetting Loading and showing the message
                // are sent to the dispatcher.
                dispatcher.BeginInvoke(new Action(() =>
                {
                    Loading = false;
                    MessageBox.Show(owner, ex.GetBaseException().Message);
                }));
            }
        }

        private ProjectData[] availableProjects;
        private void UpdateView(FolderData foldertoselect = null)
        {
            // Projects is bound to the grid, so the rebuild is queued on the dispatcher and runs
            // after this method returns.
            dispatcher.BeginInvoke(new Action(() =>
            {
                Projects.Clear();

                List<ProjectData> filteredprojects = new List<ProjectData>();

                // Folder mode with no catalog folders falls back to the flat list of all available
                // projects.
                if (ShowFolders && allProjectFolders.Any())
                {
                    List<FolderData> fdToDisplay = new List<FolderData>();
                    if (CurrentFolder == null)
                    {
                        // At the root, only root folders are listed and filteredprojects stays
                        // empty, so no projects appear until a folder is entered.
                        var root = allProjectFolders.Where(f => string.IsNullOrEmpty(f.ParentFolderGUID)).ToList();
                        fdToDisplay = root.ToList();
                    }
                    else
                    {
                        fdToDisplay.Add(new FolderData { HRID = FolderUpHrid, BackFolder = true });
                        fdToDisplay.AddRange(CurrentFolder.SubFolders.Where(f => f.FolderTypeGUID != Project));
                        // A project belongs to the current folder when its ID equals the GUID of a
                        // Project-type folder whose parent is the current folder.
                        var allfolders = allFoldersData.Where(f => f.ParentFolderGUID == currentFolder.GUID && f.FolderTypeGUID == Project).Select(itm => itm.GUID).ToList();
                        filteredprojects = availableProjects.Where(p => { return allfolders.Contains(p.ID); }).ToList();
                    }

                    foreach (var fd in fdToDisplay)
                    {
                        Projects.Add(new FolderViewModel(fd, this));
                    }
                }
                else
                {
                    filteredprojects = availableProjects.ToList();
                }

                foreach (var ap in filteredprojects)
                {
                    Projects.Add(new ProjectViewModel(this, ap, connection, repositoryService, designImportService, projectService, analyticsService, cancellationTokenSource.Token));
                }
                if (ShowFolders)
                {
                    // The folder just left is selected first, matched by Name against its HRID; if
                    // there is none, the "go up" entry is used. At the root that entry does not
                    // exist, so the selection can stay null.
                    if (foldertoselect != null)
                    {
                        SelectedItem = Projects.FirstOrDefault(p => p.IsFolder && p.Name == foldertoselect.HRID);
                    }

                    if (SelectedItem == null)
                    {
                        SelectedItem = Projects.FirstOrDefault(p => p.IsFolder && p.Name == FolderUpHrid);
                    }
                }
                // Loading is cleared only here or in the error path, which lets ShowFolders
                // changes through again.
                Loading = false;
                filteredView.Refresh();
            }));
        }

        public bool IsOk { get; set; }

        public bool Loading
        {
            get => loading;
            set
            {
                // Loaded is derived from the same field, so both notifications are raised on every
                // set.
                loading = value;
                OnPropertyChanged("Loading");
                OnPropertyChanged("Loaded");
            }
        }

        public bool Loaded => !loading;

        public bool ModalResultOK()
        {
            // Cancels the token shared by every ProjectViewModel created so far; the source is not
            // recreated, so later rows get an already cancelled token.
            cancellationTokenSource.Cancel();
            return IsOk;
        }

        public Dispatcher Dispatcher => dispatcher;

        public string LastRevisionHeaderText => "ECAD Push to Open";

        public IUiService IUiService { get; set; }
    }

    /// <summary>
    /// Base for grid rows. SortingPriority and Created drive the sort set in Initialize, Name is
    /// matched by the text filter and by folder reselection, and IsFolder tells folder rows apart
    /// when a default selection is chosen.
    /// </summary>
    public abstract class ItemViewModel : ViewModelBase
    {
        public abstract string Name { get; }
        public abstract string NameForSort { get; }
        public abstract string Author { get; }

        public abstract DateTime Created { get; }
        public abstract DateTime CreatedForSort { get; }

        public abstract DateTime LastModified { get; }

        public abstract string Description { get; }

        public abstract bool IsProject { get; }

        public abstract bool IsFolder { get; }

        public abstract bool IsProjectPreview { get; }
        public abstract bool HasDate { get; }

        public abstract int SortingPriority { get; }

    }

}

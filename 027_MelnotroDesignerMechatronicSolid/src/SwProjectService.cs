/*
 * Tracks which managed project the active SOLIDWORKS assembly belongs to and tells listeners when
 * that changes. SetCurrentDocument builds a ProjectData from the binding values the document
 * service stores for the active document, plus the assembly's path. Assigning CurrentProject
 * raises ProjectChanged, then moves the change-notification subscription from the old project to
 * the new one without awaiting it. CheckoutProject asks for a path, creates and saves a new
 * assembly, writes the binding, saves again, and calls SetCurrentDocument so the current project
 * follows. Server work such as listing, history and lookup runs in the base class, which gets the
 * imported services through the overrides below.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Threading.Tasks;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Projects;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Server.Server;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using SolidWorks.Interop.sldworks;
using SolidWorks.Interop.swconst;

namespace Melnotro.Designer.Mechatronic.SolidWorks.Plugin
{
    /// <summary>
    /// The SOLIDWORKS host's project service (no part held it; the other add-ins' project services and 041's base,
    /// whose SwCreateProject is this host's, show its form): the server side comes from ProjectServiceAbstact, the
    /// current project is the managed project bound to the active assembly (its ManagedProjectGuid/Name and
    /// LastAcknoledgement properties, kept by SwDocumentService), and a project is checked out into a new assembly
    /// saved where the user chooses.
    /// </summary>
    [Export(typeof(IProjectService))]
    internal class SwProjectService : ProjectServiceAbstact, IProjectService
    {
        [Import] private INotificationService notificationService;
        [Import] private IServerConnectionService serverConnectionService;
        [Import] private IUiService uiService;
        [Import] private ISwDocumentService documentService;
        [Import] private ISwHostingService hostingService;
        [Import] private IRepositoryService repositoryService;
        [Import] private IHostingEnvironmentService hostingEnvironmentService;
        [Import] private IErrorHandlingService errorHandlingService;
        [Import] private ILocalSettings localSettings;
        [Import] private IAnalyticsService analyticsService;

        private ProjectData currentProject;
        /// <summary>
        /// Starts empty rather than null so SetCurrentDocument can call Equals on it directly; a
        /// first call with null or an empty name therefore returns early and leaves CurrentProject
        /// unchanged.
        /// </summary>
        private string currentDocument = string.Empty;

        protected override IRepositoryService RepositoryService => repositoryService;
        protected override INotificationService NotificationService => notificationService;
        protected override IErrorHandlingService ErrorHandlingService => errorHandlingService;
        protected override IHostingEnvironmentService HostingEnvironmentService => hostingEnvironmentService;
        protected override IServerConnectionService ServerConnectionService => serverConnectionService;
        protected override IAnalyticsService AnalyticsService => analyticsService;
        public override ILocalSettings LocalSettings => localSettings;

        public event ProjectChangedHandler ProjectChanged;

        /// <summary>Setting it raises ProjectChanged and moves the change notifications to the new project.</summary>
        public override ProjectData CurrentProject
        {
            get => currentProject;
            set
            {
                var old = currentProject;
                currentProject = value;
                // Handlers run before resubscription starts and already see the new value.
                ProjectChanged?.Invoke();
                // Not awaited, so the setter returns while resubscription may still be running.
                _ = ResubscribeNotificationsAsync(notificationService, old, value);
            }
        }

        public bool SupportsApplication(HostingApplicationType applicationId) => applicationId == HostingApplicationType.Solidworks;

        /// <summary>
        /// The active document changed (null or empty: none is open): the current project becomes the one bound to the
        /// active assembly, or none.
        /// </summary>
        public void SetCurrentDocument(string documentName)
        {
            var name = documentName ?? string.Empty;
            // Case-insensitive, so "Board.SLDASM" and "board.sldasm" count as the same document
            // and raise no project change.
            if (currentDocument.Equals(name, StringComparison.OrdinalIgnoreCase))
                return;
            currentDocument = name;

            ProjectData project = null;
            // An empty name means no document is open, so project stays null and the current
            // project is cleared.
            if (name.Length > 0)
            {
                // When no assembly is returned, project stays null, so even a non-empty name can
                // clear the current project.
                using (var assembly = hostingService.CurrentAssemblyDoc())
                {
                    if (assembly != null)
                    {
                        // ID, name and acknowledgement come from the document service's stored
                        // values, and the rest comes from PathName; for example
                        // "D:\Work\Board.SLDASM" gives ModelName "Board" and LocalFolder
                        // "D:\Work".
                        project = new ProjectData
                        {
                            ID = documentService.ActiveProjectManagedGuid,
                            Name = documentService.ActiveProjectName,
                            LastChangeNotificationAcknowledgement = documentService.ActiveProjectLastAcknowledgement,
                            ModelName = Path.GetFileNameWithoutExtension(assembly.PathName),
                            LocalFolder = Path.GetDirectoryName(assembly.PathName),
                            ProjectFullPath = assembly.PathName
                        };
                    }
                }
            }
            // Assigned through the property rather than the field, so ProjectChanged fires even
            // when the new project is null.
            CurrentProject = project;
        }

        public void UpdateLastAcknowledgement(DateTime stamp)
        {
            // The stamp is stored through the document service first; the in-memory project is
            // updated only when one is current.
            documentService.ActiveProjectLastAcknowledgement = stamp;
            if (currentProject != null)
                currentProject.LastChangeNotificationAcknowledgement = stamp;
        }

        /// <summary>
        /// A new assembly for the project, saved where the user chooses (by default under the project's name), bound
        /// to the project.
        /// </summary>
        public void CheckoutProject(ProjectData project, IDesignData designData)
        {
            // The default file name prefers ModelName and falls back to Name, so a null ModelName
            // with Name "Gearbox" suggests "Gearbox".
            using (var dialog = new SaveFileDialog
            {
                Filter = "Assembly (*.sldasm)|*.sldasm",
                Title = "Save As",
                InitialDirectory = project.LocalFolder ?? "",
                FileName = !string.IsNullOrEmpty(project.ModelName) ? project.ModelName : project.Name
            })
            {
                // Cancelling returns before any assembly is created and leaves the project
                // unchanged.
                if (dialog.ShowDialog(hostingEnvironmentService.GetTopWindowHandle()) != DialogResult.OK)
                    return;
                project.ProjectFullPath = dialog.FileName;
            }
            // Folder and model name are derived again from the chosen path, replacing the values
            // the dialog started from.
            project.LocalFolder = Path.GetDirectoryName(project.ProjectFullPath);
            project.ModelName = Path.GetFileNameWithoutExtension(project.ProjectFullPath);

            using (var assembly = SwHostingService.SwHostApp.AddNewAssembly())
            {
                // If no assembly is made, the path fields set above stay changed, but nothing is
                // bound and the current project is not switched.
                if (assembly == null)
                    return;
                int errors = 0, warnings = 0;
                // The first silent save gives the new assembly its chosen path before the binding
                // is written.
                assembly.UnsafeObject.Extension.SaveAs(project.ProjectFullPath, (int)swSaveAsVersion_e.swSaveAsCurrentVersion,
                    (int)swSaveAsOptions_e.swSaveAsOptions_Silent, null, ref errors, ref warnings);

                // The binding goes through the document service's active-project properties; Save3
                // below stores them in the saved file.
                documentService.ActiveProjectManagedGuid = project.ID;
                documentService.ActiveProjectName = project.Name;
                documentService.ActiveProjectLastAcknowledgement = project.LastChangeNotificationAcknowledgement;
                assembly.UnsafeObject.Save3((int)swSaveAsOptions_e.swSaveAsOptions_Silent, ref errors, ref warnings);
            }
            // Runs document detection again so the checked-out project becomes current, with its
            // ID and name read back from the stored binding.
            SetCurrentDocument(project.ProjectFullPath);
        }

        public void CreateProject(ServerConnectionData connection, ProjectData project) => SwCreateProject(connection, project);

        public ProjectData ShowProjectCreationUi(ServerConnectionData connection)
        {
            // Repositories are fetched from the server before the form opens.
            var vm = new CreateProjectVM { Repositories = GetVcsRepositories(connection) };
            var project = uiService.ShowModalForm(UiFormType.CreateProject, vm) ? vm.CreateProject : null;
            // Both a cancelled form and a project with an empty name give null.
            return string.IsNullOrEmpty(project?.Name) ? null : project;
        }

        public ProjectData SelectProjectUi(ServerConnectionData connection, ProjectData[] availableProjects, bool allowCreateNewProject, bool multiboard)
        {
            // Workspaces and the selected workspace index come from the connection.
            var vm = new SelectProjectVM(availableProjects, allowCreateNewProject, connection.Workspaces, connection.WorkspaceIndex);
            return uiService.ShowModalForm(UiFormType.Projects, vm) ? vm.SelectedProject : null;
        }

        /// <summary>
        /// The explicit interface members forward to the base class's implementations.
        /// </summary>
        ProjectData[] IProjectService.GetAvailableProjects(ServerConnectionData connection, UiProgressData progressData) => GetAvailableProjects(connection, progressData);

        Task<List<ProjectRevisionData>> IProjectService.GetHistory(ServerConnectionData connection, ProjectData project) => GetHistory(connection, project);

        object IProjectService.GetProjectByGUID(ServerConnectionData connection, string guid) => GetProjectByGUID(connection, guid);
    }
}

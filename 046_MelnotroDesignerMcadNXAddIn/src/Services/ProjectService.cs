/*
 * Links server-side collaboration projects to NX assembly parts. A project's ID, type, name and
 * last-acknowledgement time are kept as attributes in the "Melnotro_NX_CollaborationAttribSet" set
 * on the assembly, and CreateProjectDataFromDocument reads them back into a ProjectData.
 * CheckoutProject resolves a local location through ResolveOneProjectLocalMap when none is known,
 * recreates the assembly and stamps those attributes on it. CreateProject adds the project on the
 * server and then resolves its location. SetCurrentDocument follows the active document and makes
 * its project current only when the stored ID is among the available projects; assigning
 * CurrentProject raises ProjectChanged and subscribes to notifications.
 */
using Melnotro.Designer.Mcad.NXAddIn.HostApplication;
using Melnotro.Designer.Mcad.NXAddIn.Mapping;
using Melnotro.Designer.Mcad.NXAddIn.NXStorage;
using Melnotro.Designer.Mcad.NXAddIn.Properties;
using Melnotro.Designer.Mcad.NXAddIn.Tools;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Projects;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using Melnotro.Designer.Mechatronic.Plugin.Server.Server;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.Projects;
using NXOpen;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using DxpProject = Melnotro.AFSSDK.Projects.Project;

namespace Melnotro.Designer.Mcad.NXAddIn.Services
{
    [Export(typeof(IProjectService))]
    internal class ProjectService : ProjectServiceAbstact, IProjectService
    {
        [Import]
        private INotificationService notificationService;

        [Import]
        private IServerConnectionService serverConnectionService;

        [Import]
        private HostingService hostingService;

        [Import]
        private IUiService uiService;

        [Import]
        private IDocumentService documentService;

        /// <summary>
        /// May be null when no auto-test service is exported. Every use goes through ?. and
        /// compares with true, so a missing service counts as disabled.
        /// </summary>
        [Import(AllowDefault = true)]
        private IAutoTestCommunicationService autoTestService;

        /// <summary>
        /// Only passed on to the projects browser view model in SelectProjectUi.
        /// </summary>
        [Import]
        private IProjectService projectService;

        [Import]
        private IRepositoryService repositoryService;

        [Import]
        private IDesignImportService designImportService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private IHostingEnvironmentService hostingEnvironmentService;

        [Import]
        private ILocalSettings localSettings;

        [Import]
        private IAnalyticsService analyticsService;

        /// <summary>
        /// Full path of the document last accepted by SetCurrentDocument. It starts empty, so the
        /// first non-empty path always counts as a change, and it is cleared when no document is
        /// found.
        /// </summary>
        private string currentDocumentFullName = string.Empty;

        private ProjectData currentProject;

        public event ProjectChangedHandler ProjectChanged;

        /// <summary>
        /// Re-entrancy guard for SetCurrentDocument. Because it is static, it is shared by every
        /// instance, and any call made while one is running returns at once.
        /// </summary>
        private static bool IsPreventSetCurrentDocumentMode { get; set; }

        protected override IRepositoryService RepositoryService => repositoryService;

        protected override INotificationService NotificationService => notificationService;

        protected override IErrorHandlingService ErrorHandlingService => errorHandlingService;

        protected override IHostingEnvironmentService HostingEnvironmentService => hostingEnvironmentService;

        protected override IServerConnectionService ServerConnectionService => serverConnectionService;

        protected override IAnalyticsService AnalyticsService => analyticsService;

        public override ILocalSettings LocalSettings => localSettings;

        public override ProjectData CurrentProject
        {
            get
            {
                return currentProject;
            }
            set
            {
                currentProject = value;
                // Listeners are raised for null as well, so clearing the project is announced.
                // Notification subscription happens only for a non-null project.
                ProjectChanged?.Invoke();
                if (currentProject != null)
                {
                    notificationService.Subscribe(currentProject.ID);
                }
            }
        }

        /// <summary>
        /// Returns null when the GUID or type attribute is empty, so a part without project
        /// attributes yields no project. An unrecognized type string still yields a project, with
        /// ProjectType.None.
        /// </summary>
        public static ProjectData CreateProjectDataFromDocument(Part asmPart)
        {
            var rootComponent = asmPart?.ComponentAssembly?.RootComponent;

            string projectIdParameter = ParamsStorage.GetParameter<Part>(asmPart,
                "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterManagedProjectGuid, false);
            if (string.IsNullOrEmpty(projectIdParameter))
            {
                return null;
            }

            string projectTypeString = ParamsStorage.GetParameter<Part>(asmPart,
                "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterManagedProjectType, false);
            if (string.IsNullOrEmpty(projectTypeString))
            {
                return null;
            }

            ProjectType projectType = ParseProjectTypeString(projectTypeString);

            // ModelName is taken from the part's own name rather than from a stored attribute.
            string m3dName = asmPart.Name;
            var result = new ProjectData
            {
                ID = projectIdParameter,
                ProjectType = projectType,
                Name = ParamsStorage.GetParameter<Part>(asmPart,
                    "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterManagedProjectName, false),
                LastChangeNotificationAcknowledgement =
                    ParamsStorage.GetDateTimeParameter<Part>(asmPart, "Melnotro_NX_CollaborationAttribSet",
                        ParamsStorage.ProjectParameterLastAcknowledgement),
                ModelName = m3dName
            };

            return result;
        }

        /// <summary>
        /// Replaces the local assembly for the project: closes any matching open assembly, creates
        /// a new one in LocalFolder, writes the project attributes and saves. A cancelled location
        /// choice or a failed creation returns before anything is written.
        /// </summary>
        public void CheckoutProject(ProjectData project, IDesignData designData)
        {

            if (ImportExportSettings.IsTeamCenterMode)
            {
                TeamCenterFileExtensions.ClearPathCache();
            }

            // Under automated tests, the folder comes from the preset ProjectFullPath and the
            // model name from the project name, with no dialog.
            if (autoTestService?.IsEnabled() == true)
            {
                project.LocalFolder = Path.GetDirectoryName(project.ProjectFullPath);
                project.ModelName = project.Name;
            }

            // A location is asked for only when none is known. A false result means the user
            // cancelled, and checkout stops with no assembly touched.
            if (string.IsNullOrEmpty(project.LocalFolder))
            {
                if (!ResolveOneProjectLocalMap(project))
                {
                    return;
                }
            }


            // In Teamcenter mode the model is looked up by item name without an extension. In file
            // mode the file name is used, so model Board gives Board.prt.
            string assemblyName = ImportExportSettings.IsTeamCenterMode ? project.ModelName : project.ModelName + ".prt";

            // An assembly already linked to this project is preferred over a name match. Close is
            // asked not to close a modified part before a new document with the same name is
            // created.
            Part assembly = ((DocumentService)documentService).GetAssemblyByProject(project) ?? hostingService.GetAssemblyByName(assemblyName);
            if (assembly != null)
            {
                assembly.Close(BasePart.CloseWholeTree.False, BasePart.CloseModified.DontCloseModified, null);
            }
            // The attribute mapping built from the design data is passed only in Teamcenter mode;
            // file mode passes null.
            ModelAttributesMapping modelAttributes = ImportExportSettings.IsTeamCenterMode ? new ModelAttributesMapping(project.ModelName, designData) : null;
            assembly = hostingService.CreateNewAssemblyDocument(project.LocalFolder, project.ModelName, modelAttributes) as Part;
            if (assembly == null)
            {
                return;
            }

            serverConnectionService.CheckConnectionStatus(true, false);
            // The GUID, type and name are written only where the stored value differs.
            SetParameterOnlyIfDifferentValue(ParamsStorage.ProjectParameterManagedProjectGuid, project.ID, ref assembly);
            SetParameterOnlyIfDifferentValue(ParamsStorage.ProjectParameterManagedProjectType, ProjectTypeToString(project.ProjectType), ref assembly);
            SetParameterOnlyIfDifferentValue(ParamsStorage.ProjectParameterManagedProjectName, project.Name, ref assembly);

            // The acknowledgement time is always written. Then the whole tree, components
            // included, is saved and left open.
            ParamsStorage.SetDateTimeParameter<Part>(assembly, "Melnotro_NX_CollaborationAttribSet", ParamsStorage.ProjectParameterLastAcknowledgement, project.LastChangeNotificationAcknowledgement);
            assembly.Save(BasePart.SaveComponents.True, BasePart.CloseAfterSave.False);
        }

        public void CloseCurrentProject()
        {
        }

        /// <summary>
        /// Uses the project name as HRID, name and repository path, and always sets the PcbProject
        /// type. The server's GUID is stored in project.ID before the location is asked for, so
        /// when a cancel throws InformationMessageException the server project has already been
        /// added.
        /// </summary>
        public void CreateProject(ServerConnectionData connection, ProjectData project)
        {
            var projectsEndpoint = new ProjectsClient(connection.ProjectsServiceUrl);
            projectsEndpoint.SessionID = connection.VaultSessionID;
            var dxpProject = new DxpProject
            {
                HRID = project.Name,
                NAME = project.Name,
                Description = project.Description,
                RepositoryGUID = project.RepositoryID,
                ProjectType = "PcbProject",
                RepositoryPath = project.Name
            };
            var result = projectsEndpoint.AddProject(dxpProject);

            project.ID = result.GUID;
            if (!ResolveOneProjectLocalMap(project))
            {
                throw new InformationMessageException("Operation cancelled by user");
            }
        }

        /// <summary>
        /// Fills the project's location fields and returns false only when the user cancels a
        /// picker. The proposed model name is the existing ModelName or, if that is empty, a
        /// generated one.
        /// </summary>
        public bool ResolveOneProjectLocalMap(ProjectData project)
        {
            string proposedMcadModelName = !string.IsNullOrEmpty(project.ModelName)
                ? project.ModelName
                : McadProjectUtils.GenerateMcadProjectAssemblyName(project, hostingService);
            string projectFolder = project.LocalFolder;
            if (string.IsNullOrEmpty(projectFolder))
            {
                projectFolder = hostingService.DefaultProjectsFolder;
            }

            string fileFullName = "";

            // Auto-test mode takes ProjectFullPath as it is, with no dialog.
            if (autoTestService?.IsEnabled() == true)
            {
                fileFullName = project.ProjectFullPath;
            }
            else
            {
                if (ImportExportSettings.IsTeamCenterMode)
                {
                    TeamCenterFileExtensions.ClearPathCache();
                    string teamCenterFolder = Settings.Default.TeamcenterLastSelectedFolderForProjects;
                    if (string.IsNullOrEmpty(teamCenterFolder))
                    {
                        teamCenterFolder = hostingService.DefaultProjectsFolder;
                    }
                    // Teamcenter locations are written as folder:item, so folder Projects and
                    // model Board give Projects:Board. The picker edits this string through ref.
                    var teamCenterAssemblyPath = teamCenterFolder + ":" + proposedMcadModelName;
                    if (!TeamCenterFileExtensions.SelectFolder(ref teamCenterAssemblyPath))
                    {
                        return false;
                    }

                    // The folder is the text before the last colon: "Projects:Board" has its colon
                    // at index 8, giving "Projects", which is saved in user settings for the next
                    // call. With no colon past index 0, the previous setting is kept.
                    int colonIndex = teamCenterAssemblyPath.LastIndexOf(':');
                    if (colonIndex > 0)
                    {
                        teamCenterFolder = teamCenterAssemblyPath.Substring(0, colonIndex);
                        Settings.Default.TeamcenterLastSelectedFolderForProjects = teamCenterFolder;
                        Settings.Default.Save();
                    }
                    // In Teamcenter mode LocalFolder holds the full folder:item path and
                    // ProjectFullPath is left unchanged. The method returns here, skipping the
                    // file-path split below.
                    project.LocalFolder = teamCenterAssemblyPath;
                    project.ModelName = proposedMcadModelName;

                    return true;
                }
                else
                {

                    // File mode shows a Save As dialog filtered to .prt. It starts in the project
                    // folder, or the default projects folder, with the proposed name filled in.
                    var sdlg = new SaveFileDialog
                    {
                        Filter = "Assembly | *.prt",
                        Title = "Save As",
                        InitialDirectory = projectFolder,
                        FileName = proposedMcadModelName
                    };


                    if (sdlg.ShowDialog() == DialogResult.Cancel)
                    {
                        return false;
                    }

                    fileFullName = sdlg.FileName;
                }
            }

            // The chosen path is split, so C:\proj\Board.prt gives LocalFolder C:\proj and
            // ModelName Board.
            project.ProjectFullPath = fileFullName;
            project.LocalFolder = Path.GetDirectoryName(fileFullName);
            project.ModelName = Path.GetFileNameWithoutExtension(fileFullName);

            return true;
        }

        /// <summary>
        /// Shows the select-project form when creating is allowed, and the projects browser
        /// otherwise. Returns null when the form reports cancel, or else the view model's
        /// selection.
        /// </summary>
        public ProjectData SelectProjectUi(ServerConnectionData connection, ProjectData[] availableProjects, bool allowCreateNewProject, bool multiboard)
        {
            if (allowCreateNewProject)
            {
                var vmNew = new SelectProjectVM(availableProjects, allowCreateNewProject, connection.Workspaces, connection.WorkspaceIndex);
                
                if (!uiService.ShowModalForm(UiFormType.SelectProject, vmNew))
                {
                    return null;
                }

                return vmNew.SelectedProject;
            }
            else
            {
                var vmSelProject = new ProjectsBrowserViewModel(connection, projectService, repositoryService, designImportService, MechatronicAddIn.ErrorHandlingService, analyticsService, multiboard)
                {
                    Workspaces = connection.Workspaces,
                    WorkspaceIndex = connection.WorkspaceIndex
                };
               
                if (!uiService.ShowModalForm(UiFormType.ProjectsBrowser, vmSelProject))
                {
                    return null;
                }

                return vmSelProject.SelectedProject.ProjectData;
            }
        }

        /// <summary>
        /// An empty partName clears the current project unless a part from an opening document is
        /// pending. A document whose stored project is not among the available ones is only logged,
        /// and the previous project stays current.
        /// </summary>
        public void SetCurrentDocument(string partName)
        {
            if (IsPreventSetCurrentDocumentMode)
            {
                return;
            }

            // The guard is set before any work and cleared in finally, so an exception cannot
            // leave it on.
            IsPreventSetCurrentDocumentMode = true;
            try
            {
                var availableProjects = documentService.GetAvailableProjects(false);

                // The active context's assembly is reused only while its project is still in the
                // available list; otherwise the host's active assembly is used.
                bool containsCurrentProject = documentService.ActiveProjectContext != null && availableProjects.Any(p => p.ID == documentService.ActiveProjectContext.ID);

                var part = string.IsNullOrEmpty(partName) ? null
                                                          : (((containsCurrentProject ? documentService.ActiveProjectContext.ProjectAssembly : null) ?? hostingService.ActiveAssembly()) as Part);
                // A part recorded from a document being opened overrides both choices, even when
                // partName is empty.
                if (hostingService.PartFromOpenDocument != null)
                {
                    part = hostingService.PartFromOpenDocument;
                }

                string newDocFullName = string.Empty;

                if (part != null)
                {
                    // The path is read through the application dispatcher, which runs the lambda
                    // on its thread and blocks until it returns.
                    newDocFullName = System.Windows.Application.Current.Dispatcher.Invoke(() => part.FullPath);
                }

                // With no document, the cached path, current project and active context are all
                // reset together, so they stay consistent.
                if (string.IsNullOrEmpty(newDocFullName))
                {
                    currentDocumentFullName = string.Empty;
                    CurrentProject = null;
                    documentService.ActiveProjectContext = null;
                    return;
                }

                // For the same path as last time nothing changes, so repeated calls for one
                // document do not raise ProjectChanged again.
                if (!currentDocumentFullName.Equals(newDocFullName))
                {
                    ProjectData projectData = null;
                    System.Windows.Application.Current.Dispatcher.Invoke(() => projectData = CreateProjectDataFromDocument(part));
                    // For a part with no project attributes, projectData is null and the ID
                    // compared is null.
                    if (availableProjects.Any(x => x.ID == projectData?.ID))
                    {
                        // The path is cached only on success, so a rejected document is examined
                        // again on the next call.
                        currentDocumentFullName = newDocFullName;
                        CurrentProject = projectData;
                    }
                    else
                    {
                        MechatronicAddIn.ErrorHandlingService.Logger.Warn("Cannot set current document: " + partName);
                    }
                }
            }
            finally
            {
                IsPreventSetCurrentDocumentMode = false;
            }
        }

        /// <summary>
        /// Loads the connection's version-control repositories into the creation form. Returns null
        /// when the form is cancelled or the name is left empty.
        /// </summary>
        public ProjectData ShowProjectCreationUi(ServerConnectionData connection)
        {
            var repos = GetVcsRepositories(connection);
            var createProjectVM = new CreateProjectVM()
            {
                Repositories = repos
            };
            var newProject = uiService.ShowModalForm(UiFormType.CreateProject, createProjectVM) ? createProjectVM.CreateProject : null;
            if (string.IsNullOrEmpty(newProject?.Name))
            {
                return null;
            }

            return newProject;
        }

        /// <summary>
        /// Compares the stored type text case-insensitively. Any other text gives None.
        /// </summary>
        private static ProjectType ParseProjectTypeString(string projectTypeString)
        {
            if (projectTypeString.Equals("PcbProject", StringComparison.OrdinalIgnoreCase))
            {
                return ProjectType.Pcb;
            }

            if (projectTypeString.Equals("SYSTEMDESIGN", StringComparison.OrdinalIgnoreCase))
            {
                return ProjectType.System;
            }

            return ProjectType.None;
        }

        /// <summary>
        /// Reverses ParseProjectTypeString for Pcb and System. Other types map to an empty string,
        /// which CreateProjectDataFromDocument treats as no project if it is read back.
        /// </summary>
        private static string ProjectTypeToString(ProjectType projectType)
        {
            switch (projectType)
            {
                case ProjectType.Pcb:
                    return "PcbProject";
                case ProjectType.System:
                    return "SYSTEMDESIGN";
                default:
                    return "";
            }
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.NX;
        }

        /// <summary>
        /// Stores one second past the given time, so 10:00:00 becomes 10:00:01, both on the current
        /// project and on the host's active assembly if one is open. With no current project,
        /// nothing is stored.
        /// </summary>
        public void UpdateLastAcknowledgement(DateTime lastRevisionTime)
        {
            if (CurrentProject != null)
            {
                CurrentProject.LastChangeNotificationAcknowledgement = lastRevisionTime.AddSeconds(1);
                var part = hostingService.ActiveAssembly();
                if (part != null)
                {
                    ParamsStorage.SetDateTimeParameter<Part>(part, "Melnotro_NX_CollaborationAttribSet",
                        ParamsStorage.ProjectParameterLastAcknowledgement,
                        CurrentProject.LastChangeNotificationAcknowledgement);
                }
            }
        }

        /// <summary>
        /// These explicit interface members pass each call unchanged to the ProjectServiceAbstact
        /// base implementation.
        /// </summary>
        ProjectData[] IProjectService.GetAvailableProjects(ServerConnectionData connection, UiProgressData progress)
        {
            return base.GetAvailableProjects(connection, progress);
        }

        object IProjectService.GetProjectByGUID(ServerConnectionData connection, string guid)
        {
            return base.GetProjectByGUID(connection, guid);
        }

        void IProjectService.OnInitialPullFinished(ServerConnectionData connection, ProjectData project)
        {
            base.OnInitialPullFinished(connection, project);
        }

        void IProjectService.OnLoginFinished(ServerConnectionData connection)
        {
            base.OnLoginFinished(connection);
        }

        void IProjectService.OnWorkspaceChanged(ServerConnectionData connection)
        {
            base.OnWorkspaceChanged(connection);
        }

        string IProjectService.GetWebViewerUrl(ServerConnectionData connection, ProjectData project)
        {
            return base.GetWebViewerUrl(connection, project);
        }

        Task<List<ProjectRevisionData>> IProjectService.GetHistory(ServerConnectionData connection, ProjectData project)
        {
            return base.GetHistory(connection, project);
        }

        bool IProjectService.IsPullPushActionAvailableByLicense(ProjectData project, IDesignData designData)
        {
            return base.IsPullPushActionAvailableByLicense(project, designData);
        }

        bool IProjectService.IsPullFromPreviousRevisionAvailableByLicense()
        {
            return base.IsPullFromPreviousRevisionAvailableByLicense();
        }

        /// <summary>
        /// String != compares by value, so an attribute that already holds the same text is left
        /// untouched.
        /// </summary>
        private static void SetParameterOnlyIfDifferentValue(string name, string value, ref Part assembly)
        {
            if (ParamsStorage.GetParameter<Part>(assembly, "Melnotro_NX_CollaborationAttribSet", name, false) !=
                value)
            {
                ParamsStorage.SetParameter<Part>(assembly,
                    "Melnotro_NX_CollaborationAttribSet", name, value);
            }
        }
    }
}

/*
 * Links server-side mechatronic projects to Inventor assembly documents by storing the project's
 * GUID, type, name and last-acknowledgement time as parameters on the assembly. When a project is
 * checked out, any open assembly for it is closed and a new one is created and stamped. When the
 * active document changes, those parameters are read back to rebuild the current project. Setting
 * CurrentProject raises ProjectChanged and subscribes to notifications for the new project.
 * Server-facing operations such as history, login and available projects are explicit interface
 * members that forward to the ProjectServiceAbstact base.
 */
using Melnotro.AFSSDK.Clients;
using Melnotro.AFSSDK.Projects;
using Melnotro.Designer.Mcad.InventorAddIn.InventorStorage;
using Melnotro.Designer.Mechatronic;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Projects;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Forms;
using Application = Inventor.Application;
using AssemblyDocument = Inventor.AssemblyDocument;
using Document = Inventor.Document;
using _Document = Inventor._Document;
using MechatronicProject = Melnotro.AFSSDK.Projects.Project;
using UiProject = Melnotro.Designer.Mechatronic.Contracts.ProjectData;
using Melnotro.Designer.Mechatronic.Plugin.Server.Server;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;

namespace Melnotro.Designer.Mcad.InventorAddIn
{
    [Export(typeof(IProjectService))]
    class ProjectService : ProjectServiceAbstact, IProjectService
    {
        private const bool SupportMultiboard = false;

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
        /// Imported with AllowDefault, so this stays null when no auto-test service is exported;
        /// every use checks for null first.
        /// </summary>
        [Import(AllowDefault=true)]
        private IAutoTestCommunicationService autoTestService;

        [Import]
        private IProjectService projectService;

        [Import]
        private IRepositoryService repositoryService;

        [Import]
        private IDesignImportService designImportService;

        [Import]
        private IHostingEnvironmentService hostingEnvironmentService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private ILocalSettings localSettings;

        [Import]
        private IAnalyticsService analyticsService;

        /// <summary>
        /// Backing field for CurrentProject; only the property setter raises ProjectChanged and
        /// subscribes to notifications.
        /// </summary>
        private UiProject currentProject;

        protected override IRepositoryService RepositoryService
        {
            get
            {
                return repositoryService;
            }
        }

        protected override INotificationService NotificationService
        {
            get
            {
                return notificationService;
            }
        }

        protected override IErrorHandlingService ErrorHandlingService
        {
            get
            {
                return errorHandlingService;
            }
        }

        protected override IHostingEnvironmentService HostingEnvironmentService
        {
            get
            {
                return hostingEnvironmentService;
            }
        }

        protected override IServerConnectionService ServerConnectionService
        {
            get
            {
                return serverConnectionService;
            }
        }

        protected override IAnalyticsService AnalyticsService
        {
            get
            {
                return analyticsService;
            }
        }

        public override ILocalSettings LocalSettings
        {
            get
            {
                return localSettings;
            }
        }

        /// <summary>
        /// Starts empty so that the first SetCurrentDocument call with no document sees no change
        /// and leaves CurrentProject untouched.
        /// </summary>
        private string currentDocumentFullName = String.Empty;

        /// <summary>
        /// Returns null unless the document is an assembly that holds both a non-empty project GUID
        /// and a non-empty project type parameter, so part documents and plain assemblies map to no
        /// project.
        /// </summary>
        public static UiProject CreateProjectDataFromDocument(Document doc)
        {
            var iamDocument = doc as AssemblyDocument;
            if (iamDocument == null)
            {
                return null;
            }

            var id = iamDocument.GetParameter(ParamsStorage.ProjectParameterManagedProjectGuid);
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            var prtype = iamDocument.GetParameter(ParamsStorage.ProjectParameterManagedProjectType);
            if (string.IsNullOrEmpty(prtype))
            {
                return null;
            }
            // Matching is case-insensitive: "pcbproject" gives PCBProject and any unrecognised
            // text gives Unknown instead of throwing.
            var projectType = ParseProjectTypeString(prtype);

            // ModelName comes from Inventor's display name, not from the stored project name
            // parameter.
            var docName = doc.DisplayName;
            var result = new UiProject()
            {
                ID = id,
                ProjectType = projectType,
                Name = iamDocument.GetParameter(ParamsStorage.ProjectParameterManagedProjectName),
                LastChangeNotificationAcknowledgement = iamDocument.GetDateTimeParameter(ParamsStorage.ProjectParameterLastAcknowledgement),
                ModelName = docName
            };
            return result;
        }        

        public override UiProject CurrentProject
        {
            get
            {
                return currentProject;
            }
            set
            {
                // ProjectChanged fires for every assignment, including null, before the
                // notification subscription is made.
                currentProject = value;
                if (ProjectChanged != null)
                    ProjectChanged();
                if (currentProject != null)
                {
                    notificationService.Subscribe(currentProject.ID);
                }
            }
        }

        /// <summary>
        /// These explicit interface members only forward to the base class, so behaviour for these
        /// calls is defined there.
        /// </summary>
        UiProject[] IProjectService.GetAvailableProjects(ServerConnectionData connection, UiProgressData progress)
        {
            return base.GetAvailableProjects(connection, progress);
        }

        object IProjectService.GetProjectByGUID(ServerConnectionData connection, string guid)
        {
           return base.GetProjectByGUID(connection, guid);
        }

        public event ProjectChangedHandler ProjectChanged;

        void IProjectService.OnInitialPullFinished(ServerConnectionData connection, UiProject project)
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

        string IProjectService.GetWebViewerUrl(ServerConnectionData connection, UiProject project)
        {
            return base.GetWebViewerUrl(connection, project);
        }

        Task<List<ProjectRevisionData>> IProjectService.GetHistory(ServerConnectionData connection, UiProject project)
        {
            return base.GetHistory(connection, project);
        }

        bool IProjectService.IsPullPushActionAvailableByLicense(UiProject project, IDesignData designData)
        {
            return base.IsPullPushActionAvailableByLicense(project, designData);
        }

        bool IProjectService.IsPullFromPreviousRevisionAvailableByLicense()
        {
            return base.IsPullFromPreviousRevisionAvailableByLicense();
        }

        /// <summary>
        /// Needs a local folder; when none is set the user is asked for a save location, and
        /// cancelling that dialog ends the checkout with nothing changed.
        /// </summary>
        public void CheckoutProject(UiProject project, IDesignData designData)
        {
            if (string.IsNullOrEmpty(project.LocalFolder) && !ResolveOneProjectLocalMap(project))
            {
                return;
            }

            // In auto-test mode the folder and model name are overwritten from ProjectFullPath and
            // the project name, ignoring what the user mapping produced.
            if (autoTestService != null && autoTestService.IsEnabled())
            {
                project.LocalFolder = Path.GetDirectoryName(project.ProjectFullPath);
                project.ModelName = project.Name;
            }

            AssemblyDocument assembly;
            // The cast requires the imported IDocumentService to be the concrete DocumentService;
            // any other implementation throws InvalidCastException here.
            assembly = ((DocumentService)documentService).GetAssemblyByProject(project);
            if (assembly == null)
            {
                // Falls back to an open assembly named after the model, e.g. ModelName "Board"
                // looks for "Board.iam".
                assembly = hostingService.GetAssemblyByName(project.ModelName + ".iam");
            }
            if (assembly != null)
            {
                // Any existing assembly is closed with Close's skip-save argument set to true, so
                // unsaved edits in it are discarded before the fresh document is created.
                assembly.Close(true);
            }

            // If the hosting service cannot create the document, the method returns before any
            // connection check, parameter write or save.
            assembly = hostingService.CreateNewAssemblyDocument(project.LocalFolder, project.ModelName);
            if (assembly == null)
            {
                return;
            }

            serverConnectionService.CheckConnectionStatus(true);
            // Only the GUID, type and name go through SetParamIfNeeded; the acknowledgement date
            // is always written, and Save then persists all four.
            SetParamIfNeeded(assembly, ParamsStorage.ProjectParameterManagedProjectGuid, project.ID);
            SetParamIfNeeded(assembly, ParamsStorage.ProjectParameterManagedProjectType, ProjectTypeToString(project.ProjectType));

            SetParamIfNeeded(assembly, ParamsStorage.ProjectParameterManagedProjectName, project.Name);

            assembly.SetDateTimeParameter(ParamsStorage.ProjectParameterLastAcknowledgement, project.LastChangeNotificationAcknowledgement);
            assembly.Save();
        }

        private static bool IsPcbProjectType(string projectType)
        {
            return projectType.Equals("PcbProject", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Inverse of ProjectTypeToString for the two known types; a round trip turns "pcbproject"
        /// into "PcbProject".
        /// </summary>
        private static ProjectType ParseProjectTypeString(string projectTypeString)
        {
            if (projectTypeString.Equals("PcbProject", StringComparison.OrdinalIgnoreCase))
            {
                return ProjectType.PCBProject;
            }
            else if (projectTypeString.Equals("SYSTEMDESIGN", StringComparison.OrdinalIgnoreCase))
            {
                return ProjectType.ASDProject;
            }
            else
            {
                return ProjectType.Unknown;
            }
        }
        /// <summary>
        /// Unknown and any other value map to an empty string, which would then be written as the
        /// project type parameter.
        /// </summary>
        private static string ProjectTypeToString(ProjectType projectType)
        {
            switch (projectType)
            {
                case ProjectType.PCBProject:
                    return "PcbProject";
                case ProjectType.ASDProject:
                    return "SYSTEMDESIGN";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The comparison is ordinal string equality, so a value differing only in case is
        /// rewritten.
        /// </summary>
        private static void SetParamIfNeeded(AssemblyDocument assembly, string name, string value)
        {
            string existingValue = AssemblyDocumentExtension.GetParameter(assembly, name);
            if (!(existingValue == value))
                AssemblyDocumentExtension.SetParameter(assembly, name, value);
        }

        /// <summary>
        /// Returns false only when the user cancels the dialog; on success LocalFolder and
        /// ModelName are replaced from the chosen path.
        /// </summary>
        public bool ResolveOneProjectLocalMap(UiProject project)
        {
            // The suggested file name prefers the existing ModelName and only generates one when
            // it is empty.
            string fileName = !string.IsNullOrEmpty(project.ModelName)
                                ? project.ModelName
                                : McadProjectUtils.GenerateMcadProjectAssemblyName(project, hostingEnvironmentService);

            string folderPath = project.LocalFolder;
            if (string.IsNullOrEmpty(folderPath))
            {
                folderPath = hostingService.DefaultProjectsFolder;
            }

            String targetfile = "";

            // In auto-test mode the path comes from the test client with no dialog, and
            // ProjectFullPath is left unchanged.
            if (autoTestService != null && autoTestService.IsEnabled())
            {
                targetfile = autoTestService.AsClient().DefaultProjectPath();
            }
            else
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.Filter = "Assembly | *.iam";
                saveFileDialog.Title = "Save As";
                saveFileDialog.InitialDirectory = folderPath;
                saveFileDialog.FileName = fileName;

                // Only DialogResult.Cancel is treated as a refusal; any other result takes the
                // chosen file name.
                if (saveFileDialog.ShowDialog() == DialogResult.Cancel)
                {
                    return false;
                }
                targetfile = saveFileDialog.FileName;
                project.ProjectFullPath = targetfile;
            }

            // For "C:\Work\Board.iam" this gives LocalFolder "C:\Work" and ModelName "Board".
            project.LocalFolder = Path.GetDirectoryName(targetfile);
            project.ModelName = Path.GetFileNameWithoutExtension(targetfile);

            return true;
        }

        /// <summary>
        /// Two different dialogs: when creation is allowed the simple selector is shown with
        /// availableProjects; otherwise the project browser is used and availableProjects is not
        /// passed to it.
        /// </summary>
        public UiProject SelectProjectUi(ServerConnectionData connection, UiProject[] availableProjects, bool allowCreateNewProject, bool multiboard)
        {
            if (allowCreateNewProject)
            {
                var vm = new SelectProjectVM(availableProjects, allowCreateNewProject, connection.Workspaces, connection.WorkspaceIndex);
                if (uiService.ShowModalForm(UiFormType.Projects, vm))
                {
                    return vm.SelectedProject;
                }
                else
                {
                    return null;
                }
            }
            // The browser receives the imported IProjectService and the static
            // StandardAddInServer.ErrorHandlingService, not this class's errorHandlingService
            // field.
            var browserViewModel = new ProjectsBrowserViewModel(
                connection,
                projectService,
                repositoryService,
                designImportService,
                StandardAddInServer.ErrorHandlingService,
                analyticsService,
                multiboard
            )
            {
                Workspaces = connection.Workspaces,
                WorkspaceIndex = connection.WorkspaceIndex,
            };

            // On acceptance the browser's SelectedProject is dereferenced directly, so acceptance
            // is expected to come with a selection.
            return uiService.ShowModalForm(UiFormType.ProjectsBrowser, browserViewModel)
                ? browserViewModel.SelectedProject.ProjectData
                : null;
        }

        /// <summary>
        /// Throws when no MCAD application is attached; otherwise recomputes CurrentProject only
        /// when the resolved document's full file name changes.
        /// </summary>
        public void SetCurrentDocument(string documentName)
        {
            if (hostingService.McadApplication == null)
            {
                throw new Exception("MCAD Application doesn't exists!");
            }
            // The active project context's assembly is used only when its ID appears among
            // documentService.GetAvailableProjects(false); otherwise the application's active
            // document is used.
            var assemblyDocByContext = documentService.ActiveProjectContext == null ||
                                       documentService.GetAvailableProjects(false).All(
                                           p => p.ID != documentService.ActiveProjectContext.ID)
                ? null
                : documentService.ActiveProjectContext.ProjectAssembly;

            // A null or empty documentName forces _doc to null, giving an empty full name and, if
            // something was current, a null CurrentProject.
            _Document _doc = !String.IsNullOrEmpty(documentName) ?
                                (assemblyDocByContext == null
                                  ? (object)hostingService.McadApplication?.ActiveDocument
                                  : assemblyDocByContext
                                ) as _Document : null;
            var fullName = _doc == null ? string.Empty : _doc.FullFileName;

            // Repeated calls for the same file do nothing, so ProjectChanged and the subscription
            // are not repeated; switching from "A.iam" to a part document sets CurrentProject to
            // null.
            if (!currentDocumentFullName.Equals(fullName))
            {
               currentDocumentFullName = fullName;
               CurrentProject = CreateProjectDataFromDocument((Document)_doc);
            }
        }

        /// <summary>
        /// Closes whatever document is active, whether or not it is a project assembly, and does
        /// nothing when there is no application or active document.
        /// </summary>
        public void CloseCurrentProject()
        {
            var assembler = hostingService.McadApplication;
            if (assembler == null) return;
            var activeDoc = assembler.ActiveDocument;
            if (activeDoc == null) return;
            activeDoc.Close();
        }

        /// <summary>
        /// Repositories come from the base GetVcsRepositories; a cancelled dialog and a project
        /// with an empty name both return null.
        /// </summary>
        public UiProject ShowProjectCreationUi(ServerConnectionData connection)
        {
            var repositories = GetVcsRepositories(connection);

            var vm = new CreateProjectVM()
            {   Repositories = repositories
            };
            var uiProject = uiService.ShowModalForm(UiFormType.CreateProject, vm) ? vm.CreateProject : null;
            if (uiProject == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(uiProject.Name))
            {
                return null;
            }

            return uiProject;
        }

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return applicationId == HostingApplicationType.InventorAddIn;
        }

        /// <summary>
        /// Creates the project on the server first, then copies the returned GUID into project.ID
        /// before asking where to store it locally.
        /// </summary>
        public void CreateProject(ServerConnectionData connection, UiProject project)
        {
            var projectsClient = new ProjectsClient(connection.ProjectsServiceUrl)
            {
                SessionID = connection.VaultSessionID,
            };
            // HRID, NAME and RepositoryPath all take the project name, and the type is always
            // "PcbProject" whatever project.ProjectType holds.
            var mechatronicProject = new MechatronicProject
            {
                HRID = project.Name,
                NAME = project.Name,
                Description = project.Description,
                RepositoryGUID = project.RepositoryID,
                ProjectType = "PcbProject",
                RepositoryPath = project.Name
            };
            MechatronicProject newProject = projectsClient.AddProject(mechatronicProject);
            project.ID = newProject.GUID;

            // This runs after AddProject, so a cancelled dialog surfaces as an
            // InformationMessageException while the server project already exists.
            if (!ResolveOneProjectLocalMap(project))
            {
                throw new InformationMessageException("Operation cancelled by user");
            }
        }

        /// <summary>
        /// Does nothing without a current project; the document parameter is updated in memory but
        /// not saved here.
        /// </summary>
        public void UpdateLastAcknowledgement(DateTime lastRevisionTime)
        {
            if (CurrentProject != null){
                // Stores one second past the revision time, e.g. 10:00:00 becomes 10:00:01, so the
                // acknowledgement is strictly later than that revision.
                CurrentProject.LastChangeNotificationAcknowledgement = lastRevisionTime.AddSeconds(1);

                // Unlike SetCurrentDocument, the context assembly is used whenever a context
                // exists, without checking it against the available projects; a non-assembly
                // document gets no write.
                var doc = this.documentService.ActiveProjectContext != null
                    ? (object)this.documentService.ActiveProjectContext.ProjectAssembly
                    : hostingService.McadApplication?.ActiveDocument;

                var assembly = doc as AssemblyDocument;
                if (assembly != null)
                    assembly.SetDateTimeParameter(ParamsStorage.ProjectParameterLastAcknowledgement, CurrentProject.LastChangeNotificationAcknowledgement);
            }
        }
    }
}

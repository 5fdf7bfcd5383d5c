/*
 * Links server-side projects to Creo assemblies for the PTC Creo host, exported through MEF as the
 * project service. The link is kept in custom model properties on the root assembly: project GUID,
 * type, name and last acknowledgement time. CheckoutProject writes these properties, and
 * CreateProjectDataFromCregalbeVio reads them back to rebuild the current ProjectData. In the
 * usual order, CreateProject registers the project on the server and ResolveOneProjectLocalMap
 * picks a local name; CheckoutProject then creates, stamps, activates and saves the assembly.
 * Setting CurrentProject resubscribes change notifications and raises ProjectChanged. When the
 * optional auto-test service is enabled, predefined paths replace the interactive dialogs.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Projects;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using Melnotro.Designer.Mechatronic.Plugin.Server.Server;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.Harness;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Interfaces;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.UI;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.UI.ViewModel;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.UI.Views;
using Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Utils;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.Projects;
using CreoApp.CreoHost;
using IProjectService = Melnotro.Designer.Mechatronic.Contracts.IProjectService;

namespace Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Projects
{
    [Export(typeof(IProjectService))]
    public class CreoProjectService : ProjectServiceAbstact, IProjectService, IApplicationSpecific
    {
        private enum AssemblyState
        {
            AlreadyOpened,
            ExistInMemory,
            ExistInWorkingFolder,
            Absent
        }

        [Import]
        private ICreoHostingService hostingService;

        [Import]
        private INotificationService notificationService;

        [Import]
        private IServerConnectionService serverConnectionService;

        [Import]
        private IUiService uiService;

        [Import]
        private PartsLibrary partsLibrary;

        /// <summary>
        /// AllowDefault leaves this field null when no export exists, so every use goes through ?.
        /// and compares IsEnabled() with true.
        /// </summary>
        [Import(AllowDefault = true)]
        private IAutoTestCommunicationService autoTestService;

        /// <summary>
        /// Handed to the projects browser in SelectProjectUi along with the repository and
        /// design-import services.
        /// </summary>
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
        /// Backing field for CurrentProject; null while the active document carries no project
        /// GUID.
        /// </summary>
        private ProjectData currentProject;

        public bool SupportsApplication(HostingApplicationType application)
        {
            return (application == HostingApplicationType.PtcCreo);
        }

        /// <summary>
        /// These overrides give the ProjectServiceAbstact base class the same MEF-imported service
        /// instances that this class uses.
        /// </summary>
        protected override IRepositoryService RepositoryService => repositoryService;

        protected override INotificationService NotificationService => notificationService;

        protected override IErrorHandlingService ErrorHandlingService => errorHandlingService;

        protected override IHostingEnvironmentService HostingEnvironmentService => hostingEnvironmentService;

        protected override IServerConnectionService ServerConnectionService => serverConnectionService;

        protected override IAnalyticsService AnalyticsService => analyticsService;

        public override ILocalSettings LocalSettings => localSettings;

        /// <summary>
        /// Raised by the CurrentProject setter only after the new value is stored and notifications
        /// are resubscribed.
        /// </summary>
        public event ProjectChangedHandler ProjectChanged;

        public override ProjectData CurrentProject
        {
            get => currentProject;
            set
            {
                // Assigning a project that ProjectEquals treats as the same does nothing: no
                // resubscription and no ProjectChanged.
                if (ProjectEquals(CurrentProject, value))
                    return;

                // The old project is kept so its notification subscriptions can be swapped for the
                // new one's; the field is set first so ProjectChanged handlers read the new value.
                var oldProject = currentProject;
                currentProject = value;
                ResubscribeNotificationsAsync(notificationService, oldProject, currentProject);
                ProjectChanged?.Invoke();
            }
        }

        /// <summary>
        /// Stores the time on the in-memory project and, when an assembly is active, also in its
        /// "MelnotroMCAD_LastAcknoledgement" property, which CreateProjectDataFromCregalbeVio reads
        /// back on the next rebuild. Without a current project nothing is stored.
        /// </summary>
        public void UpdateLastAcknowledgement(DateTime dateTime)
        {
            if (CurrentProject != null)
            {
                CurrentProject.LastChangeNotificationAcknowledgement = dateTime;
                if (hostingService.ActiveProjectAssembly != null)
                {
                    DocumentProperties.SetDataTimeProperty(hostingService.ActiveProjectAssembly, "MelnotroMCAD_LastAcknoledgement",
                        dateTime);
                }
            }
        }

        /// <summary>
        /// documentName only decides between clearing and rebuilding: the project is always built
        /// from hostingService.ActiveProjectAssembly, not from the named document. The result can
        /// still be null when that model is not an assembly or has no project GUID.
        /// </summary>
        public void SetCurrentDocument(string documentName)
        {
            CurrentProject = string.IsNullOrEmpty(documentName) ? null : CreateProjectDataFromCregalbeVio(hostingService.ActiveProjectAssembly);
        }

        /// <summary>
        /// Returns null unless the model is an assembly with a non-empty "MelnotroMCAD_ProjectGuid"
        /// property. ModelName and ProjectFullPath both get the display name, and LocalFolder is
        /// Creo's current working folder rather than the model's own folder.
        /// </summary>
        public static ProjectData CreateProjectDataFromCregalbeVio(ProModel activeDocument)
        {
            var activeAssembly = activeDocument?.AsAssembly();
            if (activeAssembly == null)
                return null;

            var id = DocumentProperties.GetModelStringProperty(activeDocument, "MelnotroMCAD_ProjectGuid");
            if (string.IsNullOrEmpty(id))
                return null;

            return new ProjectData
            {
                ID = id,
                ProjectType =
                    ProjectUtilities.ProjectTypeFromString(DocumentProperties.GetModelStringProperty(activeDocument,
                        "MelnotroMCAD_ProjectType")),
                Name = DocumentProperties.GetModelStringProperty(activeDocument, "MelnotroMCAD_ProjectName"),
                LastChangeNotificationAcknowledgement = DocumentProperties.GetDataTimeProperty(activeDocument,
                    "MelnotroMCAD_LastAcknoledgement"),
                ModelName = activeDocument.DisplayName,
                ProjectFullPath = activeDocument.DisplayName,
                LocalFolder = ProFileManagement.CurrentWorkingFolder
            };
        }

        /// <summary>
        /// With allowCreateNewProject set, the plain SelectProjectVM list is shown; otherwise the
        /// full projects browser is built with the server services and the multiboard flag. Both
        /// paths return null when ShowModalForm returns false.
        /// </summary>
        public ProjectData SelectProjectUi(ServerConnectionData connection, ProjectData[] availableProjects, bool allowCreateNewProject, bool multiboard)
        {
            if (allowCreateNewProject)
            {
                var selectProject = new SelectProjectVM(availableProjects, allowCreateNewProject, connection.Workspaces, connection.WorkspaceIndex);
                return uiService.ShowModalForm(UiFormType.SelectProject, selectProject) ? selectProject.SelectedProject : null;
            }
            else
            {
                var projects = new ProjectsBrowserViewModel(connection, projectService, repositoryService, designImportService, MechatronicAddin.ErrorHandlingService,
                    analyticsService, multiboard)
                {
                    Workspaces = connection.Workspaces,
                    WorkspaceIndex = connection.WorkspaceIndex
                };

                // On confirm, the browser's SelectedProject is dereferenced directly, so a
                // selection is expected whenever the form returns true.
                return (uiService.ShowModalForm(UiFormType.Browse, projects)) ? projects.SelectedProject.ProjectData : null;
            }
        }

        /// <summary>
        /// Creates a fresh root assembly for the project, writes the linking properties, makes it
        /// active and saves it. Precondition: no assembly named ModelName is in the session;
        /// otherwise InformationMessageException is thrown before anything is created.
        /// </summary>
        public void CheckoutProject(ProjectData project, IDesignData designData)
        {
            // An empty LocalFolder falls back to the working folder; the auto-test branch builds
            // its creation path from it.
            if (String.IsNullOrEmpty(project.LocalFolder))
                project.LocalFolder = ProFileManagement.CurrentWorkingFolder;

            var existingAssembly = CreoHostingService.GetAssembly(project.ModelName);
            if (existingAssembly != null)
                throw new InformationMessageException("Can't checkout project - assembly with same name exists in current session!");

            ProAssembly assembly;

            // Auto-test branch: derives ModelName from Name when missing, deletes any existing
            // assembly and part files of that name in LocalFolder, then creates the assembly at
            // LocalFolder combined with ModelName.
            if (autoTestService?.IsEnabled() == true)
            {
                if (string.IsNullOrEmpty(project.ModelName))
                    project.ModelName = Naming.CorrectName(project.Name);

                if (existingAssembly != null || ProFileManagement.IsAssemblyFileExist(project.ModelName, project.LocalFolder))
                    RemoveProjectAssemblyModels(project.ModelName, project.LocalFolder, existingAssembly);

                string assemblyPath = Path.Combine(project.LocalFolder, project.ModelName);
                assembly = ProFileManagement.CreateAssemblyByPath(assemblyPath);
                if (assembly == null)
                    throw new InformationMessageException($"Can't create assembly '{assemblyPath}'");
            }
            else
            {
                // Interactive branch: refuses when OpenAssembly finds a model of that name in the
                // workspace, then creates the assembly by name only.
                if (CreoHostingService.OpenAssembly(project.ModelName) != null)
                    throw new InformationMessageException("Can't checkout project - assembly with same name already exists in current workspace!");

                assembly = CreoHostingService.NewAssembly(project.ModelName);
                if (assembly == null)
                    throw new InformationMessageException($"Can't create assembly '{project.ModelName}'");
            }

            // Harness projects on Creo versions that the selector maps to NewCreoAsm get principal
            // units from the Creo configuration. Any failure is logged and rethrown as
            // InformationMessageException, so checkout stops before properties are written or the
            // model is saved.
            if (project.ProjectType == ProjectType.Harness &&
                CreoHarnessFlowSelector.Select(CreoUtils.GetCreoVersion(errorHandlingService)) == CreoHarnessFlowKind.NewCreoAsm)
            {
                try
                {
                    if (ProUnitSystem.ApplyConfiguredPrincipalUnits(assembly))
                        errorHandlingService.Logger.Info("[HarnessFlow] New root '" + assembly.ModelName + "' principal units applied from Creo configuration.");
                }
                catch (Exception ex)
                {
                    errorHandlingService.Logger.Error("[HarnessFlow] " + ex.Message);
                    throw new InformationMessageException(ex.Message);
                }
            }

            serverConnectionService.CheckConnectionStatus(true, false);
            // Each string property is written only when its stored value differs, while the
            // acknowledgement time is written every time.
            if (DocumentProperties.GetModelStringProperty(assembly, "MelnotroMCAD_ProjectGuid") != project.ID)
                DocumentProperties.SetModelStringProperty(assembly, "MelnotroMCAD_ProjectGuid", project.ID);

            string typeInString = ProjectUtilities.ProjectTypeToString(project.ProjectType);
            if (DocumentProperties.GetModelStringProperty(assembly, "MelnotroMCAD_ProjectType") != typeInString)
                DocumentProperties.SetModelStringProperty(assembly, "MelnotroMCAD_ProjectType", typeInString);
            if (DocumentProperties.GetModelStringProperty(assembly, "MelnotroMCAD_ProjectName") != project.Name)
                DocumentProperties.SetModelStringProperty(assembly, "MelnotroMCAD_ProjectName", project.Name);
            Melnotro.Designer.Mechatronic.PtcCreo.Plugin.Design.DocumentProperties.SetDataTimeProperty(assembly, "MelnotroMCAD_LastAcknoledgement", project.LastChangeNotificationAcknowledgement);
            // The assembly is activated before Save, so the saved model already carries all the
            // properties written above.
            hostingService.SetActiveAssembly(assembly);
            assembly.Save();
        }

        /// <summary>
        /// Fills LocalFolder, ModelName and ProjectFullPath for a project before checkout. It
        /// returns false only when the user cancels the dialog, which CreateProject turns into an
        /// "Operation cancelled by user" exception.
        /// </summary>
        public bool ResolveOneProjectLocalMap(ProjectData project)
        {
            if (autoTestService?.IsEnabled() == true)
            {
                // The default path is split with Path, and CutFileVersion is applied to the
                // file-name part; for a path like C:\work\proj.asm.3 the folder is C:\work.
                var definedName = autoTestService.AsClient().DefaultProjectPath();
                var folder = Path.GetDirectoryName(definedName);
                var name = ProFileManagement.CutFileVersion(Path.GetFileName(definedName));

                project.LocalFolder = folder;
                project.ModelName = name;
                project.ProjectFullPath = autoTestService.AsClient().DefaultProjectPath();

                return true;
            }

            // The version gate only affects this log line; selectedFlow reads
            // NewCreoAsmHarnessFlow only for Harness projects when the selector picks NewCreoAsm,
            // and an unknown (null) version is logged as "unknown".
            var creoVersion = CreoUtils.GetCreoVersion(errorHandlingService);
            bool useHarnessFlow = CreoHarnessFlowSelector.Select(creoVersion) == CreoHarnessFlowKind.NewCreoAsm;
            errorHandlingService.Logger.Info($"[VersionGate] Creo version: {(creoVersion != null ? creoVersion.ToString() : "unknown")}, ProjectType={project.ProjectType}, selectedFlow={(project.ProjectType == ProjectType.Harness && useHarnessFlow ? "NewCreoAsmHarnessFlow" : "Legacy")}.");
            var activeServer = ProFileManagement.ActiveWindchillServer;
            var viewModel = new CheckoutProjectViewModel(project, partsLibrary, hostingEnvironmentService);

            var view = new CheckoutProject(viewModel) { DataContext = viewModel };
            var result = view.ShowDialog();

            // ShowDialog returns bool?, so both null and false count as cancellation.
            if (result.HasValue && result.Value)
            {
                // Only the name is replaced here: invalid characters in the entered assembly name
                // are substituted, ProjectFullPath becomes that bare name, and LocalFolder is left
                // as it was.
                project.ModelName = McadProjectUtils.ReplaceInvalidProjectNameChars(viewModel.AssemblyName, hostingEnvironmentService);
                project.ProjectFullPath = project.ModelName;
                return true;
            }

            return false;
        }

        /// <summary>
        /// Repeats a Creo "Save as" dialog until the chosen assembly name is free or the user
        /// agrees to overwrite. The first round starts from ModelName, or else the sanitized Name,
        /// in LocalFolder, or else the working folder; later rounds preselect the previous choice.
        /// Agreeing to overwrite deletes nothing here.
        /// </summary>
        private bool ResolveOneProjectLocalMapDefault(ProjectData project)
        {
            var assemblyName = string.IsNullOrEmpty(project.ModelName)
                ? McadProjectUtils.ReplaceInvalidProjectNameChars(project.Name, hostingEnvironmentService)
                : project.ModelName;
            var folderName = string.IsNullOrEmpty(project.LocalFolder) ? ProFileManagement.CurrentWorkingFolder : project.LocalFolder;
            bool ok = false;
            while (!ok)
            {
                var dialogParams = new ProFileManagement.DialogParams
                {
                    DialogLabel = "Save as",
                    PreSelFilename = assemblyName,
                    DefaultPath = folderName,
                    FileTypes = new[] { ProModel.MdlfileType.MDLFILE_ASSEMBLY }
                };

                // In auto-test mode the dialog is skipped and the default path is used; a non-zero
                // dialog result means cancel and returns false.
                if (autoTestService?.IsEnabled() == true)
                    dialogParams.SelectedFile = autoTestService.AsClient().DefaultProjectPath();
                else if (ProFileManagement.SaveModelFileTypeDialogShow(dialogParams) != 0)
                    return false;

                var definedName = dialogParams.SelectedFile;
                folderName = Path.GetDirectoryName(definedName);
                assemblyName = ProFileManagement.CutFileVersion(Path.GetFileName(definedName));
                project.LocalFolder = folderName;
                project.ModelName = assemblyName;

                // A name conflicts when the assembly is loaded in the session or its file exists
                // in the chosen folder.
                var alreadyOpened = CreoHostingService.GetAssembly(assemblyName) != null;
                var wasCreated = ProFileManagement.IsAssemblyFileExist(assemblyName, folderName);

                if (alreadyOpened || wasCreated)
                {
                    if (MessageBox.Show("Assembly with same name already exist. Overwrite it?", "Confirmation!", MessageBoxButtons.YesNo) == DialogResult.Yes)
                        ok = true;
                }
                else
                    ok = true;
            }

            return true;
        }

        /// <summary>
        /// Erases the loaded assembly and any loaded part with the same base name (for "proj.asm"
        /// that is "proj"), refreshing the current window after each erase, and then deletes the
        /// files on disk.
        /// </summary>
        private void RemoveProjectAssemblyModels(string assemblyName, string folderName, ProAssembly assemblyInMemory)
        {
            if (assemblyInMemory != null)
            {
                assemblyInMemory.EraseModel();
                var win = ProWindow.CurrentGet();
                win.Refresh();
                win.Repaint();

                var part = ProModel.FindByName(Path.GetFileNameWithoutExtension(assemblyName), ProModel.MdlType.PRO_PART);
                if (part != null)
                {
                    part.EraseModel();
                    win = ProWindow.CurrentGet();
                    win.Refresh();
                    win.Repaint();
                }
            }

            RemoveProjectAssemblyFiles(assemblyName, folderName);
        }

        /// <summary>
        /// Deletes every file in the folder itself (not subfolders) matching "&lt;name&gt;.asm.*"
        /// and "&lt;name&gt;.prt.*". For "proj" that covers versioned copies such as proj.asm.1 and
        /// proj.asm.2. The matches are collected with ToList before deletion; a missing folder
        /// makes EnumerateFiles throw DirectoryNotFoundException.
        /// </summary>
        private void RemoveProjectAssemblyFiles(string assemblyName, string folder)
        {
            var dir = string.IsNullOrEmpty(folder) ? ProFileManagement.CurrentWorkingFolder : folder;
            var fileName = Path.GetFileNameWithoutExtension(assemblyName);
            string mask = fileName + ".asm" + ".*";
            var files = Directory.EnumerateFiles(dir, mask, SearchOption.TopDirectoryOnly).ToList();
            foreach (var file in files)
            {
                File.Delete(file);
            }

            mask = fileName + ".prt" + ".*";
            files = Directory.EnumerateFiles(dir, mask, SearchOption.TopDirectoryOnly).ToList();
            foreach (var file in files)
            {
                File.Delete(file);
            }
        }

        /// <summary>
        /// Loads the connection's VCS repositories into the create-project form and returns the
        /// entered project on confirm, or null on cancel.
        /// </summary>
        public ProjectData ShowProjectCreationUi(ServerConnectionData connection)
        {
            var repositories = GetVcsRepositories(connection);
            var createProjectData = new CreateProjectVM {Repositories = repositories};
            return uiService.ShowModalForm(UiFormType.CreateProject, createProjectData) ? createProjectData.CreateProject : null;
        }

        /// <summary>
        /// Registers the project on the projects server and then maps it locally. The sanitized
        /// Name becomes HRID, NAME and RepositoryPath. The returned GUID becomes the project ID,
        /// and RepositoryID is replaced with the connection's value only after the request, which
        /// used the caller's value. If the local mapping is cancelled, the exception comes after
        /// the server project already exists.
        /// </summary>
        public void CreateProject(ServerConnectionData connection, ProjectData project)
        {
            var projectsServer = new ProjectsClient(connection.ProjectsServiceUrl);
            // AddProject is called with this session ID, so it must be set first.
            projectsServer.SessionID = connection.VaultSessionID;

            project.Name = McadProjectUtils.ReplaceInvalidProjectNameChars(project.Name, hostingEnvironmentService);
            project.ModelName = McadProjectUtils.ReplaceInvalidProjectNameChars(project.ModelName, hostingEnvironmentService);

            var projectData = new Melnotro.Sdk.DxpAppServer.Projects.Project
            {
                HRID = project.Name,
                NAME = project.Name,
                Description = project.Description,
                RepositoryGUID = project.RepositoryID,
                ProjectType = ProjectUtilities.ProjectTypeToString(project.ProjectType),
                RepositoryPath = project.Name
            };

            var projectId = projectsServer.AddProject(projectData);
            project.ID = projectId.GUID;
            project.RepositoryID = connection.GetRepositoryId();
            if (!ResolveOneProjectLocalMap(project))
                throw new InformationMessageException("Operation cancelled by user");
        }

        public void CloseCurrentProject()
        {
        }

        /// <summary>
        /// Case-insensitive; a null string throws NullReferenceException.
        /// </summary>
        private static bool IsPcbProjectType(string projectType)
        {
            return projectType.Equals("PcbProject", StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Case-insensitive mapping: "pcbproject" gives Pcb, "SystemDesign" gives Multiboard, and
        /// any other string gives Unknown.
        /// </summary>
        private static ProjectType ParseProjectTypeString(string projectTypeString)
        {
            if (projectTypeString.Equals("PcbProject", StringComparison.OrdinalIgnoreCase))
                return ProjectType.Pcb;

            if (projectTypeString.Equals("SYSTEMDESIGN", StringComparison.OrdinalIgnoreCase))
                return ProjectType.Multiboard;

            return ProjectType.Unknown;
        }

        /// <summary>
        /// Pcb and Multiboard map back to "PcbProject" and "SYSTEMDESIGN"; every other type, for
        /// example Harness, becomes an empty string and therefore parses back to Unknown.
        /// </summary>
        private static string ProjectTypeToString(ProjectType projectType)
        {
            switch (projectType)
            {
                case ProjectType.Pcb:
                    return "PcbProject";
                case ProjectType.Multiboard:
                    return "SYSTEMDESIGN";
                default:
                    return "";
            }
        }

        /// <summary>
        /// The explicit IProjectService members below forward to the ProjectServiceAbstact methods
        /// of the same name, so calls made through the interface use the base-class logic.
        /// </summary>
        ProjectData[] IProjectService.GetAvailableProjects(ServerConnectionData connection, UiProgressData progress)
        {
            return GetAvailableProjects(connection, progress);
        }

        object IProjectService.GetProjectByGUID(ServerConnectionData connection, string guid)
        {
            return GetProjectByGUID(connection, guid);
        }

        void IProjectService.OnInitialPullFinished(ServerConnectionData connection, ProjectData project)
        {
            OnInitialPullFinished(connection, project);
        }

        void IProjectService.OnLoginFinished(ServerConnectionData connection)
        {
            OnLoginFinished(connection);
        }

        void IProjectService.OnWorkspaceChanged(ServerConnectionData connection)
        {
            OnWorkspaceChanged(connection);
        }

        string IProjectService.GetWebViewerUrl(ServerConnectionData connection, ProjectData project)
        {
            return GetWebViewerUrl(connection, project);
        }

        System.Threading.Tasks.Task<List<ProjectRevisionData>> IProjectService.GetHistory(ServerConnectionData connection, ProjectData project)
        {
            return GetHistory(connection, project);
        }

        bool IProjectService.IsPullPushActionAvailableByLicense(ProjectData project, IDesignData designData)
        {
            return IsPullPushActionAvailableByLicense(project, designData);
        }

        bool IProjectService.IsPullFromPreviousRevisionAvailableByLicense()
        {
            return IsPullFromPreviousRevisionAvailableByLicense();
        }
    }
}

/*
 * Fusion-side project service, exported through MEF. It links server-managed projects to Fusion
 * design documents by storing the project ID, type, name and last change acknowledgement as
 * attributes on the document. SetCurrentDocument reads those attributes back into CurrentProject,
 * whose setter raises ProjectChanged and subscribes to notifications for the project. Creating or
 * checking out a project first fixes a saved location through ResolveOneProjectLocalMap, which
 * drives Fusion's save dialog. Acknowledgement times for a project whose document is not active
 * are held in a static map and merged when the project is next read. Most explicit interface
 * members forward to ProjectServiceAbstact.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Common;
using Melnotro.Designer.Mechatronic.Plugin.Common.UI.ViewModels;
using Melnotro.Designer.Mechatronic.Plugin.Server.Server;
using Melnotro.Designer.Mechatronic.UI2.ViewModels;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostApplication;
using Melnotro.Designer.Mechatronic.FusionAddIn.HostLib;
using Melnotro.Designer.Mechatronic.FusionAddIn.Properties;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.Projects;
using Project = Melnotro.AFSSDK.Projects.Project;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Threading;

namespace Melnotro.Designer.Mechatronic.FusionAddIn.Services
{
    [Export(typeof(IProjectService))]
    internal class ProjectService : ProjectServiceAbstact, IProjectService, IApplicationSpecific
    {
        [Import] private INotificationService notificationService;
        [Import] private IServerConnectionService serverConnectionService;
        [Import] private HostingService hostingService;
        [Import] private IUiService uiService;
        /// <summary>
        /// Imported under the same contract this class exports. It is passed on to the projects
        /// browser view model in SelectProjectUi.
        /// </summary>
        [Import] private IProjectService projectService;
        [Import] private IRepositoryService repositoryService;
        [Import] private IDesignImportService designImportService;
        [Import] private IErrorHandlingService errorHandlingService;
        [Import] private IHostingEnvironmentService hostingEnvironmentService;
        [Import] private ILocalSettings localSettings;
        [Import] private IAnalyticsService analyticsService;

        /// <summary>
        /// Static, so it is shared by every instance and lives for the whole session. It is keyed
        /// by project ID and holds acknowledgement times that could not be written because the
        /// project's document was not active. CreateProjectDataFromDocument reads it and keeps
        /// whichever time is later.
        /// </summary>
        private static Dictionary<string, DateTime> acknowledgementForProjects = new Dictionary<string, DateTime>();
        private ProjectData currentProject = null;
        /// <summary>
        /// Set only while SetCurrentDocument assigns CurrentProject. Any nested SetCurrentDocument
        /// call made during that assignment, such as one from a ProjectChanged handler, returns
        /// without changing anything.
        /// </summary>
        private bool isPreventSetCurrentDocumentMode;

        /// <summary>
        /// These overrides hand the MEF-imported services to the base class, which has no imports
        /// of its own.
        /// </summary>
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
            // ProjectChanged fires for every assignment, including null and the same project
            // again. A notification subscription is made only for a non-null project, and only
            // after handlers have run.
            set
            {
                currentProject = value;
                ProjectChanged?.Invoke();

                if (currentProject != null)
                {
                    notificationService.Subscribe(currentProject.ID);
                }
            }
        }

        /// <summary>
        /// Read only by the existence check at the start of SetCurrentDocument.
        /// </summary>
        private FusionApplication Application => hostingService.McadApplication;

        public event ProjectChangedHandler ProjectChanged;

        /// <summary>
        /// Prefers the document found by project ID through the active document. If none is found,
        /// it falls back to a lookup by the project's full path. A null project gives null.
        /// </summary>
        public static FusionDesignDocument GetDocument(ProjectData project)
        {
            if (project == null)
            {
                return null;
            }

            FusionDesignDocument doc = DocumentService.FindDocumentByProjectIdUsingActiveDocument(project.ID);
            if (doc != null)
            {
                return doc;
            }

            return DocumentService.GetDocumentByPath(project.ProjectFullPath);
        }

        public void CheckoutProject(ProjectData project, IDesignData designData)
        {
            // A project with no local folder has never been saved from Fusion, so the save dialog
            // runs first. If the user cancels, checkout stops with nothing written.
            if (string.IsNullOrEmpty(project.LocalFolder))
            {
                if (!ResolveOneProjectLocalMap(project))
                {
                    return;
                }
            }

            FusionDesignDocument doc = (project == null) ? (FusionDesignDocument)FusionApplication.Get().ActiveDocument : GetDocument(project);

            if (doc != null)
            {
                serverConnectionService.CheckConnectionStatus(true, false);

                // OpenDocumentForDeviceContext may save the document as a new one. When the out
                // flag is set, work continues on that returned document, and a null result ends
                // the checkout.
                FusionDesignDocument saveAsNewDoc = DocumentService.OpenDocumentForDeviceContext(doc, "Saved before checkout the project", "Failed to checkout project", out bool isIgnoreAlreadyAssociatedWithAnotherProject, true);
                if (isIgnoreAlreadyAssociatedWithAnotherProject)
                {
                    doc = saveAsNewDoc;
                    if (doc == null)
                    {
                        return;
                    }
                }

                // These four attributes are exactly what CreateProjectDataFromDocument reads back.
                // The type is written through ProjectTypeToString so that it round-trips through
                // ParseProjectTypeString.
                AttributesHelper.SetAttribute(doc, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterManagedProjectGuid, project.ID);
                AttributesHelper.SetAttribute(doc, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterManagedProjectType, ProjectTypeToString(project.ProjectType));
                AttributesHelper.SetAttribute(doc, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterManagedProjectName, project.Name);

                string ack = AttributesHelper.ConvertDateTimeToString(project.LastChangeNotificationAcknowledgement);

                AttributesHelper.SetAttribute(doc, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterLastAcknowledgement, ack);
            }
        }

        public void CloseCurrentProject()
        {
            // With no current project, the active Fusion document is closed instead.
            FusionDesignDocument doc = (CurrentProject == null) ? (FusionDesignDocument)FusionApplication.Get().ActiveDocument : GetDocument(CurrentProject);
            if (doc != null)
            {
                doc.Close();
            }
        }

        public void CreateProject(ServerConnectionData connection, ProjectData project)
        {
            // The client is authenticated with the vault session ID from the connection.
            ProjectsClient projectClient = new ProjectsClient(connection.ProjectsServiceUrl);
            projectClient.SessionID = connection.VaultSessionID;

            // The human-readable ID, the name and the repository path are all set to the project
            // name. The server type is fixed to "PcbProject" whatever project.ProjectType holds.
            Project newProject = new Project
            {
                HRID = project.Name,
                NAME = project.Name,
                Description = project.Description,
                RepositoryGUID = project.RepositoryID,
                ProjectType = "PcbProject",
                RepositoryPath = project.Name,
            };

            var pjModel = projectClient.AddProject(newProject);
            // The server assigns the GUID, and it becomes the local project ID.
            project.ID = pjModel.GUID;

            // The server project already exists by the time the local save dialog can be
            // cancelled. Cancelling raises InformationMessageException.
            if (!ResolveOneProjectLocalMap(project))
            {
                throw new InformationMessageException("Operation cancelled by user");
            }
        }

        public bool ResolveOneProjectLocalMap(ProjectData project)
        {
            var uiProgressHelper = new UiProgressData();
            // The progress has three steps and is moved straight to step 2 before the dialog
            // opens.
            uiProgressHelper.StartNewProgress(LocalizedStrings.Saving, 3);
            uiProgressHelper.Update(2, uiProgressHelper.StatusMessage);

            // A stored model name takes priority. Otherwise the project name is used, with
            // characters that are invalid for the host replaced.
            var saveFileName = string.IsNullOrEmpty(project.ModelName) ? McadProjectUtils.ReplaceInvalidProjectNameChars(project.Name, hostingService) : project.ModelName;

            var app = FusionApplication.Get();

            // Invoking an empty action at Render priority lets queued dispatcher work of that
            // priority or higher run before the pull window is hidden.
            System.Windows.Application.Current.Dispatcher.Invoke(DispatcherPriority.Render, new Action(() => { }));
            Fusion360Application.PullWindow?.Hide();

            FusionDesignDocument tempDocument = app.ActiveDocument;
            // An unmodified active document with no data file path is an empty, never-saved
            // design, so it is reused rather than creating a new one.
            bool isNoneOpenedDocument = !tempDocument.IsModified && string.IsNullOrEmpty(tempDocument.DataFile?.Path);

            // A new design document is created only when the active one cannot be reused, and it
            // is then activated so the save dialog acts on it.
            var doc = isNoneOpenedDocument 
                ? tempDocument
                : app.CreateNewDesignDocument(saveFileName, true);

            if (doc == null)
            {
                return false;
            }

            if (!isNoneOpenedDocument)
            {
                doc.Activate();
            }

            // The pull window stays hidden while the save dialog is open and is shown again
            // whatever the outcome.
            bool success = app.OpenSaveDialog(saveFileName);

            Fusion360Application.PullWindow?.Show();

            // On cancel, a document created here is closed and, if it already has a data file ID,
            // deleted from Fusion. A reused empty document is left as it was. DoEvents runs
            // pending host events before the close.
            if (!success)
            {
                if (!isNoneOpenedDocument)
                {
                    FusionApplication.DoEvents();

                    doc.Close();
                    if (!string.IsNullOrEmpty(doc.DataFile?.Id))
                    {
                        app.DeleteFusionDocument(doc.DataFile.Id);
                    }
                }
                return false;
            }

            // On success, the project takes its model name, local folder and full path from the
            // saved document. The document name is used as the project name only when the project
            // had none.
            project.ModelName = doc.Name;
            if (string.IsNullOrEmpty(project.Name))
            {
                project.Name = doc.Name;
            }
            project.LocalFolder = doc.ParentFolder.Path;
            project.ProjectFullPath = doc.DataFile.Path;

            return true;
        }

        public ProjectData SelectProjectUi(ServerConnectionData connection, ProjectData[] availableProjects, bool allowCreateNewProject, bool isMultiboard)
        {
            // Two dialogs are possible: a simple selection dialog when creating a new project is
            // allowed, otherwise the full projects browser. Either one returns null when
            // dismissed.
            if (allowCreateNewProject)
            {
                var selectProject = new SelectProjectVM(availableProjects, allowCreateNewProject, connection.Workspaces, connection.WorkspaceIndex);
                if (!uiService.ShowModalForm(UiFormType.SelectProject, selectProject))
                {
                    return null;
                }
                return selectProject.SelectedProject;
            }
            else
            {
                var projectBrowser = new ProjectsBrowserViewModel(connection, projectService, repositoryService, designImportService, MechatronicAddIn.ErrorHandlingService, analyticsService, isMultiboard) { Workspaces = connection.Workspaces, WorkspaceIndex = connection.WorkspaceIndex };

                if (!uiService.ShowModalForm(UiFormType.ProjectsBrowser, projectBrowser))
                {
                    return null;
                }

                return projectBrowser.SelectedProject.ProjectData;
            }
        }

        public void SetCurrentDocument(string documentPath)
        {
            // A missing MCAD application is an error even when the guard below would otherwise
            // skip the call.
            if (this.Application == null)
            {
                throw (new Exception("MCAD Application doesn't exists!"));
            }

            if (isPreventSetCurrentDocumentMode)
            {
                return;
            }

            FusionDesignDocument doc = null;

            // A null or empty path leaves doc null, so CurrentProject becomes null.
            if (!string.IsNullOrEmpty(documentPath))
            {
                doc = DocumentService.GetDocumentByPath(documentPath);
                if (doc != null)
                {
                    var projects = DocumentService.GetAvailableProjects(doc);
                    // A document that belongs to projects but is not the assembly of any of them
                    // is replaced by the first project's assembly document. The current project is
                    // therefore always read from an assembly. If the document belongs to no
                    // projects, it is kept.
                    if (projects.Any() && !projects.Any(x => x.ProjectAssemblyId == doc.DataFile?.Path))
                    {
                        doc = DocumentService.GetDocumentByPath(projects.First().ProjectAssemblyId);
                    }
                }
            }

            // The guard is reset in finally so that an exception from the setter or its handlers
            // cannot leave SetCurrentDocument disabled.
            try
            {
                isPreventSetCurrentDocumentMode = true;
                this.CurrentProject = CreateProjectDataFromDocument(doc);
            }
            finally
            {
                isPreventSetCurrentDocumentMode = false;
            }
        }

        /// <summary>
        /// This and the explicit implementations below forward directly to the base-class members
        /// of the same name.
        /// </summary>
        ProjectData[] IProjectService.GetAvailableProjects(ServerConnectionData connection, UiProgressData progress)
        {
            return GetAvailableProjects(connection, progress);
        }

        object IProjectService.GetProjectByGUID(ServerConnectionData connection, string guid)
        {
            return GetProjectByGUID(connection, guid);
        }

        public ProjectData ShowProjectCreationUi(ServerConnectionData connection)
        {
            var repos = GetVcsRepositories(connection);
            var create = new CreateProjectVM { Repositories = repos };

            // A cancelled dialog, a null project or a project with an empty name all give null.
            ProjectData project = uiService.ShowModalForm(UiFormType.CreateProject, create) ? create.CreateProject : null;

            if (project == null)
            {
                return null;
            }

            if (string.IsNullOrEmpty(project.Name))
            {
                return null;
            }

            return project;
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

        public bool SupportsApplication(HostingApplicationType applicationId)
        {
            return (applicationId == HostingApplicationType.Fusion);
        }

        string IProjectService.GetWebViewerUrl(ServerConnectionData connection, ProjectData project)
        {
            return GetWebViewerUrl(connection, project);
        }

        Task<List<Contracts.Projects.ProjectRevisionData>> IProjectService.GetHistory(ServerConnectionData connection, ProjectData project)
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

        public void UpdateLastAcknowledgement(DateTime lastRevisionTime)
        {
            if (CurrentProject != null)
            {
                // The stored time is one second after the revision. For example, a revision at
                // 10:00:00 is recorded as acknowledged at 10:00:01.
                CurrentProject.LastChangeNotificationAcknowledgement = lastRevisionTime.AddSeconds(1);
                var app = FusionApplication.Get();
                var doc = (CurrentProject == null) ? app.ActiveDocument : GetDocument(CurrentProject);
                if (doc != null)
                {
                    // If the project document is not the active one, the time is kept in memory
                    // and merged when the project is next read from its document; the in-memory
                    // value keeps the one-second offset.
                    if (app.ActiveDocument.DataFile?.Path != doc.DataFile.Path)
                    {
                        // Save until opened.
                        acknowledgementForProjects[CurrentProject.ID] = CurrentProject.LastChangeNotificationAcknowledgement;
                        return;
                    }

                    // Writing the attribute and saving happen only for the active document. A
                    // failed save is logged, not thrown, and the in-memory value stays updated.
                    UpdateAcknowledgement(doc, CurrentProject.LastChangeNotificationAcknowledgement);
                    if (!doc.Save("Save acknowledgement"))
                    {
                        errorHandlingService.LogError("Failed to save document: '" + doc.Name + "'");
                    }
                }
            }
        }

        /// <summary>
        /// Writes the attribute but does not save the document.
        /// </summary>
        public void UpdateAcknowledgementFromCurrentProject(FusionDesignDocument document)
        {
            if (CurrentProject != null)
            {
                UpdateAcknowledgement(document, CurrentProject.LastChangeNotificationAcknowledgement);
            }
        }

        /// <summary>
        /// A null document is ignored. The format comes from ConvertDateTimeToString and must match
        /// ConvertStringToDateTime on the read side.
        /// </summary>
        internal static void UpdateAcknowledgement(FusionDesignDocument document, DateTime dateTime)
        {
            if (document != null)
            {
                string ack = AttributesHelper.ConvertDateTimeToString(dateTime);
                AttributesHelper.SetAttribute(document, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterLastAcknowledgement, ack);
            }
        }

        private static ProjectData CreateProjectDataFromDocument(FusionDesignDocument doc)
        {
            // No document, no project ID attribute or no type attribute each mean the document is
            // not a managed project, and null is returned.
            if (doc == null)
            {
                return null;
            }

            string id, name, stringType;
            DateTime lastChangeAck;

            id = AttributesHelper.GetAttributeValue(doc, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterManagedProjectGuid);
            if (string.IsNullOrEmpty(id))
            {
                return null;
            }

            stringType = AttributesHelper.GetAttributeValue(doc, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterManagedProjectType);
            if (string.IsNullOrEmpty(stringType))
            {
                return null;
            }

            ProjectType type = ParseProjectTypeString(stringType);

            string mcadModelName = doc.Name;

            // A missing or unparsable acknowledgement attribute becomes DateTime.MinValue, so any
            // stored in-memory time will be later.
            lastChangeAck = AttributesHelper.ConvertStringToDateTime(AttributesHelper.GetAttributeValue(doc, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterLastAcknowledgement)) ?? DateTime.MinValue;

            // The later time wins. For example, an attribute of 10:00:00 and a map entry of
            // 10:05:01 give 10:05:01, while a map entry older than the attribute is ignored.
            if (acknowledgementForProjects.TryGetValue(id, out var fromDialog))
            {
                if (fromDialog > lastChangeAck)
                {
                    lastChangeAck = fromDialog;
                }
            }

            // The project name comes from the stored attribute, and the model name from the
            // document itself.
            return new ProjectData
            {
                ID = id,
                ProjectType = type,
                Name = AttributesHelper.GetAttributeValue(doc, AttributesHelper.MelnotroAttributesGroupName, AttributesHelper.ProjectParameterManagedProjectName),
                LastChangeNotificationAcknowledgement = lastChangeAck,
                ModelName = mcadModelName,
                ProjectFullPath = doc.DataFile?.Path
            };
        }

        private static ProjectType ParseProjectTypeString(string projectTypeString)
        {
            // The match ignores case. Any other string, including one written for
            // ProjectType.None, maps to ProjectType.None.
            if (projectTypeString.Equals("PcbProject", System.StringComparison.OrdinalIgnoreCase))
            {
                return ProjectType.Pcb;
            }
            else if (projectTypeString.Equals("SYSTEMDESIGN", System.StringComparison.OrdinalIgnoreCase))
            {
                return ProjectType.ElectroMechanic;
            }
            else
            {
                return ProjectType.None;
            }
        }

        private static string ProjectTypeToString(ProjectType projectType)
        {
            // ProjectType.None and any other value map to an empty string. A document checked out
            // with that type is then read back as no project, because
            // CreateProjectDataFromDocument requires a non-empty type.
            switch (projectType)
            {
                case ProjectType.Pcb:
                    return "PcbProject";
                case ProjectType.ElectroMechanic:
                    return "SYSTEMDESIGN";
                default:
                    return "";
            }
        }
    }
}

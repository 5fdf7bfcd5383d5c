/*
 * Tracks which host project the current document belongs to and hands it out as the only available
 * project. SetCurrentDocument resolves a document path through the host workspace to its project,
 * wraps it with the stored last-acknowledgement time, and assigns it to CurrentProject. That
 * setter releases the replaced project's COM object, moves the notification subscription to the
 * new project ID and raises ProjectChanged only when ID, name or document name differ. The
 * acknowledgement time lives in the project's options storage under a section named from the
 * platform and product strings; it is read on load and written by UpdateLastAcknowledgement.
 * Server-side project operations throw NotSupportedException.
 */
using System;
using System.ComponentModel.Composition;
using Microsoft.Win32;
using System.Windows.Forms;
using EDP;
using DXP;
using System.Globalization;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Core;

namespace Melnotro.Designer.Mechatronic.Platform
{
    [Export(typeof(IProjectService))]
    [Export(typeof(IPlatformProjectService))]
    class PlatformProjectService : IPlatformProjectService
    {
        /// <summary>
        /// External parameter name shared by the reader in GetLastAcknowledgement and the writer in
        /// UpdateLastAcknowledgement, so both must use this same key.
        /// </summary>
        private const string LastAcknowledgmentParamName = "LastAcknowledgment";
        private const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss";

        /// <summary>
        /// Filled by MEF composition; the CurrentProject setter and ReleaseProjectData call it
        /// without a null check, so composition must finish before any project is set.
        /// </summary>
        [Import]
        INotificationService notificationService = null;

        #region Platform specific stuff

        public event ProjectChangedHandler ProjectChanged;
        /// <summary>
        /// Owns the host project COM reference held in DxpProject; ReleaseProjectData frees it when
        /// the field is replaced.
        /// </summary>
        private PlatformProjectData currentProject = null;

        private static PlatformProjectData ProjectDataFromADProject(EDP.IProject dxpProject, string documentName)
        {
            if (dxpProject == null)
                return null;

            // A project with no stored acknowledgement gets DateTime.MinValue, which means nothing
            // has been acknowledged yet.
            return PlatformProjectData.CreateFromDxpProject(dxpProject, GetLastAcknowledgement(dxpProject), documentName);
        }

        private static DateTime GetLastAcknowledgement(IProject edpProject)
        {
            if (edpProject == null)
                return DateTime.MinValue;

            var os = IProjectHelper.DM_OptionsStorage(edpProject);
            if (os == null)
                return DateTime.MinValue;

            // The default is DateTime.MinValue in round-trip form, "0001-01-01T00:00:00.0000000",
            // which parses back to MinValue, so a missing parameter and an unparsable one end the
            // same way.
            string storedValue = os.GetExternalParameterValue(ExternalParamsSectionName, LastAcknowledgmentParamName, DateTime.MinValue.ToString("O"));
            if (string.IsNullOrEmpty(storedValue))
                return DateTime.MinValue;

            try
            {
                DateTime dateTime;
                // Exact parsing with "O" accepts only the round-trip layout that
                // UpdateLastAcknowledgement writes; a value lacking the seven fractional-second
                // digits fails and yields MinValue.
                bool success = DateTime.TryParseExact(storedValue, "O", CultureInfo.InvariantCulture, DateTimeStyles.None, out dateTime);
                return (success) ? dateTime : DateTime.MinValue;
            }
            catch
            {
                return DateTime.MinValue;
            }
        }

        private static string externalParamsSectionName = "";
        private static string ExternalParamsSectionName
        {
            get
            {
                // Built on first access and cached in the static field, so every instance reads
                // and writes under the same section name.
                if (externalParamsSectionName == "")
                    externalParamsSectionName = Contracts.PlatformStrings.PlatformName + " Mechatronic " + Contracts.PlatformStrings.ProductName;

                return externalParamsSectionName;
            }
        }

        /// <summary>
        /// Returns null when the path is null, no workspace exists, or the workspace has no such
        /// document; otherwise the project of that document, which the caller then owns.
        /// </summary>
        private IProject GetADProjectByDocumentName(string argDocumentName)
        {
            if (argDocumentName == null)
                return null;

            IClient client = GlobalVars.Client;
            IDXPWorkSpace workspace = IClientHelper.GetDXPWorkspace(client);

            if (workspace == null)
                return null;

            IDXPDocument document = IDXPWorkSpaceHelper.DM_GetDocumentFromPath(workspace, argDocumentName);

            if (document == null)
                return null;

            IProject project = IDXPDocumentHelper.DM_Project(document) as IProject;
            // Only the document wrapper is released here; the project it returned is kept and
            // released later by ReleaseProjectData.
            if (System.Runtime.InteropServices.Marshal.IsComObject(document))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(document);

            return project;
        }

        #endregion

        public bool SupportsApplication(HostingApplicationType application)
        {
            return application == HostingApplicationType.AD;
        }

        public ProjectData CurrentProject
        {
            get
            {
                return currentProject;
            }
            private set
            {
                PlatformProjectData pd = value as PlatformProjectData;
                // Null-propagating comparison: assigning null while no project is set counts as
                // equal, so nothing happens; a value that is not PlatformProjectData is treated as
                // null.
                if (!(pd?.ID == currentProject?.ID && pd?.Name == currentProject?.Name && pd?.PlatformDocumentName == currentProject?.PlatformDocumentName))
                {
                    // Runs before the field is overwritten so the replaced project is unsubscribed
                    // and its COM object freed; after this the old data must not be used.
                    ReleaseProjectData(currentProject);

                    currentProject = pd;

                    if (currentProject != null)
                        notificationService.Subscribe(currentProject.ID);

                    // Raised after the new subscription, so handlers see the new CurrentProject
                    // already in place.
                    ProjectChanged?.Invoke();
                }
            }
        }

        // safely release objects in the current project data
        private void ReleaseProjectData(PlatformProjectData projectdata)
        {
            if (projectdata == null)
                return;

            // Unsubscribes by the same ID that the setter subscribed with.
            notificationService.Unsubscribe(projectdata.ID);
            if (System.Runtime.InteropServices.Marshal.IsComObject(projectdata.DxpProject))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(projectdata.DxpProject);
        }

        public void SetCurrentDocument(string documentName)
        {
            // Skips the lookup when the current project's full path already matches the document,
            // ignoring case, so repeated calls for the same document neither reload nor raise
            // ProjectChanged.
            if (CurrentProject != null && CurrentProject.ProjectFullPath.Equals(documentName, StringComparison.OrdinalIgnoreCase))
                return; // do nothing

            // Set before the lookup, so DocumentName keeps the path even when the document has no
            // project and CurrentProject becomes null.
            DocumentName = documentName;
            CurrentProject = ProjectDataFromADProject(GetADProjectByDocumentName(documentName), documentName);
        }

        public void UpdateLastAcknowledgement(DateTime stamp)
        {
            // Without a current host project the call has no effect and nothing is stored.
            if (CurrentADProject != null)
            {
                var datetime = stamp;

                if (CurrentProject != null)
                    CurrentProject.LastChangeNotificationAcknowledgement = datetime;

                IOptionsStorage os = IProjectHelper.DM_OptionsStorage(CurrentADProject);
                if (os != null)
                {
                    // Round-trip format, so GetLastAcknowledgement can parse the stored text back
                    // to the same value.
                    string timestamp = datetime.ToString("O");
                    os.ModifyExternalParameter(ExternalParamsSectionName, LastAcknowledgmentParamName, timestamp);
                }

                return;
            }
        }

        public string DocumentName
        {
            get;
            private set;
        }

        public IProject CurrentADProject
        {
            get
            {
                // Null whenever no project is current.
                return currentProject?.DxpProject;
            }
        }

        public PlatformProjectData CreateProjectDataFromDxpDocument(IDXPDocument doc)
        {
            var project = IDXPDocumentHelper.DM_Project(doc) as IProject;
            // A document outside any project yields null project data, which is returned as is.
            PlatformProjectData pd = ProjectDataFromADProject(project, doc.DM_FullPath());
            // The project's full path is set to the document path here, which is the value
            // SetCurrentDocument compares against.
            if (pd != null)
                pd.ProjectFullPath = doc.DM_FullPath();
            return pd;
        }


        #region IProjectService Members

        /// <summary>
        /// Handles the "New project" button in UI, which lets you create a new project on the server
        /// </summary>
        /// <summary>
        /// The platform works on the project of the current document only.
        /// </summary>
        public ProjectData[] GetAvailableProjects(ServerConnectionData connection, UiProgressData progressData = null)
        {
            // At most one entry: the current project, or an empty array when none is set.
            return CurrentProject == null ? new ProjectData[0] : new[] { CurrentProject };
        }

        public ProjectData ShowProjectCreationUi(ServerConnectionData connection)
        {
            throw new NotSupportedException();
        }

        // The platform's projects are opened and made through the host's own workspace commands, not checked out here.
        public ProjectData SelectProjectUi(ServerConnectionData connection, ProjectData[] availableProjects, bool allowCreateNewProject, bool multiboard)
        {
            throw new NotSupportedException();
        }

        /// <summary>
        /// Checkout is part of the server flow, so it throws like the other server operations.
        /// </summary>
        public void CheckoutProject(ProjectData project, IDesignData designData)
        {
            throw new NotSupportedException();
        }

        public void CreateProject(ServerConnectionData connection, ProjectData project)
        {
            throw new NotSupportedException();
        }

        // The server-side project members the MCAD add-ins' views call (041's ProjectServiceAbstact answers them
        // there); the platform keeps no server project list, history or sign-in state of its own.
        public System.Threading.Tasks.Task<System.Collections.Generic.List<Contracts.Projects.ProjectRevisionData>> GetHistory(ServerConnectionData connection, ProjectData project)
        {
            throw new NotSupportedException();
        }

        public object GetProjectByGUID(ServerConnectionData connection, string guid)
        {
            throw new NotSupportedException();
        }

        public string GetWebViewerUrl(ServerConnectionData connection, ProjectData project)
        {
            throw new NotSupportedException();
        }

        /// <summary>The platform holds none of the MCAD feature licences these ask for, so both refuse.</summary>
        public bool IsPullPushActionAvailableByLicense(ProjectData project, IDesignData designData = null) => false;

        public bool IsPullFromPreviousRevisionAvailableByLicense() => false;

        /// <summary>
        /// These three callbacks return without doing anything, so they never change the current
        /// project or its subscription.
        /// </summary>
        public void OnLoginFinished(ServerConnectionData connection)
        {
        }

        public void OnWorkspaceChanged(ServerConnectionData connection)
        {
        }

        public void OnInitialPullFinished(ServerConnectionData connection, ProjectData project)
        {
        }

        #endregion
    }
}

/*
 * Tracks the UI's current document, finds its host project and caches a ProjectData for the
 * managed project behind it. It also keeps change notifications subscribed for managed PCB
 * documents. A current-document change or rename resets the cache and rebuilds it from the host's
 * managed projects service, and closing the tracked document clears it. An opened or new PCB
 * document only subscribes its managed project. The last-acknowledged change time is stored as an
 * external parameter in the project options and read back into each new ProjectData. None of this
 * runs until SubscribeUiNotifications attaches the handlers.
 */
using System;
using System.ComponentModel.Composition;
using System.Globalization;
using System.IO;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.Projects;
using DXP;
using EDP;

namespace Melnotro.Designer.Mechatronic
{
    using DXP.Framework;

    [Export(typeof(IAdProjectService))]
    [Export(typeof (IProjectService))]
    class AdProjectService : IProjectService, IApplicationSpecific, IAdProjectService
    {
        /// <summary>
        /// Section and parameter names under which the acknowledgement time is kept in the project
        /// options storage.
        /// </summary>
        private const string ExternalParamsSectionName = "SolidWorks Collaboration";
        private const string LastAcknowledgmentParamName = "LastAcknowledgment";

        [Import] private IUiService _uiService;
        [Import] private INotificationService _notificationService;
        [Import] private IServerConnectionService _serverConnectionService;
        /// <summary>
        /// Cache filled by EnsureLinkedToProject or UpdateCurrentProjectInternal and cleared by
        /// ResetCurrentProject whenever the tracked document changes, is renamed or is closed.
        /// </summary>
        private ProjectData _currentProject;

        private const string DateTimeFormat = "yyyy-MM-ddTHH:mm:ss";

        /// <summary>
        /// Returns the cached project without using the connection. Otherwise it fetches the
        /// server's full project list and matches the current document's managed project GUID. With
        /// no match it throws; on success the result becomes the cache.
        /// </summary>
        public ProjectData EnsureLinkedToProject(ServerConnectionData connection, bool allowCreateNewProject = false)
        {
            if (_currentProject != null)
                return _currentProject;

            ProjectsClient service = new ProjectsClient(connection.ProjectsServiceUrl);
            service.SessionID = connection.SessionID;
            var projects = service.GetProjects();
            
            Project serverProject = projects.Find(p => p.GUID == GetManagedProjectId());
            
            if (serverProject == null)
            {
                throw new InformationMessageException("PCB document must belong to a Managed Project in order " +
                    "to work with SolidWorks Collaboration.");
            }

            ProjectData projectData = new ProjectData
            {
                ID = serverProject.GUID,
                Name = serverProject.HRID,
                LastChangeNotificationAcknowledgement = GetLastAcknowledgement()
            };
            _currentProject = projectData;
            return projectData;
        }

        public bool SupportsApplication(SupportedApplication application)
        {
            return application == SupportedApplication.MelnotroDesigner;
        }

        #region IAdProjectService methods

        public string DocumentName { get; set; }

        /// <summary>
        /// Returns null for a null name, a missing workspace or a document not found in the
        /// workspace. The project is taken from the document before the document's COM reference is
        /// released.
        /// </summary>
        public IProject GetADProjectByDocumentName(string argDocumentName)
        {
            if (argDocumentName == null)
                return null;

            IClient DXPClient = DXP.GlobalVars.Client;
            
            IDXPWorkSpace DXPWorkSpace = DXPClient.GetDXPWorkspace();
            if (DXPWorkSpace == null)
                return null;

            IDXPDocument doc = DXPWorkSpace.DM_GetDocumentFromPath(argDocumentName);
            if (doc == null)
                return null;

            IProject ret = doc.DM_Project() as IProject;

            if (System.Runtime.InteropServices.Marshal.IsComObject(doc))
                System.Runtime.InteropServices.Marshal.ReleaseComObject(doc);
            return ret;
        }

        /// <summary>
        /// Not cached: each access repeats the workspace lookup, so GetManagedProjectId and
        /// UpdateCurrentProjectInternal perform it more than once per call.
        /// </summary>
        public IProject CurrentADProject => GetADProjectByDocumentName(DocumentName);

        public string GetManagedProjectId()
        {
            if (CurrentADProject == null)
                return null;
            return CurrentADProject.DM_ManagedProjectGUID();
        }

        public void OnDocumentChanged(object sender, DocumentEventArgs e)
        {
            DocumentName = e.DocumentName;
            ResetCurrentProject();
            
            // Only documents in a managed project get a rebuilt cache; for others it stays null
            // until EnsureLinkedToProject fills it.
            if (!string.IsNullOrEmpty(GetManagedProjectId()))
                UpdateCurrentProjectInternal();
        }

        public void OnDocumentRenamed(object sender, DocumentRenameEventArgs e)
        {
            // Renames of any document other than the tracked one are ignored.
            if (e.OldName != DocumentName)
                return;
            DocumentName = e.NewName;
            ResetCurrentProject();

            _uiService.ExceptionBarrier(() =>
        {
            var prj = GetADProjectByDocumentName(DocumentName);
            string documentExtension = Path.GetExtension(DocumentName).ToUpper();
            // Path.GetExtension keeps the dot, so a name ending in .PcbDoc gives .PCBDOC after
            // ToUpper and passes this test.
            if (!documentExtension.EndsWith("PCBDOC"))
                return;
            if (prj == null)
                return;
            var managedProjectId = prj.DM_ManagedProjectGUID();
            if (string.IsNullOrEmpty(managedProjectId))
                return;
            var connData = _serverConnectionService.EnsureConnected(true);
            if (connData != null)
            {
                // The managed project ID comes from the renamed document; its old subscription is
                // dropped before subscribing again with the current connection.
                _notificationService.Unsubscribe(managedProjectId);
                _notificationService.Subscribe(connData, managedProjectId);
            }
        });

            if (!string.IsNullOrEmpty(GetManagedProjectId()))
                UpdateCurrentProjectInternal();
        }

        public void OnDocumentClosed(object sender, DocumentEventArgs e)
        {
            if (DocumentName == e.DocumentName)
            {
                DocumentName = null;
                ResetCurrentProject();
            }
        }

        /// <summary>
        /// Registered for both opened and new documents. Unlike a current-document change, it
        /// leaves DocumentName and the cache untouched and only subscribes notifications for a PCB
        /// document in a managed project.
        /// </summary>
        public void OnDocumentOpened(object sender, DocumentEventArgs e)
        {
            _uiService.ExceptionBarrier(() =>
            {
                var prj = GetADProjectByDocumentName(e.DocumentName);
                string documentExtension = Path.GetExtension(e.DocumentName).ToUpper();
                if (!documentExtension.EndsWith("PCBDOC"))
                    return;
                if (prj == null)
                    return;
                var managedProjectId = prj.DM_ManagedProjectGUID();
                if (string.IsNullOrEmpty(managedProjectId))
                    return;
                var connData = _serverConnectionService.EnsureConnected(false);
                if (connData != null)
                {
                    _notificationService.Subscribe(connData, managedProjectId);
                }
            });
        }

        public ProjectData CurrentProject => _currentProject;

        public void ResetCurrentProject()
        {
            _currentProject = null;
        }

        public void SubscribeUiNotifications()
        {
            _uiService.CurrentDocumentChangedHandler += OnDocumentChanged;
            _uiService.CurrentDocumentClosedHandler += OnDocumentClosed;
            _uiService.DocumentOpenedHandler += OnDocumentOpened;
            _uiService.NewDocumentHandler += OnDocumentOpened;
            _uiService.DocumentRenamedHandler += OnDocumentRenamed;
        }

        public void UnsubscribeUiNotifications()
        {
            _uiService.CurrentDocumentChangedHandler -= OnDocumentChanged;
            _uiService.CurrentDocumentClosedHandler -= OnDocumentClosed;
            _uiService.DocumentOpenedHandler -= OnDocumentOpened;
            _uiService.NewDocumentHandler -= OnDocumentOpened;
            _uiService.DocumentRenamedHandler -= OnDocumentRenamed;
        }
        #endregion

        /// <summary>
        /// If the project, server manager, projects service or GUID lookup yields null, this
        /// returns early and the cache stays as the caller left it, which is null after
        /// ResetCurrentProject.
        /// </summary>
        private void UpdateCurrentProjectInternal()
        {
            if (CurrentADProject == null)
                return;

            IEDMS_DXPServerManager DXPServerManager = EDP.Utils.GetDXPServerManager();
            if (DXPServerManager == null)
                return;

            IEDMS_ManagedProjectsService managedProjectsService = DXPServerManager.GetProjectsService();
            if (managedProjectsService == null)
                return;
            string foundByHrid = null;
            IEDMS_ManagedProject found = managedProjectsService.GetProjectByGUID(GetManagedProjectId(), out foundByHrid);

            if (found == null)
            {
                return;
            }

            _currentProject = new ProjectData
            {
                ID = GetManagedProjectId(),
                Name = found.GetHRID(),
                LastChangeNotificationAcknowledgement = GetLastAcknowledgement()
            };
        }
        /// <summary>
        /// Record in the PCB that the last revision has been synchronized with the mehcatronic tool.
        /// </summary>
        /// <param name="lastRevisionTime"> Timestamp of the last transaction to be stored 
        /// as the last aknowledged signal.</param>
        public void UpdateLastAcknowledgement(DateTime lastRevisionTime)
        {
            //if Current Project is null, document was not opened from a managed project.
            if (CurrentADProject != null)
            {
                // first set private variable that we use within our API
                if (_currentProject != null)
                    _currentProject.LastChangeNotificationAcknowledgement = lastRevisionTime;

                IOptionsStorage optionsStorage = CurrentADProject.DM_OptionsStorage();
                if (optionsStorage != null)
                {
                    // The round-trip O format keeps full precision and the DateTimeKind, matching
                    // the exact O parse in GetLastAcknowledgement.
                    string revision = lastRevisionTime.ToString("O");
                    optionsStorage.ModifyExternalParameter(ExternalParamsSectionName, LastAcknowledgmentParamName, revision);
                }
            }
        }

        /// <summary>
        /// Returns DateTime.MinValue when there is no project, no options storage, an empty stored
        /// value or a value that does not parse. A missing parameter yields the MinValue default
        /// written in O format, which parses back to MinValue.
        /// </summary>
        private DateTime GetLastAcknowledgement()
        {
            if (CurrentADProject != null)
            {
                IOptionsStorage optionsStorage = CurrentADProject.DM_OptionsStorage();
                if (optionsStorage != null)
                {
                    string dateString = optionsStorage.GetExternalParameterValue(ExternalParamsSectionName, LastAcknowledgmentParamName, DateTime.MinValue.ToString("O"));
                    if (string.IsNullOrEmpty(dateString))
                        return DateTime.MinValue;
                    try
                    {
                        DateTime lastAcknowledgement;
                        // AdjustToUniversal converts a value stored with a zone designator to UTC;
                        // one written from a Local time comes back as the equivalent UTC time.
                        bool res = DateTime.TryParseExact(dateString, "O", CultureInfo.InvariantCulture,
                            DateTimeStyles.AdjustToUniversal, out lastAcknowledgement);
                        return res ? lastAcknowledgement : DateTime.MinValue;
                    }
                    catch 
                    {
                        //do nothing
                    }
                    
                }
            }
            return DateTime.MinValue;
        }

        /// <summary>
        /// Project creation and repository listing are not offered for this host; each of these
        /// three methods throws NotSupportedException.
        /// </summary>
        public ProjectData ShowProjectCreationUi(ServerConnectionData connection)
        {
            throw new NotSupportedException();
        }

        public RepositoryData[] GetVcsRepositories(ServerConnectionData connection)
        {
            throw new NotSupportedException();
        }

        public void CreateProject(ServerConnectionData connection, ProjectData project)
        {
            throw new NotSupportedException();
        }
    }
}

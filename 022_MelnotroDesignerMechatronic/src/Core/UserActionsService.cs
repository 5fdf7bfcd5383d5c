// The user-level actions of the collaboration panel (pull: detect and apply incoming changes, push, test files),
// composed from the core's and the host's services. No part held the class; written from its callers (044/059's
// pull and push views, 048's pull actions, 028's AutoCommands, 044's RemoteActions) and the services it calls.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Settings;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Core.Interfaces;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Services;
using Melnotro.Designer.Mechatronic.Utils;

namespace Melnotro.Designer.Mechatronic.Core
{
    [Export(typeof(IUserActionsService))]
    public class UserActionsService : IUserActionsService
    {
        /// <summary>The test-automation parameter naming the folder of the test files.</summary>
        public const string TestFolderParameter = "folder";

        /// <summary>The design file in the test folder.</summary>
        public const string TestDesignFileName = "design.idx";

        [Import] private IServerConnectionService serverConnectionService = null;
        [Import] private IServerSettingsService serverSettingsService = null;
        [Import] private IRepositoryService repositoryService = null;
        [Import] private IProjectService projectService = null;
        [Import] private IBoardDesignService boardDesignService = null;
        [Import] private IDesignChangeDetectionService designChangeDetectionService = null;
        [Import] private IDesignImportService designImportService = null;
        [Import] private IDesignExportService designExportService = null;
        [Import] private IErrorHandlingService errorHandlingService = null;
        [Import(AllowDefault = true)] private IChangeIndicationService changeIndicationService = null;
        [Import(AllowDefault = true)] private IHostingEnvironmentService hostingEnvironmentService = null;
        [Import(AllowDefault = true)] private ILocalSettings localSettings = null;
        [Import(AllowDefault = true)] private ISettingsService settingsService = null;
        // Lazy: a host's multiboard design service may take the user actions in its constructor (NX's does), a cycle
        // MEF composes only when one side is made on first use.
        [Import(AllowDefault = true)] private Lazy<IMultiboardDesignService> multiboardDesignService = null;
        [Import(AllowDefault = true)] private Lazy<MbaActionsService> mbaActionsService = null;

        private SynchronizationContext uiContext;
        private Thread uiThread;

        public CollaborationUiConfiguration Configuration { get; private set; }

        /// <summary>Called on the UI thread by the panel that hosts the actions: commands are run on that thread.</summary>
        public void Initialize(CollaborationUiConfiguration configuration)
        {
            Configuration = configuration;
            uiContext = SynchronizationContext.Current;
            uiThread = Thread.CurrentThread;
        }

        /// <summary>
        /// The ECAD host pushes the ECAD domain and pulls the MCAD one; the MCAD hosts the other way round. The host is
        /// the hosting environment's (028's AutoCommand gives no configuration), else the configuration's.
        /// </summary>
        private bool IsEcadHost
        {
            get
            {
                var host = hostingEnvironmentService?.HostApp ?? Configuration?.HostApplication;
                return host == HostingApplicationType.AD;
            }
        }

        private RepositoryDomain OwnDomain => IsEcadHost ? RepositoryDomain.ECAD : RepositoryDomain.MCAD;

        private RepositoryDomain IncomingDomain => OwnDomain == RepositoryDomain.ECAD ? RepositoryDomain.MCAD : RepositoryDomain.ECAD;

        private ServerSettingsLazyCache CreateSettingsCache() =>
            new ServerSettingsLazyCache(serverSettingsService, serverConnectionService, errorHandlingService);

        public IList<DesignChangeItemsViewModel> DetectIncomingDesignChanges(UserActionsData data, out bool hasErrors,
            out bool isInitialPull, out bool resolutionUpdateRequired)
        {
            hasErrors = false;
            isInitialPull = false;
            resolutionUpdateRequired = false;

            var connection = serverConnectionService.CheckConnectionStatus(false);
            var project = projectService.CurrentProject;
            if (connection == null || project == null)
            {
                errorHandlingService.LogWarning("Sign in and open a project of the server to pull its changes.");
                hasErrors = true;
                return null;
            }

            if (IsMultiboardProject(project))
                return DetectIncomingMultiboardChanges(data, connection, project, out hasErrors);

            var settingsCache = CreateSettingsCache();
            var currentDesign = boardDesignService.GetDesignDataForProject(project, settingsCache, false);
            var revision = LatestRevision(connection, project, currentDesign == null, out hasErrors);
            if (revision == null)
                return null;

            var latestDesign = DownloadDesign(revision, connection, settingsCache);
            data.CurrentDesign = currentDesign;
            data.LatestDesignFromRepo = latestDesign;
            data.LatestDesignFromRepoTimeStamp = revision.Timestamp;
            data.Environment = new ServerEnvironment { Connection = connection, Project = project };
            if (currentDesign == null)
            {
                // No board of the project in the host yet: the whole incoming design is the pull.
                isInitialPull = true;
                return null;
            }

            data.CurrentIndicationBoardContext = new IndicationContext
            {
                Project = project,
                CurrentDesignData = currentDesign,
                NewDesignData = latestDesign
            };
            return designChangeDetectionService.DetectDesignChanges(latestDesign, currentDesign);
        }

        /// <summary>The other side's latest revision; null when there is none yet or it could not be read (hasErrors).</summary>
        private DesignRevisionData LatestRevision(ServerConnectionData connection, ProjectData project, bool initialPull, out bool hasErrors)
        {
            hasErrors = false;
            var revision = repositoryService.GetLastRevision(connection, project.ID, IncomingDomain, initialPull, out var status);
            // Nothing pushed from the other side yet.
            if (revision == null && status != HttpStatusCode.OK && status != HttpStatusCode.NotFound && status != HttpStatusCode.NoContent && status != 0)
            {
                errorHandlingService.LogError("The project's latest design could not be read (" + status + ").");
                hasErrors = true;
            }
            return revision;
        }

        /// <summary>A multiboard project (type SystemDesign) on a host with a multiboard design service.</summary>
        private bool IsMultiboardProject(ProjectData project) =>
            multiboardDesignService != null && project.ProjectType == ProjectType.SystemDesign;

        /// <summary>
        /// The multiboard pull: the other side's latest multiboard design compared with the host's assembly (its parts
        /// moved, added or removed). The host reads its assembly's boards among those of the incoming design; it is
        /// read as for a pull, not a push (progress data given). Both designs are left in data for the apply.
        /// </summary>
        private IList<DesignChangeItemsViewModel> DetectIncomingMultiboardChanges(UserActionsData data, ServerConnectionData connection,
            ProjectData project, out bool hasErrors)
        {
            var revision = LatestRevision(connection, project, false, out hasErrors);
            if (revision == null)
                return null;

            var latestDesign = DownloadMultiboardDesign(revision, connection, project);
            var boards = latestDesign.Children.OfType<IMbaPartPcb>().Select(p => new ProjectData { ID = p.ManagedProjectGuid, Name = p.Name }).ToList();
            var currentDesign = multiboardDesignService.Value.GetDesignData(project, boards, new UiProgressData());
            data.CurrentDesign = currentDesign;
            data.LatestDesignFromRepo = latestDesign;
            data.Environment = new ServerEnvironment { Connection = connection, Project = project };
            data.LatestDesignFromRepoTimeStamp = revision.Timestamp;
            return designChangeDetectionService.DetectMbaDesignChanges(latestDesign, currentDesign);
        }

        public void ApplyChanges(UserActionsData data, IList<DesignChangeItemsViewModel> acceptedChanges,
            IList<DesignChangeItemsViewModel> rejectedChanges)
        {
            if (acceptedChanges == null || !acceptedChanges.Any())
                return;
            var project = data.Environment?.Project ?? projectService.CurrentProject;
            var incoming = data.LatestDesignFromRepo;
            if (project == null || incoming == null)
                throw new InvalidOperationException("No incoming design to apply: detect the changes first.");

            if (changeIndicationService != null && data.CurrentIndicationBoardContext != null)
                changeIndicationService.EndPreviewMode(data.CurrentIndicationBoardContext);
            // A multiboard pull's changes go to the host's assembly with the board files and variants the user chose.
            if (incoming is IMbaDesignData incomingMba)
                multiboardDesignService.Value.ApplyChanges(project, data.CurrentDesign as IMbaDesignData, incomingMba, acceptedChanges,
                    data.DefinedMbaPcbPaths ?? new Dictionary<string, string>(), data.DefinedPcbVariants ?? new Dictionary<string, string>(), new UiProgressData());
            else
                boardDesignService.ApplyChangesToProject(project, (IDesignData)incoming, acceptedChanges, CreateSettingsCache());
            // Applied changes count as seen (the add-ins' pull view, which passes no stamp, acknowledges on its own).
            if (data.LatestDesignFromRepoTimeStamp != default(DateTime))
                projectService.UpdateLastAcknowledgement(data.LatestDesignFromRepoTimeStamp);
        }

        public IEnumerable<NotificationMessage> PushLocalDesignToServer(UserActionsData data, string comment)
        {
            var connection = serverConnectionService.CheckConnectionStatus(false);
            var project = data?.Environment?.Project ?? projectService.CurrentProject;
            if (connection == null || project == null)
            {
                errorHandlingService.LogWarning("Sign in and open a project of the server to push the design.");
                return Enumerable.Empty<NotificationMessage>();
            }

            var settingsCache = CreateSettingsCache();
            var design = boardDesignService.GetDesignDataForProject(project, settingsCache, true);
            if (design == null)
            {
                errorHandlingService.LogWarning("The project's board is not open: nothing to push.");
                return Enumerable.Empty<NotificationMessage>();
            }

            return Push(connection, project, design, comment);
        }

        private IEnumerable<NotificationMessage> Push(ServerConnectionData connection, ProjectData project, IDesignData design, string comment)
        {
            using (var stream = new MemoryStream())
            {
                designExportService.ExportDesign(design, stream);
                stream.Position = 0;
                return repositoryService.PushDesign(connection, project.ID, OwnDomain, comment ?? string.Empty, stream)?.ToList()
                       ?? new List<NotificationMessage>();
            }
        }

        public void RunCommandInUIThread(Action<object> command)
        {
            if (uiContext == null || Thread.CurrentThread == uiThread)
                command(null);
            else
                uiContext.Send(state => command(state), null);
        }

        /// <summary>After an apply the previews of the detected changes no longer match the board: they are cleared.</summary>
        public void UserActionPostBuild()
        {
            changeIndicationService?.CancelAllChangePreviews();
        }

        /// <summary>
        /// The add-ins call this when copper was switched on and the board has no copper layers to show: the copper
        /// changes (layers and their models) between the project's latest incoming design and the board are applied.
        /// Nothing happens without a connection, a project, its board or an incoming revision.
        /// </summary>
        public void ApplyCopperVisibility()
        {
            var connection = serverConnectionService.CheckConnectionStatus(false);
            var project = projectService.CurrentProject;
            if (connection == null || project == null)
                return;
            var settingsCache = CreateSettingsCache();
            var currentDesign = boardDesignService.GetDesignDataForProject(project, settingsCache, false);
            var revision = currentDesign == null ? null : repositoryService.GetLastRevision(connection, project.ID, IncomingDomain, false, out _);
            if (revision == null)
                return;
            var incoming = DownloadDesign(revision, connection, settingsCache);
            var copperChanges = designChangeDetectionService.DetectDesignChanges(incoming, currentDesign)?
                .Where(c => c.Changes.Any(i => i.ObjectType == DataChangeObjectType.CopperLayer || i.ObjectType == DataChangeObjectType.CopperModel))
                .ToList();
            if (copperChanges != null && copperChanges.Any())
                boardDesignService.ApplyChangesToProject(project, incoming, copperChanges, settingsCache);
        }

        public void SaveDataModelToFile(UserActionsData data, string fileName)
        {
            var design = CurrentDesign();
            if (design == null)
                throw new InvalidOperationException("No board is open: no design data to save.");
            using (var stream = File.Create(fileName))
                designExportService.ExportDesign(design, stream);
        }

        public void ExportToTestFiles(UserActionsData data)
        {
            var path = TestDesignPath(data);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            SaveDataModelToFile(data, path);
            data.Parameters["result"] = "ok";
        }

        /// <summary>
        /// The test folder's design is checked out: into a new local board of the host (a project named after the
        /// folder) when no project's board is open, else onto the open board.
        /// </summary>
        public void CheckoutFromTestFiles(UserActionsData data)
        {
            var incoming = ReadTestDesign(data);
            var project = projectService.CurrentProject;
            if (project == null)
            {
                var folder = data.Parameters[TestFolderParameter];
                var name = Path.GetFileName(folder.TrimEnd('/', '\\'));
                project = new ProjectData { Name = name, ModelName = name, LocalFolder = folder };
                projectService.CheckoutProject(project, incoming);
            }
            data.Parameters["changes"] = ApplyDesign(project, incoming, CreateSettingsCache()).ToString();
            data.Parameters["result"] = "ok";
        }

        /// <summary>Brings the project's board to the design: detects what differs and applies all of it.</summary>
        private int ApplyDesign(ProjectData project, IDesignData incoming, ServerSettingsLazyCache settingsCache)
        {
            // A new board holds nothing yet: every object of the design is an added change.
            var current = boardDesignService.GetDesignDataForProject(project, settingsCache, false)
                          ?? new BoardDesignData(new BoardComponentType[0], new BoardHole[0], new BoardCutout[0], false);
            var changes = designChangeDetectionService.DetectDesignChanges(incoming, current);
            if (changes != null && changes.Any())
                boardDesignService.ApplyChangesToProject(project, incoming, changes, settingsCache);
            return changes?.Count ?? 0;
        }

        public void ApplyChangesFromTestFiles(UserActionsData data)
        {
            var incoming = ReadTestDesign(data);
            var project = projectService.CurrentProject ?? throw new InvalidOperationException("No project is open.");
            if (boardDesignService.GetDesignDataForProject(project, CreateSettingsCache(), false) == null)
                throw new InvalidOperationException("The project's board is not open.");
            data.Parameters["changes"] = ApplyDesign(project, incoming, CreateSettingsCache()).ToString();
            data.Parameters["result"] = "ok";
        }

        public bool CheckoutPcbByManagedProjectGuid(string managedProjectGuid, IEnumerable<ProjectData> availableProjects,
            UiProgressData progressData, string variantName, out string error, bool makeActive = false)
        {
            error = null;
            var project = availableProjects?.FirstOrDefault(p => string.Equals(p.ID, managedProjectGuid, StringComparison.OrdinalIgnoreCase));
            var connection = serverConnectionService.CheckConnectionStatus(false);
            if (project == null || connection == null)
            {
                error = project == null
                    ? "The board project " + managedProjectGuid + " is not among the available projects."
                    : "Sign in to check out " + project.Name + ".";
                errorHandlingService.LogError(error);
                return false;
            }

            project.SelectedVariantName = variantName;
            if (!CheckoutProject(new UserActionsData(), connection, project))
            {
                error = "The board project " + project.Name + " was not checked out.";
                return false;
            }
            return true;
        }

        /// <summary>
        /// The user picks one of the server's projects (plainCheckout: its board projects only), which is checked out
        /// into a new local board. A multiboard project (checkoutMultiboardProject; createNewMultiboard: a new one may
        /// be made) is checked out into a new local assembly of the host's multiboard design service, its latest
        /// design's parts added to it.
        /// </summary>
        public bool CheckoutLocalProjectFromServer(UserActionsData data, bool checkoutMultiboardProject = false, bool createNewMultiboard = false, bool plainCheckout = false)
        {
            var connection = serverConnectionService.CheckConnectionStatus(true);
            if (connection == null)
                return false;
            var projects = projectService.GetAvailableProjects(connection);
            if (checkoutMultiboardProject || createNewMultiboard)
            {
                if (multiboardDesignService == null || mbaActionsService == null)
                {
                    errorHandlingService.LogError("The host has no multiboard design service: a multiboard project cannot be checked out.");
                    return false;
                }
                var multiboardProject = projectService.SelectProjectUi(connection, projects, createNewMultiboard, true);
                if (multiboardProject == null)
                    return false;
                if (repositoryService.GetLastRevision(connection, multiboardProject.ID, IncomingDomain, true, out _) == null)
                {
                    errorHandlingService.LogWarning("The project " + multiboardProject.Name + " has no design to check out.");
                    return false;
                }
                mbaActionsService.Value.CheckoutMbaProject(multiboardProject, null, connection, IncomingDomain);
                projectService.OnInitialPullFinished(connection, multiboardProject);
                data.Environment = new ServerEnvironment { Connection = connection, Project = multiboardProject };
                return true;
            }
            var project = projectService.SelectProjectUi(connection, projects, false, false);
            return project != null && CheckoutProject(data, connection, project);
        }

        /// <summary>Test automation: the project is found by name and checked out to the target file, with no question.</summary>
        public bool CheckoutLocalProjectFromServerSilent(UserActionsData data, string serverProjectName, string targetProjectName, bool checkoutMultiboardProject)
        {
            var connection = serverConnectionService.CheckConnectionStatus(false);
            var project = connection == null ? null
                : projectService.GetAvailableProjects(connection)?.FirstOrDefault(p => p.Name == serverProjectName);
            if (project == null || checkoutMultiboardProject)
            {
                errorHandlingService.LogError("The server project " + serverProjectName + " cannot be checked out.");
                return false;
            }
            project.ProjectFullPath = targetProjectName;
            project.LocalFolder = Path.GetDirectoryName(targetProjectName);
            project.ModelName = Path.GetFileNameWithoutExtension(targetProjectName);
            return CheckoutProject(data, connection, project);
        }

        /// <summary>
        /// The latest design of the project is downloaded, the host makes the project's new local board for it and
        /// the design is applied to that board; data is left with the connection, project and designs.
        /// </summary>
        private bool CheckoutProject(UserActionsData data, ServerConnectionData connection, ProjectData project)
        {
            var settingsCache = CreateSettingsCache();
            var revision = repositoryService.GetLastRevision(connection, project.ID, IncomingDomain, true, out _);
            if (revision == null)
            {
                errorHandlingService.LogWarning("The project " + project.Name + " has no design to check out.");
                return false;
            }

            var incoming = DownloadDesign(revision, connection, settingsCache);
            projectService.CheckoutProject(project, incoming);
            ApplyDesign(project, incoming, settingsCache);
            projectService.OnInitialPullFinished(connection, project);

            data.Environment = new ServerEnvironment { Connection = connection, Project = project };
            data.LatestDesignFromRepo = incoming;
            data.LatestDesignFromRepoTimeStamp = revision.Timestamp;
            return true;
        }

        /// <summary>
        /// The user names the new server project (the project service creates it), and the host's active board is
        /// pushed to it as its first design.
        /// </summary>
        public bool CreateInitialLocalProjectAndLinkToServer(UserActionsData data)
        {
            var connection = serverConnectionService.CheckConnectionStatus(true);
            if (connection == null)
                return false;
            var settingsCache = CreateSettingsCache();
            var design = boardDesignService.GetDesignData(HostDesignDataConfiguration(), settingsCache);
            if (design == null)
            {
                errorHandlingService.LogWarning("No board is open: there is no design to make the project of.");
                return false;
            }
            var project = projectService.ShowProjectCreationUi(connection);
            if (project == null)
                return false;

            Push(connection, project, design, string.Empty);
            data.Environment = new ServerEnvironment { Connection = connection, Project = project };
            data.CurrentIndicationBoardContext = new IndicationContext { Project = project, CurrentDesignData = design };
            return true;
        }

        /// <summary>The open board's export configuration with the host's own part (the PCB host reads its export flags there).</summary>
        private DesignDataConfiguration HostDesignDataConfiguration() =>
            new DesignDataConfiguration { ApplicationSpecificConfiguration = settingsService?.ApplicationSpecificDesignDataConfiguration(null) };

        private IDesignData CurrentDesign()
        {
            var project = projectService.CurrentProject;
            var settingsCache = CreateSettingsCache();
            return project != null
                ? boardDesignService.GetDesignDataForProject(project, settingsCache, false)
                : boardDesignService.GetDesignData(HostDesignDataConfiguration(), settingsCache);
        }

        private static string TestDesignPath(UserActionsData data)
        {
            if (data?.Parameters == null || !data.Parameters.TryGetValue(TestFolderParameter, out var folder) || string.IsNullOrEmpty(folder))
                throw new ArgumentException("The test files' folder is not given (parameter \"" + TestFolderParameter + "\").");
            return Path.Combine(folder, TestDesignFileName);
        }

        private IDesignData ReadTestDesign(UserActionsData data)
        {
            using (var stream = File.OpenRead(TestDesignPath(data)))
                return designImportService.ImportDesign(stream, new DataImportContext(), CreateSettingsCache());
        }

        /// <summary>The revision's design file, read with the session of the connection (as the add-ins' project browser does).</summary>
        private MemoryStream DownloadRevision(DesignRevisionData revision, ServerConnectionData connection)
        {
            using (var webClient = new WebClient { Proxy = repositoryService.GetWebProxy(revision.DesignUrl) })
            {
                webClient.Headers.Add("SessionID", connection.VaultSessionID);
                webClient.Headers[HttpRequestHeader.UserAgent] = errorHandlingService.UserAgent;
                return new MemoryStream(webClient.DownloadData(revision.DesignUrl));
            }
        }

        private IDesignData DownloadDesign(DesignRevisionData revision, ServerConnectionData connection, ServerSettingsLazyCache settingsCache)
        {
            using (var stream = DownloadRevision(revision, connection))
            {
                var design = designImportService.ImportDesign(stream, new DataImportContext(), settingsCache);
                if (localSettings != null)
                    new PropertyGenerator(errorHandlingService, localSettings).UpdateDesignWithGeneratedProperties(design);
                return design;
            }
        }

        /// <summary>The revision's multiboard design, of the project (the file does not name it).</summary>
        private IMbaDesignData DownloadMultiboardDesign(DesignRevisionData revision, ServerConnectionData connection, ProjectData project)
        {
            using (var stream = DownloadRevision(revision, connection))
            {
                var design = designImportService.ImportMBADesign(stream, new DataImportContext());
                design.ProjectId = project.ID;
                return design;
            }
        }
    }
}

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
        [Import(AllowDefault = true)] private ILocalSettings localSettings = null;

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

        /// <summary>The ECAD host pushes the ECAD domain and pulls the MCAD one; the MCAD hosts the other way round.</summary>
        private bool IsEcadHost => Configuration != null &&
            (Configuration.HostApplication == HostingApplicationType.Ad || Configuration.HostApplication == HostingApplicationType.AD);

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

            var settingsCache = CreateSettingsCache();
            var currentDesign = boardDesignService.GetDesignDataForProject(project, settingsCache, false);
            var revision = repositoryService.GetLastRevision(connection, project.ID, IncomingDomain, currentDesign == null, out var status);
            if (revision == null)
            {
                // Nothing pushed from the other side yet.
                if (status != HttpStatusCode.OK && status != HttpStatusCode.NotFound && status != HttpStatusCode.NoContent && status != 0)
                {
                    errorHandlingService.LogError("The project's latest design could not be read (" + status + ").");
                    hasErrors = true;
                }
                return null;
            }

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
            boardDesignService.ApplyChangesToProject(project, incoming, acceptedChanges, CreateSettingsCache());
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

        public void CheckoutFromTestFiles(UserActionsData data)
        {
            ReadTestDesign(data);
            // A checkout into a new board needs the host's project checkout, which no contract offers.
            data.Parameters["result"] = "error: the host offers no project checkout";
        }

        public void ApplyChangesFromTestFiles(UserActionsData data)
        {
            var incoming = ReadTestDesign(data);
            var project = projectService.CurrentProject ?? throw new InvalidOperationException("No project is open.");
            var current = boardDesignService.GetDesignDataForProject(project, CreateSettingsCache(), false)
                          ?? throw new InvalidOperationException("The project's board is not open.");
            var changes = designChangeDetectionService.DetectDesignChanges(incoming, current) ?? new List<DesignChangeItemsViewModel>();
            if (changes.Any())
                boardDesignService.ApplyChangesToProject(project, incoming, changes, CreateSettingsCache());
            data.Parameters["changes"] = changes.Count.ToString();
            data.Parameters["result"] = "ok";
        }

        public bool CheckoutPcbByManagedProjectGuid(string managedProjectGuid, IEnumerable<ProjectData> availableProjects,
            UiProgressData progressData, string variantName, out string error, bool makeActive = false)
        {
            var project = availableProjects?.FirstOrDefault(p => string.Equals(p.ID, managedProjectGuid, StringComparison.OrdinalIgnoreCase));
            error = project == null
                ? "The board project " + managedProjectGuid + " is not among the available projects."
                : "Checking out " + project.Name + " needs the host's project checkout, which no contract offers.";
            errorHandlingService.LogError(error);
            return false;
        }

        public bool CheckoutLocalProjectFromServer(UserActionsData data, bool checkoutMultiboardProject = false, bool createNewMultiboard = false, bool plainCheckout = false)
        {
            errorHandlingService.LogError("Checking out a server project needs the host's project checkout, which no contract offers.");
            return false;
        }

        public bool CheckoutLocalProjectFromServerSilent(UserActionsData data, string serverProjectName, string targetProjectName, bool checkoutMultiboardProject)
        {
            errorHandlingService.LogError("Checking out " + serverProjectName + " needs the host's project checkout, which no contract offers.");
            return false;
        }

        public bool CreateInitialLocalProjectAndLinkToServer(UserActionsData data)
        {
            var connection = serverConnectionService.CheckConnectionStatus(false);
            if (connection == null)
                return false;
            // The project service asks the user for the new project and creates it on the server.
            var project = projectService.ShowProjectCreationUi(connection);
            if (project == null)
                return false;
            if (data != null)
                data.Environment = new ServerEnvironment { Connection = connection, Project = project };
            return true;
        }

        private IDesignData CurrentDesign()
        {
            var project = projectService.CurrentProject;
            var settingsCache = CreateSettingsCache();
            return project != null
                ? boardDesignService.GetDesignDataForProject(project, settingsCache, false)
                : boardDesignService.GetDesignData(new DesignDataConfiguration(), settingsCache);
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
        private IDesignData DownloadDesign(DesignRevisionData revision, ServerConnectionData connection, ServerSettingsLazyCache settingsCache)
        {
            using (var webClient = new WebClient { Proxy = repositoryService.GetWebProxy(revision.DesignUrl) })
            {
                webClient.Headers.Add("SessionID", connection.VaultSessionID);
                webClient.Headers[HttpRequestHeader.UserAgent] = errorHandlingService.UserAgent;
                var bytes = webClient.DownloadData(revision.DesignUrl);
                using (var stream = new MemoryStream(bytes))
                {
                    var design = designImportService.ImportDesign(stream, new DataImportContext(), settingsCache);
                    if (localSettings != null)
                        new PropertyGenerator(errorHandlingService, localSettings).UpdateDesignWithGeneratedProperties(design);
                    return design;
                }
            }
        }
    }
}

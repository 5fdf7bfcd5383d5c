/*
 * Lists, creates and fills server projects for the plugin, caching each server's project list for
 * a short time and seeding demo projects from downloaded sample data. GetAvailableProjects goes
 * through a cache keyed by identity-service URL into GetAvailableProjectsImpl. That method queries
 * the projects, sharing and identity services and, in demo mode, creates any demo project that is
 * missing. OnLoginFinished fills the demo data on a background task that the listing can wait on:
 * a definition file plus design, zip and preview files saved in a temp folder. Demo content is
 * committed by unzipping files, rewriting the IDs in each .PrjPcb file, posting everything as one
 * multipart commit and pushing an ECAD design; OnInitialPullFinished later adds the next demo
 * version. Subclasses supply the services, the settings and the current project.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Projects;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Core.Utils.Serialization;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Server.Properties;
using Melnotro.Designer.Mechatronic.Services;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.Contracts.ISR.DataContract;
using Melnotro.Sdk.DxpAppServer.Contracts.ProjectHistory.DTO;
using Melnotro.Sdk.DxpAppServer.IDSServiceProxy;
using Melnotro.Sdk.DxpAppServer.IsrServiceProxy;
using Melnotro.Sdk.DxpAppServer.ProjectsProxy;
using Melnotro.Sdk.DxpAppServer.ServerUserAdministrationProxy;
using Melnotro.Sdk.DxpAppServer.SharingServiceProxy;
using Melnotro.Sdk.DxpAppServer.VcsServiceProxy;
using IniParser.Model;
using IniParser.Parser;
using Ionic.Zip;
using Newtonsoft.Json;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using VcsRepositoryInfoBase = Melnotro.Sdk.DxpAppServer.VcsServiceProxy.VcsRepositoryInfoBase;

#pragma warning disable SA1649

namespace Melnotro.Designer.Mechatronic.Plugin.Server.Server
{
    /// <summary>
    /// Base for project services; derived types provide the abstract services, settings and current
    /// project that the shared listing, demo and upload logic below calls into.
    /// </summary>
    public abstract class ProjectServiceAbstact
    {
        /// <summary>
        /// Metadata sent as the Metadata.json part of a FileTransfer/Commit upload: the commit
        /// comment plus one entry per file.
        /// </summary>
        public class ProjectCommitMetadata
        {
            public string Comment { get; set; }
            public List<PostMetadataFile> FileList { get; set; }
        }

        /// <summary>
        /// One file entry in a commit; its FileID also names the multipart part that carries the
        /// file's bytes.
        /// </summary>
        public class PostMetadataFile
        {
            public PostMetadataFile()
            {
                // A new entry defaults to being an addition; UploadProjectFiles also sets "Add"
                // explicitly.
                Operation = "Add";
            }

            public string Operation { get; set; }
            public string FileID { get; set; }
            public string RelativePath { get; set; }
            /// <summary>
            /// Kept as a string; UploadProjectFiles writes "0" and sets CompressedChecksum to the
            /// same hash as UncompressedChecksum because the bytes are sent uncompressed.
            /// </summary>
            public string Compressed { get; set; }
            public string CompressedChecksum { get; set; }
            public string UncompressedChecksum { get; set; }

            /// <summary>
            /// The raw bytes stay out of the JSON metadata when it is serialized with
            /// Newtonsoft.Json; UploadFiles sends them as separate parts.
            /// </summary>
            [JsonIgnore]
            public byte[] Data { get; set; }
        }

        public const string PcbProjectType = "PcbProject";

        /// <summary>
        /// How long a fetched project list counts as fresh. A list stored 20 seconds ago is
        /// returned from the cache, while one stored 30 seconds ago is fetched again.
        /// </summary>
        private const int ProjectCacheLifeTimeSeconds = 25;

        /// <summary>
        /// Keyed by the connection's IdentityServiceUrl. The value holds the project list and when
        /// it was stored; a null list is a placeholder meaning another call is still fetching.
        /// </summary>
        private readonly ConcurrentDictionary<string, Tuple<ProjectData[], DateTime>> cachedProjects 
            = new ConcurrentDictionary<string, Tuple<ProjectData[], DateTime>>();

        /// <summary>
        /// Stays null until OnLoginFinished's background task has loaded DemoProjects.json, and
        /// stays null if that file is absent.
        /// </summary>
        private List<DemoProjectDefinition> demoProjectDefinitions = null;
        
        /// <summary>
        /// Set by OnLoginFinished so the project listing can block until demo definitions and files
        /// are in place.
        /// </summary>
        private Task demoFilesLoadTask = null;
        private const string DemoProjectsDefinition = "DemoProjects.json";

        private const string UpdateServerBaseProdUrl = "https://demo-updates.example";

        /// <summary>
        /// Used by GetProjectByGUID as the fallback when no GUID is passed.
        /// </summary>
        public abstract ProjectData CurrentProject { get; set; }

        /// <summary>
        /// Pushes ECAD designs and counts revisions for the demo upload steps.
        /// </summary>
        protected abstract IRepositoryService RepositoryService { get; }
        protected abstract INotificationService NotificationService { get; }

        protected abstract IErrorHandlingService ErrorHandlingService { get; }

        protected abstract IHostingEnvironmentService HostingEnvironmentService { get; }

        protected abstract IServerConnectionService ServerConnectionService { get; }

        protected abstract IAnalyticsService AnalyticsService { get; }
        public abstract ILocalSettings LocalSettings { get; }

        /// <summary>
        /// Calls the VCS SOAP service with the vault session and returns repositories as ID (GUID)
        /// and name (HRID) pairs.
        /// </summary>
        protected RepositoryData[] GetVcsRepositories(ServerConnectionData connection)
        {
            var url = connection.VcsServiceUrl;
            var address = new EndpointAddress(url);
            var binding = NetUtil.NewBinding(url, 30, 30, int.MaxValue);

            var vcsClient = new VcsWebServiceSoapClient(binding, address);
            var repositories = vcsClient.GetRepositories(connection.VaultSessionID);
            // Only internal repositories whose Accessible text is "true" in any letter case are
            // kept; a null Accessible value drops the repository.
            return repositories
                .Where(r => r.IsExternal == 0 && r.Accessible != null && r.Accessible.ToUpper() == "TRUE")
                .Select(x => new RepositoryData { ID = x.GUID, Name = x.HRID }).ToArray();
        }


        /// <summary>
        /// Public entry point; the result may come from the short-lived per-server cache.
        /// </summary>
        public ProjectData[] GetAvailableProjects(
            ServerConnectionData connection, UiProgressData progress = null)
        {
            return GetAvailableProjectsInternal(connection, progress);
        }

        /// <summary>
        /// Returns the cached list when it is fresh, otherwise fetches it and stores it. A
        /// null-list placeholder makes concurrent callers for the same server wait rather than
        /// fetch in parallel.
        /// </summary>
        internal ProjectData[] GetAvailableProjectsInternal(
            ServerConnectionData connection, UiProgressData progress = null)
        {
            // NOTE: in offline mode we do not have connection
            if (connection == null)
                return new ProjectData[0];

            // Each pass sleeps one second. The counter runs out after 15 continues, so a caller
            // waits at most about 16 seconds for another caller's fetch before fetching itself.
            int cacheWaitingTimeout = 15; // support of up to 15 sec delay different machine by old caches
            var serverKey = connection.IdentityServiceUrl;
            Tuple<ProjectData[], DateTime> cacheItem = new Tuple<ProjectData[], DateTime>(null, DateTime.MinValue);
            // The loop only spins while an entry exists; a filled entry still costs one second of
            // sleep before the loop breaks.
            while (cachedProjects.TryGetValue(serverKey, out cacheItem))
            {
                Thread.CurrentThread.Join(1000);
                // The post-decrement allows passes while the counter is 15 down to 1; on the pass
                // where it reads 0 the loop breaks.
                if (cacheItem?.Item1 == null && cacheWaitingTimeout-- > 0)
                    continue;
                break;
            }

            // try to use cache
            if (cacheItem?.Item1 != null && 
                (DateTime.Now - cacheItem.Item2).TotalSeconds < ProjectCacheLifeTimeSeconds)
            {
                // Reached only when the entry holds a real list younger than
                // ProjectCacheLifeTimeSeconds.
                return cacheItem.Item1;
            }

            // The null-list placeholder goes in before the fetch starts, so other callers for this
            // server wait in the loop above.
            cacheItem = new Tuple<ProjectData[], DateTime>(null, DateTime.MinValue);
            cachedProjects.AddOrUpdate(serverKey, cacheItem, (a, b) => cacheItem);
            // The slow part: service calls and, in demo mode, creation and upload of missing demo
            // projects.
            var projects = GetAvailableProjectsImpl(connection, progress);
            // The timestamp is taken after the fetch, so the 25-second lifetime counts from when
            // the data arrived.
            cacheItem = new Tuple<ProjectData[], DateTime>(projects, DateTime.Now);
            // update cache
            cachedProjects.AddOrUpdate(serverKey, cacheItem, (a, b) => cacheItem);
            return projects;
        }

        /// <summary>
        /// Maps a sharing-service subject to ProjectData. Both timestamps come from
        /// OriginalTimestamp converted to local time, CreatedBy is a display name only when the
        /// user map contains the creator's ID, and a subject counts as a demo when it has the
        /// MCADDemoProjectParameter parameter.
        /// </summary>
        public static ProjectData FromDTOSubject(
            DTOSubject dtoSubject, 
            Dictionary<string, string> users = null, 
            bool sharedWithMe = true)
        {
            // The subject's OriginalId becomes the project ID, and its SourceId is kept as the
            // repository ID from definition.
            return new ProjectData
            {
                Name = dtoSubject.Name,
                ID = dtoSubject.OriginalId,
                Description = dtoSubject.Description,

                ProjectType = ProjectUtilities.ProjectTypeFromString(dtoSubject.Type),
                CreatedAt = dtoSubject.OriginalTimestamp.ToLocalTime(),
                LastModifiedAt = dtoSubject.OriginalTimestamp.ToLocalTime(),
                CreatedBy = users != null && users.ContainsKey(dtoSubject.CreatedBy) ? users[dtoSubject.CreatedBy] : null,
                IsSharedWithMe = sharedWithMe,
                IsDemoProject = dtoSubject.Parameters?.Any(p => p.Name == "MCADDemoProjectParameter") == true,
                RepositoryIDFromDefinition = dtoSubject.SourceId,
            };
        }

        /// <summary>
        /// Builds the list straight from the servers without the cache. Personal connections merge
        /// own projects, projects shared with the user and demo projects. Other connections list
        /// only the workspace's projects.
        /// </summary>
        public ProjectData[] GetAvailableProjectsImpl(
            ServerConnectionData connection, UiProgressData progress = null)
        {
            var projectsClient = new ProjectsClient(connection.ProjectsServiceUrl)
            {
                SessionID = connection.VaultSessionID
            };

            // Personal connections need both the projects search and the sharing service to see
            // everything the user can open.
            if (connection.IsPersonal)
            {
                var projectsSearchParams = new Melnotro.Sdk.DxpAppServer.ProjectsProxy.ProjectsSearchParams()
                {
                    AccessType = Melnotro.Sdk.DxpAppServer.ProjectsProxy.ProjectAccessTypeExt.ALL,
                    CategoryGuid = null,
                    Filter = null,
                    OrderByAsc = false,
                    OrderByField = "COUNT",
                    OwnerType = Melnotro.Sdk.DxpAppServer.ProjectsProxy.ProjectOwnerType.ALL
                };

                // Searches every access and owner type with no category or text filter, ordered by
                // the COUNT field descending.
                var projResult = projectsClient.FindProjects(connection.VaultSessionID, projectsSearchParams, out _);

                var sharingClient = new SharingServiceClientRest(
                    connection.SharingServiceUrl,
                    "1.0",
                    OutboundTrafficControl.OutboundTrafficControlConfiguration.None);
                
                // Blocks on the REST call's Result, which waits for it and surfaces a failure as
                // an AggregateException.
                var subjectsSharedWithMe = sharingClient.GetSharedWithMe(
                    OutboundTrafficControl.LocalSessionId.None,
                    connection.VaultSessionID,
                    null,
                    0,
                    0,
                    "CmProject").Result;
                
                // Collects the creators of own and shared projects so one identity-service query
                // can resolve all display names.
                var allUsersIds = projResult.Select(x => x.CREATEDBYGUID).Distinct().ToList();
                allUsersIds.AddRange(subjectsSharedWithMe.Select(x => x.CreatedBy).Distinct());
                Dictionary<string, string> usersDictionary = new Dictionary<string, string>();
                progress?.IncProgress();
                // When both lists are empty no identity query is made, and projects are mapped
                // with an empty user map.
                if (allUsersIds.Any())
                {
                    string cookie = null;
                    var idsClient = new IDSClient(connection.IdentityServiceUrl)
                    {
                        SessionID = connection.VaultSessionID
                    };

                    var usersResult = idsClient.QueryUsers(
                        allUsersIds.Distinct().ToArray(), null,
                        null, null, null, false, 0, ref cookie);

                    foreach (IDSUser user in usersResult.Records)
                    {
                        // Names take the form First.Last; the ID list is made distinct before the
                        // query, so each user is added once.
                        usersDictionary.Add(user.UserId, user.FirstName + "." + user.LastName);
                    }
                }

                var projects = new List<ProjectData>();
                
                // Own projects come first, sorted by name, followed by shared projects sorted by
                // name and then any newly created demo projects.
                if (projResult.Any())
                {
                    var myProjects = projResult
                        .Select(x => ProjectUtilities.FromDxpProject(x, usersDictionary))
                        .OrderBy(x => x.Name).ToList();
                    progress?.IncProgress();
                    projects.AddRange(myProjects);
                }
                
                // Shared projects are mapped with IsSharedWithMe set to true.
                if (subjectsSharedWithMe.Any())
                {
                    var sharedProjects = subjectsSharedWithMe
                        .Select(x => FromDTOSubject(x, usersDictionary, true))
                        .OrderBy(x => x.Name).ToList();
                    projects.AddRange(sharedProjects);
                }

                if (demoProjectDefinitions != null)
                {
                    // Demo projects are handled only when the server or the local settings turn on
                    // demo mode.
                    if (connection.IsDemoMode || LocalSettings.ForceDemoMode)
                    {
                        if (demoProjectDefinitions == null || demoFilesLoadTask.Status == TaskStatus.Running)
                        {
                            Task.WaitAll(demoFilesLoadTask);
                        }

                        // A demo definition matches an existing project by both name and
                        // description; an unmatched definition creates a new project on the
                        // server.
                        foreach (var demoprojectdef in demoProjectDefinitions)
                        {
                            var proj = projects.FirstOrDefault(p => p.Description == demoprojectdef.Description &&
                                                                    p.Name == demoprojectdef.Name);
                            string demoProjectId;
                            string demoRepisitoryId;
                            // The first version's files are uploaded on a background task that is
                            // not awaited, while the ECAD design push below runs synchronously.
                            if (proj == null)
                            {
                                // The created project is added with an empty description and the
                                // definition's preview bytes.
                                var projectResult = CreateDemoProject(connection, demoprojectdef);
                                demoProjectId = projectResult.GUID;
                                demoRepisitoryId = projectResult.RepositoryGUID;

                                projects.Add(new ProjectData()
                                {
                                    ID = projectResult.GUID,
                                    Name = demoprojectdef.Name,
                                    Description = "",
                                    ProjectType = ProjectUtilities.ProjectTypeFromString(projectResult.ProjectType),
                                    CreatedAt = projectResult.CreatedAt.ToLocalTime(),
                                    LastModifiedAt = projectResult.LastModifiedAt.ToLocalTime(),
                                    CreatedBy = usersDictionary != null && usersDictionary.ContainsKey(projectResult.CreatedByGUID) ?  usersDictionary[projectResult.CreatedByGUID] : null,
                                    IsDemoProject = true,
                                    RepositoryIDFromDefinition = demoRepisitoryId,
                                    Preview = demoprojectdef.PreviewBytes,
                                });
                                
                                // A new demo project starts from the first version;
                                // OnInitialPullFinished adds later versions one at a time.
                                var version = demoprojectdef.Versions[0];

                                var filesZip = Path.Combine(this.BaseDemoDataPath, version.ProjectZip);

                                // Zip paths in the definition are relative to the demo data
                                // folder.
                                Task.Run(() =>  UploadProjectFiles(connection, demoProjectId, demoRepisitoryId,
                                    filesZip,
                                    version.Comment));

                                // The design XML also lives in the demo folder and is pushed with
                                // the same commit comment.
                                this.PushEcadDesign(connection, demoProjectId,
                                    Path.Combine(BaseDemoDataPath, version.DesignXML),
                                    version.Comment);

                                // Recording the project ID lets OnInitialPullFinished find this
                                // definition again from a project.
                                demoprojectdef.ProjectId = demoProjectId;
                            }
                            else
                            {
                                // An existing match is marked as a demo and its description is
                                // cleared, giving the same shape as a freshly created demo entry.
                                proj.IsDemoProject = true;
                                proj.Description = "";
                                demoProjectId = proj.ID;
                                demoRepisitoryId = proj.RepositoryID;
                                demoprojectdef.ProjectId = proj.ID;
                                proj.Preview = demoprojectdef.PreviewBytes;
                            }
                        }
                    }
                }

                // For any host other than Melnotro_Designer_Free, only demo projects remain in the
                // list.
                if (HostingEnvironmentService.HostProduct != HostProduct.Melnotro_Designer_Free)
                {
                    projects.RemoveAll(p => !p.IsDemoProject);
                }

                // Wiring projects are dropped when the host cannot handle harness designs.
                if (!HostingEnvironmentService.IsHarnessSupported)
                {
                    projects.RemoveAll(p => p.ProjectType == ProjectType.WiringProject);                
                }
                

                return projects.ToArray();
            }
            else
            {
                // Non-personal connections list the workspace's projects directly; an empty result
                // returns an empty array before any identity query.
                var transferProjects = projectsClient.GetProjects();
                if (transferProjects.Count < 1)
                    return new ProjectData[0];

                progress?.IncProgress();

                var uniqueUsers = transferProjects.Select(x => x.CreatedByGUID).Distinct();
                string cookie = null;
                var idsClient = new IDSClient(connection.IdentityServiceUrl)
                {
                    SessionID = connection.VaultSessionID
                };

                var usersResult = idsClient.QueryUsers(
                    uniqueUsers.ToArray(), null,
                    null, null, null, false, 0, ref cookie);

                var usersDictionary = new Dictionary<string, string>();
                // Builds the same First.Last display-name map as the personal branch.
                foreach (IDSUser user in usersResult.Records)
                    usersDictionary.Add(user.UserId, user.FirstName + "." + user.LastName);

                // Sorted by name; wiring projects are removed below when harness designs are not
                // supported.
                var transferDictionary = transferProjects.Select(x => ProjectUtilities.FromDxpProject(x, usersDictionary))
                    .OrderBy(x => x.Name).ToList();

                if (!HostingEnvironmentService.IsHarnessSupported)
                {
                    transferDictionary.RemoveAll(p => p.ProjectType == ProjectType.WiringProject);
                }

                progress?.IncProgress();

                return transferDictionary.ToArray();
            }
        }

        /// <summary>
        /// Returns null without a connection; otherwise it returns whatever object the projects
        /// client gives for the GUID.
        /// </summary>
        public object GetProjectByGUID(ServerConnectionData connection, string guid)
        {
            if (connection == null)
                return null;

            var projectsClient = new ProjectsClient(connection.ProjectsServiceUrl)
            {
                SessionID = connection.VaultSessionID
            };
            // A null GUID looks up the current project instead.
            return projectsClient.GetProjectByGuid(guid ?? CurrentProject.ID);
        }

        /// <summary>
        /// Creates a PCB project in the given repository with the name used as HRID, display name
        /// and repository path.
        /// </summary>
        protected virtual void SwCreateProject(ServerConnectionData connection, ProjectData project)
        {
            var projectsClient = new ProjectsClient(connection.ProjectsServiceUrl)
            {
                SessionID = connection.VaultSessionID
            };

            var transferProject = projectsClient.AddProject(new Melnotro.Sdk.DxpAppServer.Projects.Project
            {
                HRID = project.Name,
                NAME = project.Name,
                Description = project.Description,
                RepositoryGUID = project.RepositoryID,
                ProjectType = PcbProjectType,
                RepositoryPath = project.Name
            });

            // The server-assigned GUID is written back into the caller's ProjectData.
            project.ID = transferProject.GUID;
        }

        /// <summary>
        /// Moves the notification subscription from the old project to the new one on a background
        /// task; any exception is swallowed, so the returned task does not fault from these calls.
        /// </summary>
        protected Task ResubscribeNotificationsAsync(INotificationService notificationService,
            ProjectData oldProject, ProjectData newProject)
        {
            return Task.Run(() =>
            {
                try
                {
                    // Unsubscribing runs first, and a project with an empty ID is skipped on
                    // either side.
                    if (oldProject != null && !string.IsNullOrEmpty(oldProject.ID))
                        notificationService.Unsubscribe(oldProject.ID);

                    if (newProject != null && !string.IsNullOrEmpty(newProject.ID))
                    {
                        notificationService.Subscribe(newProject.ID);
                    }
                }
                catch
                {
                }
            });
        }

        /// <summary>
        /// Two projects are equal when both are null or when both exist with the same ID.
        /// </summary>
        protected bool ProjectEquals(ProjectData p0, ProjectData p1)
        {
            if (p0 == null && p1 == null)
                return true;

            if (p0 != null && p1 != null)
                return p0.ID == p1.ID;

            return false;
        }

        /// <summary>
        /// Converts a history event into a revision record. CreatedAt is parsed with the current
        /// culture and converted to UTC, and only the first tag's name is kept.
        /// </summary>
        private ProjectRevisionData ToProjectRevisionData(ProjectEvent evnt)
        {
            // An event that is neither a release nor a commit leaves both flags false.
            return new ProjectRevisionData
            {
                IsRelease = evnt.Type == EventType.release,
                IsCommit = evnt.Type == EventType.commit,
                Comment = evnt.Comment,
                VcsRevision = evnt.VcsRevision,
                CreatedByDisplayName = evnt.CreatedByDisplayName,
                CreatedByGuid = evnt.CreatedByGuid,
                CreatedAt = DateTime.Parse(evnt.CreatedAt).ToUniversalTime(),
                Tag = evnt.Tags?.FirstOrDefault()?.Name
            };
        }

        /// <summary>
        /// Fetches the commit and release history, newest first, starting from the first page.
        /// </summary>
        public Task<List<ProjectRevisionData>> GetHistory(
            ServerConnectionData connection,
            ProjectData project)
        {
            var projHistoryClient =
                new ProjectHistoryClient(connection.ProjectHistoryServiceUrl, "1.0");
            // An empty LastEventGuid asks for the first page of events.
            var filter = new ProjectHistoryFilter
            {
                Types = new List<EventType>() { EventType.commit, EventType.release },
                FilterString = "",
                Pagination = new Pagination { LastEventGuid = "" },
                DescOrder = true
            };

            // The continuation reads t.Result, so a failed request makes the returned task fault
            // with the original error wrapped in an AggregateException.
            return projHistoryClient.GetProjectHistory(
                    connection.VaultSessionID,
                    project.ID, filter).ContinueWith(t => 
                        t.Result.Events.Select(e => ToProjectRevisionData(e)).ToList());
        }

        /// <summary>
        /// Checks license features. Wiring projects need the harness feature and multi-board
        /// projects need the multiboard feature. Multi-region designs need the rigid-flex feature,
        /// but only on the Vault or Conbuilder hosts or from the command line.
        /// </summary>
        public bool IsPullPushActionAvailableByLicense(ProjectData project, IDesignData designData = null)
        {
            if ((project.ProjectType == ProjectType.WiringProject)
                && !ServerConnectionService.IsFeatureAllowed(
                    "Melnotro_AFS_MCAD_Harness"))
                return false;

            if (project.ProjectType == ProjectType.MultiBoardProject
                && !ServerConnectionService.IsFeatureAllowed(
                    "Melnotro_AFS_MCAD_Multiboard"))
                return false;

            // Without design data the rigid-flex check is skipped for these hosts.
            if (HostingEnvironmentService.HostProduct == HostProduct.Melnotro_Vault
                || HostingEnvironmentService.HostProduct == HostProduct.Melnotro_Conbuilder
                || HostingEnvironmentService.HostApp == HostingApplicationType.CommandLine)
                if (designData != null && MultiRegionUtilities.IsMultiRegion(designData) 
                                       && !ServerConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_RigidFlex"))
                    return false; 

            return true;
        }

        /// <summary>
        /// Pulling an earlier revision depends on this one license feature alone.
        /// </summary>
        public bool IsPullFromPreviousRevisionAvailableByLicense()
        {
            return ServerConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_PullFromPreviousRevision");
        }

        /// <summary>
        /// GetTempPath ends with a directory separator, so appending the subfolder directly gives a
        /// valid path.
        /// </summary>
        private string BaseDemoDataPath => Path.GetTempPath() + @"CoDesigner\Demo";

        /// <summary>
        /// Adds a PCB demo project on the server from a definition and returns the server's project
        /// record.
        /// </summary>
        private Melnotro.Sdk.DxpAppServer.Projects.Project CreateDemoProject(
            ServerConnectionData connection, DemoProjectDefinition projectDef)
        {
            var projectsClient = new ProjectsClient(connection.ProjectsServiceUrl)
            {
                SessionID = connection.VaultSessionID
            };
            // The same new GUID is used as the project GUID and as the HRID suffix, so two demo
            // projects with the same name get different HRIDs.
            var repoGuid = Guid.NewGuid().ToString();
            var newProj = new Melnotro.Sdk.DxpAppServer.Projects.Project
            {
                HRID = projectDef.Name + repoGuid,
                NAME = projectDef.Name,
                Description = projectDef.Description,
                GUID = repoGuid,
                ProjectType = PcbProjectType,
                AccessType = 0
            };
            var newProject = projectsClient.AddProject(newProj);

            return newProject;
        }

        /// <summary>
        /// Pushes a design file to the ECAD domain of the project through the repository service.
        /// </summary>
        IEnumerable<NotificationMessage> PushEcadDesign(
            ServerConnectionData connection,
            string projectId,
            string filepath,
            string comment)
        {
            using (var stream = new FileStream(filepath, FileMode.Open, FileAccess.Read))
            {
                // ToList runs inside the using block, so any deferred work in the returned
                // sequence finishes before the file stream closes.
                return this.RepositoryService.PushDesign(connection, projectId,
                                    RepositoryDomain.Ecad, comment, stream).ToList();
            }
        }

        /// <summary>
        /// Posts a commit as multipart form data: the JSON metadata followed by one octet-stream
        /// part per file. The result reflects only whether the HTTP status was a success.
        /// </summary>
        private bool UploadFiles(ServerConnectionData connection, string repoditoryId, ProjectCommitMetadata metadata)
        {
            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("User-Agent", "Melnotro Http Library");
                client.DefaultRequestHeaders.Add("Connection", "Keep-Alive");
                client.DefaultRequestHeaders.Add("Pragma", "no-cache");

                using (var form = new MultipartFormDataContent())
                {
                    form.Headers.Add("SessionID", connection.VaultSessionID);
                    form.Headers.Add("StorageID", repoditoryId);

                    // The metadata part's name and file name are quoted by hand to match what the
                    // server parses.
                    form.Add(new StringContent(metadata.SerializeJson()), "\"Metadata.json\"", "\"Metadata.json\"");
                    
                    foreach (var file in metadata.FileList)
                    {
                        var _content = new ByteArrayContent(file.Data);
                        _content.Headers.Add("Content-Type", "application/octet-stream");
                        // Each file part is named with the file's FileID, which ties it to its
                        // entry in Metadata.json.
                        form.Add(_content, file.FileID, string.Format("\"{0}\"", file.FileID));
                    }

                    // The commit endpoint sits beside the ISR service, under the parent of the ISR
                    // URL as GetParentUriString returns it.
                    var baseUri = new Uri(connection.IsrServiceUrl).GetParentUriString();

                    // Blocks on the POST; a transport failure surfaces as an AggregateException
                    // instead of a false result.
                    var response = client.PostAsync(baseUri + @"FileTransfer/Commit", form).Result;
                    return response.IsSuccessStatusCode;
                }
            }
        }

        // Set correct project and repository id to *.prjpcb file
        private byte[] PreparePrjPcbFile(
            byte[] data, string projectId, string projectRepositoryId, out string hash)
        {
            // Keys and values are joined by '=' with no spaces, matching the project file's own
            // format.
            var parser = new IniDataParser();
            parser.Configuration.KeyValueAssigmentChar = '=';
            parser.Configuration.AssigmentSpacer = "";
            IniData ini;

            using (var stream = new MemoryStream(data))
            {
                string content;
                using (var reader = new StreamReader(stream))
                {
                    content = reader.ReadToEnd();
                }

                ini = parser.Parse(content);

                // A project file without a Design section or without an existing
                // ManagedProjectGUID key throws.
                if (ini.Sections["Design"] == null)
                {
                    throw new Exception("Section 'General' not found in project file");
                }

                if (ini["Design"]["ManagedProjectGUID"] == null)
                {
                    throw new Exception("Parameter ManagedProjectGUID not found in project file");
                }

                // The file is pointed at the new project and storage, and the release vault link
                // is cleared.
                ini["Design"]["ManagedProjectGUID"] = projectId;
                ini["Design"]["StorageID"] = projectRepositoryId;
                ini["Design"]["ReleaseVaultGUID"] = string.Empty;
            }

            // The rewritten text is re-encoded as UTF-8, and the checksum is computed over these
            // new bytes rather than the file on disk.
            var result = Encoding.UTF8.GetBytes(ini.ToString());

            using (var md5Local = MD5.Create())
            {
                hash = FileUtils.GetMd5Hash(md5Local, result);
            }

            return result;
        }

        /// <summary>
        /// Unzips one demo version into a temp folder named after the project, builds metadata for
        /// every extracted file and posts them all as a single commit with the given comment.
        /// </summary>
        private bool UploadProjectFiles(ServerConnectionData connection, string projectId, string projectRepositoryId, string filesZip, string comment)
        {
            var isrClient = CreateIsrServiceClient(connection);
            // A working copy of the repository is checked out first; its result is not read
            // afterwards.
            var checkoutResult = isrClient.CheckOutProject(new CheckOutProjectRequestBody()
            {
                SessionID = connection.VaultSessionID,
                StorageID = projectRepositoryId,
                MasterWorkingCopySupport = true
            });

            // The folder is keyed by project ID, and extraction overwrites files left there by an
            // earlier version.
            var tempPath = Path.Combine(Path.GetTempPath(), projectId);
            Directory.CreateDirectory(tempPath);

            // The zip is disposed after extraction, before the files are read.
            var zipFile = ZipFile.Read(filesZip);
            zipFile.ExtractAll(tempPath, ExtractExistingFileAction.OverwriteSilently);
            zipFile.Dispose();

            DirectoryInfo d = new DirectoryInfo(tempPath);
            FileInfo[] Files = d.GetFiles("*", SearchOption.AllDirectories);
            List<PostMetadataFile> filelist = new List<PostMetadataFile>();

            // Files from all subfolders are included, and each gets a fresh GUID as its FileID.
            foreach (FileInfo file in Files.Where(fi => !fi.Attributes.HasFlag(FileAttributes.Directory)))
            {
                var md5 = FileUtils.GetMd5FileHash(file.FullName);

                var meta = new PostMetadataFile
                {
                    FileID = Guid.NewGuid().ToString(),
                    Operation = "Add",
                    // The path in the project, its folders joined by '/' as the server's paths are.
                    RelativePath = file.FullName.Substring(d.FullName.Length + 1).Replace(Path.DirectorySeparatorChar, '/'),
                    UncompressedChecksum = md5,
                    Compressed = "0",
                    CompressedChecksum = md5
                };

                var data = File.ReadAllBytes(file.FullName);

                // Project files get their IDs rewritten, and both checksums are replaced by the
                // hash of the rewritten bytes.
                if (Path.GetExtension(file.FullName).ToUpper() == ".PRJPCB")
                {
                    data = this.PreparePrjPcbFile(data, projectId, projectRepositoryId, out string hash);
                    meta.UncompressedChecksum = hash;
                    // Fixes the extension's case: "Board.PRJPCB" becomes "Board.PrjPcb".
                    meta.RelativePath = string.Format("{0}.PrjPcb", Path.ChangeExtension(meta.RelativePath, null));
                    meta.CompressedChecksum = hash;
                }

                // The bytes are attached after any rewrite, so the uploaded content matches the
                // checksums.
                meta.Data = data;

                filelist.Add(meta);
            }

            // The result of UploadFiles is not read; the method returns true once the call
            // completes.
            this.UploadFiles(connection, projectRepositoryId, new ProjectCommitMetadata()
            {
                FileList = filelist,
                Comment = comment
            });

            bool result = true;

            return result;
        }

        /// <summary>
        /// Builds an ISR SOAP client from the connection's ISR URL, using the binding values passed
        /// to NetUtil.NewBinding, the user agent from the error-handling service and the proxy
        /// settings from ProxyUtils.
        /// </summary>
        protected IsrServiceClient CreateIsrServiceClient(ServerConnectionData serverConnection)
        {
            var isrUrl = new Uri(serverConnection.IsrServiceUrl);

            var binding = NetUtil.NewBinding(
                serverConnection.IsrServiceUrl,
                30,
                30,
                int.MaxValue);
            var isrClient = new IsrServiceClient(binding, new EndpointAddress(isrUrl));

            // Every request from this client carries the application's user agent.
            isrClient.Endpoint.EndpointBehaviors.Add(
                   new AddUserAgentEndpointBehavior(
                       this.ErrorHandlingService.UserAgent));

            ProxyUtils.SetupClientProxy(isrClient, binding, isrUrl);

            return isrClient;
        }

        /// <summary>
        /// After a demo project's initial pull, uploads its next demo version in the background,
        /// one second later; non-demo projects are ignored.
        /// </summary>
        public void OnInitialPullFinished(
            ServerConnectionData connection,
            ProjectData project)
        {
            if (project.IsDemoProject)
            {
                // The delayed work runs on a continuation that nothing awaits, so its exceptions
                // go unobserved by the caller.
                Task.Delay(1000).ContinueWith(t =>
                {
                    var currentDemo = demoProjectDefinitions.FirstOrDefault(p => p.ProjectId == project.ID);
                    if (currentDemo != null)
                    {
                        
                        // The existing ECAD revision count is used as the index of the next
                        // version to upload.
                        var revisonsCount = RepositoryService.GetRevisionCount(connection, project,
                            RepositoryDomain.Ecad);

                        // With 1 revision and 3 versions, Versions[1] is uploaded; once 3 or more
                        // revisions exist nothing happens.
                        if (revisonsCount >= currentDemo.Versions.Count)
                        {
                            return;
                        }

                        // The repository ID comes from RepositoryIDFromDefinition, the value set
                        // when the project was listed.
                        var version = currentDemo.Versions[revisonsCount];
                        
                        var filesZip = Path.Combine( this.BaseDemoDataPath, version.ProjectZip);
                        
                        this.UploadProjectFiles(connection,  project.ID, project.RepositoryIDFromDefinition,
                        filesZip,
                            version.Comment);

                        
                        this.PushEcadDesign(connection, project.ID,

                            Path.Combine(BaseDemoDataPath, version.DesignXML),
                            version.Comment);
                        
                        // Raises a change notification for the project, as the server would for a
                        // real commit.
                        this.NotificationService.MockChangeNotificationInternal(project.ID);
                    }

                });
            }
        }

        /// <summary>
        /// Downloads a file from the demo update server into the same relative path under
        /// localBasePath.
        /// </summary>
        public void DownloadFile(string serverPath, string localBasePath, bool downloadIfExist = true)
        {   
            var localPath = Path.Combine(localBasePath, serverPath);
            // With downloadIfExist false, a file that is already on disk is kept and no request is
            // made.
            if (!downloadIfExist && File.Exists(localPath))
                return;


            // The server path is appended as is, so it must use URL-style separators.
            var serverUri = new Uri(UpdateServerBaseProdUrl + "/Demo/" + serverPath);
            using (var client = new WebClient
            {
                Proxy=ClientUtils.GetClientWebProxy(serverUri, null)
            }
            )
            {
                client.Headers[HttpRequestHeader.UserAgent] = this.ErrorHandlingService?.UserAgent;
                client.DownloadFile(serverUri,  localPath);
                
            }
        }


        /// <summary>
        /// Returns null when no definition file has been downloaded yet.
        /// </summary>
        private List<DemoProjectDefinition> LoadDemoProjectDefinition()
        {
            var path = Path.Combine(this.BaseDemoDataPath, DemoProjectsDefinition);
            if (!File.Exists(path))
                return null;

            return File.ReadAllText(path).DeserializeJson<List<DemoProjectDefinition>>();
        }

        /// <summary>
        /// Starts the background demo-data load and stores its task for the project listing.
        /// </summary>
        public void OnLoginFinished(ServerConnectionData connection)
        {

            this.demoFilesLoadTask = Task.Run(() =>
            {
                Directory.CreateDirectory(BaseDemoDataPath);
                // The previous definitions are read before the download overwrites the file, so
                // the two can be compared.
                var oldDemoProjects = this.LoadDemoProjectDefinition();
                this.DownloadFile(DemoProjectsDefinition, this.BaseDemoDataPath);
                
                // After this point demoProjectDefinitions is non-null only if the download left a
                // file on disk.
                this.demoProjectDefinitions = this.LoadDemoProjectDefinition();

                bool downloadIsExist;
                // Files are downloaded again when the number of definitions changed or the first
                // definition's DemoVersion differs. On a first run the old count is null, which
                // never equals the new count, so everything is downloaded.
                if (oldDemoProjects?.Count == demoProjectDefinitions.Count) 
                    downloadIsExist = oldDemoProjects?.FirstOrDefault()?.DemoVersion != demoProjectDefinitions.FirstOrDefault()?.DemoVersion;
                else 
                    downloadIsExist = true;

                // The file list covers every version's design XML and zip, plus each preview that
                // is named.
                var versions = demoProjectDefinitions.SelectMany(d => d.Versions).ToList();
                var downloadFiles = versions.Select(v => v.DesignXML).ToList();
                downloadFiles.AddRange(versions.Select(v => v.ProjectZip));
                downloadFiles.AddRange(demoProjectDefinitions.Select(p => p.Preview).Where(p => !string.IsNullOrEmpty(p)));
                // Download parallelism is twice the ParallelDownloads setting.
                var options = new ParallelOptions
                {
                    MaxDegreeOfParallelism = this.LocalSettings.ParallelDownloads * 2
                };

                // Each file goes to BaseDemoDataPath, and existing files are skipped unless
                // downloadIsExist is true.
                Parallel.ForEach(downloadFiles, options, f => this.DownloadFile(f, BaseDemoDataPath, downloadIsExist));
                
                // Previews are read into memory so listings can attach PreviewBytes without
                // touching the disk.
                foreach (var demo in demoProjectDefinitions)
                {
                    if (!string.IsNullOrEmpty(demo.Preview))
                        demo.PreviewBytes = File.ReadAllBytes(Path.Combine(BaseDemoDataPath, demo.Preview));
                }
                
            });
        }

        /// <summary>
        /// Refreshes the project list on a background task, which also fills the per-server cache.
        /// </summary>
        public void OnWorkspaceChanged(ServerConnectionData connection)
        {
            Task.Run(() => this.GetAvailableProjects(connection));
        }

        /// <summary>
        /// Builds a browser URL for the project, or returns null when the connection or project is
        /// missing.
        /// </summary>
        public string GetWebViewerUrl(ServerConnectionData connection, ProjectData project)
        {
            if (connection != null && project != null)
            {
                // Personal spaces address the sharing subject, so the project ID is first resolved
                // to its subject through the SOAP sharing service.
                if (connection.IsPersonal)
                {
                    try
                    {
                        var sharingClient = new SharingServiceClientSoap(connection.SharingServiceUrl + @"/SharingService.svc/soap", OutboundTrafficControl.OutboundTrafficControlConfiguration.None);

                        var subj = sharingClient.GetSubjectByOriginalId(OutboundTrafficControl.LocalSessionId.None, connection.VaultSessionID,
                                            project.ID, false);
                        // Gives PersonalSpaceUrl, then a slash, then the subject ID.
                        var result = connection.PersonalSpaceUrl + "/" + subj.Id;
                        return result;
                    }
                    catch (Exception ex)
                    {
                        // A failed lookup is logged and the method falls through to return null.
                        ErrorHandlingService.Logger.Error(ex, "Failed to obtain subject for project " + project.ID);
                    }
                }
                else
                {
                    // Workspace URLs open the project in its 3D view.
                    return connection.ProjectsUIUrl + "/" + project.ID + @"?activeView=3D";
                }

            }

            return null;
        }
    }
}

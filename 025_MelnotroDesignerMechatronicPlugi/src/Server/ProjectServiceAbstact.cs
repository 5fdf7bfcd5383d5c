/*
 * Builds and caches the list of server projects a user can open, and handles demo projects,
 * project history, license checks and viewer links. GetAvailableProjects runs
 * GetAvailableProjectsInternal on a pool thread, which reuses a per-identity-URL entry in
 * cachedProjects or calls GetAvailableProjectsImpl. That method merges owned, shared and demo
 * projects and resolves creator names through IDSClient. OnLoginFinished starts demoFilesLoadTask
 * to download demo definitions and files into a temp folder, and the list builder waits on that
 * task before creating any absent demo project and uploading its first version.
 * OnInitialPullFinished later uploads each following demo version, one per call.
 */
using Melnotro.AFSSDK;
using Melnotro.AFSSDK.Clients;
using Melnotro.AFSSDK.Clients.Exceptions;
using Melnotro.AFSSDK.Clients.Interfaces;
using Melnotro.AFSSDK.Clients.RestClient;
using Melnotro.AFSSDK.Contracts.IsrServiceProxy;
using Melnotro.AFSSDK.Contracts.ProjectHistory.DTO;
using Melnotro.AFSSDK.Contracts.ProjectHistory.DTO.Tags;
using Melnotro.AFSSDK.Data.IDS;
using Melnotro.AFSSDK.Internal.HttpLog;
using Melnotro.AFSSDK.OutboundTrafficControl;
using Melnotro.AFSSDK.Projects;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Projects;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Services;
using Melnotro.Designer.Mechatronic.Utils;
using Melnotro.Rest.Http.Common;
using Microsoft.IdentityModel.Tokens;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SharingService.Contracts.DTO;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.Server
{
    public abstract partial class ProjectServiceAbstact
    {
        public partial class SharingServiceClientRest : RestHttpClient
        {
            #region Endpoints

            /// <summary>
            /// Path segments for the sharing service; GetSharedWithMe joins Subjects and
            /// SubjectsSharedWithMe into "/subjects/sharedWithMe".
            /// </summary>
            public const string Subject = "/subject";
            public const string Subjects = "/subjects";
            public const string SubjectsSharedWithMe = "/sharedWithMe";

            /// <summary>
            /// Read on every shared-with-me request to decide whether the traffic-control header is
            /// added.
            /// </summary>
            private readonly OutboundTrafficControlConfiguration outboundTrafficControlConfiguration;

            /// <summary>
            /// Sends a GET to /subject with the id and flag in the query string; the bool is
            /// formatted by interpolation, so the default gives "isDeleted=False".
            /// </summary>
            public async Task<DTOSubject> GetSubjectByOriginalId(string sessionId, string originalId, bool isDeleted = false)
            {
                var request = BuildGetRequestMessage($"{Subject}?originalId={originalId}&isDeleted={isDeleted}", sessionId, "application/json");
                return await ExecuteHttpCallAsync<DTOSubject>(request).ConfigureAwait(false);
            }



            /// <summary>
            /// Adds the session header only when the configuration asks for it; otherwise the
            /// request goes out unchanged.
            /// </summary>
            private void AddOutboundTrafficControlSessionId(LocalSessionId localSessionId, HttpRequestMessage message)
            {
                if (outboundTrafficControlConfiguration.AddSessionIdHeader)
                {
                    message.Headers.Add("Afs-OutboundTrafficControl-SessionId", localSessionId.Value);
                }
            }

            /// <summary>
            /// Null filter and typeFilter become empty query values. For example, typeFilter
            /// "CmProject" with the other defaults gives
            /// "/subjects/sharedWithMe?q=&amp;from=0&amp;to=0&amp;type=CmProject".
            /// </summary>
            public async Task<IEnumerable<DTOSubject>> GetSharedWithMe(
                LocalSessionId localSessionId,
                string sessionId,
                string filter = null, 
                int fromIndex = 0, 
                int toIndex = 0,
                string typeFilter = null
                )
            {
                var request = BuildGetRequestMessage(
                    $"{Subjects}{SubjectsSharedWithMe}?q={filter}&from={fromIndex}&to={toIndex}&type={typeFilter}",
                    sessionId, "application/json");

                // The header has to be on the message before ExecuteHttpCallAsync sends it.
                AddOutboundTrafficControlSessionId(localSessionId, request);
                return await ExecuteHttpCallAsync<IEnumerable<DTOSubject>>(request).ConfigureAwait(false);
            }


            /// <summary>
            /// Overload for callers without a local session; LocalSessionId.None is passed through.
            /// </summary>
            public Task<IEnumerable<DTOSubject>> GetSharedWithMe(string sessionId, string filter = null, int fromIndex = 0, int toIndex = 0, string typeFilter = null)
            {
                return GetSharedWithMe(
                    LocalSessionId.None,
                    sessionId, 
                    filter, 
                    fromIndex,
                    toIndex,
                    typeFilter);
            }
            #endregion
        }

        /// <summary>
        /// REST client for project history; each call posts a filter and reads back a
        /// ProjectHistory.
        /// </summary>
        public class ProjectHistoryClient : RestHttpClient
        {

            public ProjectHistoryClient(string serviceUrl, string version) : base(serviceUrl, version)
            {
            }

            public async Task<ProjectHistory> GetProjectHistory(
                string sessionId,
                string projectGuid,
                ProjectHistoryFilter filter)
            {
                // The filter is serialized with Newtonsoft's default settings and sent as the POST
                // body to history/{projectGuid}.
                JObject body = JObject.FromObject(filter);
                var request = BuildPostRequestMessage($"history/{projectGuid}", sessionId, body);
                return await ExecuteHttpCallAsync<ProjectHistory>(request).ConfigureAwait(false);
            }




        }
        /// <summary>
        /// Dependencies a derived class supplies; the shared logic below reaches the server,
        /// notifications, host information and settings only through these members.
        /// </summary>
        public abstract ProjectData CurrentProject { get; set; }
        protected abstract IRepositoryService RepositoryService { get; }
        protected abstract INotificationService NotificationService { get; }
        protected abstract IErrorHandlingService ErrorHandlingService { get;}
        protected abstract IHostingEnvironmentService HostingEnvironmentService { get;}

        protected abstract IServerConnectionService ServerConnectionService { get;}
        protected abstract IAnalyticsService AnalyticsService { get;}
        public abstract ILocalSettings LocalSettings { get; }

        /// <summary>
        /// Lists repositories through the SOAP client, keeping only entries with IsExternal 0 whose
        /// Accessible text equals "TRUE" ignoring case, so a null or "false" value drops the
        /// repository. GUID becomes ID and HRID becomes Name.
        /// </summary>
        protected RepositoryData[] GetVcsRepositories(ServerConnectionData connection)
        {
            var vcsServiceUrl = connection.VcsServiceUrl;
            var endpointVcs = new EndpointAddress(vcsServiceUrl);
            var vcsClient = new VcsWebService.VcsWebServiceSoapClient(NetUtil.NewBinding(vcsServiceUrl, 30, 30, int.MaxValue), endpointVcs);
            var repos = vcsClient.GetRepositories(connection.VaultSessionID)
                .Where(r => r.IsExternal == 0 && r.Accessible != null && r.Accessible.ToUpper() == "TRUE")
                .Select(x => new RepositoryData { ID = x.GUID, Name = x.HRID });
            return repos.ToArray();
        }

        /// <summary>
        /// Blocks the caller until the pool-thread work ends. Any exception from the inner call
        /// comes back out of Wait wrapped in an AggregateException.
        /// </summary>
        public ProjectData[] GetAvailableProjects(ServerConnectionData connection, UiProgressData progress = null)
        {
            var projects = Array.Empty<ProjectData>();
            // Calling GetAvailableProjects in MM causes a deadlock if called on UI thread so call on a new thread.
            Task.Run(() => projects = GetAvailableProjectsInternal(connection, progress)).Wait();
            return projects;
        }

        /// <summary>
        /// Coordinates callers through cachedProjects. A value whose array is null is a placeholder
        /// meaning another thread is fetching, so this thread polls for up to about sixteen
        /// seconds. A real entry younger than ProjectCacheLifeTimeSeconds is returned. Otherwise
        /// this thread stores its own placeholder, fetches, and stores the result with the time of
        /// the fetch. A null connection returns an empty array without touching the cache.
        /// </summary>
        internal ProjectData[] GetAvailableProjectsInternal(ServerConnectionData connection, UiProgressData progress = null)
        {
            if (connection == null)
            {
                return new ProjectData[0];
            }

            // The loop body runs once, then again for each successful check of retryCount-- > 0
            // (15 down to 1), so it runs 16 times at one second each.
            var retryCount = 15;
            var identityServiceUrl = connection.IdentityServiceUrl;
            Tuple<ProjectData[], DateTime> cachedProjectsResult = new Tuple<ProjectData[], DateTime>(null, DateTime.MinValue);
            do
            {
                // No entry for this URL means nobody has fetched yet, so the wait ends at once.
                if (!cachedProjects.TryGetValue(identityServiceUrl, out cachedProjectsResult))
                {
                    break;
                }

                // Another thread has added a null value - we should wait for that other thread to add the actual value
                // Otherwise we will continue and start fetching the available projects on this thread as well which is safe
                // but a bit wasteful IO wise
                Thread.CurrentThread.Join(1000);

                // AddOrUpdate never sets the value to null
                if (cachedProjectsResult?.Item1 != null)
                {
                    break;
                }
            } while (retryCount-- > 0);

            // Reached either with a real entry or after the polling gave up on a placeholder. Only
            // a real array can be returned from the cache.
            if (cachedProjectsResult?.Item1 != null)
            {
                // Entries expire after 25 seconds. One stored 20 seconds ago is returned; one
                // stored 30 seconds ago is fetched again.
                if ((DateTime.Now - cachedProjectsResult.Item2).TotalSeconds < ProjectCacheLifeTimeSeconds)
                {
                    return cachedProjectsResult.Item1;
                }
            }

            // Storing a null-array placeholder before the slow fetch makes concurrent callers wait
            // in the loop above instead of fetching too.
            var cacheItem = new Tuple<ProjectData[], DateTime>(null, DateTime.MinValue);
            cachedProjects.AddOrUpdate(identityServiceUrl, cacheItem,
                (a, b) => { return cacheItem; }); // just block every other thread until we stored this value)

            // If this throws, the placeholder stays in the cache, so later callers poll through
            // the whole retry loop before fetching on their own.
            var data = GetAvailableProjectsImpl(connection, progress);

            // The fetch time is stored with the array so the age check above can measure it.
            cacheItem = new Tuple<ProjectData[], DateTime>(data, DateTime.Now);
            cachedProjects.AddOrUpdate(identityServiceUrl, cacheItem,
                (a, b) => { return cacheItem; }); // replace null value with actual value

            return data;
        }

        /// <summary>
        /// Maps a sharing-service subject to ProjectData. Both dates come from OriginalTimestamp,
        /// converted to local time. CreatedBy is looked up in users by the creator id and stays
        /// null when users is null or lacks the id. A project counts as a demo when any parameter
        /// has the name "MCADDemoProjectParameter".
        /// </summary>
        public static ProjectData FromDTOSubject(DTOSubject dtoSubject, Dictionary<string, string> users = null, bool sharedWithMe = true)
        {
            return new ProjectData()
            {
                Name = dtoSubject.Name,
                ID = dtoSubject.OriginalId,
                Description = dtoSubject.Description,
                ProjectType = ProjectUtilities.ProjectTypeFromString(dtoSubject.Type),
                CreatedAt = dtoSubject.OriginalTimestamp.ToLocalTime(),
                LastModifiedAt = dtoSubject.OriginalTimestamp.ToLocalTime(),
                CreatedBy =
                    users != null && users.ContainsKey(dtoSubject.CreatedBy) ? users[dtoSubject.CreatedBy] : null,
                IsSharedWithMe = sharedWithMe,
                IsDemoProject = dtoSubject.Parameters?.Any(p => p.Name == "MCADDemoProjectParameter") == true,
                RepositoryIDFromDefinition = dtoSubject.SourceId
            };
        }


        /// <summary>
        /// Personal connections combine projects the user owns, subjects shared with them and demo
        /// projects, then filter by host. Other connections return the workspace project list
        /// sorted by name. Both paths resolve creator GUIDs to "First.Last" names with a single
        /// IDSClient query.
        /// </summary>
        public ProjectData[] GetAvailableProjectsImpl(ServerConnectionData connection, UiProgressData progress = null)
        {
            var client = new ProjectsClient(connection.ProjectsServiceUrl) { SessionID = connection.VaultSessionID };

            if (connection.IsPersonal)
            {
                // Searches for user-owned projects ordered by the "COUNT" field; the total count
                // from the out parameter is discarded.
                var dxpProjects = client.FindProjects(connection.VaultSessionID,
                    new ProjectsService.ProjectsSearchParams()
                    {
                        AccessType = ProjectsService.ProjectAccessTypeExt.unknown,
                        CategoryGuid = null,
                        Filter = null,
                        OrderByAsc = false,
                        OrderByField = "COUNT",
                        OwnerType = ProjectsService.ProjectOwnerType.user
                    }, out int _);
                // Uses OutboundTrafficControlConfiguration.None and LocalSessionId.None, so no
                // traffic-control header is requested for this call.
                var sharing = new SharingServiceClientRest(connection.SharingServiceUrl, "1.0",
                    OutboundTrafficControlConfiguration.None);

                // Blocks on .Result; this runs on the pool thread that GetAvailableProjects
                // started, not the caller's thread.
                var dtoSubjects = sharing
                    .GetSharedWithMe(LocalSessionId.None, connection.VaultSessionID, null, 0, 0,
                        "CmProject").Result;

                // Creator ids are collected from both lists, so a user who owns projects and also
                // shares some appears twice until the Distinct in the query below.
                var usersIds = dxpProjects.Select(x => x.CREATEDBYGUID).Distinct().ToList();
                usersIds.AddRange(dtoSubjects.Select(x => x.CreatedBy).Distinct());


                var idsClient = new IDSClient(connection.IdentityServiceUrl, () => connection.VaultSessionID);

                var usersDictionary = new Dictionary<string, string>();
                progress?.IncProgress();

                // The user service is skipped when neither list has a creator id, leaving the name
                // dictionary empty so every CreatedBy stays null.
                if (usersIds.Any())
                {
                    //make only 1 request
                    string paginationToken = null;
                    // One call with a null pagination token; only the Records of that single
                    // response are read.
                    foreach (IDSUser user in idsClient.QueryUsersAsync(
                             usersIds.Distinct().ToArray(),
                             null,
                             null,
                             null,
                             null,
                             false,
                             0,
                             paginationToken).Result.Records)
                    {
                        // Names are stored as "First.Last", for example "Ann" and "Lee" give
                        // "Ann.Lee". Dictionary.Add throws if the response repeats a UserId.
                        usersDictionary.Add(user.UserId, user.FirstName + "." + user.LastName);
                    }
                }

                // The final order is owned projects by name, then shared projects by name, then
                // any demo projects created below.
                var projects = new List<ProjectData>();

                if (dxpProjects.Any())
                {
                    // Owned projects are sorted by name before shared ones are appended, so the
                    // two groups are sorted separately rather than merged.
                    var ownedProjects = dxpProjects.Select(x => ProjectUtilities.FromDxpProject(x, usersDictionary)).OrderBy(p => p.Name)
                        .ToList();
                    progress?.IncProgress();
                    projects.AddRange(ownedProjects);
                }

                if (dtoSubjects.Any())
                {
                    var sharedProjects = dtoSubjects.Select(x => FromDTOSubject(x, usersDictionary)).OrderBy(p => p.Name)
                        .ToList();
                    projects.AddRange(sharedProjects);
                }

                // Demo projects are handled only when definitions were loaded and the connection
                // or local settings enable demo mode.
                if (demoProjectDefinitions != null)
                {
                    if (connection.IsDemoMode || LocalSettings.ForceDemoMode)
                    {
                        // Waits for the download started by OnLoginFinished while it is still
                        // running, so the definitions, their PreviewBytes and the zip and design
                        // files exist before use.
                        if (demoProjectDefinitions == null || demoFilesLoadTask.Status == TaskStatus.Running)
                        {
                            Task.WaitAll(demoFilesLoadTask);
                        }

                        foreach (var demoprojectdef in demoProjectDefinitions)
                        {
                            // A demo project is matched to a listed project by equal Name and
                            // Description; the first match is reused.
                            var existingDemoProject = projects.FirstOrDefault(p =>
                                p.Description == demoprojectdef.Description && p.Name == demoprojectdef.Name);
                            if (existingDemoProject == null)
                            {
                                // No demo project yet
                                var DemoProject = CreateDemoProject(connection, demoprojectdef);

                                string demoProjectId = DemoProject.GUID;
                                string demoRepisitoryId = DemoProject.RepositoryGUID;


                                // The new entry is marked as a demo and gets the definition's
                                // preview bytes; its description is left empty.
                                projects.Add(new ProjectData
                                {
                                    ID = DemoProject.GUID,
                                    Name = demoprojectdef.Name,
                                    Description = "",
                                    ProjectType = ProjectUtilities.ProjectTypeFromString(DemoProject.ProjectType),
                                    CreatedAt = DemoProject.CreatedAt.ToLocalTime(),
                                    LastModifiedAt = DemoProject.LastModifiedAt.ToLocalTime(),
                                    CreatedBy = usersDictionary != null && usersDictionary.ContainsKey(DemoProject.CreatedByGUID)
                                        ? usersDictionary[DemoProject.CreatedByGUID]
                                        : null,
                                    IsDemoProject = true,
                                    RepositoryIDFromDefinition = demoRepisitoryId,
                                    Preview = demoprojectdef.PreviewBytes
                                });

                                // Only the first version is uploaded now; OnInitialPullFinished
                                // uploads later versions one at a time after the project is
                                // pulled.
                                var version1 = demoprojectdef.Versions[0];
                                string filesZip = Path.Combine(BaseDemoDataPath, version1.ProjectZip);

                                // The file upload runs on a pool thread and is not awaited, while
                                // the ECAD design push below runs before this method continues.
                                Task.Run(() =>
                                    UploadProjectFiles(connection, demoProjectId, demoRepisitoryId, filesZip,
                                        version1.Comment));
                                PushEcadDesign(connection, demoProjectId,
                                    Path.Combine(BaseDemoDataPath, version1.DesignXML), version1.Comment);

                                // Recording the project id on the definition lets
                                // OnInitialPullFinished find this definition by project ID.
                                demoprojectdef.ProjectId = demoProjectId;
                            }
                            else
                            {
                                // reuse existing project
                                existingDemoProject.IsDemoProject = true;
                                // A reused project is shown like a new demo: flagged as demo, with
                                // an empty description and the definition's preview.
                                existingDemoProject.Description = "";
                                string demoProjectId = existingDemoProject.ID;
                                string demoRepisitoryId = existingDemoProject.RepositoryID;

                                demoprojectdef.ProjectId = demoProjectId;
                                existingDemoProject.Preview = demoprojectdef.PreviewBytes;
                            }
                        }
                    }
                }

                // On any host other than this one product, only demo projects are kept.
                if (!(HostingEnvironmentService.HostProduct == HostProduct.SolidWorks))
                {
                    projects.RemoveAll(p => !p.IsDemoProject);
                }

                // Harness projects are removed when the host cannot work with them.
                if (!HostingEnvironmentService.IsHarnessSupported)
                {
                    projects.RemoveAll(p => p.ProjectType == ProjectType.Harness);
                }

                return projects.ToArray();
            }
            else
            {
                // Returns an empty array before any user lookup when the workspace has no
                // projects.
                var projects = client.GetProjects();
                if (0 >= projects.Count)
                {
                    return new ProjectData[0];
                }

                progress?.IncProgress();
                // Distinct keeps the user query to one entry per creator.
                var userGuids = projects.Select(x => x.CreatedByGUID).Distinct().ToArray();
                var idsClient = new IDSClient(connection.IdentityServiceUrl, () => connection.VaultSessionID);

                string paginationToken = null;
                // Blocks on .Result with a null pagination token, so only the one response page is
                // read.
                var users = idsClient.QueryUsersAsync(userGuids, null, null, null, null, false, 0, paginationToken).Result;

                var usersDictionary = new Dictionary<string, string>();
                foreach (IDSUser user in users.Records)
                {
                    // Same "First.Last" format as the personal branch; a repeated UserId makes Add
                    // throw.
                    usersDictionary.Add(user.UserId, user.FirstName + "." + user.LastName);
                }

                var result = projects.Select(x => ProjectUtilities.FromDxpProject(x, usersDictionary)).OrderBy(p => p.Name).ToList();

                if (!HostingEnvironmentService.IsHarnessSupported)
                {
                    result.RemoveAll(p => p.ProjectType == ProjectType.Harness);
                }


                // This branch advances progress twice, once after the project list and once here,
                // so a progress bar sized for two steps fills.
                progress?.IncProgress();

                return result.ToArray();
            }
        }

        /// <summary>
        /// A null guid falls back to CurrentProject.ID; a null connection returns null without a
        /// server call.
        /// </summary>
        public object GetProjectByGUID(ServerConnectionData connection, string guid)
        {
            if (connection == null)
            {
                return null;
            }

            var client = new ProjectsClient(connection.ProjectsServiceUrl) { SessionID = connection.VaultSessionID };
            return client.GetProjectByGuid((guid ?? CurrentProject.ID));
        }

        /// <summary>
        /// Project type given both to projects made by SwCreateProject and to demo projects.
        /// </summary>
        public const string PcbProjectType = "PcbProject";

        /// <summary>
        /// Name is used as HRID, NAME and RepositoryPath. The server-assigned GUID is written back
        /// into the caller's ProjectData, so callers read project.ID after this returns.
        /// </summary>
        protected virtual void SwCreateProject(ServerConnectionData connection, ProjectData project)
        {
            var client = new ProjectsClient(connection.ProjectsServiceUrl) { SessionID = connection.VaultSessionID };

            var proj = client.AddProject(new Project
            {
                HRID = project.Name,
                NAME = project.Name,
                Description = project.Description,
                RepositoryGUID = project.RepositoryID,
                ProjectType = PcbProjectType,
                RepositoryPath = project.Name,
            });
            project.ID = proj.GUID;

        }

        /// <summary>
        /// Age in seconds after which a cached project list is fetched again.
        /// </summary>
        const int ProjectCacheLifeTimeSeconds = 25;
        /// <summary>
        /// Keyed by identity service URL. A tuple with a null array is the in-progress placeholder;
        /// otherwise it holds the list and when it was fetched.
        /// </summary>
        private readonly ConcurrentDictionary<string, Tuple<ProjectData[], DateTime>> cachedProjects =
            new ConcurrentDictionary<string, Tuple<ProjectData[], DateTime>>();


        /// <summary>
        /// Unsubscribes the old project before subscribing the new one on a pool thread. Null
        /// projects or empty IDs skip their step, and the same project passed twice is unsubscribed
        /// then subscribed again. The empty catch swallows every exception, so the returned task
        /// does not fault.
        /// </summary>
        protected Task ResubscribeNotificationsAsync(INotificationService notificationService, ProjectData oldProject, ProjectData newProject)
        {
            return Task.Run(() =>
            {
                try
                {
                    if (oldProject != null && !string.IsNullOrEmpty(oldProject.ID))
                    {
                        notificationService.Unsubscribe(oldProject.ID);
                    }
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
        /// Two nulls are equal, one null is not, and otherwise only ID is compared.
        /// </summary>
        protected bool ProjectEquals(ProjectData p0, ProjectData p1)
        {
            if (p0 == null && p1 == null)
            {
                return true;
            }

            return (p0 != null) &&
                   (p1 != null) &&
                   (p0.ID == p1.ID)
                ;
        }


        protected ProjectServiceAbstact()
        {
        }

        /// <summary>
        /// CreatedAt is parsed with DateTime.Parse under the current culture and converted to UTC.
        /// Tag is the first tag's name, or null when there are no tags.
        /// </summary>
        private ProjectRevisionData ToProjectRevisionData(ProjectEvent evnt)

        {
            return new ProjectRevisionData()
            {
                Comment = evnt.Comment,
                CreatedAt = DateTime.Parse(evnt.CreatedAt).ToUniversalTime(),
                CreatedByDisplayName = evnt.CreatedByDisplayName,
                CreatedByGuid = evnt.CreatedByGuid,
                VcsRevision = evnt.VcsRevision,
                IsCommit = evnt.Type == EventType.ProjectCommitted,
                IsRelease = evnt.Type == EventType.ProjectReleased,
                Tag = evnt.Tags?.FirstOrDefault()?.Name
            };
        }

        /// <summary>
        /// Requests only committed and released events, newest first, starting from an empty
        /// LastEventGuid. If the request fails, t.Result throws inside the continuation and the
        /// returned task faults with that error.
        /// </summary>
        public Task<List<ProjectRevisionData>> GetHistory(ServerConnectionData connection, ProjectData project)
        {
            var client = new ProjectHistoryClient(connection.ProjectHistoryServiceUrl, "1.0");
            var filter = new ProjectHistoryFilter()
            {
                Types = new List<EventType>() {
                    EventType.ProjectCommitted,
                    EventType.ProjectReleased
                },
                FilterString = "",
                Pagination = new Pagination() { LastEventGuid = ""},
                DescOrder = true
            };
            return client.GetProjectHistory(connection.VaultSessionID, project.ID, filter).ContinueWith(t => t.Result.Events.Select(e => ToProjectRevisionData(e)).ToList());
        }

        /// <summary>
        /// Harness and Multiboard projects each need their own feature. On the listed host products
        /// and the DxpHost application, a multi-region design also needs the rigid-flex feature. A
        /// null designData skips that last check.
        /// </summary>
        public bool IsPullPushActionAvailableByLicense(ProjectData project, IDesignData designData = null)
        {
            if(project.ProjectType == ProjectType.Harness && !ServerConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_Harness"))
            {
                return false;
            }
            if (project.ProjectType == ProjectType.Multiboard && !ServerConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_Multiboard"))
            {
                return false;
            }
            if (HostingEnvironmentService.HostProduct == HostProduct.PadsProfessional || HostingEnvironmentService.HostProduct == HostProduct.PadsStandard || HostingEnvironmentService.HostApp == HostingApplicationType.DxpHost)
            {
                if (designData != null && MultiRegionUtilities.IsMultiRegion(designData) && !ServerConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_RigidFlex"))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Pulling an earlier revision depends only on this one license feature.
        /// </summary>
        public bool IsPullFromPreviousRevisionAvailableByLicense()
        {
            return ServerConnectionService.IsFeatureAllowed("Melnotro_AFS_MCAD_PullFromPreviousRevision");
        }

        #region DemoProject


        /// <summary>
        /// Path.GetTempPath ends with a separator, so plain concatenation yields a subfolder of the
        /// temp folder.
        /// </summary>
        private string BaseDemoDataPath => Path.GetTempPath() + "CoDesigner\\Demo";

        /// <summary>
        /// A fresh GUID is used as the project GUID and appended to the name for HRID, so several
        /// demo projects created from one definition still get distinct HRIDs.
        /// </summary>
        Project CreateDemoProject(ServerConnectionData connection, DemoProjectDefinition projectDef)
        {
            var client = new ProjectsClient(connection.ProjectsServiceUrl);
            client.SessionID = connection.VaultSessionID;

            var guid = Guid.NewGuid().ToString();

            Project project = new Project()
            {
                HRID = projectDef.Name + guid,
                NAME = projectDef.Name,
                Description = projectDef.Description,
                GUID = guid,
                ProjectType = PcbProjectType,
                AccessType = 0
            };

            return client.AddProject(project);
        }

        /// <summary>
        /// ToList runs inside the using block, so any deferred enumeration of PushDesign's result
        /// finishes before the file stream is closed.
        /// </summary>
        IEnumerable<NotificationMessage> PushEcadDesign(ServerConnectionData connection, string projectId, string filepath, string comment)
        {
            using (var f = new FileStream(filepath, FileMode.Open, FileAccess.Read))
            {
                return RepositoryService.PushDesign(connection, projectId,
                    RepositoryDomain.Ecad, comment, f).ToList();
            }
        }

        /// <summary>
        /// Sent as the Metadata.json part of an upload; FileList describes every file part in the
        /// same request.
        /// </summary>
        public class ProjectCommitMetadata
        {
            public string Comment { get; set; }
            public List<PostMetadataFile> FileList { get; set; }
        }

        /// <summary>
        /// One file entry in the commit metadata. Data is excluded from the JSON and sent as its
        /// own multipart part named by FileID; Operation starts as "Add".
        /// </summary>
        public class PostMetadataFile
        {
            public PostMetadataFile()
            {
                Operation = "Add";
            }

            public string Operation { get; set; }
            public string FileID { get; set; }
            public string RelativePath { get; set; }
            public string Compressed { get; set; }
            public string CompressedChecksum { get; set; }
            public string UncompressedChecksum { get; set; }
            [Newtonsoft.Json.JsonIgnore]
            public byte[] Data { get; set; }
        }

        /// <summary>
        /// Posts one multipart request holding the metadata JSON and one octet-stream part per file
        /// to "FileTransfer/Commit" under the parent of IsrServiceUrl. Session and storage ids
        /// travel as content headers. Returns whether the response status was a success.
        /// </summary>
        bool UploadFiles(ServerConnectionData connection, string repoditoryId, ProjectCommitMetadata metadata)
        {

            using (var client = new HttpClient())
            {
                client.DefaultRequestHeaders.Add("User-Agent", "Melnotro Http Library");
                client.DefaultRequestHeaders.Add("Connection", "Keep-Alive");
                client.DefaultRequestHeaders.Add("Pragma", "no-cache");

                using (var content = new MultipartFormDataContent())
                {
                    content.Headers.Add("SessionID", connection.VaultSessionID);
                    content.Headers.Add("StorageID", repoditoryId);

                    // The part name and file name carry literal quotes, so the form data shows
                    // Metadata.json quoted.
                    content.Add(new StringContent(metadata.SerializeJson()), "\"Metadata.json\"",
                        "\"Metadata.json\"");
                    foreach (var file in metadata.FileList)
                    {
                        var ba = new ByteArrayContent(file.Data);
                        ba.Headers.Add("Content-Type", "application/octet-stream");
                        // Each file part is named by its FileID, which ties it to its entry in the
                        // metadata JSON.
                        content.Add(ba, file.FileID, $"\"{file.FileID}\"");
                    }

                    var serverUrl = UrlUtils.GetParentUriString(new Uri(connection.IsrServiceUrl));
                    return client.PostAsync(serverUrl + "FileTransfer/" + "Commit", content).Result.IsSuccessStatusCode;
                }
            }
        }

        /// <summary>
        /// Rewrites the ini-style project file so it points at the new project. A Design section
        /// with a ManagedProjectGUID key must exist or an exception is thrown. ManagedProjectGUID
        /// and StorageID are replaced and ReleaseVaultGUID is blanked. The result is UTF-8 bytes,
        /// and their MD5 hash is returned through hash.
        /// </summary>
        byte[] PreparePrjPcbFile(byte[] data, string projectId, string projectRepositoryId, out string hash)
        {
            var parser = new IniParser.Parser.IniDataParser();
            // Keys and values are joined by "=" with no spaces, so the rewritten file keeps the
            // "Key=Value" layout.
            parser.Configuration.KeyValueAssigmentChar = '=';
            parser.Configuration.AssigmentSpacer = "";

            IniParser.Model.IniData parsedData = null;

            byte[] newData;
            using (var ms = new MemoryStream(data))
            {
                string content;
                using (var sr = new StreamReader(ms))
                {
                    content = sr.ReadToEnd();
                }

                parsedData = parser.Parse(content);
                if (parsedData.Sections["Design"] == null)
                {
                    throw new Exception("Section 'General' not found in project file");
                }

                if (parsedData["Design"]["ManagedProjectGUID"] == null)
                {
                    throw new Exception("Parameter ManagedProjectGUID not found in project file");
                }

                parsedData["Design"]["ManagedProjectGUID"] = projectId;
                parsedData["Design"]["StorageID"] = projectRepositoryId;
                parsedData["Design"]["ReleaseVaultGUID"] = String.Empty;
            }

            // The checksum is taken over these rewritten bytes, since they are what gets uploaded.
            newData = System.Text.Encoding.UTF8.GetBytes(parsedData.ToString());
            using (var md5Hash = MD5.Create())
            {
                hash = FileUtils.GetMd5Hash(md5Hash, newData);
            }

            return newData;

        }

        /// <summary>
        /// Checks out the project storage through IsrServiceClient, extracts the zip into a temp
        /// folder named after projectId, builds one metadata entry per file and uploads them all in
        /// a single commit. A .PrjPcb file is rewritten and renamed on the way.
        /// </summary>
        bool UploadProjectFiles(ServerConnectionData connection, string projectId, string projectRepositoryId, string filesZip, string comment)
        {
            this.CreateIsrServiceClient(connection).CheckOutProject(new CheckOutProjectRequestBody()
            {
                SessionID = connection.VaultSessionID,
                StorageID = projectRepositoryId,
                MasterWorkingCopySupport = true
            });

            // The folder is named by project id, so later versions of the same demo extract into
            // the same folder.
            string tempDir = Path.Combine(Path.GetTempPath(), projectId);

            Directory.CreateDirectory(tempDir);
            using (var zip = ZipFile.OpenRead(filesZip))
            {
                // Entries with an empty Name are folder entries (paths ending in "/") and have no
                // data to extract.
                foreach (var entry in zip.Entries.Where(e => e.Name.Length > 0))
                {
                    // Each entry is kept inside the folder, as ExtractToDirectory keeps it.
                    var target = Path.GetFullPath(Path.Combine(tempDir, entry.FullName));
                    // Appending the separator makes the prefix check exact: an entry resolving to
                    // a sibling folder whose name merely starts with the same text, or one such as
                    // "../x.txt", fails and throws.
                    if (!target.StartsWith(Path.GetFullPath(tempDir) + Path.DirectorySeparatorChar, StringComparison.OrdinalIgnoreCase))
                        throw new IOException("Zip entry '" + entry.FullName + "' is outside the folder it is extracted to.");
                    // ExtractToFile does not create folders, so the entry's parent folder is made
                    // first; the overwrite flag lets a later version replace a file of the same
                    // name.
                    Directory.CreateDirectory(Path.GetDirectoryName(target));
                    entry.ExtractToFile(target, true);
                }
            }
            var info = new DirectoryInfo(tempDir);
            FileInfo[] files = info.GetFiles("*", SearchOption.AllDirectories);

            List<PostMetadataFile> postFiles = new List<PostMetadataFile>();
            foreach (var fileInfo in files.Where(fi => !fi.Attributes.HasFlag(FileAttributes.Directory)))
            {
                string originalChecksum = FileUtils.GetMd5FileHash(fileInfo.FullName);
                // The relative path drops the folder prefix and its separator, so a file at
                // tempDir\Demo\a.txt becomes "Demo/a.txt".
                var postFile = new PostMetadataFile()
                {
                    FileID = Guid.NewGuid().ToString(),
                    Operation = "Add",
                    // The path in the project, its folders joined by '/' as the server's paths are.
                    RelativePath = fileInfo.FullName.Substring(info.FullName.Length + 1).Replace(Path.DirectorySeparatorChar, '/'),
                    UncompressedChecksum = originalChecksum,
                    Compressed = "0",
                    CompressedChecksum = originalChecksum
                };
                byte[] data = File.ReadAllBytes(fileInfo.FullName);

                // ToUpper makes the extension test ignore case.
                if (Path.GetExtension(fileInfo.FullName).ToUpper() == ".PRJPCB")
                {
                    // additional processing of ecadprojecfile
                    string calculatedHash;
                    data = PreparePrjPcbFile(data, projectId, projectRepositoryId, out calculatedHash);
                    // Both checksums are replaced because the rewritten bytes differ from the file
                    // on disk.
                    postFile.UncompressedChecksum = calculatedHash;
                    // The path without its last extension is kept, so a zip entry named
                    // "Demo/x.prjpcb" is uploaded as "Demo/x.PrjPcb".
                    postFile.RelativePath = string.Format("{0}.PrjPcb", Path.ChangeExtension(postFile.RelativePath, null)); // for xdp projects zip contains PrjPcb.pcb file. We want to have project.PrjPcb
                    postFile.CompressedChecksum = calculatedHash;
                }
                postFile.Data = data;
                postFiles.Add(postFile);
            }


            UploadFiles(connection, projectRepositoryId, new ProjectCommitMetadata() { FileList = postFiles, Comment = comment });

            return true;
        }

        /// <summary>
        /// The client gets the service's user agent added to each call and the proxy settings for
        /// its address before it is returned.
        /// </summary>
        protected IsrServiceClient CreateIsrServiceClient(ServerConnectionData serverConnection)
        {
            var isrServiceUri = new Uri(serverConnection.IsrServiceUrl);
            var binding = NetUtil.NewBinding(serverConnection.IsrServiceUrl, 30, 30, int.MaxValue);
            var isrClient = new IsrServiceClient(binding, new EndpointAddress(isrServiceUri));
            isrClient.Endpoint.EndpointBehaviors.Add(new AddUserAgentEndpointBehavior(ErrorHandlingService.UserAgent));
            ProxyUtils.SetupClientProxy(isrClient, binding, isrServiceUri);
            return isrClient;
        }

        /// <summary>
        /// Runs after a one-second delay on a pool thread. The current Ecad revision count is used
        /// as an index into the definition's versions, so a project with one revision gets
        /// Versions[1]. That version's files and design are uploaded, and a change notification is
        /// raised locally. Once the count reaches the number of versions nothing more is uploaded.
        /// </summary>
        public void OnInitialPullFinished(ServerConnectionData connection, ProjectData project)
        {
            if (project.IsDemoProject)
            {
                Task.Delay(1000).ContinueWith(t =>
                {
                    // Finds the definition through the ProjectId recorded when the demo project
                    // was created or reused; non-demo projects and unknown ids do nothing.
                    var demoprojectdef = demoProjectDefinitions.FirstOrDefault(p => p.ProjectId == project.ID);
                    if (demoprojectdef != null)
                    {
                        var versionCount = RepositoryService.GetRevisionCount(connection, project,
                            RepositoryDomain.Ecad);
                        if (versionCount >= demoprojectdef.Versions.Count)
                        {
                            //there are no new versions
                            return;
                        }

                        var version = demoprojectdef.Versions[versionCount];
                        string filesZip = Path.Combine(BaseDemoDataPath, version.ProjectZip);
                        UploadProjectFiles(connection, project.ID, project.RepositoryIDFromDefinition,
                            filesZip, version.Comment);
                        PushEcadDesign(connection, project.ID, Path.Combine(BaseDemoDataPath, version.DesignXML),
                            version.Comment);
                        NotificationService.MockChangeNotificationInternal(project.ID);
                    }
                });
            }
        }

        /// <summary>
        /// serverPath serves both as the path under localBasePath and as the path under the
        /// server's Demo folder. With downloadIfExist false, a file already present is kept and not
        /// fetched again.
        /// </summary>
        public void DownloadFile(string serverPath, string localBasePath, bool downloadIfExist = true)
        {
            string localPath = Path.Combine(localBasePath, serverPath);
            if (!downloadIfExist && File.Exists(localPath))
            {
                return;
            }

            var updateServerUrl = new Uri(UpdateServerBaseProdUrl + "/Demo/" + serverPath);
            using (var wc = new System.Net.WebClient { Proxy = ClientUtils.GetClientWebProxy(updateServerUrl)})
            {
                wc.Headers[System.Net.HttpRequestHeader.UserAgent] = ErrorHandlingService?.UserAgent;
                wc.DownloadFile(updateServerUrl, localPath);
            }
        }

        /// <summary>
        /// Definition file name, used both for the local copy and for the download path.
        /// </summary>
        const string DemoProjectsDefinition = "DemoProjects.json";
        /// <summary>
        /// Base address of the download server; demo files are fetched from its Demo folder.
        /// </summary>
        const string UpdateServerBaseProdUrl = "https://updates.example";

        /// <summary>
        /// Returns null when the definition file is absent; otherwise the JSON list of demo
        /// definitions.
        /// </summary>
        List<DemoProjectDefinition> LoadDemoProjectDefinition()
        {
            string localPath = Path.Combine(BaseDemoDataPath, DemoProjectsDefinition);
            if (!File.Exists(localPath))
            {
                return null;
            }

            return File.ReadAllText(localPath).DeserializeJson<List<DemoProjectDefinition>>();
        }

        /// <summary>
        /// Filled by the task started in OnLoginFinished and read by GetAvailableProjectsImpl and
        /// OnInitialPullFinished.
        /// </summary>
        List<DemoProjectDefinition> demoProjectDefinitions;
        Task demoFilesLoadTask;

        /// <summary>
        /// Starts the background download of demo data. The definition file is always fetched
        /// again. The demo files are fetched again only when the definitions changed; otherwise
        /// only files not yet on disk are fetched. Preview images are then read into memory, and
        /// other code waits on demoFilesLoadTask before using the definitions.
        /// </summary>
        public void OnLoginFinished(ServerConnectionData connection)
        {
            demoFilesLoadTask = Task.Run(() =>
            {
                Directory.CreateDirectory(BaseDemoDataPath);

                // The previous definitions are read before the download overwrites the file, so
                // the two can be compared.
                var demoprojectdefsBeforeDownload = LoadDemoProjectDefinition();

                DownloadFile(DemoProjectsDefinition, BaseDemoDataPath);
                demoProjectDefinitions = LoadDemoProjectDefinition();

                // The definitions count as changed when the entry count or the first entry's
                // DemoVersion differs. With no earlier file the count comparison is null against a
                // number, so everything is fetched; three entries with the same first DemoVersion
                // before and after mean only absent files are fetched.
                bool downloadIsExist =
                    (
                        demoprojectdefsBeforeDownload?.Count != demoProjectDefinitions.Count
                        ||
                        demoprojectdefsBeforeDownload?.FirstOrDefault()?.DemoVersion !=
                        demoProjectDefinitions.FirstOrDefault()?.DemoVersion
                    );


                // Every version's design and zip, plus each non-empty preview name, makes up the
                // list of files to download.
                var demoProjectVersions = demoProjectDefinitions.SelectMany(d => d.Versions).ToList();

                List<string> allFilesInDef = demoProjectVersions.Select(v=>v.DesignXML).ToList();
                allFilesInDef.AddRange(demoProjectVersions.Select(v => v.ProjectZip));
                
                allFilesInDef.AddRange(demoProjectDefinitions.Select(p=>p.Preview).Where(p=>!string.IsNullOrEmpty(p)));

                var options = new ParallelOptions()
                {
                    MaxDegreeOfParallelism =
                    LocalSettings.ParallelDownloads * 2
                }; // downloading much faster than uploading, and significant size of it.
                // With ParallelDownloads set to 4, up to 8 downloads run at once.
                Parallel.ForEach(allFilesInDef, options,
                    f => DownloadFile(f, BaseDemoDataPath, downloadIsExist));
                
                // Previews are read only after all downloads complete, so each preview file is on
                // disk when it is read.
                foreach (var demo in demoProjectDefinitions)
                {
                    if (!string.IsNullOrEmpty(demo.Preview))
                    {
                        demo.PreviewBytes = File.ReadAllBytes(Path.Combine(BaseDemoDataPath, demo.Preview));
                    }
                }
            });
        }

        /// <summary>
        /// Refreshes cachedProjects for the new workspace in the background and discards the
        /// result, so a later GetAvailableProjects call can reuse the entry while it is younger
        /// than 25 seconds.
        /// </summary>
        public void OnWorkspaceChanged(ServerConnectionData connection)
        {
            Task.Run(() => GetAvailableProjects(connection));
        }
        
        /// <summary>
        /// Personal connections ask the sharing service for the project's subject over SOAP and
        /// link to the personal space with the subject Id. Other connections link to the project
        /// page with the 3D view active. A null connection or project gives null.
        /// </summary>
        public string GetWebViewerUrl(ServerConnectionData connection, ProjectData project)
        {
            if (connection != null && project != null)
            {
                if (connection.IsPersonal)
                {
                    // The SOAP envelope is built by string concatenation, with the user agent in
                    // the header and the project ID as originalId.
                    string body = "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Header><User-Agent>" + ErrorHandlingService.UserAgent +
                                  "-SharingServiceClientSoap</User-Agent><X-Request-ID/><X-Request-Depth>1</X-Request-Depth></s:Header><s:Body><GetSubjectByOriginalId xmlns=\"http://tempuri.org/\"><originalId>" + project.ID +
                                  "</originalId><isDeleted>false</isDeleted></GetSubjectByOriginalId></s:Body></s:Envelope>";
                    string sharingServiceSoapUrl = connection.SharingServiceUrl + "/SharingService.svc/soap";
                    using (var client = WebUtils.CreateRestClient(sharingServiceSoapUrl, null, ErrorHandlingService))
                    {
                        // The session id is sent as an "AFSSessionID" Authorization value along
                        // with the SOAP action the service expects.
                        client.DefaultRequestHeaders.Add("Authorization", "AFSSessionID " + connection.VaultSessionID);
                        client.DefaultRequestHeaders.Add("SOAPAction",
                            "http://tempuri.org/ISharingService1p0/GetSubjectByOriginalId");

                        StringContent content = new StringContent(body, Encoding.UTF8, "text/xml");
                        var soapResponse = client.PostAsync(sharingServiceSoapUrl, content);
                        var document = new XmlDocument();
                        document.Load(soapResponse.Result.Content.ReadAsStreamAsync().Result);
                        // local-name() matches the Id element whatever its namespace; if none is
                        // found id is null and the link ends with "/".
                        string id = document.SelectSingleNode("//*[local-name() = 'Id']")?.InnerText;
                        return connection.PersonalSpaceUrl + "/" + id;
                    }
                }

                // Example: project ID "abc" gives ProjectsUIUrl followed by "/abc?activeView=3D".
                return connection.ProjectsUIUrl + "/" + project.ID + "?activeView=3D";
            }

            return null;
        }

        #endregion      
    }
}

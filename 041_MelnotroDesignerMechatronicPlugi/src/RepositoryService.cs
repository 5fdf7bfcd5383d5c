/*
 * Handles the repository side of design collaboration with a vault server: listing, counting and
 * checking design revisions, pushing designs, publishing and downloading 3D body model files, and
 * reading and applying change applications. Most server calls first refresh the connection through
 * EnsureFreshConnection and check that collaboration is supported. They then use a REST endpoint
 * when the server reports the RestApi capability, and a SOAP client otherwise. Revision records
 * from either path are mapped into DesignRevisionData, after creator names are loaded in bulk into
 * the shared user info cache. 3D models are grouped by file hash and published through one vault
 * script. Downloads reuse a local copy when a checksum file beside it still matches.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using System.Net;
using System.IO.Compression;
using System.Net.Http;
using System.Net.Http.Headers;
using System.ServiceModel;
using System.Text;
using System.Net.NetworkInformation;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.CollaborationServiceProxy;
using Melnotro.Sdk.DxpAppServer.Projects;
using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;
using Ionic.Zip;
using ZipFile = Ionic.Zip.ZipFile;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Caches;
using Melnotro.Designer.Mechatronic.Contracts.Components;
using Melnotro.Designer.Mechatronic.Contracts.Issues;
using static Melnotro.Designer.Mechatronic.Contracts.LogEntry;
using Melnotro.Designer.Mechatronic.Contracts.Repository;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Contracts.Settings.Caching;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Server.Properties;
using Melnotro.Designer.Mechatronic.Services;
using Melnotro.Designer.Mechatronic.Utils;
using Melnotro.Designer.Mechatronic.VaultUtils;
using Melnotro.Sdk.DxpAppServer.VaultServices;
using Newtonsoft.Json;
using LogEntry = Melnotro.Designer.Mechatronic.Contracts.LogEntry;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    /// <summary>
    /// Exported through MEF as the IRepositoryService implementation. Its dependencies come from
    /// the [Import] fields below, so those fields stay null when the class is created outside a
    /// composition container.
    /// </summary>
    [Export(typeof(IRepositoryService))]
    internal class RepositoryService : IRepositoryService
    {
        #region Fields

        /// <summary>
        /// Wire strings for RepositoryDomain. Outgoing mappings in this class turn ECAD into
        /// EcadDomain and any other value into McadDomain. Incoming revisions map the ECAD string
        /// back to ECAD and every other string, null included, to MCAD.
        /// </summary>
        private const string EcadDomain = "ECAD";
        private const string McadDomain = "MCAD";
        /// <summary>
        /// Substring searched for in the messages of failed script groups in
        /// Push3dBodyModelsInternal. Permission failures are reported once as a combined localized
        /// message, while every other failed group is logged with its own message.
        /// </summary>
        private const string AccessNotGranted = "Access not granted";
        /// <summary>
        /// HRID of the vault folder that holds published 3D models. GetVaultFolderByName looks it
        /// up, Ensure3dModelsVaultFolderIsCreated creates it when the lookup returns null, and
        /// CheckExistingItems uses it to filter found items.
        /// </summary>
        private const string ModelsFolderName = "Mechatronic 3D Models";

        /// <summary>
        /// Content type GUID passed when reading the revision naming scheme and lifecycle
        /// definition, when creating new model items, and when CheckExistingItems filters the items
        /// returned by a query.
        /// </summary>
        private const string Pcb3dModelContentType = "5BD1A559-DFAC-47AA-8F8F-3BCD7B78C628";
        /// <summary>
        /// Length caps applied through LimitStringLength on the SOAP path of PutApplyChanges only:
        /// comments are cut to 2000 characters, and change type, object id and state to 250.
        /// </summary>
        private const int ChangesApplicationCommentMaxLen = 2000;
        private const int NameMaxLen = 250;

        /// <summary>
        /// Page size for the client-side scan in GetLastGoodRevision, which reads revisions 200 at
        /// a time. The issue checks for the loaded revisions then run with at most 5 parallel
        /// requests.
        /// </summary>
        private const int MaxRevisionsVerificationAtOnce = 200;
        private const int MaxDegreeOfParallelismRevisionsVerification = 5;

        /// <summary>
        /// Folder name inside model archives. PackModelForPublishingIntoVault places the model file
        /// under it, and Get3DModelFileDownloadedData looks for the model file there after
        /// extracting a downloaded archive.
        /// </summary>
        private const string ModelArchiveReleasedFolderName = "Released";

        /// <summary>
        /// Two-character signature compared by IsFileAZipArchive. ZIP local file headers start with
        /// the ASCII letters PK, so a downloaded file that starts otherwise is kept as it is.
        /// </summary>
        private const string ZipIndicator = "PK";

        /// <summary>
        /// Filled in bulk through AddNonExistedUsers before revisions are mapped, so that
        /// GetUserName can resolve each creator. A failed bulk load is only logged, and mapping
        /// goes on with whatever names the cache can give.
        /// </summary>
        [Import]
        private UserInfoService userInfoCache = null;

        [Import]
        IServerConnectionService serverConnectionService = null;

        /// <summary>
        /// AllowDefault lets composition succeed when no refresh service is exported.
        /// EnsureFreshConnection then hands back the connection it was given.
        /// </summary>
        [Import(AllowDefault = true)]
        IServerConnectionRefreshService serverConnectionRefreshService = null;

        [Import]
        IErrorHandlingService errorHandlingService = null;

        [Import]
        private IAnalyticsService analyticsService = null;

        [Import]
        private IHostingEnvironmentService hostingEnvironmentService = null;

        [Import]
        private ILocalSettings localSettings = null;

        #endregion

        /// <summary>
        /// Returns the refreshed connection, or the given one when no service was imported or the
        /// service returns null. Callers assign the result back to their parameter, so every later
        /// call in that method uses the refreshed session. The reason text is only passed through
        /// to the service.
        /// </summary>
        private ServerConnectionData EnsureFreshConnection(ServerConnectionData serverConnection, string reason)
        {
            return serverConnectionRefreshService?.EnsureConnectionFresh(serverConnection, reason) ?? serverConnection;
        }

        /// <summary>
        /// The checksum file sits next to the model in targetFolder and is named after the given
        /// name, with illegal path characters removed, plus ".checksum". DownLoadModel passes a
        /// part name that it has already cleaned the same way.
        /// </summary>
        private static string GetChecksumFileName(string targetFolder, string modelDisplayName)
        {
            return Path.Combine(targetFolder, FileUtils.RemoveIllegalPathChars(modelDisplayName) + ".checksum");
        }

        /// <summary>
        /// Returns null when no checksum file exists. DownLoadModel treats null as "download
        /// needed", even when the model file itself is present.
        /// </summary>
        private static string GetStoredModelHash(string targetFolder, string modelDisplayName)
        {
            string checksumFileName = GetChecksumFileName(targetFolder, modelDisplayName);
            return File.Exists(checksumFileName) ? File.ReadAllText(checksumFileName) : null;
        }

        /// <summary>
        /// Overwrites any earlier checksum. DownLoadModel writes it only after the download and the
        /// archive unpacking have both finished, so a failed attempt records no new hash and the
        /// next call downloads again.
        /// </summary>
        private static void StoreModelHash(string targetFolder, string modelDisplayName, string hash)
        {
            string checksumFileName = GetChecksumFileName(targetFolder, modelDisplayName);
            File.WriteAllText(checksumFileName, hash);
        }

        /// <summary>
        /// Reads at most the first two bytes. A file shorter than the signature counts as not an
        /// archive. The using block releases the file handle before the caller deletes or replaces
        /// the file.
        /// </summary>
        private static bool IsFileAZipArchive(string fileName)
        {
            using (FileStream fs = File.OpenRead(fileName))
            {
                byte[] zipIndicator = new byte[ZipIndicator.Length];
                // Stream.Read may return fewer bytes than asked for; any short read is treated as
                // "not a ZIP" rather than retried.
                if (fs.Read(zipIndicator, 0, ZipIndicator.Length) != ZipIndicator.Length)
                    return false;

                return Encoding.ASCII.GetString(zipIndicator, 0, ZipIndicator.Length) == ZipIndicator;
            }
        }

        /// <summary>
        /// Replaces a downloaded ZIP at targetFileName with the model file it contains; a file
        /// without the ZIP signature is left untouched. The archive is extracted into a fresh temp
        /// folder and then deleted. The first file with the model extension under Released is
        /// copied back to the same path. If a check throws after the deletion, no file remains at
        /// the target path, and DownLoadModel logs the error without recording a hash.
        /// </summary>
        private static void Get3DModelFileDownloadedData(string targetFileName, string fileExtension)
        {
            if (IsFileAZipArchive(targetFileName))
            {
                // A new GUID in N format (32 hex digits, no dashes) gives each call its own
                // extraction folder. Parallel downloads from DoDownloadMissing3dBodyModels
                // therefore never share one.
                string extractPath = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                string extractedFilesDir = Path.Combine(extractPath, ModelArchiveReleasedFolderName);
                Directory.CreateDirectory(extractPath);

                try
                {
                    using (ZipFile zf = ZipFile.Read(targetFileName))
                    {
                        // Every entry must resolve inside the extraction folder before anything is
                        // written. The trailing separator stops a sibling folder such as
                        // "tmp\abc2" from passing as inside "tmp\abc". An entry named "..\x.step"
                        // resolves outside the folder and makes the whole archive be rejected.
                        string basePath = Path.GetFullPath(extractPath).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
                        foreach (ZipEntry entry in zf)
                        {
                            string entryPath = Path.GetFullPath(Path.Combine(extractPath, entry.FileName));
                            if (!entryPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase))
                                throw new Exception("Invalid entry path in 3D model archive.");
                        }

                        // Extraction runs only after every entry name has passed the check above,
                        // so a rejected archive writes nothing to disk.
                        zf.ExtractAll(extractPath);
                    }

                    // The archive is deleted only after extraction because it is read from this
                    // path. File.Copy below, called without overwrite, would throw if the archive
                    // were still there.
                    File.Delete(targetFileName);

                    if (!Directory.Exists(extractedFilesDir))
                        throw new Exception("'Released' folder not found in 3D model archive.");

                    // Only the top level of Released is searched, and the first match in
                    // enumeration order wins. An archive holding several files with the extension
                    // yields just one of them.
                    string modelFile = Directory.EnumerateFiles(extractedFilesDir, "*" + fileExtension).FirstOrDefault();
                    if (modelFile == null)
                        throw new Exception("3D model file not found in archive.");

                    File.Copy(modelFile, targetFileName);
                }
                finally
                {
                    // The temp extraction folder is removed whether the steps above succeeded or
                    // threw.
                    IoUtilities.DeleteFolderAndItsContents(extractPath);
                }
            }
        }

        /// <summary>
        /// Makes sure model.ModelFilePath points at a local copy of the model. The download is
        /// skipped when the target file exists and its checksum file matches model.ModelFileHash.
        /// Otherwise the URL is fetched through the configured proxy, unpacked if it is an archive,
        /// and its hash stored. Exceptions are logged and swallowed, so one failing model does not
        /// stop the parallel loop in DoDownloadMissing3dBodyModels; in that case ModelFilePath
        /// keeps its previous value.
        /// </summary>
        private void DownLoadModel(Board3dBodyModelData model, string targetFolder, string url, VaultClient vault)
        {
            using (var scopesLogger = new ScopesLogger(errorHandlingService, true))
            {
                try
                {
                    // A part name is derived only when none is set and a server id is known. It is
                    // built from the display name and the revision id of the vault revision, which
                    // is null when no revision is found for that GUID.
                    if (string.IsNullOrEmpty(model.ModelPartName) && !string.IsNullOrEmpty(model.ModelIdOnServer))
                    {
                        VaultItemRevision rev = vault.GetItemRevisionByGuid(model.ModelIdOnServer);
                        model.ModelPartName = Board3dBodyModelDataUtils.GenerateModelPartNameForDownloadedModel(
                            model.ModelDisplayName, rev?.RevisionId);
                    }

                    string safeFileName = FileUtils.RemoveIllegalPathChars(model.ModelPartName);
                    string targetFileName = Path.Combine(targetFolder, safeFileName + model.ModelFileExtension);
                    string storedHash = GetStoredModelHash(targetFolder, safeFileName);
                    // Downloads when the file is missing, no hash is stored, or the stored hash
                    // differs. Example: a stored hash "abc" with model hash "abd" starts a new
                    // download, which overwrites the existing file.
                    if (!File.Exists(targetFileName) || storedHash == null || storedHash != model.ModelFileHash)
                    {
                        scopesLogger.Debug($"Downloading {url} into {targetFileName}");
                        // The WebClient uses the same proxy lookup as GetWebProxy and is disposed
                        // by the using block below. It sends the shared user agent.
                        WebClient client = new WebClient { Proxy = ClientUtils.GetClientWebProxy(url) };
                        using (client)
                        {
                            client.Headers[HttpRequestHeader.UserAgent] = errorHandlingService.UserAgent;
                            client.DownloadFile(url, targetFileName);
                        }
                        scopesLogger.Debug($"Download done for {url} into {targetFileName}");

                        // Runs only after a fresh download; a reused local file was already
                        // unpacked when it was first fetched.
                        Get3DModelFileDownloadedData(targetFileName, model.ModelFileExtension);
                        scopesLogger.Debug($"Model data obtained for {url} into {targetFileName}");

                        StoreModelHash(targetFolder, safeFileName, model.ModelFileHash);
                        scopesLogger.Debug($"Model hash obtained for {url} into {targetFileName}");
                    }
                    model.ModelFilePath = targetFileName;
                }
                catch (Exception ex)
                {
                    // The exception goes to the logger, and a localized message naming the model
                    // goes through LogError. The path in that message is whatever ModelFilePath
                    // held before this call.
                    errorHandlingService.Logger.Error(ex, $"Download failed for {url} due to {ex.Message}");
                    errorHandlingService.LogError(
                        string.Format(LocalizedStrings.Unable_download_3d_model, model.ModelDisplayName + " " + model.ModelFilePath, ex.Message), ex);
                }
            }
        }

        /// <summary>
        /// Gets last revision for project's design
        /// </summary>
        /// <param name="serverConnection"></param>
        /// <param name="projectId"></param>
        /// <param name="domain"></param>
        /// <param name="statusCode"></param>
        /// <returns></returns>
        public DesignRevisionData GetLastRevision(ServerConnectionData serverConnection, string projectId,
                                                  RepositoryDomain? domain, bool intialPull,
                                                  out HttpStatusCode statusCode)
        {
            // Stays OK for every null return except a non-OK REST reply. Callers can tell "no
            // revision or unsupported" (null with OK) from a server refusal (null with that
            // status). SOAP failures also return null with OK.
            statusCode = HttpStatusCode.OK;
            using (new ScopesLogger(errorHandlingService))
            {
                serverConnection = EnsureFreshConnection(serverConnection, "pull latest revision");
                // Returns null rather than throwing when collaboration is unsupported or no
                // collaboration URL is known.
                if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                    return null;

                if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                    return null;

                // With no domain, the segment stays empty, so the REST route ends in a slash and
                // the SOAP call receives null.
                string domainString = null;
                if (domain.HasValue)
                    domainString = domain == RepositoryDomain.ECAD ? EcadDomain : McadDomain;

                IEnumerable<McadCSClient.MCADCSRequest> revisions = null;
                // The RestApi capability selects the JSON pull endpoint. Otherwise a SOAP client
                // is built on the collaboration URL with the user agent attached, as in the other
                // read methods.
                if (serverConnectionService.IsCapabilitySupported(serverConnection, CollaborationCapabilities.RestApi))
                {
                    string pullEndpoint = serverConnection.BuildCollaborationApiCall(
                        $@"/api/v1.0/Mcad/pull/{projectId}/{domainString}");
                    if (serverConnectionService.IsCapabilitySupported(serverConnection,
                                                                      CollaborationCapabilities.McadPlatformId))
                    {
                        // The platform id is appended only when the server declares
                        // McadPlatformId. The demo flag is added only on an initial pull when the
                        // connection or the local settings ask for demo mode, and only after the
                        // mcad parameter, so its "&" always follows a "?".
                        pullEndpoint += $"?mcad={hostingEnvironmentService.HostProduct}";
                        if (intialPull && (serverConnection.IsDemoMode || localSettings.ForceDemoMode))
                        {
                            pullEndpoint += "&initialDemoPull=true";
                        }
                    }
                    
                    using (var restclient = WebUtils.CreateRestClient(pullEndpoint, serverConnection.VaultSessionID, errorHandlingService))
                    {
                        // Result blocks the calling thread until the request completes. A non-OK
                        // status is copied into statusCode and null is returned.
                        var res = restclient.GetAsync(pullEndpoint);
                        if (res.Result.StatusCode == HttpStatusCode.OK)
                        {
                            var content = res.Result.Content.ReadAsStringAsync();
                            revisions = StringUtilities.DeserializeJson<List<McadCSClient.MCADCSRequest>>(content.Result);
                        }
                        else
                        {
                            statusCode = res.Result.StatusCode;
                            errorHandlingService.Logger.Error($"Cannot get latest revision due to {res.Result.StatusCode}");
                            return null;
                        }
                    }
                }
                else
                {
                    HttpBindingBase binding = NetUtil.NewBinding(serverConnection.McadCollaborationServiceUrl);

                    var client = new McadCSClient.MCADCSWebServiceSoapClient(binding,
                                                                             new EndpointAddress(
                                                                                 serverConnection.
                                                                                     McadCollaborationServiceUrl));
                    client.Endpoint.EndpointBehaviors.Add(
                        new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));
                    try
                    {
                        // Passes true for the flag that GetRevisions fills from its latestOnly
                        // argument. A SOAP exception is logged and gives null, with statusCode
                        // left at OK.
                        revisions = client.Pull(serverConnection.VaultSessionID, projectId, domainString, true);
                    }
                    catch (Exception ex)
                    {
                        errorHandlingService.Logger.Error(ex, "Failed to obtain revisions for project:" + projectId + " due to " + ex.Message);
                        return null;
                    }
                }
                // An empty revision list gives null.
                if (revisions.Any() == false)
                    return null;

                try
                {
                    // Creators are collected with Distinct, so the cache is asked once per user. A
                    // failure here only leaves names unresolved.
                    string[] userIds = revisions.Select(x => x.CreatedBy).Distinct().ToArray();
                    userInfoCache.AddNonExistedUsers(serverConnection, userIds);
                }
                catch (Exception ex)
                {
                    errorHandlingService.Logger.Error(ex, "Failed to load information about users, some users might be listed as unknown.");
                }
                // The last element of the server list is taken as the latest revision, so this
                // relies on the list coming back oldest first.
                var rev = revisions.Last();
                    
                return new DesignRevisionData
                {
                    ID = rev.ID,
                    ProjectID = rev.ProjectID,
                    Timestamp = rev.CreatedAt,
                    UserID = rev.CreatedBy,
                    CachedUserName = userInfoCache.GetUserName(rev.CreatedBy),
                    Domain = rev.Domain == EcadDomain ? RepositoryDomain.ECAD : RepositoryDomain.MCAD,
                    Comment = rev.Comment,
                    Compressed = rev.Compressed,
                    DesignUrl = rev.DataURL
                };
            }
        }

        /// <summary>
        /// With latestOnly false, the call goes to the paging overload from offset 0, with
        /// countLimit or int.MaxValue as the page size, so all revisions come from one request.
        /// With latestOnly true, the pull endpoint is used, as in GetLastRevision, and at most
        /// countLimit of the last entries are kept. Failures give an empty list, not null.
        /// </summary>
        public IEnumerable<DesignRevisionData> GetRevisions(ServerConnectionData serverConnection, ProjectData project,
                                                            RepositoryDomain? domain, bool latestOnly,
                                                            int? countLimit = null)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                serverConnection = EnsureFreshConnection(serverConnection, "load revision list");
                List<DesignRevisionData> revlist = new List<DesignRevisionData>();

                if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                    return revlist;

                if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                    return revlist;

                // Returns the lazy result of the iterator overload. Its requests run only when the
                // caller enumerates it, after this method's logging scope has closed.
                if (latestOnly == false)
                    return GetRevisions(serverConnection, project, domain, 0, countLimit ?? int.MaxValue);

                string domainString = null;
                if (domain.HasValue)
                    domainString = domain == RepositoryDomain.ECAD ? EcadDomain : McadDomain;

                IEnumerable<McadCSClient.MCADCSRequest> revisions = null;
                if (serverConnectionService.IsCapabilitySupported(serverConnection, CollaborationCapabilities.RestApi))
                {
                    string listEndpoint =
                        serverConnection.BuildCollaborationApiCall($"/api/v1.0/Mcad/pull/{project.ID}/{domainString}");
                    using (var restclient = WebUtils.CreateRestClient(listEndpoint, serverConnection.VaultSessionID, errorHandlingService))
                    {
                        var res = restclient.GetAsync(listEndpoint);
                        if (res.Result.StatusCode == HttpStatusCode.OK)
                        {
                            var content = res.Result.Content.ReadAsStringAsync();
                            revisions = StringUtilities.DeserializeJson<List<McadCSClient.MCADCSRequest>>(content.Result);
                        }
                        else
                        {
                            errorHandlingService.Logger.Error($"Cannot get revisions due to {res.Result.StatusCode}");
                            return revlist;
                        }
                    }
                }
                else
                {
                    HttpBindingBase binding = NetUtil.NewBinding(serverConnection.McadCollaborationServiceUrl);

                    var client = new McadCSClient.MCADCSWebServiceSoapClient(binding,
                                                                             new EndpointAddress(
                                                                                 serverConnection.
                                                                                     McadCollaborationServiceUrl));
                    client.Endpoint.EndpointBehaviors.Add(
                        new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));

                    try
                    {
                        revisions = client.Pull(serverConnection.VaultSessionID, project.ID, domainString, latestOnly);
                    }
                    catch (Exception ex)
                    {
                        errorHandlingService.Logger.Error(ex, "Failed to obtain revisions for project:" + project.ID + " due to " + ex.Message);
                        return revlist;
                    }
                }

                if (revisions.Any() == false)
                    return revlist;

                // Keeps the last countLimit entries. Example: 10 revisions with countLimit 3 skip
                // 7 and take 3; with countLimit 20, Max(0, -10) skips nothing and all 10 remain.
                // ToArray fixes the result, so the later enumerations do not count the list again.
                if (countLimit != null)
                    revisions = revisions.Skip(Math.Max(0, revisions.Count() - countLimit.Value))
                                         .Take(countLimit.Value)
                                         .ToArray();

                try
                {
                    string[] userIds = revisions.Select(x => x.CreatedBy).Distinct().ToArray();
                    userInfoCache.AddNonExistedUsers(serverConnection, userIds);
                }
                catch (Exception ex)
                {
                    errorHandlingService.Logger.Error(ex, "Failed to load information about users, some users might be listed as unknown.");
                }
                // Each revision is mapped with the cached creator name; GetUserName is called once
                // per revision, after the bulk load above.
                foreach (var rev in revisions)
                {
                    revlist.Add(new DesignRevisionData
                    {
                        ID = rev.ID,
                        ProjectID = rev.ProjectID,
                        Timestamp = rev.CreatedAt,
                        UserID = rev.CreatedBy,
                        CachedUserName = userInfoCache.GetUserName(rev.CreatedBy),
                        Domain = rev.Domain == EcadDomain ? RepositoryDomain.ECAD : RepositoryDomain.MCAD,
                        Comment = rev.Comment,
                        Compressed = rev.Compressed,
                        DesignUrl = rev.DataURL
                    });
                }
                return revlist;
            }
        }

        /// <summary>
        /// A null connection or project gives 0 before any server call is made.
        /// </summary>
        public int GetRevisionCount(ServerConnectionData serverConnection, ProjectData project,
                                    RepositoryDomain? domain)
        {
            if (serverConnection == null || project == null)
                return 0;

            return GetRevisionCount(serverConnection, project.ID, domain);
        }

        /// <summary>
        /// Every failure returns 0: unsupported server, missing URL, non-OK status, a body that is
        /// not a number, or a SOAP exception. Callers therefore see an error and an empty project
        /// the same way. The REST route carries only the project id, while the SOAP call also
        /// passes the domain string.
        /// </summary>
        public int GetRevisionCount(ServerConnectionData serverConnection, string projectID, RepositoryDomain? domain)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                serverConnection = EnsureFreshConnection(serverConnection, "load revision count");
                if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                    return 0;

                if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                    return 0;

                string domainString = null;
                if (domain.HasValue)
                    domainString = domain == RepositoryDomain.ECAD ? EcadDomain : McadDomain;

                try
                {
                    if (serverConnectionService.IsCapabilitySupported(serverConnection, CollaborationCapabilities.RestApi))
                    {
                        string revCountEndpoint =
                            serverConnection.BuildCollaborationApiCall($@"/api/v1.0/Mcad/revisionscount/{projectID}");
                        using (var restclient = WebUtils.CreateRestClient(revCountEndpoint, serverConnection.VaultSessionID, errorHandlingService))
                        {
                            var res =  restclient.GetAsync(revCountEndpoint);
                            if (res.Result.StatusCode == HttpStatusCode.OK)
                            {
                                var content = res.Result.Content.ReadAsStringAsync();
                                // int.Parse throws on a non-numeric body, and the catch below
                                // turns that into 0.
                                return int.Parse(content.Result);
                            }
                            
                            errorHandlingService.Logger.Error($"Cannot get revisions count due to {res.Result.StatusCode}");
                            return 0;
                        }
                    }

                    HttpBindingBase binding = NetUtil.NewBinding(serverConnection.McadCollaborationServiceUrl);

                    var client = new McadCSClient.MCADCSWebServiceSoapClient(binding,
                                                                             new EndpointAddress(
                                                                                 serverConnection.
                                                                                     McadCollaborationServiceUrl));
                    client.Endpoint.EndpointBehaviors.Add(
                        new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));

                    return client.GetRevisionsCount(serverConnection.VaultSessionID, projectID, domainString);
                }
                catch (Exception ex)
                {
                    errorHandlingService.Logger.Error(ex, "Failed to obtain revisions count for project:" + projectID + " due to " + ex.Message);
                    return 0;
                }
            }
        }

        /// <summary>
        /// Returns the last revision of a project that is not corrupted(even partially)
        /// </summary>
        public DesignRevisionData GetLastGoodRevision(ServerConnectionData serverConnection, string projectId,
                                                      RepositoryDomain? domain, bool intialPull,
                                                      out List<IssueDescriptor> issues,
                                                      out DesignRevisionData lastRevision,
                                                      out HttpStatusCode statusCode)
        {
            // Returns the newest revision whose issues hold no Error-level entry, with those
            // issues in the issues parameter, while lastRevision always receives the plain latest
            // revision. If the latest revision is clean, it is returned at once. Otherwise the
            // server filters with goodOnly when it supports PullGoodOption, and the client pages
            // and checks revisions itself when it does not. Null means no clean revision was
            // found, or a request failed with statusCode set.
            issues = null;
            serverConnection = EnsureFreshConnection(serverConnection, "pull latest good revision");
            lastRevision = GetLastRevision(serverConnection, projectId, domain, intialPull, out statusCode);
            if (lastRevision != null)
            {
                var lastRevisionIssues = GetIssues(serverConnection, projectId, lastRevision.ID);
                // Only Error-level issues disqualify a revision. Warnings and other levels travel
                // back to the caller in issues.
                if (!lastRevisionIssues.Any(i => i.Level == LogEntry.Status.Error))
                {
                    issues = lastRevisionIssues;
                    return lastRevision;
                }

                if (serverConnectionService.IsCapabilitySupported(serverConnection, CollaborationCapabilities.PullGoodOption))
                {
                    string requestEndpoint =
                        serverConnection.BuildCollaborationApiCall($@"/api/v1.0/Mcad/pull/{projectId}/{domain}?goodOnly=true");

                    using (var restclient = WebUtils.CreateRestClient(requestEndpoint, serverConnection.VaultSessionID, errorHandlingService))
                    {
                        var res = restclient.GetAsync(requestEndpoint);
                        if (res.Result.StatusCode == HttpStatusCode.OK)
                        {
                            var content = res.Result.Content.ReadAsStringAsync();
                            // Only the first revision in the returned list is used, and its issues
                            // are loaded with a separate GetIssues call.
                            var goodRev = StringUtilities.DeserializeJson<List<McadCSClient.MCADCSRequest>>(content.Result).FirstOrDefault();
                            if (goodRev == null)
                                return null;

                            issues = GetIssues(serverConnection, projectId, goodRev.ID);
                            return new DesignRevisionData
                            {
                                ID = goodRev.ID,
                                ProjectID = goodRev.ProjectID,
                                Timestamp = goodRev.CreatedAt,
                                UserID = goodRev.CreatedBy,
                                CachedUserName = userInfoCache.GetUserName(goodRev.CreatedBy),
                                Domain = goodRev.Domain == EcadDomain ? RepositoryDomain.ECAD : RepositoryDomain.MCAD,
                                Comment = goodRev.Comment,
                                Compressed = goodRev.Compressed,
                                DesignUrl = goodRev.DataURL
                            };
                        }

                        // this means there are no good projects to pull
                        if (res.Result.StatusCode == HttpStatusCode.NoContent)
                            return null;
                
                        // Other non-OK statuses are reported through statusCode while null is
                        // returned, the same convention GetLastRevision uses.
                        statusCode = res.Result.StatusCode;
                        return null;
                    }
                }

                // Same logic as above but in a client side implementation.
                // Check all revisions one by one from the latest to the first one and break when a good one is found.
                int offset = 0;
                // The do-loop collects every page of 200 into gone until a page comes back shorter
                // than 200, so the whole history is loaded before any check. Example: 450
                // revisions are read as pages of 200, 200 and 50; the 50 ends the loop with offset
                // at 600.
                int count = MaxRevisionsVerificationAtOnce;

                List<DesignRevisionData> gone = new List<DesignRevisionData>();
                List<DesignRevisionData> revs = new List<DesignRevisionData>();
                do
                {
                    revs = GetRevisions(serverConnection, projectId, domain, offset, count).ToList();
                    offset += count;

                    // the order is reverted here, so we need to reverse when sorting out.
                    gone.AddRange(revs);
                    if (revs.Count < count)
                        break; // reached the end of the list
                } while (revs.Any());

                if (gone.Any() == false)
                    return null;

                // reverse the list back
                gone.Reverse();
                
                // Each pass checks every revision in gone, calling GetIssues up to five at a time.
                // Clean revisions go into a ConcurrentDictionary because the callbacks run on
                // several threads.
                while (gone.Any())
                {
                    ConcurrentDictionary<DesignRevisionData, List<IssueDescriptor>> goodRevisions =
                        new ConcurrentDictionary<DesignRevisionData, List<IssueDescriptor>>();

                    // The lambda writes only to the concurrent dictionary. AddOrUpdate keeps the
                    // newest issue list if the same revision object is checked twice.
                    Parallel.ForEach(gone,
                                     new ParallelOptions { MaxDegreeOfParallelism = MaxDegreeOfParallelismRevisionsVerification },
                                     r =>
                                     {
                                         var revisionIssues = GetIssues(serverConnection, projectId, r.ID);
                                         if (revisionIssues.Any(i => i.Level == LogEntry.Status.Error) == false)
                                             goodRevisions.AddOrUpdate(r, revisionIssues, (rev, i) => i);
                                     });

                    // Several clean revisions can be found in one pass. The one with the latest
                    // Timestamp wins, regardless of the order in which the parallel checks
                    // finished.
                    if (goodRevisions.Any())
                    {
                        // a good revision was found, so return it
                        var rev = goodRevisions.Keys.OrderByDescending(r => r.Timestamp).First();
                        issues = goodRevisions[rev];
                        return rev;
                    }

                    // will proceed with querying another portion of revisions
                    offset += count;
                    // After a pass without a clean revision, the page that starts past the current
                    // offset is loaded in reverse order. An empty page ends the while loop, and
                    // null is returned.
                    gone = GetRevisions(serverConnection, projectId, domain, offset, count).Reverse().ToList();
                }

                // if there are no good revisions then no need to show to the user as a revision with errors,
                // it doesn't make any sense.
                return null;
            }

            // Reached only when GetLastRevision returned null; statusCode then holds what that
            // call reported.
            return lastRevision;
        }

        /// <summary>
        /// Paging overload that takes a ProjectData and forwards its ID to the string-based
        /// overload.
        /// </summary>
        public IEnumerable<DesignRevisionData> GetRevisions(ServerConnectionData serverConnection, ProjectData project,
                                                            RepositoryDomain? domain, int offset, int count)
        {
            return GetRevisions(serverConnection, project.ID, domain, offset, count);
        }

        /// <summary>
        /// Iterator method: nothing runs, not even the connection refresh, until the result is
        /// enumerated, and every new enumeration repeats the requests. It yields one page of up to
        /// count revisions starting at offset. An unsupported server, a non-OK REST reply or a SOAP
        /// exception ends the sequence without items. The logging scope stays open until
        /// enumeration finishes or the enumerator is disposed.
        /// </summary>
        public IEnumerable<DesignRevisionData> GetRevisions(ServerConnectionData serverConnection, string projectid, RepositoryDomain? domain, int offset, int count)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                serverConnection = EnsureFreshConnection(serverConnection, "load revision page");
                if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                    yield break;

                if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                    yield break;
                
                String domainString = null;
                if (domain.HasValue)
                    domainString = domain == RepositoryDomain.ECAD ? EcadDomain : McadDomain;

                IEnumerable<McadCSClient.MCADCSRequest> revisions = null;
                if (serverConnectionService.IsCapabilitySupported(serverConnection, CollaborationCapabilities.RestApi))
                {
                    // A missing domain is sent as a single space, so the REST route keeps all four
                    // segments. Only the REST call sees this value; the SOAP call below still
                    // receives null.
                    if (String.IsNullOrEmpty(domainString))
                        domainString = " ";

                    string getrevisionsendpoint =
                        serverConnection.BuildCollaborationApiCall($@"/api/v1.0/Mcad/revisions/{projectid}/{domainString}/{offset}/{count}");
                    using (var restclient = WebUtils.CreateRestClient(getrevisionsendpoint, serverConnection.VaultSessionID, errorHandlingService))
                    {
                        var res = restclient.GetAsync(getrevisionsendpoint);
                        if (res.Result.StatusCode == HttpStatusCode.OK)
                        {
                            var content = res.Result.Content.ReadAsStringAsync();
                            revisions = StringUtilities.DeserializeJson<List<McadCSClient.MCADCSRequest>>(content.Result);
                        }
                        else
                        {
                            errorHandlingService.Logger.Error($"Cannot get revisions due to {res.Result.StatusCode}");
                            yield break;
                        }
                    }
                }
                else
                {
                    HttpBindingBase binding = NetUtil.NewBinding(serverConnection.McadCollaborationServiceUrl);

                    var client = new McadCSClient.MCADCSWebServiceSoapClient(binding,
                                                                             new EndpointAddress(
                                                                                 serverConnection.
                                                                                     McadCollaborationServiceUrl));
                    client.Endpoint.EndpointBehaviors.Add(
                        new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));

                    try
                    {
                        revisions = client.GetRevisions(serverConnection.VaultSessionID, projectid, domainString, offset, count);
                    }
                    catch (Exception ex)
                    {
                        errorHandlingService.Logger.Error(ex, "Failed to obtain revisions for project:" + projectid + " due to " + ex.Message);
                        yield break;
                    }
                }

                if (revisions.Any() == false)
                    yield break;

                try
                {
                    // Same bulk user load as in the other listing methods. It runs once, when
                    // enumeration first reaches this point, before the first item is yielded.
                    string[] userIds = revisions.Select(x => x.CreatedBy).Distinct().ToArray();
                    userInfoCache.AddNonExistedUsers(serverConnection, userIds);
                }
                catch (Exception ex)
                {
                    errorHandlingService.Logger.Error(ex, "Failed to load information about users, some users might be listed as unknown.");
                }
                foreach (var rev in revisions)
                {
                    yield return new DesignRevisionData
                    {
                        ID = rev.ID,
                        ProjectID = rev.ProjectID,
                        Timestamp = rev.CreatedAt,
                        UserID = rev.CreatedBy,
                        CachedUserName = userInfoCache.GetUserName(rev.CreatedBy),
                        Domain = rev.Domain == EcadDomain ? RepositoryDomain.ECAD : RepositoryDomain.MCAD,
                        Comment = rev.Comment,
                        Compressed = rev.Compressed,
                        DesignUrl = rev.DataURL
                    };
                }
            }
        }

        /// <summary>
        /// Uploads a design as multipart form data to a Push endpoint derived from the
        /// collaboration URL. The upload carries JSON metadata and sends the session id as a
        /// content header. Being an iterator, it does nothing until the result is enumerated.
        /// Notifications are yielded from the response body when it parses as a NotificationData
        /// list. Connection, transport and HTTP failures throw. Disposing the multipart content
        /// also disposes the StreamContent and, with it, the design stream.
        /// </summary>
        public IEnumerable<NotificationMessage> PushDesign(ServerConnectionData serverConnection, string managedProjectId, RepositoryDomain domain, 
            string comment, Stream design)
        {
            using (var log = new ScopesLogger(errorHandlingService, false))
            {
                serverConnection = EnsureFreshConnection(serverConnection, "push");
                CheckVaultCollaborationSupport(serverConnection);

                if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                    throw new Exception($"Unable to discover MCAD Collaboration Service on Vault. Please make sure you are using a supported Vault version.");

                // Swaps the last path segment of the service URL for Push. Example: for
                // "a/b/Service/", the trailing slash is ignored, the cut falls before "Service",
                // and the result is "a/b/Push". Substring runs on the untrimmed URL, which works
                // because the trimmed string is its prefix.
                int lastSlashIndex = serverConnection.McadCollaborationServiceUrl.TrimEnd('/').LastIndexOf('/');
                string pushUrl = serverConnection.McadCollaborationServiceUrl.Substring(0, lastSlashIndex) + "/Push";

                // The comment goes through UnicodeJson before it is placed between quotes in the
                // hand-built JSON below.
                string commentStr = StringUtilities.UnicodeJson(comment);

                // While this flag is false, the metadata has no Compressed field and the stream is
                // sent as it is, under the name DesignFile.xml.
                bool isSupportsMCADCompression = false;
                
                string pushDomain = domain == RepositoryDomain.ECAD ? EcadDomain : McadDomain;
                // Example: project "p1", domain ECAD and comment "fix" give {"ProjectID" : "p1",
                // "Domain" : "ECAD", "Comment" : "fix"} once the braces are added below.
                string metadataString = $"\"ProjectID\" : \"{managedProjectId}\", \"Domain\" : \"{pushDomain}\", \"Comment\" : \"{commentStr}\"";
                if (isSupportsMCADCompression)
                    metadataString += ", \"Compressed\" : \"true\"";

                metadataString = "{" + metadataString + "}";
                
                // The handler uses the proxy found for the push URL. Passing true to HttpClient
                // makes the client dispose the handler along with itself.
                var httpClienthandler = new HttpClientHandler {Proxy = ClientUtils.GetClientWebProxy(pushUrl)};
                
                using (var client = new HttpClient(httpClienthandler, true))
                {
                    // Commas in the user agent are replaced with spaces before TryParseAdd. If the
                    // value still does not parse, that is only logged, and the request goes out
                    // without a user agent header.
                    if (!client.DefaultRequestHeaders.UserAgent.TryParseAdd(errorHandlingService.UserAgent.Replace(',', ' ')))
                        errorHandlingService.Logger.Debug($"Cannot attach header to '{pushUrl}' request");
                 
                    using (var content = new MultipartFormDataContent())
                    {
                        // The session id is a header on the multipart content itself, not on the
                        // client's default request headers.
                        content.Headers.Add("SessionID", serverConnection.VaultSessionID);

                        content.Add(new StringContent(metadataString, Encoding.UTF8, "application/json"), "metadata.json", "metadata.json");

                        if (isSupportsMCADCompression)
                        {
                            // GZipStream is created with leaveOpen true, so disposing it flushes
                            // the compressed data but keeps the MemoryStream usable. The stream is
                            // then rewound so that StreamContent sends it from the start.
                            MemoryStream compressedDataStream = new MemoryStream();
                            using (GZipStream compressDataStream =
                                new GZipStream(compressedDataStream, CompressionMode.Compress, true))
                            {
                                design.CopyTo(compressDataStream);
                            }
                            compressedDataStream.Position = 0;

                            content.Add(new StreamContent(compressedDataStream), "DesignFile", "DesignFile.zip");
                        }
                        else
                        {
                            content.Add(new StreamContent(design), "DesignFile", "DesignFile.xml");    
                        }

                        log.Trace("Pushing design to " + pushUrl);
                        HttpResponseMessage result;
                        try
                        {
                            // Transport failures are logged and raised as a localized
                            // InformationMessageException. HTTP error statuses are handled below.
                            result = client.PostAsync(pushUrl, content).Result;
                        }
                        catch (Exception ex)
                        {
                            errorHandlingService.Logger.Error(ex, "Failed to push design due to " + ex.Message);
                            throw new InformationMessageException(LocalizedStrings.UnableToPush);
                        }

                        // A 403 becomes a localized permissions message. Any other unsuccessful
                        // status throws a generic exception carrying the response description.
                        if (!result.IsSuccessStatusCode)
                        {
                            if (result.StatusCode == HttpStatusCode.Forbidden)
                                throw new InformationMessageException(LocalizedStrings.UnableToPushPermissions);

                            throw new Exception("Push server error: " + result.ToString());
                        }

                        string resultMessage = result.Content.ReadAsStringAsync().Result;

                        List<NotificationData> dataNotifications;
                        // A body that does not parse as a notification list yields no items
                        // instead of failing.
                        if (StringUtilities.TryDeserialize(resultMessage, out dataNotifications))
                        {
                            foreach (var notification in dataNotifications)
                            {
                                yield return NotificationMessage.CreateNotificationMessage(notification.ChannelName,
                                    StringUtilities.Serialize(notification.Message));
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the GUID of the 3D models folder. With RestApi support, it returns the text body
        /// of the server endpoint; a non-OK reply is logged and the vault route is used instead.
        /// The vault route finds the folder by HRID, or creates it, and then makes sure its first
        /// ACL entry has the fixed user scope in current-and-below mode. Vault errors become
        /// InformationMessageException with a user-facing message.
        /// </summary>
        public string Ensure3dModelsVaultFolderIsCreated(ServerConnectionData serverConnection)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                if (serverConnectionService.IsCapabilitySupported(serverConnection, CollaborationCapabilities.RestApi))
                {
                    string modelsFolderdEndpoint = serverConnection.BuildCollaborationApiCall("/api/Models/getusermodelsfolder");
                    using (var restclient = WebUtils.CreateRestClient(modelsFolderdEndpoint, serverConnection.VaultSessionID, errorHandlingService))
                    {
                        var res = restclient.GetAsync(modelsFolderdEndpoint);
                        if (res.Result.StatusCode == HttpStatusCode.OK)
                        {
                            var content = res.Result.Content.ReadAsStringAsync();
                            return content.Result;
                        }
                        
                        errorHandlingService.Logger.Error($"Request to '{modelsFolderdEndpoint}' failed with {res.Result.StatusCode}");
                    }
                }

                // Reached when RestApi is unsupported or the REST request returned a non-OK
                // status.
                VaultClient vaultClient = new VaultClient(serverConnection.VaultServiceUrl)
                {
                    SessionID = serverConnection.VaultSessionID
                };

                VaultFolder modelsFolder;
                try
                {
                    modelsFolder = GetVaultFolderByName(vaultClient, ModelsFolderName);
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("3D Models folder access failed", ex);
                }

                // Null also covers the case of several folders sharing this HRID, because
                // GetVaultFolderByName accepts exactly one match. In both cases a new folder is
                // created.
                if (modelsFolder == null)
                {
                    try
                    {
                        modelsFolder = new VaultFolder(ModelsFolderName, "D303C308-11E5-4715-99D7-63E35EC6FC7C", true);
                        // ACL entries are read after the folder has been added, and only the first
                        // entry is changed and written back. If the folder has no entries, nothing
                        // is written.
                        vaultClient.AddFolder(modelsFolder);

                        _TACLEntryList aclEntryList = new _TACLEntryList();

                        vaultClient.GetACLEntries(modelsFolder.GUID, aclEntryList);
                        if (aclEntryList.Count > 0)
                        {
                            TACLEntry entry = aclEntryList[0];
                            entry.UserScope = "044927FF-D489-11E1-A429-385E32E0CE67";
                            entry.UserScopeMode = TACLUserScopeMode.aumserCurrentAndBelow;
                            string errorStr;
                            vaultClient.SetACLEntries(modelsFolder.GUID, ACLObjectTypes.VaultFolder, true, aclEntryList, false, false, out errorStr);
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new InformationMessageException("3D Models folder creation failed. Please login with administrator rights.", ex);
                    }
                }
                else
                {
                    try
                    {
                        _TACLEntryList aclEntryList = new _TACLEntryList();

                        vaultClient.GetACLEntries(modelsFolder.GUID, aclEntryList);
                        if (aclEntryList.Count > 0)
                        {
                            TACLEntry entry = aclEntryList[0];
                            // The entry is rewritten only when the scope or the mode differs, so
                            // repeated calls on a folder that is already set make no ACL change.
                            if (entry.UserScope != "044927FF-D489-11E1-A429-385E32E0CE67" || entry.UserScopeMode != TACLUserScopeMode.aumserCurrentAndBelow)
                            {
                                entry.UserScope = "044927FF-D489-11E1-A429-385E32E0CE67";
                                entry.UserScopeMode = TACLUserScopeMode.aumserCurrentAndBelow;
                                string errorStr;
                                vaultClient.SetACLEntries(modelsFolder.GUID, ACLObjectTypes.VaultFolder, true, aclEntryList, false, false, out errorStr);
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        throw new InformationMessageException("Upgrade access rights of 3D Models folder failed. Please login with administrator rights.", ex);
                    }
                }

                return modelsFolder.GUID;
            }
        }

        /// <summary>
        /// Overload that never forces an upload: a model whose latest vault revision already
        /// carries the same hash is not published again.
        /// </summary>
        public void Push3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models)
        {
            Push3dBodyModelsInternal(serverConnection, models, false);
        }

        public void Push3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models, bool forceModelsUpdate)
        {
            Push3dBodyModelsInternal(serverConnection, models, forceModelsUpdate);
        }

        /// <summary>
        /// Publishes 3D model files into the models folder and sets ModelIdOnServer on the input
        /// models, handling one model per file hash. A model whose latest revision comment equals
        /// its hash reuses that revision unless the update is forced. Others get a new revision of
        /// their item, or a new item, plus a release command with a zipped copy of the file, all in
        /// one script group run once. Failures during this phase are logged, while the checks
        /// before it throw.
        /// </summary>
        public void Push3dBodyModelsInternal(ServerConnectionData serverConnection, List<Board3dBodyModelData> models, bool forceModelsUpdate)
        {
            using (var scopesLogger = new ScopesLogger(errorHandlingService))
            {
                // Nothing is done for an empty list or a null connection.
                if(!models.Any() || serverConnection == null)
                    return;

                // Example: models A, B and C with hashes h1, h1 and h2 form the groups {A, B} and
                // {C}. Only A and C are processed, and B later receives A's id.
                var groupedModels = models.GroupBy(data => data.ModelFileHash).ToList();
                var distinctModels = groupedModels.Select(g => g.First()).ToList();
                CheckVaultCollaborationSupport(serverConnection);

                VaultClient vaultClient = new VaultClient(serverConnection.VaultServiceUrl)
                {
                    SessionID = serverConnection.VaultSessionID
                };

                // We need to publish only 3D models because other files may be already existing under another setup
                // or may already exist on the Vault as different 3D models (a board variant 3D model).
                distinctModels = distinctModels.Where(m => !String.IsNullOrEmpty(m.ModelDisplayName)).ToList();

                // Keyed by HRID without regard to case, each entry holding the newest revision by
                // CreatedAt. The lookups below use the display name, which is also the HRID given
                // to new items.
                Dictionary<string, VaultItemRevision> previousRevisions = GetPreviousItemRevisions(vaultClient, distinctModels);

                // Both lookups use the model content type, and a missing scheme or lifecycle
                // throws before any folder or temp file work begins.
                VaultRevisionNamingScheme revisionNamingScheme =
                    vaultClient.GetNamingSchemeByContentType(Pcb3dModelContentType);
                if (revisionNamingScheme == null)
                    throw new Exception("Cannot find a revision naming scheme for 3D Model content type.");

                VaultLifeCycleDefinition lifeCycleDefinition =
                    vaultClient.GetLifeCycleDefinitionByContentType(Pcb3dModelContentType);
                if (lifeCycleDefinition == null)
                    throw new Exception("Cannot find a lifecycle definition for 3D Model content type.");


                // A failure to get or create the folder is logged and rethrown as the localized
                // push message, before the temp folder exists.
                string modelsFolderGuid = "";
                try
                {
                    modelsFolderGuid = Ensure3dModelsVaultFolderIsCreated(serverConnection);
                }
                catch (Exception ex)
                {
                    errorHandlingService.Logger.Error(ex, "Unable to get 3D models folder");
                    throw new InformationMessageException(LocalizedStrings.UnableToPush);
                }

                VaultScript script = new VaultScript();
                AtomicCommandGroup commandGroup = script.AddCommandGroup("Release Model");
                int itemsCount = 0;

                string tmpFodler = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(tmpFodler);

                try
                {
                    foreach (Board3dBodyModelData model in distinctModels)
                    {
                        string modelName = model.ModelDisplayName;

                        // Every processed model first gets a fresh revision GUID as its id. The
                        // revision comment holds the file hash, and it is the value compared on
                        // the next push.
                        VaultItemRevision itemRevision = new VaultItemRevision(false)
                        {
                            GUID = Melnotro.Sdk.DxpAppServer.Utils.GenerateGuid()
                        };

                        model.ModelIdOnServer = itemRevision.GUID;
                        itemRevision.Comment = model.ModelFileHash;
                        scopesLogger.Debug("Preparing to push model " + modelName);

                        VaultItemRevision prevRev;
                        if (previousRevisions.TryGetValue(modelName, out prevRev))
                        {
                            // Same hash and not forced: no command is added and itemsCount does
                            // not grow. Every model in the hash group points at the existing
                            // revision right away.
                            if (prevRev.Comment == itemRevision.Comment && !forceModelsUpdate)
                            {
                                // Do nothing since there is no need to publish the same file again.
                                model.ModelIdOnServer = prevRev.GUID;

                                var sameHashModels = groupedModels.FirstOrDefault(h => h.Key == model.ModelFileHash);
                                if (sameHashModels != null)
                                {
                                    foreach (var syncModel in sameHashModels)
                                    {
                                        syncModel.ModelIdOnServer = prevRev.GUID;
                                    }
                                }
                                
                                scopesLogger.Debug("Do not need to upload the  model " + modelName);
                                continue;
                            }

                            // The next revision id is derived from the previous revision by the
                            // naming scheme, and ItemGUID attaches the new revision to the
                            // existing item.
                            itemRevision.SetNextRevisionID(revisionNamingScheme, prevRev);
                            itemRevision.ItemGUID = prevRev.ItemGUID;

                            ScriptCommandAddRevision scriptCommand = commandGroup.CreateCommandAddRevision();
                            scriptCommand.AddRevision(itemRevision);
                        }
                        else
                        {
                            // No item with this name exists yet, so a new item is created in the
                            // models folder with the content type, lifecycle and naming scheme,
                            // holding this revision as its first.
                            itemRevision.InitRevisionID(revisionNamingScheme);

                            VaultItem item = new VaultItem(modelName, Pcb3dModelContentType, modelsFolderGuid, lifeCycleDefinition.GUID, revisionNamingScheme.GUID)
                            {
                                GUID = Melnotro.Sdk.DxpAppServer.Utils.GenerateGuid()
                            };
                            item.Revisions.Add(itemRevision);
                            
                            ScriptCommandAddItem scriptCommand = commandGroup.CreateCommandAddItem();
                            scriptCommand.AddItem(item);
                        }

                        itemsCount += 1;

                        // Each added revision is followed in the same group by a release command.
                        // Its file is a new zip in the temp folder, with the model file under
                        // Released.
                        ScriptCommandReleaseItemRevision releaseScriptCommand = commandGroup.CreateCommandReleaseItemRevision();
                        string tmpFile = Path.Combine(tmpFodler, Guid.NewGuid().ToString("N") + ".zip");
                        PackModelForPublishingIntoVault(model.ModelFilePath, tmpFile);
                        scopesLogger.Debug("Model is packed for publishing: " + model.ModelFilePath);
                        releaseScriptCommand.AddReleaseItem(itemRevision, new VaultItemRevisionLinkList(), tmpFile);
                    }

                    // When itemsCount is 0, every model was unchanged, so no script runs.
                    if (itemsCount > 0)
                    {
                        scopesLogger.Trace($"Publishing {itemsCount} models");
                        ScriptExecuteResult result = vaultClient.ExecuteScript(script);
                        if (result.Success)
                        {
                            scopesLogger.Trace("Publish finished");
                            // Copies each distinct model's id, either the new revision GUID or a
                            // reused one, to every model in its hash group.
                            foreach (var distinctData in distinctModels)
                            {
                                var sameHashModels = groupedModels.FirstOrDefault(g => g.Key == distinctData.ModelFileHash);
                                if (sameHashModels == null)
                                    continue;

                                foreach (var syncModel in sameHashModels)
                                    syncModel.ModelIdOnServer = distinctData.ModelIdOnServer;
                            }
                        }
                        else
                        {
                            var failedResults =
                                result.AtomicGroupResults.Where(r => !r.Success).ToList();

                            // Permission failures produce a single message that lists every input
                            // model name, not only those in failed groups, together with the
                            // folder name. Every other failed group is logged with its own
                            // message.
                            if (failedResults.Any(r => r.Message.Contains(AccessNotGranted)))
                            {
                                var problematicModels = string.Join(", ", models.Select(m => m.ModelDisplayName));
                                errorHandlingService.LogError(
                                    string.Format(LocalizedStrings.Unuble_push_3d_models, problematicModels, ModelsFolderName));
                            }

                            foreach (var failedResult in failedResults.Where(r => !r.Message.Contains(AccessNotGranted)))
                            {
                                errorHandlingService.LogError(failedResult.Message);
                            }
                            scopesLogger.Trace("Publish failed");
                        }
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions from building or running the script are logged, not thrown, so
                    // the caller gets no error signal from this phase.
                    errorHandlingService.LogError("Error while pushing 3d models bodies", ex);
                }
                finally
                {
                    // Errors while removing the temp folder are swallowed.
                    try
                    {
                        IoUtilities.DeleteFolderAndItsContents(tmpFodler);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Publishes only the models the vault lacks. CheckExistingItems sets ModelIdOnServer for
        /// names found in the models folder, and every model still without an id becomes a new item
        /// with one released revision. Unlike Push3dBodyModelsInternal, there is no hash grouping,
        /// the file is copied as it is rather than zipped, and the item GUID, not the revision
        /// GUID, becomes ModelIdOnServer. Exceptions inside the publish phase are logged, not
        /// thrown.
        /// </summary>
        public void PushMissing3dBodies(ServerConnectionData serverConnection, List<Board3dBodyModelData> models)
        {
            using (var scopesLogger = new ScopesLogger(errorHandlingService))
            {
                if (!models.Any())
                    return;

                CheckVaultCollaborationSupport(serverConnection);

                VaultClient vaultClient = new VaultClient(serverConnection.VaultServiceUrl)
                {
                    SessionID = serverConnection.VaultSessionID
                };

                CheckExistingItems(vaultClient, models);
                // A model that already had an id before this call is never published here.
                var modelsForPublish = models.Where(m => string.IsNullOrEmpty(m.ModelIdOnServer)).ToArray();

                if (modelsForPublish.Any() == false)
                    return;

                VaultRevisionNamingScheme revisionNamingScheme =
                    vaultClient.GetNamingSchemeByContentType(Pcb3dModelContentType);
                if (revisionNamingScheme == null)
                    throw new Exception("Cannot find a revision naming scheme for 3D Model content type.");

                VaultLifeCycleDefinition lifeCycleDefinition =
                    vaultClient.GetLifeCycleDefinitionByContentType(Pcb3dModelContentType);
                if (lifeCycleDefinition == null)
                    throw new Exception("Cannot find a lifecycle definition for 3D Model content type.");

                // Unlike Push3dBodyModelsInternal, a failure here is not wrapped, so it reaches
                // the caller as thrown.
                string modelsFolderGuid = Ensure3dModelsVaultFolderIsCreated(serverConnection);
                VaultScript script = new VaultScript();
                AtomicCommandGroup commandGroup = script.AddCommandGroup("Release Model");
                int itemsCount = 0;
                string tmpFodler = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                Directory.CreateDirectory(tmpFodler);

                try
                {
                    foreach (Board3dBodyModelData model in modelsForPublish)
                    {
                        VaultItemRevision itemRevision = new VaultItemRevision(false)
                        {
                            GUID = Melnotro.Sdk.DxpAppServer.Utils.GenerateGuid()
                        };

                        itemRevision.InitRevisionID(revisionNamingScheme);

                        VaultItem item = new VaultItem(model.ModelDisplayName, Pcb3dModelContentType, modelsFolderGuid,
                                                       lifeCycleDefinition.GUID, revisionNamingScheme.GUID)
                        {
                            GUID = Melnotro.Sdk.DxpAppServer.Utils.GenerateGuid()
                        };
                        item.Revisions.Add(itemRevision);

                        ScriptCommandAddItem scriptCommand = commandGroup.CreateCommandAddItem();
                        scriptCommand.AddItem(item);

                        // The temp copy has no extension and keeps the model file content byte for
                        // byte.
                        string tmpFile = Path.Combine(tmpFodler, Guid.NewGuid().ToString("N"));
                        File.Copy(model.ModelFilePath, tmpFile);
                        ScriptCommandReleaseItemRevision releaseScriptCommand =
                            commandGroup.CreateCommandReleaseItemRevision();
                        releaseScriptCommand.AddReleaseItem(itemRevision, new VaultItemRevisionLinkList(), tmpFile);

                        model.ModelIdOnServer = item.GUID;

                        itemsCount += 1;

                        scopesLogger.Debug("Model '" + model.ModelDisplayName + "' is prepared for publushing");
                    }

                    if (itemsCount > 0)
                    {
                        scopesLogger.Trace($"Publishing {itemsCount} models");
                        // A failed publish takes back the ids set above, so no model claims an
                        // item that was never created.
                        ScriptExecuteResult result = vaultClient.ExecuteScript(script);
                        if (!result.Success)
                        {
                            foreach (Board3dBodyModelData model in modelsForPublish)
                                model.ModelIdOnServer = null;
                            throw new Exception($"Error while publishing {itemsCount} models.");
                        }
                        scopesLogger.Trace("Publish finished");
                    }
                }
                catch (Exception ex)
                {
                    errorHandlingService.LogError("Error while pushing 3d models bodies", ex);
                }
                finally
                {
                    try
                    {
                        IoUtilities.DeleteFolderAndItsContents(tmpFodler);
                    }
                    catch
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Checks already pushed items and sets up their 3d models with gotten ModelIdOnServer-s.
        /// </summary>
        /// <param name="vaultClient"></param>
        /// <param name="models"></param>
        private void CheckExistingItems(VaultClient vaultClient, List<Board3dBodyModelData> models)
        {
            // Queries items by HRID in batches. The GUID of each returned item that lies in the
            // models folder and has the 3D model content type is given to the model whose display
            // name matches, ignoring case.
            using (var scopesLogger = new ScopesLogger(errorHandlingService))
            {
                VaultFolder modelsFolder = GetVaultFolderByName(vaultClient, ModelsFolderName);
                // No 3D models folder yet: no model has been pushed there.
                if (modelsFolder == null)
                    return;

                // Builds queries of the form HRID in ('a', 'b', ...). A batch closes after the
                // last model, or when step is already above 500 as a name is appended, so each
                // batch holds up to 502 names. Example: 1200 models give batches of 502, 502 and
                // 196.
                int ind = 0;
                int total = models.Count();
                while (ind < total)
                {
                    int step = 0;
                    StringBuilder hridQuery = new StringBuilder("HRID in (");
                    while (ind < total)
                    {
                        // Quotes in names become underscores, as in GetPreviousItemRevisions,
                        // before each name is wrapped in single quotes.
                        hridQuery.AppendFormat("'{0}'", models[ind].ModelDisplayName.Replace('\'', '_').Replace('\"', '_'));

                        bool isLast = ind >= total - 1 || step > 500;

                        ind += 1;
                        step += 1;

                        if (isLast)
                            break;

                        hridQuery.Append(", ");
                    }

                    hridQuery.Append(")");
                    scopesLogger.Trace("Requesting items by: " + hridQuery.ToString());
                    VaultItemList items = vaultClient.GetItems(hridQuery.ToString(), new VaultRequestOptions(default(VaultRequestOption)));
                    scopesLogger.Trace("Requesting items finished");

                    foreach (VaultItem item in
                        items.Where(
                            i =>
                            i.FolderGUID == modelsFolder.GUID &&
                            i.ContentTypeGUID == Pcb3dModelContentType))
                    {
                        // Both sides are upper-cased so the match ignores case. When several
                        // models share a name, only the first of them gets the item GUID.
                        string hrid = item.HRID.ToUpper();
                        Board3dBodyModelData model = models.FirstOrDefault(m => m.ModelDisplayName.ToUpper() == hrid);
                        if (model != null)
                            model.ModelIdOnServer = item.GUID;
                    }
                }
            }
        }

        /// <summary>
        /// Throws, instead of returning, when collaboration is unsupported. The push, download and
        /// validation paths use it, while the read methods return empty results instead.
        /// </summary>
        private void CheckVaultCollaborationSupport(ServerConnectionData connection)
        {
            if (!serverConnectionService.DoesVaultSupportsCollaboration(connection))
                throw new InformationMessageException("The Vault you are connected to does not support Collaboration features. Please connect to a newer version of the Vault.");
        }

        /// <summary>
        /// Exactly one match is required; zero or several folders with the HRID give null.
        /// </summary>
        private VaultFolder GetVaultFolderByName(VaultClient vaultClient, string name)
        {
            VaultFolderList vaultFolders = vaultClient.GetFolders("HRID = '" + name + "'");
            return (vaultFolders.Count == 1) ? vaultFolders[0] : null;
        }

        /// <summary>
        /// Uses the same batching as CheckExistingItems (up to 502 names per query) but loads
        /// revisions, and for each returned item keeps the one with the latest CreatedAt. Items are
        /// not filtered by folder or content type here. Dictionary.Add throws if two returned items
        /// share an HRID that differs only in case.
        /// </summary>
        private Dictionary<string, VaultItemRevision> GetPreviousItemRevisions(VaultClient vaultClient,
                                                                               List<Board3dBodyModelData> models)
        {
            Dictionary<string, VaultItemRevision> res =
                new Dictionary<string, VaultItemRevision>(StringComparer.OrdinalIgnoreCase);

            int ind = 0;
            int total = models.Count();
            while (ind < total)
            {
                int step = 0;

                StringBuilder hridQuery = new StringBuilder("HRID in (");
                while (ind < total)
                {
                    // There's some kind of bug on the server side, when fetching items by their HRID, if the name contains a single quote. 
                    // The request breaks and the request  doesn't return any data.
                    hridQuery.AppendFormat("'{0}'", models[ind].ModelDisplayName.Replace('\'','_').Replace('\"', '_'));

                    bool isLast = ind >= total - 1 || step > 500;

                    ind += 1;
                    step += 1;

                    if (isLast)
                        break;

                    hridQuery.Append(", ");
                }

                hridQuery.Append(")");
                VaultItemList items = vaultClient.GetItems(hridQuery.ToString(), new VaultRequestOptions(VaultRequestOption.LoadRevisions));
                foreach (VaultItem item in items)
                {
                    res.Add(item.HRID, item.Revisions.OrderBy(x => x.CreatedAt).Last());
                }
            }

            return res;
        }

        /// <summary>
        /// Writes a zip holding an explicit Released directory entry and the model file inside it
        /// under its own name. UTF-8 is used for every entry name because AlternateEncodingUsage is
        /// Always. Get3DModelFileDownloadedData expects this layout when it unpacks a download.
        /// </summary>
        private void PackModelForPublishingIntoVault(string modelFileName, string targetAchiveFileName)
        {
            using (ZipFile zip = new ZipFile())
            {
                zip.AlternateEncodingUsage = ZipOption.Always;
                zip.AlternateEncoding = Encoding.UTF8;
                zip.AddDirectoryByName(ModelArchiveReleasedFolderName);
                zip.AddFile(modelFileName, ModelArchiveReleasedFolderName);
                zip.Save(targetAchiveFileName);
            }
        }

        /// <summary>
        /// Handles one batch. Models without a server id are skipped, and download URLs for the
        /// rest are fetched in one call. Each URL is then paired with its model and downloaded in
        /// parallel, up to ParallelDownloads at once. When the batch call fails with "Invalid Item
        /// Revision", URLs are requested one at a time, models without a URL get a warning, and
        /// modelsIndices records which model each URL belongs to.
        /// </summary>
        private void DoDownloadMissing3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models,
            string targetComponentFolder, string targetProjectFolder)
        {
            using (var scoper = new ScopesLogger(errorHandlingService, debugLevel: true))
            {
                if (models.Count == 0)
                    return;

                CheckVaultCollaborationSupport(serverConnection);

                VaultClient vaultClient = new VaultClient(serverConnection.VaultServiceUrl)
                {
                    SessionID = serverConnection.VaultSessionID
                };

                var itemIdClearModels = models.Where(x => !String.IsNullOrEmpty(x.ModelIdOnServer)).ToArray();
                List<string> downloadUrls = null;
                List<int> modelsIndices = null;
                try
                {
                    downloadUrls =
                      vaultClient.GetItemRevisionDownloadUrls(itemIdClearModels.Select(x => x.ModelIdOnServer).ToList());
                    // On the batch path, the n-th URL belongs to the n-th model, so the index list
                    // is simply 0 to count - 1.
                    modelsIndices = Enumerable.Range(0, downloadUrls.Count).ToList();
                }
                catch (ApplicationException ex)
                {
                    if (ex.Message.Equals("Invalid Item Revision", StringComparison.InvariantCultureIgnoreCase))
                    {
                        downloadUrls = new List<string>();
                        modelsIndices = new List<int>();
                        // ind advances for every model, including those without a URL, which keeps
                        // the shorter URL list linked to itemIdClearModels. Example: for M0, M1
                        // and M2 with M1 failing, the URLs are [u0, u2] and the indices [0, 2].
                        var ind = 0;
                        foreach (var model in itemIdClearModels)
                        {
                            string errMessage = "Unable to find a model " + model.ModelDisplayName +
                                                " on the server, please check the body of that component on ECAD side and try again.";
                            try
                            {
                                var url = vaultClient.GetItemRevisionDownloadUrl(model.ModelIdOnServer);
                                if (!string.IsNullOrEmpty(url))
                                {
                                    downloadUrls.Add(url);
                                    modelsIndices.Add(ind);
                                }
                                else
                                    errorHandlingService.LogWarning(errMessage);
                            }
                            catch
                            {
                                errorHandlingService.LogWarning(errMessage);
                            }
                            ind++;
                        }
                    }
                }

                // Pairs URL n with the model at position modelsIndices[n] in itemIdClearModels.
                var urlModelPairs = new List<Tuple<string, Board3dBodyModelData>>();
                foreach (var ind in Enumerable.Range(0, downloadUrls.Count))
                    urlModelPairs.Add(new Tuple<string, Board3dBodyModelData>(downloadUrls[ind], itemIdClearModels[modelsIndices[ind]]));

                scoper.Debug($"Downloading {urlModelPairs.Count} models with parallelism {localSettings.ParallelDownloads}");

                // A model goes to the component folder when IsComponent is set and to the project
                // folder otherwise. Each pair touches only its own model object, since the caller
                // passes one model per hash.
                Parallel.ForEach(urlModelPairs, new ParallelOptions {MaxDegreeOfParallelism = localSettings.ParallelDownloads}, pair =>
                {
                    DownLoadModel(pair.Item2, pair.Item2.IsComponent ? targetComponentFolder : targetProjectFolder, pair.Item1, vaultClient);
                });
            }
        }

        /// <summary>
        /// Groups models by file hash and downloads one model per group in batches of 100. It then
        /// gives every model in a group the representative's file path. When a vault revision can
        /// be read from the representative, each model also gets a part name built from its own
        /// display name and that revision. Example: 250 distinct models are handled as batches of
        /// 100, 100 and 50.
        /// </summary>
        public void DownloadMissing3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models, string targetComponentFolder, string targetProjectFolder)
        {
            if (serverConnection == null)
                return;

            var groupedModels = models.GroupBy(data => data.ModelFileHash).ToList();
            var distinctModels = groupedModels.Select(g => g.First()).ToList();
            int totalCount = distinctModels.Count;
            int offset = 0;
            int step = 100;
            while (offset < totalCount)
            {
                var count = Math.Min(step, totalCount - offset);
                if (count < 1)
                    break;

                DoDownloadMissing3dBodyModels(serverConnection, distinctModels.GetRange(offset, count), targetComponentFolder, targetProjectFolder);
                offset += count;
            }

            // Runs after all batches, so models whose representative failed to download get the
            // representative's old path.
            foreach (var distinctModel in distinctModels)
            {
                var sameHashModels = groupedModels.FirstOrDefault(g => g.Key == distinctModel.ModelFileHash);
                if (sameHashModels == null)
                    continue;

                foreach (var model in sameHashModels)
                {
                    model.ModelFilePath = distinctModel.ModelFilePath;
                    string rev = null;
                    if (Board3dBodyModelDataUtils.TryGetVaultRevisionForDownloadedModel(distinctModel, out rev))
                        model.ModelPartName = Board3dBodyModelDataUtils.GenerateModelPartNameForDownloadedModel(model.ModelDisplayName, rev);
                }
            }
        }

        /// <summary>
        /// Returns the input sequence as it is; the settings cache is not read.
        /// </summary>
        public IEnumerable<BoardComponentType> ReplaceByLocalComponents(IEnumerable<BoardComponentType> sourceComponentTypes, ServerSettingsLazyCache serverSettingsCache)
        {
            return sourceComponentTypes;
        }

        /// <summary>
        /// Finds component types whose company component id matches no vault item. Only types with
        /// an id and at least one component that uses its own 3D body and is not part of the
        /// enclosure are checked, one type per id. A single search ORs one strict term per id. A
        /// null connection, disabled recognition or a failed search leave the list empty.
        /// </summary>
        public void ValidateComponentTypeCCIDs(ServerConnectionData serverConnection,
                                               IEnumerable<BoardComponentType> componentTypes,
                                               ServerSettingsLazyCache serverSettingsCache,
                                               out List<BoardComponentType> unresolvedComponentTypes)
        {
            using (var scopesLogger = new ScopesLogger(errorHandlingService))
            {
                unresolvedComponentTypes = new List<BoardComponentType>();
                if (serverConnection == null)
                    return;

                if (!serverSettingsCache.EnableComponentsRecognition)
                    return;

                CheckVaultCollaborationSupport(serverConnection);

                VaultClient vaultClient = new VaultClient(serverConnection.VaultServiceUrl)
                {
                    SessionID = serverConnection.VaultSessionID
                };

                string ccidParameterName = serverSettingsCache.ECompanyComponentId;

                _ALU_SearchConditionBooleanQueryItemList components =
                    new _ALU_SearchConditionBooleanQueryItemList();

                // Grouping by the id and keeping the first type means two types sharing an id are
                // searched for and reported only once.
                List<BoardComponentType> componentsWith3Dbodies =
                    componentTypes.Where(ct => ct.HasCCID &&
                                               ct.Components.Any(c => c.IsMcadUsesOwn3dBody &&
                                                                      c.PartOfEnclosure == false))
                                  .GroupBy(c => c.CompanyComponentId)
                                  .Select(c => c.FirstOrDefault())
                                  .ToList();

                foreach (BoardComponentType compType in componentsWith3Dbodies)
                {
                    components.Add(
                        new ALU_SearchConditionBooleanQueryItem
                        {
                            Item = new ALU_SearchConditionStrictQuery
                            {
                                Term = new ALU_SearchConditionTerm
                                {
                                    Field = EncodingUtils.EncodeVaultParameterName(ccidParameterName),
                                    Value = compType.CompanyComponentId
                                }
                            },
                            Occur = ALU_SearchConditionOccur.aluocSHOULD
                        });
                }

                // The page size allows ten results per searched id. Example: 30 ids give a page of
                // up to 300 items.
                ALU_RawSearchParams searchParams =
                    new ALU_RawSearchParams
                    {
                        Condition =
                            new ALU_SearchConditionBooleanQuery
                            {
                                Items = components
                            },
                            Offset = 0,
                            PageSize = componentsWith3Dbodies.Count * 10
                    };

                // The comma is used only as the separator in the trace message.
                var ccidParameters = ",";
                scopesLogger.Trace($"Searching Components by IDs {string.Join(ccidParameters, componentsWith3Dbodies.Select(c => c.CompanyComponentId).Distinct())}");
                ALU_RawSearchResult searchResult = vaultClient.ALU_RawSearchVault(searchParams);
                scopesLogger.Trace("Search finished");

                if (searchResult.Success)
                {
                    foreach (BoardComponentType compType in componentsWith3Dbodies)
                    {

                        // A type is resolved when any result has a parameter ending in "=name:id",
                        // compared without regard to case. Example: with name "CCID" and id "123",
                        // a parameter "x=CCID:123" matches.
                        if (!searchResult.SearchItems.Any(itm =>
                                                          itm.Parameters.Any(
                                                                             p =>
                                                                             p.EndsWith(
                                                                                        "=" + ccidParameterName + ":" +
                                                                                        compType.CompanyComponentId,
                                                                                        StringComparison.OrdinalIgnoreCase))))
                        {
                            unresolvedComponentTypes.Add(compType);
                            scopesLogger.Debug($"Unresolved component type: {compType.CompanyComponentId}");
                        }
                    }

                    // The analytics event is sent only when at least one checked type was
                    // resolved.
                    if (componentsWith3Dbodies.Any() && componentsWith3Dbodies.Count > unresolvedComponentTypes.Count)
                    {
                        analyticsService.TrackEvent("CoDesigner.MCAD.Push.ComponentPlaced");
                    }
                }
            }
        }


        /// <summary>
        /// Same proxy lookup that the model downloads and the design push use.
        /// </summary>
        public IWebProxy GetWebProxy(string url)
        {
            return ClientUtils.GetClientWebProxy(url);
        }

        /// <summary>
        /// Returns the WIP preview bytes, or null after a debug log on any exception. No
        /// collaboration check or connection refresh is made.
        /// </summary>
        public byte[] GetPreview(ServerConnectionData connection, string projectId, string revision)
        {
            try
            {
                ProjectsClient client = new ProjectsClient(connection.ProjectsServiceUrl)
                {
                    SessionID = connection.VaultSessionID
                };
                return client.GetWIPPreviewFile(projectId, revision).Data;
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Debug($"Failed  ot get preview for {projectId} due to {ex.Message}");
                return null;
            }
        }

        /// <summary>
        /// Lists the change applications for one collaboration id. Unsupported collaboration or
        /// advanced history gives an empty list, as does a non-OK REST reply or a null SOAP result.
        /// The SOAP call is async, and reading Result blocks until it finishes.
        /// </summary>
        public List<ChangeApplication> GetChangesApplications(ServerConnectionData serverConnection, string projectId, string collaborationID)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                serverConnection = EnsureFreshConnection(serverConnection, "load change applications");
                if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                    return new List<ChangeApplication>();

                if (!serverConnectionService.DoesVaultSupportMCADAdvancedHistory(serverConnection))
                    return new List<ChangeApplication>();

                IEnumerable<McadService.ChangeApplication> applications = null;
                if (serverConnectionService.IsCapabilitySupported(serverConnection, CollaborationCapabilities.RestApi))
                {
                    string getChangesEndpoint =
                        serverConnection.BuildCollaborationApiCall($@"/api/v1.0/Mcad/changes/{projectId}/{collaborationID}");
                    using (var restclient = WebUtils.CreateRestClient(getChangesEndpoint, serverConnection.VaultSessionID, errorHandlingService))
                    {
                        var res = restclient.GetAsync(getChangesEndpoint);
                        if (res.Result.StatusCode == HttpStatusCode.OK)
                        {
                            var content = res.Result.Content.ReadAsStringAsync();
                            applications = StringUtilities.DeserializeJson<List<McadService.ChangeApplication>>(content.Result);
                        }
                        else
                        {
                            errorHandlingService.Logger.Error($"Cannot get changes applications due to {res.Result.StatusCode}");
                            return new List<ChangeApplication>();
                        }
                    }
                }
                else
                {
                    // The SOAP client comes from CreateMcadServiceClient, which also sets the user
                    // agent and the proxy.
                    McadService.McadServiceClient client = this.CreateMcadServiceClient(serverConnection);
                    var response = client.GetChangesApplicationAsync(new McadService.ChangesApplicationRequestBody
                    {
                        SessionID = serverConnection.VaultSessionID,
                        ProjectID = projectId,
                        CollaborationGuid = collaborationID
                    });

                    if (response.Result == null)
                        return new List<ChangeApplication>();

                    applications = response.Result.ChangesApplicationResponse1.ChangeApplications;

                }

                // The server's CreatedByGuid becomes UserId; no user name lookup happens here.
                return applications.Select(a => new ChangeApplication
                {
                    CollaborationGuid = a.CollaborationGuid,
                    Comment = a.Comment,
                    CreatedAt = a.CreatedAt,
                    Guid = a.Guid,
                    UserId = a.CreatedByGuid
                }).ToList();
            }
        }

        /// <summary>
        /// With PullLatestIfNotShown, the server answers directly. A non-OK reply, or a body that
        /// is not "true" or "false", falls through to the client-side check. That check enumerates
        /// the ECAD revisions and stops at the first one with any change application, making one
        /// GetChangesApplications request per revision until then.
        /// </summary>
        public bool WasProjectPulled(ServerConnectionData serverConnection, ProjectData projectData)
        {
            serverConnection = EnsureFreshConnection(serverConnection, "check project pulled state");
            if (serverConnectionService.IsCapabilitySupported(serverConnection, CollaborationCapabilities.PullLatestIfNotShown))
            {
                string requestEndpoint =
                    serverConnection.BuildCollaborationApiCall(
                       $@"/api/v1.0/Mcad/wasProjectEverPulled/{projectData.ID}");
                using (var restclient = WebUtils.CreateRestClient(requestEndpoint, serverConnection.VaultSessionID, errorHandlingService))
                {
                    var res = restclient.GetAsync(requestEndpoint);
                    if (res.Result.StatusCode == HttpStatusCode.OK)
                    {
                        var content = res.Result.Content.ReadAsStringAsync();
                        if (bool.TryParse(content.Result, out bool wasEverPulled))
                            return wasEverPulled;
                    }
                    else
                        errorHandlingService.Logger.Error($"Cannot check if project {projectData.ID} was ever pulled due {res.Result.StatusCode}");
                }
            }

            // Check if project has changes applications to decide if it was pulled or not
            var revisions = GetRevisions(serverConnection, projectData, RepositoryDomain.ECAD, false);
            return revisions.Any(r => GetChangesApplications(serverConnection, projectData.ID, r.ID).Any());
        }

        /// <summary>
        /// Get the list of change-applications by connection settings and project id.
        /// </summary>
        public List<ChangeApplicationItem> GetChangeApplicationItems(ServerConnectionData serverConnection,
                                                                     string projectId,
                                                                     ChangeApplication application)
        {
            // Uses the same gates as GetChangesApplications. REST puts application.Guid in the
            // route, while SOAP sends it in the request body. Each item state is mapped field by
            // field; a non-OK REST reply gives an empty list.
            using (new ScopesLogger(errorHandlingService))
            {
                serverConnection = EnsureFreshConnection(serverConnection, "load change application items");
                if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                    return new List<ChangeApplicationItem>();

                if (!serverConnectionService.DoesVaultSupportMCADAdvancedHistory(serverConnection))
                    return new List<ChangeApplicationItem>();

                IEnumerable<McadService.ChangeItemState> items = null;
                if (serverConnectionService.IsCapabilitySupported(serverConnection, CollaborationCapabilities.RestApi))
                {
                    string applyChangesEndpoint =
                        serverConnection.BuildCollaborationApiCall($@"/api/v1.0/Mcad/applychanges/{projectId}/{application.Guid}");
                    using (var restclient = WebUtils.CreateRestClient(applyChangesEndpoint, serverConnection.VaultSessionID, errorHandlingService))
                    {
                        var res = restclient.GetAsync(applyChangesEndpoint);
                        if (res.Result.StatusCode == HttpStatusCode.OK)
                        {
                            var content = res.Result.Content.ReadAsStringAsync();
                            items = StringUtilities.DeserializeJson<List<McadService.ChangeItemState>>(content.Result);
                        }
                        else
                        {
                            errorHandlingService.Logger.Error($"Cannot get change items due to {res.Result.StatusCode}");
                            return new List<ChangeApplicationItem>();
                        }
                    }
                }
                else
                {
                    McadService.McadServiceClient client = this.CreateMcadServiceClient(serverConnection);
                    var response = client.GetApplyChangeResultAsync(new McadService.ApplyChangesResultRequestBody
                    {
                        SessionID = serverConnection.VaultSessionID,
                        ChangesAppllicationGuid = application.Guid
                    });
                    items = response.Result.ApplyChangesResultResponse1.ChangeItems;
                    
                }
                return items.Select(item => new ChangeApplicationItem
                {
                    ChangeType = item.ChangeType,
                    ObjectId = item.ObjectId,
                    State = item.State,
                    Comment = item.Comment
                }).ToList();
            }
        }

        /// <summary>
        /// Sends the item states of a change application and returns the REST body as text or the
        /// SOAP ChangeApplicationGuid. It returns null when collaboration or advanced history is
        /// unsupported, or on a non-OK REST status. REST puts the project id, collaboration guid
        /// and URL-encoded comment in the query and the items in a JSON body. SOAP first cuts the
        /// comment to 2000 characters and the other fields to 250.
        /// </summary>
        public string PutApplyChanges(ServerConnectionData serverConnection,
                                      ProjectData project,
                                      ChangeApplication application,
                                      IEnumerable<ChangeApplicationItem> items)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                serverConnection = EnsureFreshConnection(serverConnection, "apply changes");
                if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                    return null;

                if (!serverConnectionService.DoesVaultSupportMCADAdvancedHistory(serverConnection))
                    return null;

                if (serverConnectionService.IsCapabilitySupported(serverConnection, CollaborationCapabilities.RestApi))
                {
                    string applyChange =
                        serverConnection.BuildCollaborationApiCall($@"/api/v1.0/Mcad/applychange?projectId={project.ID}&collaborationGuid={application.CollaborationGuid}&comment={System.Net.WebUtility.UrlEncode(application.Comment)}");

                    using (var restclient = WebUtils.CreateRestClient(applyChange, serverConnection.VaultSessionID, errorHandlingService))
                    {
                        // The content type is set after construction, replacing the text/plain
                        // default that StringContent uses.
                        StringContent postContent = new StringContent(StringUtilities.SerializeJson(items));
                        postContent.Headers.ContentType =
                            new MediaTypeHeaderValue("application/json");
                        var res = restclient.PostAsync(applyChange, postContent);
                        if (res.Result.StatusCode == HttpStatusCode.OK)
                        {
                            return res.Result.Content.ReadAsStringAsync().Result;
                        }

                        errorHandlingService.Logger.Error($"Cannot apply change items due to {res.Result.StatusCode}");
                        return null;
                    }
                }

                McadService.McadServiceClient client = this.CreateMcadServiceClient(serverConnection);
                var response = client.ApplyChangesAsync(new McadService.ApplyChangesRequestBody
                {
                    SessionID = serverConnection.VaultSessionID,
                    CollaborationGuid = application.CollaborationGuid,
                    Comment = StringUtilities.LimitStringLength(application.Comment, ChangesApplicationCommentMaxLen),
                    ProjectID = project.ID,
                    ChangeItems = items.Select(i => new McadService.ChangeItemState
                    {
                        ChangeType = StringUtilities.LimitStringLength(i.ChangeType, NameMaxLen),
                        Comment = StringUtilities.LimitStringLength(i.Comment, ChangesApplicationCommentMaxLen),
                        ObjectId = StringUtilities.LimitStringLength(i.ObjectId, NameMaxLen),
                        State = StringUtilities.LimitStringLength(i.State, NameMaxLen)
                    }).ToArray()
                });

                return response.Result.ApplyChangesResponse1.ChangeApplicationGuid;
            }
        }

        /// <summary>
        /// Only a REST route exists. Without collaboration or push-issues support, or on a non-OK
        /// status, an empty list is returned. GetLastGoodRevision treats an empty list as a
        /// revision without errors.
        /// </summary>
        public List<IssueDescriptor> GetIssues(ServerConnectionData serverConnection, string projectId, string collaborationID)
        {
            using (new ScopesLogger(errorHandlingService))
            {
                serverConnection = EnsureFreshConnection(serverConnection, "load push issues");
                if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                    return new List<IssueDescriptor>();

                if (!serverConnectionService.DoesVaultSupportMCADPushIssues(serverConnection))
                    return new List<IssueDescriptor>();

                string issuesUrl = serverConnection.BuildCollaborationApiCall($"/api/Issues/{projectId}/{collaborationID}");
                using (var restclient = WebUtils.CreateRestClient(issuesUrl, serverConnection.VaultSessionID, errorHandlingService))
                {
                    var res = restclient.GetAsync(issuesUrl);
                    if (res.Result.StatusCode == HttpStatusCode.OK)
                    {
                        var result = res.Result.Content.ReadAsStringAsync().Result;
                        return JsonConvertWrapper.DeserializeObject<List<IssueDescriptor>>(result);
                    }
                }
            }

            return new List<IssueDescriptor>();
        }

        #region Helper methods
        /// <summary>
        /// Builds a SOAP client on the collaboration URL, with the user agent behavior and, through
        /// ProxyUtils, the proxy for that address. Constructing the Uri throws when the URL is null
        /// or malformed.
        /// </summary>
        private McadService.McadServiceClient CreateMcadServiceClient(ServerConnectionData serverConnection)
        {
            Uri address = new Uri(serverConnection.McadCollaborationServiceUrl);

            HttpBindingBase binding = NetUtil.NewBinding(serverConnection.McadCollaborationServiceUrl);

            var client = new McadService.McadServiceClient(
                binding,
                new EndpointAddress(address));

            client.Endpoint.EndpointBehaviors.Add(new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));

            // Set the transport to use proxy if one is available
            ProxyUtils.SetupClientProxy(client, binding, address);

            return client;
        }

        /// <summary>
        /// Walks item links downward from projectId. Direct children are fetched by GUID, and only
        /// MCAD projects are descended into. visitedProjects is shared across the recursion, so no
        /// project is entered twice and cycles end. The result holds direct children of every type
        /// plus MCAD descendants not already present. When a recursive call throws, children are
        /// taken by filtering all projects against this level's link GUIDs.
        /// </summary>
        private List<ProjectData> GetChildProjects(ServerConnectionData connection, VaultClient vaultClient, ProjectsClient projectsClient, string projectId,
                                              List<ProjectData> visitedProjects)
        {
            VaultRequestOptions options = new VaultRequestOptions();
            VaultItemLinkList links = vaultClient.GetItemLinks("PARENTITEMGUID='" + projectId + "'", options);
            var arr = new Melnotro.Sdk.DxpAppServer.ProjectsProxy.ArrayOfString();
            foreach (VaultItemLink link in links)
                arr.Add(link.ChildItemGUID);

            List<ProjectData> recprojects = projectsClient.GetProjectsByGuids(connection.VaultSessionID, arr).Select(p => ProjectUtilities.FromDxpProject(p)).ToList();
            var maybeChildProjects = recprojects.Where(p => p.ProjectType == ProjectType.MCAD).ToList();

            // Snapshot of the visited ids taken before this level adds its own children. Children
            // that were already visited at this point are left out of the merged results.
            var visitedProjectIds = visitedProjects.Select(p => p.ID).ToList();
            foreach (var proj in maybeChildProjects)
            {
                if (visitedProjects.Any(v => v.ID == proj.ID))
                    continue;
                visitedProjects.Add(proj);
                List<ProjectData> childProjects;
                try
                {
                    childProjects = GetChildProjects(connection, vaultClient, projectsClient, proj.ID, visitedProjects);

                }
                catch (Exception ex)
                {
                    errorHandlingService.Logger.Warn(ex, $"GetProjectsByGuids API call failed due to {ex.Message}");
                    childProjects = projectsClient.GetProjects().Where(p => links.Any(i => i.ChildItemGUID.Equals(p.GUID, StringComparison.InvariantCultureIgnoreCase))).Select(p => ProjectUtilities.FromDxpProject(p)).ToList();
                }
                // The project itself and projects already listed in visitedProjects or in this list
                // are not added again from child results.
                recprojects.AddRange(childProjects.Where(c => c.ID != projectId && !visitedProjectIds.Contains(c.ID) && !recprojects.Any(r => r.ID == c.ID)));
            }
            return recprojects;
        }

        /// <summary>
        /// Creates both clients on the same session and starts the walk with an empty visited list,
        /// so each call walks the tree afresh.
        /// </summary>
        public List<ProjectData> GetChildProjects(ServerConnectionData connection, string projectId)
        {
            VaultClient vaultClient = new VaultClient(connection.VaultServiceUrl)
            {
                SessionID = connection.VaultSessionID
            };

            ProjectsClient projectsClient = new ProjectsClient(connection.ProjectsServiceUrl)
            {
                SessionID = connection.VaultSessionID
            };

            return GetChildProjects(connection, vaultClient, projectsClient, projectId, new List<ProjectData>());
        }

        /// <summary>
        /// Copies the fields of every vault folder into FolderData. ToList returns a new list
        /// holding the same items.
        /// </summary>
        public List<FolderData> GetFolders(ServerConnectionData connection)
        {
            List<FolderData> folders = new List<FolderData>();

            VaultClient vaultClient = new VaultClient(connection.VaultServiceUrl)
            {
                SessionID = connection.VaultSessionID
            };
            VaultFolderList allFolders = vaultClient.GetAllFolders();
            foreach (VaultFolder folder in allFolders)
            {
                FolderData folderData = new FolderData
                {
                    Attributes = folder.Attributes, Description = folder.Description, SharedName = folder.SharedName,
                    IsShared = folder.IsShared,                                 FolderTypeGUID = folder.FolderTypeGUID,
                    ParentFolderGUID = folder.ParentFolderGUID,                 IsActive = folder.IsActive,
                    GUID = folder.GUID,                                         HRID = folder.HRID,
                    CreatedAt = folder.CreatedAt,                               LastModifiedAt = folder.LastModifiedAt,
                    CreatedByGUID = folder.CreatedByGUID,                       LastModifiedByGUID = folder.LastModifiedByGUID,
                    CreatedByName = folder.CreatedByName,                       LastModifiedByName = folder.LastModifiedByName
                };
                folders.Add(folderData);
            }

            return folders.ToList();
        }

        /// <summary>
        /// Object type names passed to SetACLEntries. Only VaultFolder is used in this class.
        /// </summary>
        public struct ACLObjectTypes
        {
            public const string VaultItem = "Item";
            public const string VaultFolder = "Folder";
            public const string VaultItemRevision = "ItemRevision";
            public const string VaultDataFolder = "DataFolder";
        }
        #endregion

    }
}

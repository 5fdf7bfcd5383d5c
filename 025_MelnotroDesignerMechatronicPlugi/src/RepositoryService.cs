/*
 * Connects the plugin to a server vault in two ways: it reads and pushes design revisions through
 * a collaboration web service, and it publishes and fetches 3D body model files as vault items.
 * The three revision queries each build a new SOAP client and map the optional domain to a query
 * string. They register every author in the user cache first, so the later name lookups can
 * resolve, and then convert each result into DesignRevisionData. Publishing models makes sure a
 * shared models folder exists, queues item, revision and release commands into one vault script,
 * and runs that script once. Downloading gets revision URLs in batches of 100 and fetches files in
 * parallel, unpacking archives. A checksum file per model lets a model be skipped when its hash
 * has not changed.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Plugin.Server.McadCSClient;
using Melnotro.Sdk.DxpAppServer;
using Ionic.Zip;
using System.Net.Http;
using Melnotro.Sdk.DxpAppServer.CollaborationServiceProxy;
using Ionic.Zlib;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    /// <summary>
    /// Exported through MEF as the IRepositoryService implementation. The [Import] fields below are
    /// filled in by composition, so an instance created with new has null services.
    /// </summary>
    [Export(typeof(IRepositoryService))]
    internal class RepositoryService : IRepositoryService
    {
        /// <summary>
        /// Domain strings sent to and read from the collaboration service. Any domain string from
        /// the server other than ECAD is mapped back to MCAD.
        /// </summary>
        private const string EcadDomain = "ECAD";
        private const string McadDomain = "MCAD";
        /// <summary>
        /// HRID of the vault folder that holds published models. It is looked up by this exact
        /// name.
        /// </summary>
        private const string ModelsFolderName = "Mechatronic 3D Models";
        /// <summary>
        /// Content type identifier for 3D model items. It selects the naming scheme and lifecycle,
        /// and it filters found items to models only.
        /// </summary>
        private const string Pcb3dModelContentType = "5BD1A559-DFAC-47AA-8F8F-3BCD7B78C628";
        [Import]
        private UserInfoService userInfoCache;
        [Import]
        private IServerConnectionService serverConnectionService;
        [Import]
        private INetUtilService netUtilService;
        [Import]
        private IErrorHandlingService errorHandlingService;
        /// <summary>
        /// Folder inside a model archive that holds the actual model file. It is used when packing
        /// and when unpacking.
        /// </summary>
        private const string ModelArchiveReleasedFolderName = "Released";
        private const string ChecksumFileExtension = ".checksum";

        /// <summary>
        /// The checksum file sits next to the model in the target folder, named after the cleaned
        /// model name plus .checksum.
        /// </summary>
        private static string GetChecksumFileName(string targetFolder, string modelDisplayName)
        {
            return Path.Combine(targetFolder, RemoveIllegalPathChars(modelDisplayName) + ChecksumFileExtension);
        }

        /// <summary>
        /// Returns null when no checksum file exists, and DownLoadModel treats that as "must
        /// download".
        /// </summary>
        private static string GetStoredModelHash(string targetFolder, string modelDisplayName)
        {
            var csumFile = GetChecksumFileName(targetFolder, modelDisplayName);
            if (!File.Exists(csumFile))
                return null;
            else
                return File.ReadAllText(csumFile);
        }

        /// <summary>
        /// Replaces each character that is invalid in a file name with its code in uppercase hex,
        /// without padding. For example, "a:b" becomes "a3Ab" because ':' is 0x3A. Running it again
        /// on its own output changes nothing, since hex digits are valid characters.
        /// </summary>
        private static string RemoveIllegalPathChars(string str)
        {
            foreach (char c in Path.GetInvalidFileNameChars())
            {
                str = str.Replace(c.ToString(), string.Format("{0:X}", Convert.ToUInt16(c)));
            }
            return str;
        }

        /// <summary>
        /// Overwrites any earlier checksum for the same model name.
        /// </summary>
        private static void StoreModelHash(string targetFolder, string modelDisplayName, string hash)
        {
            var csumFile = GetChecksumFileName(targetFolder, modelDisplayName);
            File.WriteAllText(csumFile, hash);
        }

        /// <summary>
        /// Checks only the first two bytes for the "PK" signature that starts a zip file. A file
        /// shorter than two bytes is reported as not an archive.
        /// </summary>
        private static bool IsFileAZipArchive(string fileName)
        {
            using (var f = File.OpenRead(fileName))
            {
                var buffer = new byte["PK".Length];
                if (f.Read(buffer, 0, "PK".Length) != "PK".Length)
                    return false;

                return Encoding.ASCII.GetString(buffer, 0, "PK".Length) == "PK";
            }
        }

        /// <summary>
        /// Resolves the entry path against the folder and requires the result to start with the
        /// folder's full path plus a separator. For example, an entry named "../x" resolves one
        /// level up and fails the check. The comparison ignores case.
        /// </summary>
        private static bool IsZipEntryInsideFolder(ZipEntry entry, string folder)
        {
            var root = Path.GetFullPath(folder).TrimEnd(Path.DirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var target = Path.GetFullPath(Path.Combine(folder, entry.FileName));
            return target.StartsWith(root, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// If the downloaded file is an archive, it is replaced in place by the first file in the
        /// archive's Released folder that ends with the given extension. A file that is not an
        /// archive is left as it is.
        /// </summary>
        private static void Get3DModelFileDownloadedData(string targetFileName, string fileExtension)
        {
            if (IsFileAZipArchive(targetFileName))
            {
                // Every call extracts into a fresh GUID-named temp folder, so parallel downloads
                // never share extraction paths.
                var tmpDir = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
                var releasedDir = Path.Combine(tmpDir, ModelArchiveReleasedFolderName);
                Directory.CreateDirectory(tmpDir);
                var zip = ZipFile.Read(targetFileName);

                try
                {
                    // Every entry is checked before anything is extracted, so an archive with any
                    // entry outside tmpDir writes nothing to disk.
                    if (zip.Entries.Any(entry => !IsZipEntryInsideFolder(entry, tmpDir)))
                    {
                        zip.Dispose();
                        throw new Exception("3D model archive contains an entry outside of its folder.");
                    }

                    zip.ExtractAll(tmpDir);
                    // The zip must be disposed before the archive file can be deleted and
                    // overwritten by the extracted model.
                    zip.Dispose();
                    // From here until the copy finishes, the target path holds no file. If a later
                    // step throws, the model file is gone and no checksum is stored, so the next
                    // run downloads it again.
                    File.Delete(targetFileName);

                    if (!Directory.Exists(releasedDir))
                        throw new Exception("'Released' folder not found in 3D model archive.");

                    // Only the first file that matches the extension is used. The order of any
                    // other matching files is whatever the file system returns.
                    var origFileName = Directory.EnumerateFiles(releasedDir, "*" + fileExtension).FirstOrDefault();
                    if (origFileName == null)
                        throw new Exception("3D model file not found in archive.");

                    File.Copy(origFileName, targetFileName);
                }
                finally
                {
                    // The temp folder is removed whether extraction succeeded or not.
                    IoUtilities.DeleteFolderAndItsContents(tmpDir);
                }
            }
        }

        /// <summary>
        /// Downloads one model into targetFolder unless a cached copy with a matching hash is
        /// already there, and then sets model.ModelFilePath. Any exception is logged and not
        /// rethrown, so one failing model does not stop the other parallel downloads.
        /// </summary>
        private void DownLoadModel(Board3dBodyModelData model, string targetFolder, string url, VaultClient vault)
        {
            try
            {
                // A model that has a server ID but no part name gets one built from the vault
                // revision. For example, display name "Header" with revision ID "2" gives
                // "Header_2". If the revision lookup returns null, the name becomes "Header_".
                if (string.IsNullOrEmpty(model.ModelPartName) && !string.IsNullOrEmpty(model.ModelIdOnServer))
                {
                    var item = vault.GetItemRevisionByGuid(model.ModelIdOnServer, null);
                    model.ModelPartName = model.ModelDisplayName + "_" + item?.RevisionId;
                }

                var modelFile = RemoveIllegalPathChars(model.ModelPartName);
                var modelPath = Path.Combine(targetFolder, modelFile + model.ModelFileExtension);
                var storedHash = GetStoredModelHash(targetFolder, modelFile);

                // Downloads again unless three things hold: the file exists, a checksum was
                // stored, and that checksum equals ModelFileHash. A missing checksum file always
                // forces a download.
                if (!(File.Exists(modelPath) && storedHash != null && storedHash == model.ModelFileHash))
                {
                    using (WebClient wc = new WebClient())
                    {
                        wc.DownloadFile(url, modelPath);
                    }

                    Get3DModelFileDownloadedData(modelPath, model.ModelFileExtension);
                    // The hash is stored only after the download and unpacking succeed. A failure
                    // therefore leaves the old checksum or none, so the model is retried on the
                    // next run.
                    StoreModelHash(targetFolder, modelFile, model.ModelFileHash);
                }

                // Set only on success. On an exception the model keeps its previous path, and that
                // previous path is the one written to the log.
                model.ModelFilePath = modelPath;
            }
            catch (Exception e)
            {
                errorHandlingService.LogError("Exception while Download Missing 3dBody Model: " + model.ModelFilePath, e);
            }
        }

        /// <summary>
        /// Returns null if the vault lacks collaboration support, if no service URL is known, or if
        /// the service returns no revisions.
        /// </summary>
        public DesignRevisionData GetLastRevision(ServerConnectionData serverConnection, string projectId, RepositoryDomain? domain)
        {
            if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                return null;

            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                return null;

            var client = new MCADCSWebServiceSoapClient(
                netUtilService.NewBinding(serverConnection.McadCollaborationServiceUrl, 30, 30, int.MaxValue),
                new System.ServiceModel.EndpointAddress(new Uri(serverConnection.McadCollaborationServiceUrl)));

            // A null domain sends a null query domain, so revisions from any domain are returned.
            string queryDomain = null;
            if (domain.HasValue)
                queryDomain = domain == RepositoryDomain.ECAD ? EcadDomain : McadDomain;

            // The final argument asks only for the latest revisions. The last element of the
            // result is then taken as the newest.
            var queryResult = client.Pull(serverConnection.VaultSessionID, projectId, queryDomain, true);
            if (queryResult.Length == 0)
                return null;

            // Each author ID is registered in the cache once, so GetUserName below can resolve
            // names without extra calls for repeated authors.
            var users = queryResult.Select(x => x.CreatedBy).Distinct().ToArray();

            userInfoCache.AddNonExistedUsers(serverConnection, users);

            var lastItem = queryResult[queryResult.Length - 1];

            return new DesignRevisionData
            {
                ID = lastItem.ID,
                ProjectID = lastItem.ProjectID,
                Timestamp = lastItem.CreatedAt,
                UserID = lastItem.CreatedBy,
                CachedUserName = userInfoCache.GetUserName(lastItem.CreatedBy),
                Domain = lastItem.Domain == EcadDomain ? RepositoryDomain.ECAD : RepositoryDomain.MCAD,
                Comment = lastItem.Comment,
                Compressed = lastItem.Compressed,
                DesignUrl = lastItem.DataURL
            };
        }

        /// <summary>
        /// This is an iterator, so no check and no server call happens until the caller starts
        /// enumerating. Each enumeration queries the service again.
        /// </summary>
        public IEnumerable<DesignRevisionData> GetRevisions(ServerConnectionData serverConnection, ProjectData project, RepositoryDomain? domain, bool latestOnly, int? countLimit = default(int?))
        {
            if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                yield break;

            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                yield break;

            var client = new MCADCSWebServiceSoapClient(
                netUtilService.NewBinding(serverConnection.McadCollaborationServiceUrl, 30, 30, int.MaxValue),
                new System.ServiceModel.EndpointAddress(new Uri(serverConnection.McadCollaborationServiceUrl)));

            string queryDomain = null;
            if (domain.HasValue)
                queryDomain = domain == RepositoryDomain.ECAD ? EcadDomain : McadDomain;

            var queryResult = client.Pull(serverConnection.VaultSessionID, project.ID, queryDomain, latestOnly);
            if (queryResult.Length == 0)
                yield break;

            // Keeps the newest countLimit entries, from the end of the array. For example, with 10
            // results and a limit of 3 it skips 7 and takes 3. With a limit larger than the
            // result, Math.Max keeps the skip at 0 and all results are kept.
            if (countLimit.HasValue)
                queryResult = queryResult.Skip(Math.Max(0, queryResult.Length - countLimit.Value)).Take(countLimit.Value).ToArray();

            var users = queryResult.Select(x => x.CreatedBy).Distinct().ToArray();

            userInfoCache.AddNonExistedUsers(serverConnection, users);

            foreach (var item in queryResult)
            {
                yield return new DesignRevisionData
                {
                    ID = item.ID,
                    ProjectID = item.ProjectID,
                    Timestamp = item.CreatedAt,
                    UserID = item.CreatedBy,
                    CachedUserName = userInfoCache.GetUserName(item.CreatedBy),
                    Domain = item.Domain == EcadDomain ? RepositoryDomain.ECAD : RepositoryDomain.MCAD,
                    Comment = item.Comment,
                    Compressed = item.Compressed,
                    DesignUrl = item.DataURL
                };
            }
        }

        /// <summary>
        /// A null connection or project counts as zero revisions instead of throwing.
        /// </summary>
        public int GetRevisionCount(ServerConnectionData serverConnection, ProjectData project, RepositoryDomain? domain)
        {
            if (serverConnection == null || project == null)
                return 0;
            return GetRevisionCount(serverConnection, project.ID, domain);
        }

        /// <summary>
        /// The count is computed on the server for the given project and the optional domain.
        /// </summary>
        public int GetRevisionCount(ServerConnectionData serverConnection, string projectID, RepositoryDomain? domain)
        {
            if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                return 0;

            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                return 0;

            var client = new MCADCSWebServiceSoapClient(
                netUtilService.NewBinding(serverConnection.McadCollaborationServiceUrl, 30, 30, int.MaxValue),
                new System.ServiceModel.EndpointAddress(new Uri(serverConnection.McadCollaborationServiceUrl)));

            string queryDomain = null;
            if (domain.HasValue)
                queryDomain = domain == RepositoryDomain.ECAD ? EcadDomain : McadDomain;

            return client.GetRevisionsCount(serverConnection.VaultSessionID, projectID, queryDomain);
        }

        /// <summary>
        /// The server does the paging: offset and count are passed straight through, and whatever
        /// page comes back is converted. Like the other overload, it runs only when enumerated.
        /// </summary>
        public IEnumerable<DesignRevisionData> GetRevisions(ServerConnectionData serverConnection, ProjectData project, RepositoryDomain? domain, int offset, int count)
        {
            if (!serverConnectionService.DoesVaultSupportsCollaboration(serverConnection))
                yield break;

            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                yield break;

            var client = new MCADCSWebServiceSoapClient(
                netUtilService.NewBinding(serverConnection.McadCollaborationServiceUrl, 30, 30, int.MaxValue),
                new System.ServiceModel.EndpointAddress(new Uri(serverConnection.McadCollaborationServiceUrl)));

            string queryDomain = null;
            if (domain.HasValue)
                queryDomain = domain == RepositoryDomain.ECAD ? EcadDomain : McadDomain;

            var queryResult = client.GetRevisions(serverConnection.VaultSessionID, project.ID, queryDomain, offset, count);
            if (queryResult.Length == 0)
                yield break;

            var users = queryResult.Select(x => x.CreatedBy).Distinct().ToArray();

            userInfoCache.AddNonExistedUsers(serverConnection, users);

            foreach (var item in queryResult)
            {
                yield return new DesignRevisionData
                {
                    ID = item.ID,
                    ProjectID = item.ProjectID,
                    Timestamp = item.CreatedAt,
                    UserID = item.CreatedBy,
                    CachedUserName = userInfoCache.GetUserName(item.CreatedBy),
                    Domain = item.Domain == EcadDomain ? RepositoryDomain.ECAD : RepositoryDomain.MCAD,
                    Comment = item.Comment,
                    Compressed = item.Compressed,
                    DesignUrl = item.DataURL
                };
            }
        }

        /// <summary>
        /// Because this is an iterator, nothing happens until the result is enumerated: no support
        /// check, no upload and no exception. A caller that never enumerates it pushes nothing.
        /// </summary>
        public IEnumerable<NotificationMessage> PushDesign(ServerConnectionData serverConnection, string managedProjectId, RepositoryDomain domain, string comment, Stream design)
        {
            CheckVaultCollaborationSupport(serverConnection);
            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
            {
                throw new System.Exception("Unable to discover MCAD Collaboration Service on Vault. Please make sure you are using a supported Vault version.");
            }

            // The endpoint is built by dropping the last path segment of the service URL and
            // appending "/Push". For example, a URL ending in "/svc/Service.asmx/" is first
            // trimmed of its slash and then ends in "/svc/Push".
            var i = serverConnection.McadCollaborationServiceUrl.TrimEnd('/').LastIndexOf('/');
            var endpoint = serverConnection.McadCollaborationServiceUrl.Substring(0, i) + "/Push";
            // Only the comment is passed through UnicodeJson before going into the hand-built
            // JSON. The project ID and domain are inserted as they are.
            var unicodeComment = StringUtilities.UnicodeJson(comment);
            // Set to zero, so the metadata has no Compressed flag and the design stream is sent
            // unchanged as DesignFile.xml.
            const int compress = 0;
            var domainStr = domain == RepositoryDomain.ECAD ? EcadDomain : McadDomain;
            var header = $"\"ProjectID\" : \"{managedProjectId}\", \"Domain\" : \"{domainStr}\", \"Comment\" : \"{unicodeComment}\"";
            if (compress != 0)
                header += ", \"Compressed\" : \"true\"";
            header = "{" + header + "}";

            using (var client = new HttpClient())
            using (var form = new MultipartFormDataContent())
            {
                // The vault session ID travels as a header on the multipart content, not in the
                // metadata JSON.
                form.Headers.Add("SessionID", serverConnection.VaultSessionID);
                form.Add(new StringContent(header, Encoding.UTF8, "application/json"), "metadata.json", "metadata.json");
                if (compress != 0)
                {
                    var ms = new MemoryStream();
                    var gz = new GZipStream(ms, CompressionMode.Compress, true);
                    design.CopyTo(gz);
                    gz.Close();
                    ms.Position = 0;
                    form.Add(new StreamContent(ms), "DesignFile", "DesignFile.zip");
                }
                else
                {
                    form.Add(new StreamContent(design), "DesignFile", "DesignFile.xml");
                }

                // The call blocks on the task's Result. A status other than success becomes an
                // exception that contains the response text.
                var r = client.PostAsync(endpoint, form);
                if (!r.Result.IsSuccessStatusCode)
                    throw new Exception("Push server error: " + r.Result.ToString());

                // A response body that cannot be read as a notification list ends the sequence
                // with no items and no error.
                if (!StringUtilities.TryDeserialize(r.Result.Content.ReadAsStringAsync().Result, out List<NotificationData> notificationsData))
                    yield break;

                foreach (var notification in notificationsData)
                {
                    // Each notification's message object is serialized back to a string before
                    // being wrapped as a NotificationMessage.
                    yield return NotificationMessage.CreateNotificationMessage(
                        notification.ChannelName,
                        StringUtilities.Serialize(notification.Message));
                }
            }
        }

        /// <summary>
        /// Returns the GUID of the models folder, creating it if needed and making sure its first
        /// ACL entry has the fixed user scope with upward scope mode. Any failure is rethrown as an
        /// InformationMessageException with a message meant for the user.
        /// </summary>
        public string Ensure3dModelsVaultFolderIsCreated(ServerConnectionData serverConnection)
        {
            var vaultClient = new VaultClient(serverConnection.VaultServiceUrl)
            {
                SessionID = serverConnection.VaultSessionID
            };

            VaultFolder modelsFolder;
            try
            {
                modelsFolder = GetVaultFolderByName(vaultClient, ModelsFolderName);
            }
            catch (Exception e)
            {
                throw new InformationMessageException("3D Models folder access failed", e);
            }

            // GetVaultFolderByName returns null for both zero and multiple matches, so either case
            // leads to creating a new folder here.
            if (modelsFolder == null)
            {
                try
                {
                    modelsFolder = new VaultFolder(
                        ModelsFolderName,
                        "D303C308-11E5-4715-99D7-63E35EC6FC7C",
                        true);

                    vaultClient.AddFolder(modelsFolder);

                    var acls = new VaultServiceProxy._TACLEntryList();
                    vaultClient.GetACLEntries(modelsFolder.GUID, acls);

                    // Only the first ACL entry is changed. A folder with no entries is left with
                    // no entries.
                    if (acls.Count > 0)
                    {
                        var acl = acls[0];
                        acl.UserScope = "044927FF-D489-11E1-A429-385E32E0CE67";
                        acl.UserScopeMode = VaultServiceProxy.TACLUserScopeMode.acusmUserUpward;
                        string newFolderALC;
                        vaultClient.SetACLEntries(modelsFolder.GUID, "Folder", true, acls, false, false, out newFolderALC);
                    }

                }
                catch (Exception e)
                {
                    throw new InformationMessageException("3D Models folder creation failed. Please login with administrator rights.", e);
                }
            }
            else
            {
                try
                {
                    var acls = new VaultServiceProxy._TACLEntryList();
                    vaultClient.GetACLEntries(modelsFolder.GUID, acls);

                    if (acls.Count > 0)
                    {
                        var acl = acls[0];
                        // The ACL is written back only when the scope or mode differs, so a folder
                        // that is already set up causes no write.
                        if (acl.UserScope != "044927FF-D489-11E1-A429-385E32E0CE67" ||
                         acl.UserScopeMode != VaultServiceProxy.TACLUserScopeMode.acusmUserUpward)
                        {
                            acl.UserScope = "044927FF-D489-11E1-A429-385E32E0CE67";
                            acl.UserScopeMode = VaultServiceProxy.TACLUserScopeMode.acusmUserUpward;
                            string newFolderALC;
                            vaultClient.SetACLEntries(modelsFolder.GUID, "Folder", true, acls, false, false, out newFolderALC);
                        }
                    }
                }
                catch (Exception e)
                {
                    throw new InformationMessageException("Upgrade access rights of 3D Models folder failed. Please login with administrator rights.", e);
                }
            }

            return modelsFolder.GUID;
        }

        /// <summary>
        /// Publishes models as vault items or as new revisions, keyed by display name. A model
        /// whose stored hash already matches the latest revision is not uploaded again. Errors
        /// during script building and execution are logged, not thrown. A missing naming scheme or
        /// lifecycle definition does throw.
        /// </summary>
        public void Push3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models)
        {
            if (!models.Any() || serverConnection == null)
                return;

            CheckVaultCollaborationSupport(serverConnection);

            var vaultClient = new VaultClient(serverConnection.VaultServiceUrl)
            {
                SessionID = serverConnection.VaultSessionID
            };

            // Models without a display name are dropped, since the display name is the HRID used
            // to match vault items.
            models = models.Where(m => !string.IsNullOrEmpty(m.ModelDisplayName)).ToList();
            // Latest revision per existing HRID, matched without regard to case.
            var modelRevisions = GetPreviousItemRevisions(vaultClient, models);
            var modelsNaming = vaultClient.GetNamingSchemeByContentType(Pcb3dModelContentType);
            if (modelsNaming == null)
                throw new Exception("Cannot find a revision naming scheme for 3D Model content type.");
            var modelsLcd = vaultClient.GetLifeCycleDefinitionByContentType(Pcb3dModelContentType);
            if (modelsLcd == null)
                throw new Exception("Cannot find a lifecycle definition for 3D Model content type.");

            var modelsFolderGuid = Ensure3dModelsVaultFolderIsCreated(serverConnection);
            var script = new VaultScript();
            var group = script.AddCommandGroup("Release Model");
            var scriptCommandsCount = 0;

            var tmpDownloadFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmpDownloadFolder);
            try
            {
                foreach (var model in models)
                {
                    string hrid = model.ModelDisplayName;

                    VaultItemRevision revisionData = new VaultItemRevision(false);
                    revisionData.GUID = Utils.GenerateGuid();
                    // The file hash is stored as the revision comment and compared with it on the
                    // next push to decide whether the model changed.
                    revisionData.Comment = model.ModelFileHash;

                    // ModelIdOnServer ends up holding the GUID of the new revision, or of the
                    // matching existing revision when nothing changed.
                    model.ModelIdOnServer = revisionData.GUID;

                    VaultItemRevision existingRevision;
                    if (modelRevisions.TryGetValue(hrid, out existingRevision))
                    {
                        // Same hash as the latest revision: the existing revision GUID is reused,
                        // and no command or upload is queued for this model.
                        if (existingRevision.Comment == revisionData.Comment)
                        {
                            model.ModelIdOnServer = existingRevision.GUID;
                            continue;
                        }
                        // A changed model gets the next revision ID from the naming scheme and
                        // attaches to the existing item.
                        revisionData.SetNextRevisionID(modelsNaming, existingRevision);
                        revisionData.ItemGUID = existingRevision.ItemGUID;

                        group.CreateCommandAddRevision().AddRevision(revisionData);
                    }
                    else
                    {
                        // A name not yet in the vault gets a new item in the models folder, with
                        // the first revision ID from the naming scheme.
                        revisionData.InitRevisionID(modelsNaming);

                        var createItemCommand = group.CreateCommandAddItem();
                        VaultItem itemData = new VaultItem(
                            hrid,
                            Pcb3dModelContentType,
                            modelsFolderGuid,
                            modelsLcd.GUID,
                            modelsNaming.GUID,
                            false);

                        itemData.GUID = Utils.GenerateGuid();
                        ((DxpEnumerator<VaultItemRevision, VaultServiceProxy.ALU_ItemRevision>)itemData.Revisions).Add(revisionData);

                        createItemCommand.AddItem(itemData);
                    }

                    // Counts models that need work. Skipped models do not add to it, so a batch
                    // where every model is unchanged never runs a script.
                    scriptCommandsCount++;

                    var fileReleaseCommand = group.CreateCommandReleaseItemRevision();
                    // Each model is copied under a fresh GUID name, so two models with the same
                    // file name cannot overwrite each other in the temp folder.
                    var tmpModelName = Path.Combine(tmpDownloadFolder, Guid.NewGuid().ToString("N"));
                    File.Copy(model.ModelFilePath, tmpModelName);
                    fileReleaseCommand.AddReleaseItem(revisionData, new VaultItemRevisionLinkList(), tmpModelName, "");
                }

                if (scriptCommandsCount > 0)
                {
                    // All queued commands run together as one script, in a single call.
                    vaultClient.ExecuteScript(script, true);
                }
            }
            catch (Exception e)
            {
                errorHandlingService.LogError("Error while pushing 3d models bodies", e);
            }
            finally
            {
                try
                {
                    // Cleanup errors are ignored so that they cannot replace the logged error or
                    // break a successful push.
                    IoUtilities.DeleteFolderAndItsContents(tmpDownloadFolder);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Creates vault items only for models that are not yet in the models folder. It leaves
        /// existing items untouched, so changed files are not uploaded as new revisions here.
        /// </summary>
        public void PushMissing3dBodies(ServerConnectionData serverConnection, List<Board3dBodyModelData> models)
        {
            if (!models.Any())
                return;

            CheckVaultCollaborationSupport(serverConnection);

            var vaultClient = new VaultClient(serverConnection.VaultServiceUrl)
            {
                SessionID = serverConnection.VaultSessionID
            };

            // Fills ModelIdOnServer for models found in the vault. The models still without an ID
            // are the ones created below.
            CheckExistingItems(vaultClient, models);

            var notExistingModels = models.Where(m => string.IsNullOrEmpty(m.ModelIdOnServer)).ToArray();
            if (!notExistingModels.Any())
                return;

            var modelsNaming = vaultClient.GetNamingSchemeByContentType(Pcb3dModelContentType);
            if (modelsNaming == null)
                throw new Exception("Cannot find a revision naming scheme for 3D Model content type.");
            var modelsLcd = vaultClient.GetLifeCycleDefinitionByContentType(Pcb3dModelContentType);
            if (modelsLcd == null)
                throw new Exception("Cannot find a lifecycle definition for 3D Model content type.");

            var modelsFolderGuid = Ensure3dModelsVaultFolderIsCreated(serverConnection);
            var script = new VaultScript();
            var group = script.AddCommandGroup("Release Model");
            var scriptCommandsCount = 0;

            var tmpDownloadFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tmpDownloadFolder);
            try
            {
                foreach (var model in notExistingModels)
                {
                    VaultItemRevision revisionData = new VaultItemRevision(false);
                    revisionData.GUID = Utils.GenerateGuid();
                    revisionData.InitRevisionID(modelsNaming);

                    var createItemCommand = group.CreateCommandAddItem();
                    VaultItem itemData = new VaultItem(
                        model.ModelDisplayName,
                        Pcb3dModelContentType,
                        modelsFolderGuid,
                        modelsLcd.GUID,
                        modelsNaming.GUID,
                        false);

                    itemData.GUID = Utils.GenerateGuid();
                    ((DxpEnumerator<VaultItemRevision, VaultServiceProxy.ALU_ItemRevision>)itemData.Revisions).Add(revisionData);

                    createItemCommand.AddItem(itemData);

                    var tmpModelName = Path.Combine(tmpDownloadFolder, Guid.NewGuid().ToString("N"));
                    File.Copy(model.ModelFilePath, tmpModelName);
                    group.CreateCommandReleaseItemRevision()
                        .AddReleaseItem(revisionData, new VaultItemRevisionLinkList(), tmpModelName, "");

                    // Here the model receives the GUID of the new item, assigned before the script
                    // runs.
                    model.ModelIdOnServer = itemData.GUID;

                    scriptCommandsCount++;
                }

                if (scriptCommandsCount > 0)
                {
                    vaultClient.ExecuteScript(script, true);
                }
            }
            catch (Exception e)
            {
                errorHandlingService.LogError("Error while pushing 3d models bodies", e);
            }
            finally
            {
                try
                {
                    IoUtilities.DeleteFolderAndItsContents(tmpDownloadFolder);
                }
                catch
                {
                }
            }
        }


        /// <summary>
        /// Queries vault items by display name in batches. For each item in the models folder with
        /// the 3D model content type, it writes the item GUID into the first model whose name
        /// matches, ignoring case. If the folder does not exist, nothing is marked.
        /// </summary>
        private void CheckExistingItems(VaultClient vaultClient, List<Board3dBodyModelData> models)
        {
            const int maxHridCount = 500;
            VaultFolder modelsFolder = GetVaultFolderByName(vaultClient, ModelsFolderName);
            if (modelsFolder == null)
                return;
            int i = 0;
            int totalCount = models.Count();

            while (i < totalCount)
            {
                var hridCounter = 0;
                StringBuilder sb = new StringBuilder("HRID in (");
                while (i < totalCount)
                {
                    // Quotes and double quotes in a name become underscores, so the name can sit
                    // inside the single-quoted HRID list.
                    sb.AppendFormat("'{0}'", models[i].ModelDisplayName.Replace('\'', '_').Replace('"', '_'));
                    // hridCounter is tested before it is incremented, so a batch closes after its
                    // 502nd name or at the last model. For example, 1200 names run as batches of
                    // 502, 502 and 196.
                    bool isLast = i >= totalCount - 1 || hridCounter > maxHridCount; // be below HRID limit
                    i++;
                    hridCounter++;
                    if (isLast)
                        break;
                    sb.Append(", ");
                }
                sb.Append(")");

                var items = vaultClient.GetItems(sb.ToString(), new VaultRequestOptions(new VaultRequestOption[1]));
                var existingModelRevisions = items
                    .Where(x => x.FolderGUID == modelsFolder.GUID && x.ContentTypeGUID == Pcb3dModelContentType);

                foreach (var item in existingModelRevisions)
                {
                    var hrid = item.HRID.ToUpper();
                    var model = models
                        .FirstOrDefault(m => m.ModelDisplayName.ToUpper() == hrid);

                    if (model != null)
                        model.ModelIdOnServer = item.GUID;
                }
            }
        }

        /// <summary>
        /// Throws an InformationMessageException for the user when the connected vault lacks
        /// collaboration support.
        /// </summary>
        private void CheckVaultCollaborationSupport(ServerConnectionData connection)
        {
            if (!serverConnectionService.DoesVaultSupportsCollaboration(connection))
            {
                throw new InformationMessageException(
                    "The Vault you are connected to does not support Collaboration features. Please connect to a newer version of the Vault.");
            }
        }

        private VaultFolder GetVaultFolderByName(VaultClient vaultClient, string name)
        {
            VaultFolderList folders = vaultClient.GetFolders(
                string.Format("HRID = '{0}'", name), null);

            // Returns null unless exactly one folder has this HRID.
            if (folders.Count != 1)
                return null;

            return folders[0];
        }

        /// <summary>
        /// Builds a map from HRID to the revision with the latest CreatedAt, using the same
        /// batching of names as CheckExistingItems.
        /// </summary>
        private Dictionary<string, VaultItemRevision> GetPreviousItemRevisions(VaultClient vaultClient, List<Board3dBodyModelData> models)
        {
            const int maxHridCount = 500;
            var result = new Dictionary<string, VaultItemRevision>(StringComparer.OrdinalIgnoreCase);
            int i = 0;
            int totalCount = models.Count();

            while (i < totalCount)
            {
                var hridCounter = 0;
                StringBuilder sb = new StringBuilder("HRID in (");
                while (i < totalCount)
                {
                    sb.AppendFormat("'{0}'", models[i].ModelDisplayName.Replace('\'', '_').Replace('"', '_'));
                    bool isLast = i >= totalCount - 1 || hridCounter > maxHridCount; // be below HRID limit
                    i++;
                    hridCounter++;
                    if (isLast)
                        break;
                    sb.Append(", ");
                }
                sb.Append(")");


                foreach (var item in vaultClient.GetItems(sb.ToString(), new VaultRequestOptions(VaultRequestOption.vroReturnLast)))
                {
                    // Add throws if the vault returns two items whose HRIDs are equal ignoring
                    // case, because the dictionary compares keys that way.
                    result.Add(item.HRID, item.Revisions.OrderBy(x => x.CreatedAt).Last());
                }
            }
            return result;
        }

        /// <summary>
        /// Writes an archive with the model file inside a Released folder, which is the layout that
        /// Get3DModelFileDownloadedData expects when unpacking.
        /// </summary>
        private void PackModelForPublishingIntoVault(string modelFileName, string targetAchiveFileName)
        {
            using (var zip = new ZipFile())
            {
                zip.AddDirectoryByName(ModelArchiveReleasedFolderName);
                zip.AddFile(modelFileName, ModelArchiveReleasedFolderName);
                zip.Save(targetAchiveFileName);
            }
        }

        /// <summary>
        /// Downloads one batch. Models without a server ID are skipped, and each URL is paired with
        /// its model through an index list, so models without a URL are left out.
        /// </summary>
        private void DoDownloadMissing3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models, string targetFolder)
        {
            if (models.Count == 0)
                return;

            CheckVaultCollaborationSupport(serverConnection);

            var vaultClient = new VaultClient(serverConnection.VaultServiceUrl)
            {
                SessionID = serverConnection.VaultSessionID
            };

            var modelsArray = models.Where(x => !string.IsNullOrEmpty(x.ModelIdOnServer)).ToArray();

            List<string> urls = null;
            List<int> indices = null;
            try
            {
                urls = vaultClient.GetItemRevisionDownloadUrls(modelsArray.Select(x => x.ModelIdOnServer).ToList());
                // When the bulk call succeeds, URL i belongs to modelsArray[i].
                indices = Enumerable.Range(0, urls.Count).ToList();
            }
            catch (ApplicationException e)
            {
                // If the bulk call fails with "Invalid Item Revision", URLs are fetched one at a
                // time. Lookups that fail or return empty are skipped, and indices records the
                // position of each model that did get a URL.
                if (e.Message.Equals("Invalid Item Revision", StringComparison.InvariantCultureIgnoreCase))
                {
                    urls = new List<string>();
                    indices = new List<int>();
                    var i = 0;
                    foreach (var url in modelsArray.Select(x => x.ModelIdOnServer))
                    {
                        try
                        {
                            var downloadUrl = vaultClient.GetItemRevisionDownloadUrl(url);
                            if (!string.IsNullOrEmpty(downloadUrl))
                            {
                                urls.Add(downloadUrl);
                                indices.Add(i);
                            }
                        }
                        catch { }
                        i++;
                    }
                }
            }

            var tasks = new List<Tuple<string, Board3dBodyModelData>>();
            foreach (var i in Enumerable.Range(0, urls.Count))
            {
                tasks.Add(new Tuple<string, Board3dBodyModelData>(urls[i], modelsArray[indices[i]]));
            }

            // At most four downloads run at once. DownLoadModel logs its own errors, so
            // Parallel.ForEach does not see exceptions from single models.
            Parallel.ForEach(tasks, new ParallelOptions() { MaxDegreeOfParallelism = 4 }, pair => DownLoadModel(pair.Item2, targetFolder, pair.Item1, vaultClient));
        }

        /// <summary>
        /// Splits the list into batches of up to 100 models, so each URL request covers a bounded
        /// number of revisions. For example, 250 models run as batches of 100, 100 and 50. A null
        /// connection does nothing.
        /// </summary>
        public void DownloadMissing3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models, string targetFolder)
        {
            if (serverConnection == null)
                return;

            var modelCount = models.Count;
            var index = 0;

            const int step = 100;
            while (index < modelCount)
            {
                var size = Math.Min(step, modelCount - index);
                if (size < 1)
                    break;
                DoDownloadMissing3dBodyModels(serverConnection, models.GetRange(index, size), targetFolder);
                index += size;
            }
        }

        /// <summary>
        /// Returns the input sequence unchanged, with no replacement done.
        /// </summary>
        public IEnumerable<BoardComponentType> ReplaceByLocalComponents(IEnumerable<BoardComponentType> sourceComponentTypes)
        {
            return sourceComponentTypes;
        }
    }
}

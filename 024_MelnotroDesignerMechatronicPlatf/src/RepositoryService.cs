/*
 * Reads and writes design revisions and 3D body models on a Vault server. Revision queries go
 * through the MCAD collaboration SOAP client, and user names for each revision creator are looked
 * up through the identity service. Designs are pushed as a multipart HTTP POST. 3D models are
 * uploaded as Vault items and revisions through one multipart script per batch, and downloaded
 * back to a local folder with a checksum file beside each model. Each public call builds its own
 * clients from the passed ServerConnectionData, so the only shared state is the imported
 * netUtilService.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.McadCollaborationServiceClient;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.CollaborationServiceProxy;
using Melnotro.Sdk.DxpAppServer.VaultServiceProxy;

namespace Melnotro.Designer.Mechatronic.Platform
{
    /// <summary>
    /// Registered for MEF composition under IRepositoryService, so consumers get it by import
    /// rather than by constructing it.
    /// </summary>
    [Export(typeof(IRepositoryService))]
    internal class RepositoryService : Contracts.IRepositoryService
    {
        /// <summary>
        /// Wire values for the revision domain. When revisions are read back, only an exact "ECAD"
        /// maps to the ECAD domain; any other string, null included, maps to MCAD.
        /// </summary>
        private const string EcadDomain = "ECAD";
        private const string McadDomain = "MCAD";

        /// <summary>
        /// Display name and lookup key of the per-user Vault folder that holds uploaded 3D models.
        /// </summary>
        private const string ModelsFolderName = "Mechatronic 3D Models";
        /// <summary>
        /// Vault content type of 3D model items; it selects the naming scheme and lifecycle and
        /// filters matching items in CheckExistingItems.
        /// </summary>
        private const string Pcb3dModelContentType = "5BD1A559-DFAC-47AA-8F8F-3BCD7B78C628";
        /// <summary>
        /// Appended to the sanitized model name to form the sidecar file that records the hash of a
        /// downloaded model.
        /// </summary>
        private const string ChecksumFileExtension = ".checksum";

        /// <summary>
        /// Filled by MEF composition. It stays null if the class is built outside the container,
        /// and every SOAP call then fails on NewBinding.
        /// </summary>
        [Import] 
        private INetUtilService netUtilService = null;
        
        private void CheckVaultCollaborationSupport(ServerConnectionData connection)
        {
        }

        private static string EscapeJsonString(string value)
        {
            if (value == null)
                return null;
            // Capacity is only a starting size; escaped characters grow the builder past it.
            var sb = new StringBuilder(value.Length);
            foreach (var c in value)
            {
                if (c == '"' || c == '\\')
                    sb.Append('\\').Append(c);
                else if (c < ' ')
                    sb.AppendFormat("\\u{0:x4}", (int)c);
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Iterator method, so no client is created and nothing runs until the caller enumerates
        /// the result. An empty service URL yields nothing rather than throwing. latestOnly is
        /// passed to Pull unchanged.
        /// </summary>
        public IEnumerable<DesignRevisionData> GetRevisions(Contracts.ServerConnectionData serverConnection, Contracts.ProjectData project, Contracts.RepositoryDomain? domain, bool latestOnly, int? countLimit = null)
        {
            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                yield break;

            var binding = netUtilService.NewBinding(serverConnection.McadCollaborationServiceUrl, 30, 30, int.MaxValue);

            var client = new MCADCSWebServiceSoapClient(binding, new EndpointAddress(new Uri(serverConnection.McadCollaborationServiceUrl)));
            string domainString = null;
            // With no domain, null is sent and Pull receives no domain filter value.
            if (domain.HasValue)
            {
                domainString = domain == Contracts.RepositoryDomain.ECAD ? EcadDomain : McadDomain;
            }
            var revisions = client.Pull(serverConnection.VaultSessionID, project.ID, domainString, latestOnly);
            if (revisions.Length == 0)
                yield break;

            // Keeps the last countLimit entries of the pulled array. With 10 revisions and a limit
            // of 3 it skips 7 and takes 3. With a limit of 20 it skips 0 and keeps all 10.
            if (countLimit.HasValue)
                revisions = revisions.Skip(Math.Max(0, revisions.Length - countLimit.Value)).Take(countLimit.Value).ToArray();

            var idsClient = new Melnotro.Sdk.DxpAppServer.IDSClient(serverConnection.IdentityServiceUrl);
            idsClient.SessionID = serverConnection.LiveSessionID;
            string nextCursor = null;
            // Creator IDs are de-duplicated so that one QueryUsers call covers every revision.
            // nextCursor is passed by ref but is not read afterwards, so only the first page of
            // users is used.
            var userIds = revisions.Select(x => x.CreatedBy).Distinct().ToArray();
            var users = idsClient.QueryUsers(userIds, null, null, null, null, false, 0, ref nextCursor);
            foreach (var rev in revisions)
            {
                // First throws if the identity service returned no record for a revision's
                // creator, and that ends the enumeration at that revision.
                yield return new DesignRevisionData
                {
                    ID = rev.ID,
                    ProjectID = rev.ProjectID,
                    Timestamp = rev.CreatedAt,
                    UserID = rev.CreatedBy,
                    CachedUserName = users.Records.First(u => u.UserId == rev.CreatedBy).UserName,
                    Domain = rev.Domain == EcadDomain ? Contracts.RepositoryDomain.ECAD : Contracts.RepositoryDomain.MCAD,
                    Comment = rev.Comment,
                    DesignUrl = rev.DataURL
                };
            }

        }

        /// <summary>
        /// Returns the newest revision of a project, or null when the service URL is empty or Pull
        /// returns nothing. Pull is called with latestOnly set, and only the final element is used.
        /// </summary>
        public DesignRevisionData GetLastRevision(Contracts.ServerConnectionData serverConnection, string projectId, Contracts.RepositoryDomain? domain)
        {
            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                return null;
            var binding = netUtilService.NewBinding(serverConnection.McadCollaborationServiceUrl, 30, 30, int.MaxValue);


            var client = new MCADCSWebServiceSoapClient(binding, new EndpointAddress(new Uri(serverConnection.McadCollaborationServiceUrl)));
            string domainString = null;
            if (domain.HasValue)
            {
                domainString = domain == Contracts.RepositoryDomain.ECAD ? EcadDomain : McadDomain;
            }
            // Latest revision will always be at the last index
            var revisions = client.Pull(serverConnection.VaultSessionID, projectId, domainString, true); 
            if (revisions.Length == 0)
                return null;
            var idsClient = new Melnotro.Sdk.DxpAppServer.IDSClient(serverConnection.IdentityServiceUrl);
            idsClient.SessionID = serverConnection.LiveSessionID;
            string nextCursor = null;
            // All creators of the pulled set are queried, although only the last revision's
            // creator name is read.
            var userIds = revisions.Select(x => x.CreatedBy).Distinct().ToArray();
            var users = idsClient.QueryUsers(userIds, null, null, null, null, false, 0, ref nextCursor);

            var lastRevision = revisions[revisions.Length - 1]; // Latest revision will always be at the last index
            return new DesignRevisionData
            {
                ID = lastRevision.ID,
                ProjectID = lastRevision.ProjectID,
                Timestamp = lastRevision.CreatedAt,
                UserID = lastRevision.CreatedBy,
                CachedUserName = users.Records.First(u => u.UserId == lastRevision.CreatedBy).UserName,
                Domain = lastRevision.Domain == EcadDomain? Contracts.RepositoryDomain.ECAD: Contracts.RepositoryDomain.MCAD,
                Comment = lastRevision.Comment,
                DesignUrl = lastRevision.DataURL
            };
        }

        /// <summary>
        /// Null-guarding overload: a missing connection or project counts as zero revisions instead
        /// of throwing. Otherwise it forwards the project ID.
        /// </summary>
        public int GetRevisionCount(Contracts.ServerConnectionData serverConnection, Contracts.ProjectData project, Contracts.RepositoryDomain? domain)
        {
            if (serverConnection == null || project == null)
                return 0;
            else
                return GetRevisionCount(serverConnection, project.ID, domain);
        }

        /// <summary>
        /// Counts revisions on the server without transferring them. An empty service URL gives 0.
        /// A null domain sends null, as in the other queries.
        /// </summary>
        public int GetRevisionCount(Contracts.ServerConnectionData serverConnection, string projectID, Contracts.RepositoryDomain? domain)
        {
            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                return 0;

            var binding = netUtilService.NewBinding(serverConnection.McadCollaborationServiceUrl, 30, 30, int.MaxValue);

            var client = new MCADCSWebServiceSoapClient(binding, new EndpointAddress(new Uri(serverConnection.McadCollaborationServiceUrl)));
            string domainString = null;
            if (domain.HasValue)
            {
                domainString = domain == Contracts.RepositoryDomain.ECAD ? EcadDomain : McadDomain;
            }
            return client.GetRevisionsCount(serverConnection.VaultSessionID, projectID, domainString);
        }

        /// <summary>
        /// Paged variant of GetRevisions. Offset and count go straight to the service, which does
        /// the paging, so no Skip or Take is applied locally. It is also a lazy iterator, and the
        /// SOAP call happens on first enumeration.
        /// </summary>
        public IEnumerable<DesignRevisionData> GetRevisions(Contracts.ServerConnectionData serverConnection, Contracts.ProjectData project, Contracts.RepositoryDomain? domain, int offset, int count)
        {
            var binding = netUtilService.NewBinding(serverConnection.McadCollaborationServiceUrl, 30, 30, int.MaxValue);

            var client = new MCADCSWebServiceSoapClient(binding, new EndpointAddress(new Uri(serverConnection.McadCollaborationServiceUrl)));
            string domainString = null;
            if (domain.HasValue)
            {
                domainString = domain == Contracts.RepositoryDomain.ECAD ? EcadDomain : McadDomain;
            }
            // An empty page ends enumeration before any identity service call is made.
            var revisions = client.GetRevisions(serverConnection.VaultSessionID, project.ID, domainString, offset, count);
            if (revisions.Length == 0)
                yield break;

            var idsClient = new Melnotro.Sdk.DxpAppServer.IDSClient(serverConnection.IdentityServiceUrl);
            idsClient.SessionID = serverConnection.LiveSessionID;
            string nextCursor = null;
            var userIds = revisions.Select(x => x.CreatedBy).Distinct().ToArray();
            var users = idsClient.QueryUsers(userIds, null, null, null, null, false, 0, ref nextCursor);
            foreach (var rev in revisions)
            {
                yield return new DesignRevisionData
                {
                    ID = rev.ID,
                    ProjectID = rev.ProjectID,
                    Timestamp = rev.CreatedAt,
                    UserID = rev.CreatedBy,
                    CachedUserName = users.Records.First(u => u.UserId == rev.CreatedBy).UserName,
                    Domain = rev.Domain == EcadDomain ? Contracts.RepositoryDomain.ECAD : Contracts.RepositoryDomain.MCAD,
                    Comment = rev.Comment,
                    DesignUrl = rev.DataURL
                };
            }

        }

        /// <summary>
        /// Because this method uses yield return, the upload itself, and every exception it can
        /// raise, happens only when the caller enumerates the result. A caller that never iterates
        /// pushes nothing. The HttpClient and content stay alive until the enumeration finishes or
        /// is disposed.
        /// </summary>
        public IEnumerable<NotificationMessage> PushDesign(ServerConnectionData serverConnection, string projectId, RepositoryDomain domain, string comment, Stream design)
        {
            CheckVaultCollaborationSupport(serverConnection);

            // Without a collaboration service URL there is nowhere to derive the push endpoint
            // from, so the push fails here.
            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
                throw new Exception("Unable to discover MCAD Collaboration Service on Vault. Please make sure you are using a supported Vault version.");

            int lastSlashIndex = serverConnection.McadCollaborationServiceUrl.TrimEnd('/').LastIndexOf('/');
            string pushUrl = serverConnection.McadCollaborationServiceUrl.Substring(0, lastSlashIndex) + "/Push";

            string pushDomain = domain == RepositoryDomain.ECAD ? EcadDomain : McadDomain;
            // Only the comment is escaped. The double braces are literal braces in the
            // interpolated string, so the result is a JSON object with ProjectID, Domain and
            // Comment.
            string metadataString = $@"{{""ProjectID"" : ""{projectId}"",""Domain"" : ""{pushDomain}"",""Comment"" : ""{EscapeJsonString(comment)}"",}}";

            var clientHandler = new HttpClientHandler();
            Uri proxyAddr;
            String proxyUser, proxyPass;
            // When the client proxy configuration reports any proxy for the push URL, the returned
            // address and credentials are used explicitly instead of default credentials.
            if (ClientUtils.GetClientProxyConfiguration(new Uri(pushUrl), out proxyAddr, out proxyUser, out proxyPass) != DXPProxyConfiguration.NoProxy)
            {
                clientHandler.Proxy = new WebProxy() { Address = proxyAddr, UseDefaultCredentials = false, Credentials = new NetworkCredential(proxyUser, proxyPass) };
            }

            using (var client = new HttpClient(clientHandler))
            using (var content = new MultipartFormDataContent())
            {
                // Use of a session ID is mandatory for push service
                content.Headers.Add("SessionID", serverConnection.VaultSessionID); 

                // If any metadata/extra info needs to be sent with the design, add it as a string to be overriden in server side.
                content.Add(new StringContent(metadataString, Encoding.UTF8, "application/json"), "metadata.json", "metadata.json");

                // Adding Design File: The name magic string "DesignFile" must be present, so the server side can understand this is the design file
                content.Add(new StreamContent(design), "DesignFile", "DesignFile.xml");

                HttpResponseMessage response = null;
                try
                {
                    // Blocks on the async call. Network failures therefore arrive wrapped in an
                    // AggregateException instead of the inner exception.
                    var result = client.PostAsync(pushUrl, content);
                    response = result.Result;
                }
                catch(AggregateException ae)
                {
                    string msg = "";
                    // Handle with a true return marks every inner exception as handled and
                    // concatenates their messages into one string. A single new exception then
                    // carries all of them.
                    ae.Handle(x => { msg += x.Message; return true; });
                    throw new Exception("Push server error: " + msg);
                }
                if (!response.IsSuccessStatusCode)
                {
                    // Non-success status codes are reported with the response's ToString text,
                    // which includes the status line.
                    throw new Exception("Push server error: " + response.ToString());
                }
                else
                {
                    // A success response with an empty body, or one that does not deserialize into
                    // a notification list, yields no messages without raising an error.
                    string resultMessage =  response.Content.ReadAsStringAsync().Result;
                    if (!string.IsNullOrEmpty(resultMessage))
                    {
                        List<NotificationData> dataNotifications;
                        if (StringUtilities.TryDeserialize<List<NotificationData>>(resultMessage, out dataNotifications))
                        {
                            foreach (var notification in dataNotifications)
                            {
                                // Each notification's Message object is serialized back to a
                                // string, because NotificationMessage is built from a channel name
                                // and a serialized payload.
                                yield return NotificationMessage.CreateNotificationMessage(notification.ChannelName, StringUtilities.Serialize<Message>(notification.Message));
                            }
                        }
                    }
                }
            }
        }

        #region Vault

        /// <summary>
        /// Looks up a folder by HRID. Only exactly one match counts; zero or several matches both
        /// return null, and the callers then treat the folder as missing.
        /// </summary>
        private VaultFolder GetVaultFolderByName(VaultClient vaultClient, string name)
        {
            var folderList = vaultClient.GetFolders($"HRID = '{name}'");
            if (folderList.Count == 1)
            {
                return folderList[0];
            }
            return null;
        }


        /// <summary>
        /// Maps each model name that already exists as a Vault item to that item's newest revision,
        /// ordered by CreatedAt. Names with no item are simply absent from the map. Keys compare
        /// case-insensitively, and Add throws if two returned items share an HRID differing only in
        /// case.
        /// </summary>
        private Dictionary<string, VaultItemRevision> GetPreviousItemRevisions(VaultClient vaultClient, List<string> modelNames)
        {
            var itemRevisions = new Dictionary<string, VaultItemRevision>(StringComparer.OrdinalIgnoreCase);

            // Batch size for the HRID list. A batch ends once more than 500 names are already in
            // it, so one query carries up to 502 names.
            var itemsPerQuery = 500;

            var i = 0;
            var count = modelNames.Count();

            while (i < count) // Query only X items at a time, so the query string's size won't get too long.
            {
                var itemsToQueryRemaining = 0;

                var query = new StringBuilder("HRID in (");
                // The for-iterator appends the separator only when the loop continues. Every batch
                // ends through the break, including the final name where i reaches count - 1, so
                // no query ends with a trailing comma.
                for (; i < count; query.Append(", "))
                {
                    // Single quotes are doubled so that a name such as O'Ring stays inside the
                    // quoted literal as 'O''Ring'. A null name becomes an empty literal.
                    query.AppendFormat("'{0}'", (modelNames[i] ?? string.Empty).Replace("'", "''"));
                    var breakCondition = i >= count - 1 || itemsPerQuery < itemsToQueryRemaining;
                    ++i;
                    ++itemsToQueryRemaining;
                    if (breakCondition)
                    {
                        break;
                    }
                }

                query.Append(")");

                var items = vaultClient.GetItems(query.ToString(), new VaultRequestOptions(VaultRequestOption.GetRevisions));
                foreach (var item in items)
                {
                    itemRevisions.Add(item.HRID, item.Revisions.OrderBy(x => x.CreatedAt).Last());
                }
            }

            return itemRevisions;
        }

        /// <summary>
        /// Returns the GUID of the 3D models folder and creates the folder when the lookup finds
        /// none. Lookup and creation failures are rethrown as InformationMessageException so the
        /// user sees a readable reason. The ACL check runs on every call, not only after creation.
        /// </summary>
        public string Ensure3dModelsVaultFolderIsCreated(ServerConnectionData serverConnection)
        {
            var vaultClient = new VaultClient(serverConnection.VaultServiceUrl);
            vaultClient.SessionID = serverConnection.VaultSessionID;

            var modelsFolder = default(VaultFolder);
            try
            {
                modelsFolder = GetVaultFolderByName(vaultClient, ModelsFolderName); 
            }
            catch (Exception ex)
            {
                throw new InformationMessageException("3D Models folder access failed", ex);
            }

            //Create Folder 
            if (modelsFolder == null)
            {
                try
                {
                    // The folder is created per user, and its GUID is set when it is added, so
                    // modelsFolder.GUID is usable right after AddFolder returns.
                    modelsFolder = new VaultFolder(ModelsFolderName, "D303C308-11E5-4715-99D7-63E35EC6FC7C", folderPerUser: true);
                    vaultClient.AddFolder(modelsFolder);
                }
                catch (Exception ex)
                {
                    throw new InformationMessageException("3D Models folder creation failed. Please login with administrator rights.", ex);
                }
            }

            SetFoldersACL(vaultClient, modelsFolder.GUID);

            return modelsFolder.GUID;
        }

        /// <summary>
        /// Inspects only the first ACL entry of the folder. It rewrites the entry's user scope and
        /// scope mode to the logged-in user only when either differs, so repeated calls skip the
        /// write. A folder with no entries is left unchanged. Any failure, including insufficient
        /// rights, is wrapped with a message asking for administrator login.
        /// </summary>
        private void SetFoldersACL(VaultClient vaultClient, string folderGuid)
        {
            try
            {
                var aclEntries = new _TACLEntryList();
                vaultClient.GetACLEntries(folderGuid, aclEntries);
                if (aclEntries.Count > 0)
                {
                    TACLEntry aclEntry = aclEntries[0];
                    if (aclEntry.UserScope != "044927FF-D489-11E1-A429-385E32E0CE67" || aclEntry.UserScopeMode != TACLUserScopeMode.USMLoggedInUser)
                    {
                        aclEntry.UserScope = "044927FF-D489-11E1-A429-385E32E0CE67";
                        aclEntry.UserScopeMode = TACLUserScopeMode.USMLoggedInUser;
                        string message;
                        vaultClient.SetACLEntries(folderGuid, "Folder", true, aclEntries, false, false, out message);
                    }
                }
            }
            catch (Exception ex)
            {
                throw new InformationMessageException("Upgrade access rights of 3D Models folder failed. Please login with administrator rights.", ex);
            }
        }

        /// <summary>
        /// Uploads one batch of models as a single Vault script. Each model's file hash is stored
        /// as the revision comment. A model whose newest revision already carries the same hash is
        /// not uploaded and reuses that revision's GUID. A changed model gets a new revision on its
        /// existing item, and an unknown name gets a new item. Files that do not exist on disk are
        /// skipped and their ModelIdOnServer is left untouched.
        /// </summary>
        private void DoPush3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models)
        {
            if (1 > models.Count()) return; // >> no models to push <<

            CheckVaultCollaborationSupport(serverConnection);

            var vaultClient = new VaultClient(serverConnection.VaultServiceUrl);
            vaultClient.SessionID = serverConnection.VaultSessionID;

            // Names are sanitized and capped at 80 characters before use as HRIDs. The same list
            // drives the lookup of previous revisions and the pairing with models below, so both
            // use identical keys.
            var modelNames = models.Select(m => AdBoardUtil.RemoveIllegalCharactersInModelName(m.ModelDisplayName, false, 80)).ToList();

            var previousItemRevisions = GetPreviousItemRevisions(vaultClient, modelNames);

            var revisionNamingScheme = vaultClient.GetNamingSchemeByContentType(Pcb3dModelContentType);
            if (revisionNamingScheme == null)
                throw new Exception("Cannot find a revision naming scheme for 3D Model content type.");

            var vaultItemLifeCycle = vaultClient.GetLifeCycleDefinitionByContentType(Pcb3dModelContentType);
            if (vaultItemLifeCycle == null)
                throw new Exception("Cannot find a lifecycle definition for 3D Model content type.");

            // Run after the naming scheme and lifecycle checks, so a server missing either fails
            // before any folder is created or changed.
            var modelFolderGuid = Ensure3dModelsVaultFolderIsCreated(serverConnection);

            var script = new VaultScript();
            // Multipart lets the release commands carry file contents in the same request as the
            // item and revision commands.
            script.IsMultipart = true;

            var commandGroup = script.AddCommandGroup("Release Model");
            var modelsToUpload = 0;

            //Copy files!
            var tempUploadFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tempUploadFolder);

            // Starts as a success, so a batch with nothing to upload, where every file is missing
            // or unchanged, passes the check below without calling the server.
            var result = new ScriptResult { Success = true };
            try
            {
                // Zip pairs each model with the sanitized name at the same index, which holds
                // because modelNames was built from models in order.
                foreach (var (model, modelDisplayName) in models.Zip(modelNames, (m, n) => Tuple.Create(m, n)))
                {
                    if (!File.Exists(model.ModelFilePath))
                        continue;

                    // Create new item revision 
                    var itemRevision = new VaultItemRevision(false);
                    itemRevision.GUID = Utils.GenerateGuid();
                    itemRevision.Comment = model.ModelFileHash;

                    // The new GUID is assigned before the script runs, so callers see it on the
                    // model even for revisions the server has not yet accepted.
                    model.ModelIdOnServer = itemRevision.GUID;

                    if (previousItemRevisions.TryGetValue(modelDisplayName, out var previousItemRevision))
                    {
                        // Hash comparison decides reuse. A previous revision's comment equal to
                        // this file's hash means the same content is already on the server.
                        if (previousItemRevision.Comment.Equals(itemRevision.Comment))
                        {
                            // 3DBody already uploaded
                            model.ModelIdOnServer = previousItemRevision.GUID;
                            continue;
                        }

                        // There is already a item revision with this HRID.
                        itemRevision.SetNextRevisionID(revisionNamingScheme, previousItemRevision);
                        itemRevision.ItemGUID = previousItemRevision.ItemGUID;
                        var commandAddRevision = commandGroup.CreateCommandAddRevision();
                        commandAddRevision.AddRevision(itemRevision);
                    }
                    else
                    {
                        // There are no item revision with this HRID.
                        itemRevision.InitRevisionID(revisionNamingScheme);
                        var commandAddItem = commandGroup.CreateCommandAddItem();
                        var item = new VaultItem(modelDisplayName, Pcb3dModelContentType, modelFolderGuid, vaultItemLifeCycle.GUID, revisionNamingScheme.GUID);
                        item.GUID = Utils.GenerateGuid();
                        item.Revisions.Add(itemRevision);
                        commandAddItem.AddItem(item);
                    }

                    ++modelsToUpload;

                    // Every uploaded revision, new item or not, is also released, and the copied
                    // file travels with the release command.
                    var commandReleaseItem = commandGroup.CreateCommandReleaseItemRevision();

                    var pushFile = Path.Combine(tempUploadFolder, Guid.NewGuid().ToString("N"));

                    File.Copy(model.ModelFilePath, pushFile);

                    commandReleaseItem.AddReleaseItem(itemRevision, new VaultItemRevisionLinkList(), pushFile);
                }
                if (modelsToUpload > 0)
                    result = vaultClient.ExecuteScript(script, true);
            }
            finally
            {
                // Cleanup errors are swallowed so that they cannot hide a script result or an
                // exception from the try block.
                try
                {
                    IoUtilities.DeleteFolderAndItsContents(tempUploadFolder);
                }
                catch
                {
                    // ignored
                }
            }

            string details = "";
            if (!result.Success)
            {
                // Adds the message of the first failing atomic group, when the result exposes
                // group results, to the overall script message for the user.
                if (result is ScriptExecuteResult executeResult && executeResult.AtomicGroupResults.Count > 0)
                {
                    var failedResult = executeResult.AtomicGroupResults.FirstOrDefault(x => !x.Success);
                    if (failedResult != null)
                    {
                        details = failedResult.Message;
                    }
                }

                throw new InformationMessageException($"Error while uploading {modelsToUpload} models.\r\r{result.Message}\r\r{details}");
            }
        }

        /// <summary>
        /// Splits the models into batches of 50 and uploads each batch with its own script and temp
        /// folder. For 120 models the batches are 50, 50 and 20. A failing batch throws and stops
        /// the loop, and batches already executed stay on the server.
        /// </summary>
        public void Push3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models)
        {
            int modelsToPush = models.Count;
            int pushedModels = 0;

            const int groupSize = 50;

            while (pushedModels < modelsToPush)
            {
                var nextGroupSize = Math.Min(groupSize, modelsToPush - pushedModels);

                if (1 > nextGroupSize) return; // >> no models to push <<

                // GetRange returns a list of the same model objects, so ModelIdOnServer values set
                // inside the batch are visible on the caller's list.
                DoPush3dBodyModels(serverConnection, models.GetRange(pushedModels, nextGroupSize));

                pushedModels += nextGroupSize;
            }
            
        }

        /// <summary>
        /// Uploads only models that have no server ID after CheckExistingItems, which fills IDs for
        /// items already in the models folder. Every remaining model becomes a new item with an
        /// initial revision, named by its unsanitized display name. There is no hash comparison and
        /// no file-existence check here, so a missing file makes File.Copy throw.
        /// </summary>
        public void PushMissing3dBodies(ServerConnectionData serverConnection, List<Board3dBodyModelData> models)
        {
            //Push New Header Footer Models
            if (models.Count() == 0)
                return;

            CheckVaultCollaborationSupport(serverConnection);

            //Push to Vault, create related Item and Item Revision object, associate them
            VaultClient vaultClient = new VaultClient(serverConnection.VaultServiceUrl);
            vaultClient.SessionID = serverConnection.VaultSessionID;

            // Add or Update on Vault
            CheckExistingItems(vaultClient, models);

            // Models that already had a ModelIdOnServer before the call are also skipped, because
            // CheckExistingItems never clears an ID.
            var toUpload = models.Where(m => string.IsNullOrEmpty(m.ModelIdOnServer)).ToArray();
            if (toUpload.Any() == false) return; // All models are already pushed

            VaultRevisionNamingScheme revisionNamingScheme = vaultClient.GetNamingSchemeByContentType(Pcb3dModelContentType);
            if (revisionNamingScheme == null)
                throw new Exception("Cannot find a revision naming scheme for 3D Model content type.");
            VaultLifeCycleDefinition vaultItemLifeCycle = vaultClient.GetLifeCycleDefinitionByContentType(Pcb3dModelContentType);
            if (vaultItemLifeCycle == null)
                throw new Exception("Cannot find a lifecycle definition for 3D Model content type.");

            string modelFolderGuid = Ensure3dModelsVaultFolderIsCreated(serverConnection);
            VaultScript script = new VaultScript();
            var commandGroup = script.AddCommandGroup("Release Model");
            int modelsToUpload = 0;
            //Copy files!
            var tempUploadFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(tempUploadFolder);

            try
            {
                foreach (var model in toUpload)
                {
                    // Create new item revision and add to the commandGroup
                    var itemRevision = new VaultItemRevision(false);
                    itemRevision.GUID = Utils.GenerateGuid();
                    itemRevision.InitRevisionID(revisionNamingScheme);

                    var item = new VaultItem(model.ModelDisplayName, Pcb3dModelContentType, modelFolderGuid, vaultItemLifeCycle.GUID, revisionNamingScheme.GUID);
                    item.GUID = Utils.GenerateGuid();
                    item.Revisions.Add(itemRevision);
                    var commandAddItem = commandGroup.CreateCommandAddItem();
                    commandAddItem.AddItem(item);

                    var pushFile = Path.Combine(tempUploadFolder, Guid.NewGuid().ToString("N"));

                    File.Copy(model.ModelFilePath, pushFile);

                    var commandReleaseItem = commandGroup.CreateCommandReleaseItemRevision();
                    commandReleaseItem.AddReleaseItem(itemRevision, new VaultItemRevisionLinkList(), pushFile);
                    
                    // Set before execution so the ID is ready when the script succeeds. The
                    // failure branch below resets it.
                    model.ModelIdOnServer = itemRevision.GUID;

                    ++modelsToUpload;
                }

                // Execute command group
                if (modelsToUpload > 0)
                {
                    var result = vaultClient.ExecuteScript(script, true);
                    if (!result.Success)
                    {
                        // On a failed script every model of this call loses its ID again, so a
                        // later call retries all of them as new items.
                        foreach (var model in toUpload)
                            model.ModelIdOnServer = null;
                        throw new InformationMessageException($"Error while uploading {modelsToUpload} models.\r\r{result.Message}");
                    }
                }
            }
            finally
            {
                try
                {
                    IoUtilities.DeleteFolderAndItsContents(tempUploadFolder);
                }
                catch
                {
                    // ignored
                }
            }
        }

        /// <summary>
        /// Fills ModelIdOnServer with the newest revision GUID of any item that matches a model. A
        /// match must be in the 3D models folder, have the 3D model content type and have the same
        /// HRID ignoring case. If the folder is not found, nothing matches. All names go into one
        /// query, with no batching.
        /// </summary>
        private void CheckExistingItems(VaultClient vaultClient, List<Board3dBodyModelData> models)
        {
            VaultFolder modelsFolder = GetVaultFolderByName(vaultClient, ModelsFolderName);

            //Check existing items to avoid having files with same HRID
            StringBuilder query = new StringBuilder("HRID in (");
            int i = 0, count = models.Count();

            foreach (var model in models)
            {
                query.AppendFormat("'{0}'", (model.ModelDisplayName ?? string.Empty).Replace("'", "''"));
                // The separator is added after every name except the last, so the list closes
                // cleanly before the parenthesis.
                if (i < count - 1)
                    query.Append(", ");
                ++i;
            }
            query.Append(")");
            var items = vaultClient.GetItems(query.ToString(), new VaultRequestOptions(VaultRequestOption.GetRevisions));

            foreach (var model in models)
            {
                var hrid = model.ModelDisplayName.ToUpper();
                var item = items.FirstOrDefault(x => modelsFolder != null && x.FolderGUID == modelsFolder.GUID && x.ContentTypeGUID == Pcb3dModelContentType && x.HRID.ToUpper() == hrid);
                // Models without a match keep whatever ID they already had.
                if (item == null || item.Revisions == null)
                { //Not Found, will be added to Vault later
                }
                else
                {
                    // Item found
                    var revision = item.Revisions.OrderBy(x => x.CreatedAt).Last();
                    model.ModelIdOnServer = revision?.GUID;
                }
            }
        }
        #endregion

        #region Download
        /// <summary>
        /// The checksum file sits beside the model and uses the same sanitized name. For a model
        /// named Body it is Body.checksum in the target folder.
        /// </summary>
        private string GetChecksumFileName(string targetFolder, string modelDisplayName)
        {
            return Path.Combine(targetFolder, AdBoardUtil.RemoveIllegalCharactersInModelName(modelDisplayName, true) + ChecksumFileExtension);
        }

        /// <summary>
        /// Returns null when no checksum file exists. The caller then treats the model as not yet
        /// downloaded.
        /// </summary>
        private string GetStoredModelHash(string targetFolder, string modelDisplayName)
        {
            var checksumFileName = GetChecksumFileName(targetFolder, modelDisplayName);
            if (!File.Exists(checksumFileName))
                return null;
            return File.ReadAllText(checksumFileName);
        }

        private void StoreModelHash(string targetFolder, string modelDisplayName, string hash)
        {
            var checksumFileName = GetChecksumFileName(targetFolder, modelDisplayName);
            File.WriteAllText(checksumFileName, hash);
        }

        /// <summary>
        /// Downloads models whose local copy is missing or whose stored checksum differs from the
        /// model's hash. It points each model's ModelFilePath at the local file, whether or not a
        /// download happened. Download URLs are requested in one call for all ModelIdOnServer
        /// values and matched to models by index.
        /// </summary>
        public void DownloadMissing3dBodyModels(ServerConnectionData serverConnection, List<Board3dBodyModelData> models, string targetFolder)
        {
            if (models.Count() == 0)
                return;

            CheckVaultCollaborationSupport(serverConnection);

            VaultClient vaultClient = new VaultClient(serverConnection.VaultServiceUrl);
            vaultClient.SessionID = serverConnection.VaultSessionID;

            var dl = vaultClient.GetItemRevisionDownloadUrls(models.Select(x => x.ModelIdOnServer).ToList());

            // The loop runs over the returned URLs, so it relies on the server returning one URL
            // per requested ID in the same order.
            for (int i = 0; i < dl.Count; i++)
            {
                try
                {
                    var model = models[i];
                    var url = dl[i];
                    var retryCount = 0;

                    var modelFilePath = Path.Combine(targetFolder, AdBoardUtil.RemoveIllegalCharactersInModelName(model.ModelDisplayName, true) + model.ModelFileExtension);

                    var storedModelHash = GetStoredModelHash(targetFolder, model.ModelDisplayName);
                    // Skips the download only when the file exists and a stored checksum equals
                    // the model's hash. A null stored hash always forces a download.
                    if (!(File.Exists(modelFilePath) && storedModelHash != null &&
                        storedModelHash == model.ModelFileHash))
                    {
                        // Retry on fail
                        while (true)
                        {
                            try
                            {
                                using (WebClient wc = new WebClient())
                                {
                                    wc.DownloadFile(url, modelFilePath);
                                }
                                break;
                            }
                            catch
                            {
                                // The first attempt plus three retries gives four attempts at
                                // most. The fourth failure rethrows to the outer handler.
                                ++retryCount;
                                if (retryCount > 3)
                                    throw;
                            }
                        }

                        // Written only after a successful download, so an interrupted download
                        // leaves the old checksum and the next call tries again.
                        StoreModelHash(targetFolder, model.ModelDisplayName, model.ModelFileHash);
                    }

                    model.ModelFilePath = modelFilePath;
                }
                catch (Exception ex)
                {
                    // Any failure stops the whole loop. Models after the failing index keep their
                    // previous ModelFilePath.
                    throw new InformationMessageException("Exception while Download Missing 3dBody Model: " + models[i].ModelFilePath, ex);
                }
            }
        }

        /// <summary>
        /// Returns the input sequence unchanged, with no filtering or copying.
        /// </summary>
        public IEnumerable<BoardComponentType> ReplaceByLocalComponents(IEnumerable<BoardComponentType> sourceComponentTypes)
        {
            // Not supported by Vault, return as is
            return sourceComponentTypes;
        }

        #endregion
    }
}

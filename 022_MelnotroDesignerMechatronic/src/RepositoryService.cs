/*
 * Queries, pushes and downloads design revisions and 3D body models against a remote collaboration
 * service and a vault, using only the caller's ServerConnectionData and the one imported
 * connection service, so each call builds its own clients. Revision queries go through a SOAP
 * client, and user IDs are turned into user names with one identity-service query per call. Design
 * pushes go out as an HTTP multipart post. 3D models are checked in as a vault script in which a
 * revision's comment holds the model file hash, so unchanged models are skipped. Push3dBodyModels
 * writes the server IDs into ModelIdOnServer, and DownloadMissing3dBodyModels later reads that
 * field to fetch download URLs, caching files next to sidecar checksum files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.ServiceModel;
using System.Runtime.Serialization.Json;
using System.Linq;
using System.Net.Http;
using System.Net.Http.Headers;
using Melnotro.Sdk.DxpAppServer;

namespace Melnotro.Designer.Mechatronic
{
    using System.ComponentModel.Composition;
    using System.ServiceModel.Channels;
    using System.Text;
    using McadCollaborationServiceClient;
    using Contracts;

    /// <summary>
    /// Exported through MEF under IRepositoryService, so consumers receive it by import and never
    /// construct it directly.
    /// </summary>
    [Export(typeof(IRepositoryService))]
    class RepositoryService : IRepositoryService
    {
        /// <summary>
        /// Domain strings both sent to the service and compared against its replies; any reply that
        /// is not exactly "ECAD" is mapped to MCAD.
        /// </summary>
        private const string _ecadDomain = "ECAD";
        private const string _mcadDomain = "MCAD";
        /// <summary>
        /// Suffix of the sidecar file that stores a downloaded model's hash beside the model, e.g.
        /// "Bracket" gives "Bracket.checksum".
        /// </summary>
        private const string ChecksumFileExtension = ".checksum";

        /// <summary>
        /// Filled in by MEF composition; every public method below depends on it through the
        /// collaboration-support check.
        /// </summary>
        [Import]
        private IServerConnectionService _serverConnectionService;

        /// <summary>
        /// Throws a user-facing InformationMessageException on unsupported servers; the push and
        /// download methods call it, while the query methods make the same check but return empty
        /// results instead.
        /// </summary>
        private void CheckVaultCollaborationSupport(ServerConnectionData connection)
        {
            if (!_serverConnectionService.DoesVaultSupportSwCollaboration(connection))
            {
                throw new InformationMessageException("The Vault you are connected to does not support SOLIDWORKS PCB Connector features. Please connect to a newer version of the Vault.");
            }
        }

        public DesignRevisionData[] GetRevisions(ServerConnectionData serverConnection, ProjectData project, RepositoryDomain? domain, bool latestOnly, int? countLimit = null)
        {
            // Query methods fail soft: an unsupported server yields an empty array rather than an
            // exception.
            if (!_serverConnectionService.DoesVaultSupportSwCollaboration(serverConnection))
            {
                return new DesignRevisionData[0];
            }

            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
            {
                //likely an older vault - return no revisions
                return new DesignRevisionData[0];
            }

            // Both timeouts are 30 seconds, and the receive limit is raised to Int32.MaxValue so
            // that large revision lists are not rejected by the binding's default size cap.
            var binding = new BasicHttpBinding { SendTimeout = TimeSpan.FromSeconds(30), OpenTimeout = TimeSpan.FromSeconds(30),
                                                 MaxReceivedMessageSize = Int32.MaxValue,
            };

            var client = new MCADCSWebServiceSoapClient(binding, new EndpointAddress(new Uri(serverConnection.McadCollaborationServiceUrl)));

            // Stays null when no domain is given, and null is what the service receives in that
            // case.
            string domainString = null;
            if (domain.HasValue)
            {
                domainString = (domain == RepositoryDomain.ECAD) ? _ecadDomain : _mcadDomain;
            }

            // An empty reply returns early, so the identity service is never queried with an empty
            // user list.
            var requests = client.Pull(serverConnection.SessionID, project.ID, domainString, latestOnly);
            if (requests.Length == 0)
            {
                return new DesignRevisionData[0];
            }

            // Keeps the last countLimit entries in reply order. With 10 revisions and countLimit
            // 3, Skip(7).Take(3) returns the final three; with countLimit 15, Max clamps the skip
            // to 0 and all 10 come back.
            if (countLimit != null)
            {
                requests = requests.Skip(Math.Max(0, requests.Length - countLimit.Value)).Take(countLimit.Value).ToArray();
            }

            var idmClient = new IDSClient(serverConnection.IdentityServiceUrl) { SessionID = serverConnection.SessionID };

            string cookie = null;
            // Distinct IDs mean one identity query covers all revisions; with five revisions by
            // two users, two IDs are sent.
            var userIds = requests.Select(x => x.CreatedBy).Distinct().ToArray();
            var users = idmClient.QueryUsers(userIds, null, null, null, null, false, 0, ref cookie);
            // Each revision takes its user name from the first returned record whose UserId
            // matches its CreatedBy, so the user query must return every creator.
            return requests.Select(x => new DesignRevisionData()
            {
                ID = x.ID,
                ProjectID = x.ProjectID,
                Timestamp = x.CreatedAt,
                UserName = users.Records.First(u => u.UserId == x.CreatedBy).UserName,
                Domain = (x.Domain == _ecadDomain) ? RepositoryDomain.ECAD : RepositoryDomain.MCAD,
                Comment = x.Comment,
                DesignUrl = x.DataURL
            }).ToArray();
        }

        /// <summary>
        /// Runs the same support and URL checks as GetRevisions and returns 0 where that method
        /// returns an empty array, so the count and the list agree on unsupported servers.
        /// </summary>
        public int GetRevisionCount(ServerConnectionData serverConnection, ProjectData project, RepositoryDomain? domain)
        {
            if (!_serverConnectionService.DoesVaultSupportSwCollaboration(serverConnection))
            {
                return 0;
            }

            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
            {
                //likely an older vault - return no revisions
                return 0;
            }

            var binding = new BasicHttpBinding
            {
                SendTimeout = TimeSpan.FromSeconds(30), OpenTimeout = TimeSpan.FromSeconds(30),
                MaxReceivedMessageSize = Int32.MaxValue,
            };

            var client = new MCADCSWebServiceSoapClient(binding, new EndpointAddress(new Uri(serverConnection.McadCollaborationServiceUrl)));

            string domainString = null;
            if (domain.HasValue)
            {
                domainString = (domain == RepositoryDomain.ECAD) ? _ecadDomain : _mcadDomain;
            }

            // The service counts on its side; no revisions are downloaded to produce this number.
            return client.GetRevisionsCount(serverConnection.SessionID, project.ID, domainString);
        }


        /// <summary>
        /// Paged variant that leaves the paging to the server. Like the other overload, it returns
        /// no revisions when the service URL is missing.
        /// </summary>
        public DesignRevisionData[] GetRevisions(ServerConnectionData serverConnection, ProjectData project, RepositoryDomain? domain, int offset, int count)
        {
            if (!_serverConnectionService.DoesVaultSupportSwCollaboration(serverConnection))
            {
                return new DesignRevisionData[0];
            }

            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
            {
                //likely an older vault - return no revisions
                return new DesignRevisionData[0];
            }

            var binding = new BasicHttpBinding { SendTimeout = TimeSpan.FromSeconds(30), OpenTimeout = TimeSpan.FromSeconds(30),
                                                        MaxReceivedMessageSize = Int32.MaxValue,
                                               };

            var client = new MCADCSWebServiceSoapClient(binding, new EndpointAddress(new Uri(serverConnection.McadCollaborationServiceUrl)));

            string domainString = null;
            if (domain.HasValue)
            {
                domainString = (domain == RepositoryDomain.ECAD) ? _ecadDomain : _mcadDomain;
            }

            // Offset and count go to the server unchanged, unlike the countLimit overload, which
            // trims the list locally after fetching everything.
            var requests = client.GetRevisions(serverConnection.SessionID, project.ID, domainString, offset, count);
            if (requests.Length == 0)
            {
                return new DesignRevisionData[0];
            }
 
            var idmClient = new IDSClient(serverConnection.IdentityServiceUrl) { SessionID = serverConnection.SessionID };

            string cookie = null;
            var userIds = requests.Select(x => x.CreatedBy).Distinct().ToArray();
            var users = idmClient.QueryUsers(userIds, null, null, null, null, false, 0, ref cookie);
            return requests.Select(x => new DesignRevisionData()
            {
                ID = x.ID,
                ProjectID = x.ProjectID,
                Timestamp = x.CreatedAt,
                UserName = users.Records.First(u => u.UserId == x.CreatedBy).UserName,
                Domain = (x.Domain == _ecadDomain) ? RepositoryDomain.ECAD : RepositoryDomain.MCAD,
                Comment = x.Comment,
                DesignUrl = x.DataURL
            }).ToArray();
        }

        /// <summary>
        /// Escapes a value for embedding inside a hand-built JSON string literal; null and empty
        /// input come back unchanged.
        /// </summary>
        private static string EscapeJsonString(string value)
        {
            if (string.IsNullOrEmpty(value))
            {
                return value;
            }

            // Backslashes are doubled first so the backslashes added by the later replacements are
            // not doubled again; for example, a"b becomes a\"b.
            return value.Replace("\\", "\\\\").Replace("\"", "\\\"").Replace("\r", "\\r").Replace("\n", "\\n").Replace("\t", "\\t");
        }

        /// <summary>
        /// Unlike the query methods, this throws on an unsupported server or a missing service URL,
        /// because a push cannot silently do nothing.
        /// </summary>
        public void PushDesign(ServerConnectionData serverConnection, ProjectData project, RepositoryDomain domain, string comment, Stream design)
        {
            CheckVaultCollaborationSupport(serverConnection);

            if (string.IsNullOrEmpty(serverConnection.McadCollaborationServiceUrl))
            {
                throw new Exception("Unable to discover MCAD Collaboration Service on Vault. Please make sure you are using a supported Vault version.");
            }

            var indx = serverConnection.McadCollaborationServiceUrl.TrimEnd('/').LastIndexOf('/');
            string url = serverConnection.McadCollaborationServiceUrl.Substring(0, indx) + "/Push";

            // The project ID and the domain are inserted without escaping; only the free-text
            // comment passes through EscapeJsonString.
            var metadatajson = "{" +
                $@"""ProjectID"" : ""{project.ID}""," +
                $@"""Domain"" : ""{((domain == RepositoryDomain.ECAD) ? _ecadDomain : _mcadDomain)}""," +
                $@"""Comment"" : ""{EscapeJsonString(comment)}""," +
                @"}";

            using (var client = new HttpClient())
            {
                using (var content = new MultipartFormDataContent())
                {
                    // The session goes in as a header on the multipart content itself, not on the
                    // HttpClient.
                    content.Headers.Add("SessionID", serverConnection.SessionID);
                    content.Add(new StringContent(metadatajson, Encoding.UTF8, "application/json"), "metadata.json", "metadata.json");
                    // The design stream is read from its current position, and disposing the
                    // multipart content also disposes this StreamContent and the caller's stream
                    // with it.
                    content.Add(new StreamContent(design), "DesignFile", "DesignFile.xml");

                    // Blocks on Result until the post completes; any non-success status becomes an
                    // exception that carries the response's text.
                    var response = client.PostAsync(url, content);
                    if (!response.Result.IsSuccessStatusCode)
                    {
                        throw new Exception("Push server error: " + response.Result.ToString());
                    }
                }
            }
        }

        /// <summary>
        /// Returns a folder only when the HRID filter matches exactly one; both zero and several
        /// matches give null.
        /// </summary>
        private VaultFolder GetVaultFolderByName(VaultClient vaultClient, string name)
        {
            var folders = vaultClient.GetFolders($"HRID = '{name}'", null);
            if (folders.Count == 1)
            {
                return folders[0];
            }

            return null;
        }

        /// <summary>
        /// Doubles single quotes so a value can sit inside a quoted filter literal, e.g. it's
        /// becomes it''s; null passes through.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            return value == null ? null : value.Replace("'", "''");
        }

        /// <summary>
        /// Builds one batched query for all models and maps each found HRID, ignoring case, to its
        /// most recently created revision; models with no item on the server have no entry.
        /// </summary>
        private Dictionary<string, VaultItemRevision> GetPreviousItemRevisions(VaultClient vaultClient, IEnumerable<Board3dBodyModelData> models)
        {
            // For models A and B, the filter becomes HRID in ('A', 'B'); the comma is skipped
            // after the last entry.
            StringBuilder filter = new StringBuilder("HRID in (");
            int index = 0;
            var modelCount = models.Count();
            foreach (var model in models)
            {
                filter.AppendFormat("'{0}'", EscapeFilterValue(model.ModelDisplayName));
                if (index < modelCount - 1)
                {
                    filter.Append(", ");
                }
                index++;
            }
            filter.Append(")");

            var items = vaultClient.GetItems(filter.ToString(), new VaultRequestOptions(VaultRequestOption.LatestRevisionOnly));
            // The case-insensitive keys make the later TryGetValue by ModelDisplayName match even
            // when the server's HRID differs only in letter case.
            Dictionary<string, VaultItemRevision> result = new Dictionary<string, VaultItemRevision>(StringComparer.OrdinalIgnoreCase);
            foreach (var item in items)
            {
                // Ordering by CreatedAt and taking the last gives the newest revision even if the
                // server returns revisions out of order.
                result.Add(item.HRID, item.Revisions.OrderBy(x => x.CreatedAt).Last());
            }

            return result;
        }

        /// <summary>
        /// Returns the GUID of the folder, creating it under the fixed GUID when the name lookup
        /// does not find exactly one match.
        /// </summary>
        public string Ensure3dModelsVaultFolderIsCreated(ServerConnectionData serverConnection)
        {
            VaultClient vaultClient = new VaultClient(serverConnection.VaultServiceUrl) { SessionID = serverConnection.SessionID };
            var folder = GetVaultFolderByName(vaultClient, "Mechatronic 3D Models");
            if (folder == null)
            {
                folder = new VaultFolder("Mechatronic 3D Models", "D303C308-11E5-4715-99D7-63E35EC6FC7C", true);
                vaultClient.AddFolder(folder);
            }
            return folder.GUID;
        }

        public void Push3dBodyModels(ServerConnectionData serverConnection, IEnumerable<Board3dBodyModelData> models)
        {
            // An empty input returns before any server contact, so the support check and folder
            // creation are not reached.
            if (models.Count() == 0)
            {
                return;
            }

            CheckVaultCollaborationSupport(serverConnection);

            VaultClient vaultClient = new VaultClient(serverConnection.VaultServiceUrl) { SessionID = serverConnection.SessionID };

            // Get latest revisions
            var previousRevisions = GetPreviousItemRevisions(vaultClient, models);

            // Retrieve Revision Naming Scheme and Lifecycle Definition
            var revisionNamingScheme = vaultClient.GetNamingSchemeByContentType("5BD1A559-DFAC-47AA-8F8F-3BCD7B78C628");
            // The naming scheme and the lifecycle definition are both looked up by the same
            // content-type identifier that new items are created with below.
            if (revisionNamingScheme == null)
            {
                throw new Exception("Cannot find a revision naming scheme for 3D Model content type.");
            }

            var lcd = vaultClient.GetLifeCycleDefinitionByContentType("5BD1A559-DFAC-47AA-8F8F-3BCD7B78C628");
            if (lcd == null)
            {
                throw new Exception("Cannot find a lifecycle definition for 3D Model content type.");
            }

            // Folder creation failures are rewrapped as a user-facing message, with the original
            // exception kept as the inner exception.
            string folderGuid;
            try
            {
                folderGuid = Ensure3dModelsVaultFolderIsCreated(serverConnection);
            }
            catch (Exception ex)
            {
                throw new InformationMessageException("Mechatronic 3D Models folder creation failed. Please login as admin user, or run activation wizard at the end of SolidWorks plugin installation.", ex);
            }

            // All adds and releases are collected in one command group and sent in a single
            // ExecuteScript call.
            var vaultScript = new VaultScript();
            var cg = vaultScript.AddCommandGroup("Release Model");
            int count = 0;

            // We copy the files to a temporary folder due to a SolidWorks bug that prevents us from reading the file
            // if we only open the file for read-only
            string tempFolderPath = System.IO.Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
            // Each model is copied here under a fresh GUID name, so models with the same file name
            // cannot collide.
            System.IO.Directory.CreateDirectory(tempFolderPath);

            try
            {
                foreach (var model in models)
                {
                    var revision = new VaultItemRevision(false);
                    revision.GUID = Utils.GenerateGuid();
                    // The comment field stores the file hash, which is the value the next push
                    // compares to decide whether a model changed.
                    revision.Comment = model.ModelFileHash;
                    model.ModelIdOnServer = revision.GUID;

                    VaultItemRevision prevRevision;
                    // A model whose latest revision already carries the same hash keeps that
                    // revision's GUID and adds no commands; otherwise it gets a new revision, or a
                    // new item when none exists.
                    if (previousRevisions.TryGetValue(model.ModelDisplayName, out prevRevision))
                    {
                        if (prevRevision.Comment == revision.Comment)
                        {
                            model.ModelIdOnServer = prevRevision.GUID;
                            // No need to update this model
                            continue;
                        }
                        // The next revision ID comes from the naming scheme applied to the
                        // previous revision, and the revision joins the existing item.
                        revision.SetNextRevisionID(revisionNamingScheme, prevRevision);
                        revision.ItemGUID = prevRevision.ItemGUID;
                        var revisionCommand = cg.CreateCommandAddRevision();
                        revisionCommand.AddRevision(revision);
                    }
                    else
                    {
                        // New items start at the scheme's initial revision ID, and the item is
                        // created in the models folder with the lifecycle looked up above.
                        revision.InitRevisionID(revisionNamingScheme);

                        var itemCommand = cg.CreateCommandAddItem();
                        var item = new VaultItem(
                            model.ModelDisplayName,
                            "5BD1A559-DFAC-47AA-8F8F-3BCD7B78C628",
                            folderGuid,
                            lcd.GUID,
                            revisionNamingScheme.GUID,
                            false)
                        {
                            GUID = Utils.GenerateGuid()
                        };

                        // Add the revision explictly so that we can update the remote Model IDs in the circuit board
                        item.Revisions.Add(revision);
                        itemCommand.AddItem(item);
                    }

                    // Counts only models that added commands, because unchanged ones left the loop
                    // through continue.
                    count++;

                    // Each changed model, new or revised, gets a release command pointing at its
                    // temp copy, not the original path.
                    var checkinCommand = cg.CreateCommandReleaseItemRevision();
                    var newFileName = System.IO.Path.Combine(tempFolderPath, Guid.NewGuid().ToString("N"));
                    File.Copy(model.ModelFilePath, newFileName);
                    checkinCommand.AddReleaseItem(revision, new VaultItemRevisionLinkList(), newFileName, ""); // 3D Model content type does not require an additional form
                }

                // When every model is unchanged the script is empty and is not sent.
                if (count > 0)
                {
                    vaultClient.ExecuteScript(vaultScript);
                }
            }
            finally
            {
                // Cleanup errors are swallowed so they cannot replace an exception thrown by the
                // upload.
                try
                {
                    IoUtilities.DeleteFolderAndItsContents(tempFolderPath);
                }
                catch
                {
                }
            }
        }

        /// <summary>
        /// Combines folder and file name and throws when the result resolves outside the folder.
        /// For example, folder C:\models with ..\x.step resolves to C:\x.step, which fails the
        /// check.
        /// </summary>
        private static string CombineWithinFolder(string folder, string fileName)
        {
            var combined = Path.Combine(folder, fileName);
            // The trailing separator keeps a sibling such as C:\models2 from matching the prefix
            // C:\models; an empty folder means the current directory.
            var folderFull = Path.GetFullPath(string.IsNullOrEmpty(folder) ? "." : folder)
                .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            if (!Path.GetFullPath(combined).StartsWith(folderFull, StringComparison.OrdinalIgnoreCase))
            {
                throw new InvalidDataException("Model file name resolves outside the target folder: " + fileName);
            }
            return combined;
        }

        /// <summary>
        /// The checksum name passes through the same containment check as the model path itself.
        /// </summary>
        private string GetChecksumFileName(string targetFolder, string modelDisplayName)
        {
            return CombineWithinFolder(targetFolder, modelDisplayName + ChecksumFileExtension);
        }

        /// <summary>
        /// Returns null when no checksum file exists, which the download logic treats as needing a
        /// download.
        /// </summary>
        private string GetStoredModelHash(string targetFolder, string modelDisplayName)
        {
            var checksumFilename = GetChecksumFileName(targetFolder, modelDisplayName);
            if (!File.Exists(checksumFilename))
            {
                return null;
            }
            return File.ReadAllText(checksumFilename);
        }

        /// <summary>
        /// Overwrites any earlier checksum for the same model.
        /// </summary>
        private void StoreModelHash(string targetFolder, string modelDisplayName, string hash)
        {
            var checksumFilename = GetChecksumFileName(targetFolder, modelDisplayName);
            File.WriteAllText(checksumFilename, hash);
        }

        /// <summary>
        /// Downloads a model only when its local copy is missing or its stored hash differs, and
        /// always points ModelFilePath at the local path.
        /// </summary>
        public void DownloadMissing3dBodyModels(ServerConnectionData serverConnection, Board3dBodyModelData[] models, string targetFolder)
        {
            if (models.Length == 0)
            {
                return;
            }

            CheckVaultCollaborationSupport(serverConnection);

            VaultClient vaultClient = new VaultClient(serverConnection.VaultServiceUrl) { SessionID = serverConnection.SessionID };

            // The returned URLs are matched to models by index, so URL i belongs to models[i].
            List<string> urls = vaultClient.GetItemRevisionDownloadUrls(models.Select(x => x.ModelIdOnServer).ToList());
            for (int i = 0; i < urls.Count; i++)
            {
                try
                {
                    var model = models[i];
                    var url = urls[i];
                    int retryCount = 0;

                    var localPath = CombineWithinFolder(targetFolder, model.ModelDisplayName + model.ModelFileExtension);
                    var storedModelHash = GetStoredModelHash(targetFolder, model.ModelDisplayName);
                    // A download happens when the file is missing, the checksum file is missing,
                    // or the stored hash differs from the model's current hash.
                    if (!File.Exists(localPath) || storedModelHash == null || storedModelHash != model.ModelFileHash)
                    {
                        // Allows up to four attempts: failures one to three raise retryCount to 3
                        // and retry, and the fourth failure makes it 4, which rethrows.
                        while (true)
                        {
                            try
                            {
                                using (var wc = new System.Net.WebClient())
                                {
                                    wc.DownloadFile(url, localPath);
                                };
                                break;
                            }
                            catch
                            {
                                retryCount++;
                                if (retryCount > 3)
                                {
                                    throw;
                                }
                            }
                        }

                        // The hash is written only after a successful download, so an interrupted
                        // download leaves no matching checksum and is retried on the next call.
                        StoreModelHash(targetFolder, model.ModelDisplayName, model.ModelFileHash);
                    }

                    // Set even when no download was needed, so callers receive the cached file's
                    // path.
                    model.ModelFilePath = localPath;
                }
                catch (Exception ex)
                {
                    // Any failure for one model stops the loop and is rewrapped as a user-facing
                    // message, with the cause kept as the inner exception.
                    throw new InformationMessageException("Exception while Download Missing 3dBody Model: " + models[i].ModelFilePath, ex);
                }
            }
        }      
    }
}

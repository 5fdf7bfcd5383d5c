namespace Melnotro.CollaborationPanel.Business.DataSources
{
    using System;
    using System.Collections.Concurrent;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.IO;
    using System.Threading.Tasks;
    using Melnotro.CollaborationPanel.Common;
    using Melnotro.CollaborationPanel.Common.Model;
    using Melnotro.Sdk.DxpAppServer;
    using System.Windows.Media.Imaging;
    using Melnotro.Sdk.DxpAppServer.IDSServiceProxy;
    using System.Linq;
    using System.Windows.Media;

    /// <summary>
    /// Extracts and provides access to specified user information.
    /// </summary>
    [Export(typeof(IUserManagerService))]
    internal class UserManagerService : IUserManagerService
    {
        /// <summary>
        /// Represents server connection service.
        /// </summary>
        private readonly IServerConnectionService serverConnection;

        /// <summary>
        /// Stores loaded user profile data.
        /// </summary>
        private readonly ConcurrentDictionary<string, UserProfileData> users = new ConcurrentDictionary<string, UserProfileData>();

        /// <summary>
        /// Cached groups by name.
        /// Using relatively slow timeout because organisation structure doesn't change so often.
        /// </summary>
        private CacheWithLifeTime<Group> groupsByName = new CacheWithLifeTime<Group>(300);

        /// <summary>
        /// Cached explicitly shared with users for project.
        /// </summary>
        private CacheWithLifeTime<string[]> projectSharingExplicitUsers = new CacheWithLifeTime<string[]>(300);

        /// <summary>
        /// Initializes a new instance of the <see cref="UserManagerService"/> class.
        /// </summary>
        /// <param name="serverConnection">Server connection service.</param>
        [ImportingConstructor]
        public UserManagerService(IServerConnectionService serverConnection)
        {
            this.serverConnection = serverConnection;
        }

        /// <inheritdoc/>
        public Task LoadUsersByGuids(string[] userIds)
        {
            // Fills the shared cache on a pool thread; the returned task completes even when
            // loading fails, because errors are swallowed inside.
            return Task.Run(() => this.GetUserProfilesByGuid(userIds));
        }

        /// <inheritdoc/>
        public UserProfileData GetUserProfileDataByGuid(string userGuid)
        {
            // is user with userGuid in cache? - return it
            if (this.users.TryGetValue(userGuid, out UserProfileData result))
            {
                // Cached profiles never expire, unlike the group and sharing caches.
                return result;
            }

            // load from the identity service
            if (this.GetUserProfilesByGuid(new string[] { userGuid }).TryGetValue(userGuid, out result))
            {
                return result;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Gets user profile data by an array of identificators.
        /// </summary>
        /// <param name="userIds">An array of user identificators.</param>
        /// <returns>User profile data.</returns>
        private ConcurrentDictionary<string, UserProfileData> GetUserProfilesByGuid(string[] userIds)
        {
            var usersToLoad = new List<string>();
            foreach (var userGuid in userIds)
            {
                // Checking Keys takes a snapshot of the keys on every iteration; with a
                // ConcurrentDictionary, another thread may add the same user in the meantime, and
                // the later write simply replaces the earlier one.
                bool isUserExists = this.users.Keys.Contains(userGuid);
                if (!isUserExists)
                {
                    usersToLoad.Add(userGuid);
                }
            }

            if (usersToLoad.Count == 0)
            {
                // Returns the live shared cache rather than a copy, so callers see entries added
                // later by other threads.
                return this.users;
            }

            var idsClient = new IDSClient(this.serverConnection.ServerConnectionInfo.IdentityServiceUrl)
            {
                SessionID = this.serverConnection.ServerConnectionInfo.SessionId
            };

            try
            {
                string nullStr = null;

                string nextPage = null;
                // One batched query loads every missing user; ids the service does not return are
                // not cached and are queried again next time.
                var idsUsers = idsClient.QueryUsers(
                    usersToLoad.ToArray(),
                    nullStr,
                    nullStr,
                    nullStr,
                    nullStr,
                    false,
                    0,
                    ref nextPage);
                foreach (var idsUser in idsUsers.Records)
                {
                    // The picture loader is passed as a delegate, so the image is only fetched
                    // when the profile asks for it.
                    this.users[idsUser.UserId] = new UserProfileData(idsUser, this.GetUserImageByGuid);
                }
            }
            catch (Exception)
            {
                // Users that could not be loaded are skipped.
            }

            return this.users;
        }

        /// <summary>
        /// Gets the user profile image by specified identifier.
        /// </summary>
        /// <param name="user">User data.</param>
        /// <returns>User profile image as ImageSource.</returns>
        private ImageSource GetUserImageByGuid(IDSUser user)
        {
            try
            {
                if (string.IsNullOrEmpty(user.ProfilePictureName))
                {
                    return null;
                }

                // The picture download sets no SessionID, unlike the other identity calls in this
                // class.
                var idsClient = new IDSClient(this.serverConnection.ServerConnectionInfo.IdentityServiceUrl);
                var imageStream = idsClient.DowloadUserProfilePicture(user, Sdk.DxpAppServer.Ids.Enums.UserPictureSize.Standard);

                using (var memoryStream = new MemoryStream(imageStream))
                {
                    // OnLoad decodes the whole image before the stream is disposed; with lazy
                    // caching the bitmap would read from a closed stream.
                    return BitmapFrame.Create(memoryStream, BitmapCreateOptions.None, BitmapCacheOption.OnLoad);
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <inheritdoc/>
        public Task<IDSUser[]> GetOrganizationUsersAsync()
        {
            return Task.Run(() => this.GetOrganizationUsers());
        }

        /// <inheritdoc/>
        public IDSUser GetUserById(string userId)
        {
            try
            {
                var idsClient = new IDSClient(this.serverConnection.ServerConnectionInfo.IdentityServiceUrl)
                {
                    SessionID = this.serverConnection.ServerConnectionInfo.SessionId
                };
                return idsClient.QueryFullUserDetails(userId);
            }
            catch
            {
                return null;
            }
        }

        /// <inheritdoc/>
        public IDSUser GetCurrentUserInfo()
        {
            try
            {
                var idsClient = new IDSClient(this.serverConnection.ServerConnectionInfo.IdentityServiceUrl)
                {
                    SessionID = this.serverConnection.ServerConnectionInfo.SessionId
                };
                return idsClient.GetUserInfo(this.serverConnection.ServerConnectionInfo.SessionId);
            }
            catch
            {
                return null;
            }
        }

        /// <inheritdoc/>
        public IDSUser GetUserByName(string userName)
        {
            try
            {
                var idsClient = new IDSClient(this.serverConnection.ServerConnectionInfo.IdentityServiceUrl)
                {
                    SessionID = this.serverConnection.ServerConnectionInfo.SessionId
                };
                IDS_User idsUserFromList = idsClient.GetUserByName(userName);
                if (idsUserFromList == null)
                {
                    return null;
                }

                return idsClient.QueryFullUserDetails(idsUserFromList.UserId);
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <inheritdoc/>
        public Group GetGroupByName(string groupName)
        {
            // A null result, from a missing group or a failed call, is cached too, so the lookup
            // is not retried for 300 seconds.
            var group = this.groupsByName.GetData(groupName, delegate()
            {
                try
                {
                    var idsClient = new IDSClient(this.serverConnection.ServerConnectionInfo.IdentityServiceUrl)
                    {
                        SessionID = this.serverConnection.ServerConnectionInfo.SessionId
                    };
                    // The group name is inserted into the quoted filter unescaped, so a name
                    // containing a double quote changes the query.
                    var idsGroups = idsClient.GetGroups($"@NAME=\"{groupName}\"", string.Empty, 1, 0, true);
                    return idsGroups.Items.Any() ? idsGroups.Items.First() : null;
                }
                catch (Exception)
                {
                    return null;
                }
            });

            return group;
        }

        /// <inheritdoc/>
        public string[] GetProjectSharingGroups(string projectGuid)
        {
            // Not cached, so every call queries the vault.
            return this.GetProjectSharings(projectGuid).Where(i => i.GetTrusteeType() == (int)ProjectSharingType.Role).Select(s => s.GetTrusteeGUID()).ToArray();
        }

        /// <summary>
        /// Invalidate cash.
        /// </summary>
        /// <remarks>
        /// It should be called when the project was (re)opened in ECAD.
        /// </remarks>
        public void ClearProjectSharingExplicitUsersCache()
        {
            this.projectSharingExplicitUsers.Invalidate();
        }

        /// <inheritdoc/>
        public string[] GetProjectSharingExplicitUsers(string projectGuid)
        {
            if (string.IsNullOrEmpty(projectGuid))
            {
                // An empty array keeps empty ids out of the cache and off the server.
                return new string[0];
            }

            return this.projectSharingExplicitUsers.GetData(projectGuid, delegate()
            {
                return this.GetProjectSharings(projectGuid).Where(i => i.GetTrusteeType() == (int)ProjectSharingType.User).Select(s => s.GetTrusteeGUID()).ToArray();
            });
        }

        /// <summary>
        /// Gets the project sharing.
        /// </summary>
        /// <param name="projectGuid">The project unique id.</param>
        /// <returns>Set of strings</returns>
        private IEnumerable<DXP.IEDMS_ManagedProjectSharing> GetProjectSharings(string projectGuid)
        {
            var serverMgr = EDP.Utils.GetDXPServerManager();
            var ev = serverMgr.Internal_GetEnterpriseVault() as DXP.IEDMS_Vault;
            if (ev == null)
            {
                yield break;
            }

            var projectSharings = DXP.IEDMS_VaultHelper.CreateInterfaceList(ev);
            var projectService = serverMgr.Internal_GetProjectsService() as DXP.IEDMS_ManagedProjectsService;
            string errorStr;
            // A failed sharing query yields an empty sequence; the error text is discarded, and
            // the empty result is cached like any other.
            if (!projectService.GetProjectSharing(projectGuid, projectSharings, out errorStr))
            {
                yield break;
            }

            int count = projectSharings.GetCount();
            for (int i = 0; i < count; i++)
            {
                var est = projectSharings.Get(i) as DXP.IEDMS_ManagedProjectSharing;
                yield return est;
            }
        }

        /// <summary>
        /// Gets users list of group organization.
        /// </summary>
        /// <returns>An array of users.</returns>
        private IDSUser[] GetOrganizationUsers()
        {
            try
            {
                var idsClient = new IDSClient(this.serverConnection.ServerConnectionInfo.IdentityServiceUrl)
                {
                    SessionID = this.serverConnection.ServerConnectionInfo.SessionId
                };

                // Throws if the current user is not found; the catch below turns any failure into
                // an empty array.
                var company = idsClient.GetUserById(this.serverConnection.ServerConnectionInfo.CurrentUserId).Organisation;

                return idsClient.GetAllUsers(company).ToArray();
            }
            catch (Exception)
            {
                return new IDSUser[0];
            }
        }

        /// <summary>
        /// Defines cache across some time.
        /// </summary>
        public class CacheWithLifeTime<T>
            where T : class
        {
            /// <summary>
            /// Cache lifetime in seconds.
            /// </summary>
            private int lifeTimeSeconds;

            /// <summary>
            /// Cache itself.
            /// </summary>
            private Dictionary<string, T> cacheContent = new Dictionary<string, T>();

            /// <summary>
            /// When content was received.
            /// </summary>
            private Dictionary<string, DateTime> cacheContentReceived = new Dictionary<string, DateTime>();

            /// <summary>
            /// Initializes a new instance of the <see cref="CacheWithLifeTime{T}"/> class.
            /// </summary>
            /// <param name="lifeTimeSeconds">Cache lifetime in seconds.</param>
            public CacheWithLifeTime(int lifeTimeSeconds)
            {
                this.lifeTimeSeconds = lifeTimeSeconds;
            }

            /// <summary>
            /// Gets new data based on key.
            /// </summary>
            /// <param name="key">The cache key.</param>
            /// <param name="receiveData">The data receiver (in case when key is outdated data is needed).</param>
            /// <returns>The cache data.</returns>
            public T GetData(string key, Func<T> receiveData)
            {
                // is the key actuall?
                if (this.cacheContentReceived.TryGetValue(key, out DateTime dateReceived))
                {
                    // should the cache key be cleaned
                    if ((DateTime.Now - dateReceived).TotalSeconds < this.lifeTimeSeconds)
                    {
                        // The Dictionary is not synchronized, so concurrent callers can race; an
                        // entry younger than the lifetime is returned as stored, even when that is
                        // null.
                        return this.cacheContent[key];
                    }
                }

                // not in cache, or should be invalidated
                var val = receiveData();
                this.cacheContent[key] = val;
                // The timestamp is taken after loading, so a slow load does not shorten the
                // entry's life.
                this.cacheContentReceived[key] = DateTime.Now;

                return val;
            }

            /// <summary>
            /// Invalidated local cach.
            /// </summary>
            public void Invalidate()
            {
                this.cacheContent.Clear();
                this.cacheContentReceived.Clear();
            }
        }

        /// <summary>
        /// Represents types of sharings.
        /// </summary>
        public enum ProjectSharingType
        {
            /// <summary>
            /// Public(enum value 0).
            /// </summary>
            Public = 0,

            /// <summary>
            /// User(enum value 1).
            /// </summary>
            User = 1,

            /// <summary>
            /// Role(enum value 2).
            /// </summary>
            Role = 2,
        }
    }
}

/*
 * Caches identity service user records by id and fetches missing ones using the current
 * connection's identity URL and Vault session. A single lookup fetches synchronously on a miss,
 * while LoadUsersByGuidsAsync fetches a batch on a pool thread. Both paths go through
 * AddNonExistedUsers and Add, which share the locked dictionary.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.IO;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Sdk.DxpAppServer;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    /// <summary>
    /// Read-only view over one user record; its properties read through to the wrapped IDSUser.
    /// </summary>
    public class UserData
    {
        private readonly IDSUser user;
        private readonly Func<IDSUser, object> getUserImageData;

        public UserData(IDSUser user, Func<IDSUser, object> userImageReader)
        {
            this.user = user;
            getUserImageData = userImageReader;
        }

        public string UserId { get { return user.UserId; } }

        /// <summary>
        /// Null name parts become empty strings, e.g. only FirstName "Ann" gives "Ann ".
        /// </summary>
        public string FullName { get { return user.FirstName + " " + user.LastName; } }

        /// <summary>
        /// Calls the reader on every access, so each read downloads the picture again instead of
        /// reusing an earlier result.
        /// </summary>
        public object UserImageData { get { return getUserImageData(user); } }

        public string Email { get { return user.Email; } }

        public IDSUser Data { get { return user; } }
    }

    [Export(typeof(UserInfoService))]
    public class UserInfoService
    {
        private readonly IPluginServerConnectionService serverConnection;
        /// <summary>
        /// Keyed by user id. Plain Dictionary guarded by locking on itself, since
        /// LoadUsersByGuidsAsync fills it from a pool thread.
        /// </summary>
        private readonly Dictionary<string, UserData> users = new Dictionary<string, UserData>();

        [ImportingConstructor]
        public UserInfoService(IPluginServerConnectionService serverConnection)
        {
            this.serverConnection = serverConnection;
        }

        public UserData GetUserProfileDataByGuid(string userGuid)
        {
            UserData userInfo = FindUserInfo(userGuid);
            if (userInfo != null)
                return userInfo;
            // On a miss the id is fetched and the cache is read again; null is returned when the
            // server sends no record for that id.
            AddNonExistedUsers(serverConnection.Connection, new[] { userGuid });
            return FindUserInfo(userGuid);
        }

        public System.Threading.Tasks.Task LoadUsersByGuidsAsync(string[] userIds)
        {
            return System.Threading.Tasks.Task.Run(() => AddNonExistedUsers(serverConnection.Connection, userIds));
        }

        public bool IsExists(string userId)
        {
            lock (users)
                return users.ContainsKey(userId);
        }

        private void Add(IDSUser userInfo)
        {
            if (userInfo == null)
                return;
            lock (users)
            {
                // The first record for an id wins; this also absorbs races where two fetches both
                // saw the id as absent.
                if (users.ContainsKey(userInfo.UserId))
                    return;

                users.Add(userInfo.UserId,  new UserData(userInfo, GetUserImageDataByGuid));
            }
        }

        private UserData FindUserInfo(string userId)
        {
              UserData userInfo = null;
            lock (users)
                return users.TryGetValue(userId, out userInfo) ? userInfo : null;
        }

        public string GetUserName(string userId)
        {
            UserData userInfo = FindUserInfo(userId);
            if (userInfo == null)
                return "<Unknown user name>";

            // When the account name is just the email address, the first and last name are shown
            // instead.
            return userInfo.Data.UserName.Equals(userInfo.Data.Email) ?
                   string.Format("{0} {1}", userInfo.Data.FirstName, userInfo.Data.LastName) :
                   userInfo.Data.UserName;
        }

        public void AddNonExistedUsers(ServerConnectionData connection, string[] userIdList)
        {
            if (userIdList == null)
                return;

            // Null or empty ids and already cached ids are dropped; the query is deferred, so Any
            // and ToArray each re-check the cache.
            var notExistsId = userIdList.Where(x => !string.IsNullOrEmpty(x) && !IsExists(x));
            if (!notExistsId.Any())
                return;

            using(var ids = new IDSClient(connection.IdentityServiceUrl) { SessionID = connection.VaultSessionID})
            {
                string lastScrollID = null;
                // One query is sent with all remaining ids, a null scroll id and offset zero; each
                // record in its response is added.
                var userQuery = ids.QueryUsers(notExistsId.ToArray(), null, null, null, null, false, 0, ref lastScrollID);  
                if (userQuery == null)
                    return;
                foreach(IDSUser userInfo in userQuery.Records)
                    Add(userInfo);
            }
        }

        private object GetUserImageDataByGuid(IDSUser user)
        {
            try
            {
                // A user without a picture name returns null without contacting the server.
                if (string.IsNullOrEmpty(user.ProfilePictureName))
                    return null;
                
                var buffer = new IDSClient(serverConnection.Connection.IdentityServiceUrl)
                .DowloadUserProfilePicture(user, IDSClient.UserPictureSize.UserImage_Normal);
                var memory = new MemoryStream(buffer);

                return memory;
            }
            catch (Exception)
            {
                // Any failure while downloading is reported as null, the same as having no
                // picture.
                return null;
            }
        }
    }
}

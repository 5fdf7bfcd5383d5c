/*
 * Caches user profile records in a dictionary keyed by user id and fills it on demand from an
 * identity service. A lookup that misses the cache calls AddNonExistedUsers. That method queries
 * the vault service for the missing ids and stores each record. It then queries the live service
 * for the global user GUIDs on those records that are not yet cached. Every read and write of the
 * dictionary takes a lock on it, so the synchronous lookup and the pool-thread batch load can
 * share it. Each stored record gets GetUserImageDataByGuid as the callback that fetches its
 * profile picture.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Sdk.DxpAppServer;
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Threading.Tasks;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    [Export(typeof(UserInfoService))]
    public class UserInfoService
    {
        private readonly IPluginServerConnectionService serverConnection;
        private readonly IErrorHandlingService errorHandling;
        /// <summary>
        /// Keys are the UserId each record arrived with; lookups either compare them
        /// case-insensitively or try the upper and lower case forms.
        /// </summary>
        private readonly Dictionary<string, UserData> users = new Dictionary<string, UserData>();

        [ImportingConstructor]
        public UserInfoService(IPluginServerConnectionService serverConnection, IErrorHandlingService errorHandling)
        {
            this.serverConnection = serverConnection;
            this.errorHandling = errorHandling;
        }

        public UserData GetUserProfileDataByGuid(string userGuid)
        {
            UserData userInfo = FindUserInfo(userGuid);
            if (userInfo != null)
                return userInfo;

            // A miss starts a server query for this single id; the second lookup returns null if
            // the server has no record for it.
            AddNonExistedUsers(serverConnection.Connection, new string[] { userGuid });
            return FindUserInfo(userGuid);
        }

        public Task LoadUsersByGuidsAsync(string[] userIds)
        {
            // The load runs on a pool thread; the cache is locked on each read and write.
            return Task.Run(() => AddNonExistedUsers(serverConnection.Connection, userIds));
        }

        public bool IsExists(string userId)
        {
            if (string.IsNullOrEmpty(userId))
                return false;

            lock (users)
                return users.Keys.Any(key => key.Equals(userId, StringComparison.InvariantCultureIgnoreCase));
        }

        void Add(IDSUser userInfo)
        {
            if (userInfo == null)
                return;
            lock (users)
            {
                // This call already holds the lock; Monitor locks are re-entrant on the same
                // thread, so it does not block. The check keeps Dictionary.Add from throwing on a
                // duplicate id, including one that differs only by case.
                if (IsExists(userInfo.UserId))
                    return;
                users.Add(userInfo.UserId, new UserData(userInfo, GetUserImageDataByGuid));
            }
        }

        private UserData FindUserInfo(string userId)
        {
            if (string.IsNullOrEmpty(userId))
                return null;

            lock (users)
            {
                // Tries the upper then the lower case form of the id; for "aB1" that is "AB1",
                // then "ab1".
                if (users.TryGetValue(userId.ToUpper(), out UserData data))
                    return data;

                if (users.TryGetValue(userId.ToLower(), out data))
                    return data;
            }

            errorHandling.Logger.Error($"Cannot find user {userId}");
            return null;
        }

        public string GetUserName(string userId)
        {
            UserData user = FindUserInfo(userId);
            // When the user name equals the email address, the first and last names are shown
            // instead; a user not in the cache gets a placeholder string.
            return user != null ? user.Data.UserName.Equals(user.Data.Email) 
                ? $"{user.Data.FirstName} {user.Data.LastName}"
                : user.Data.UserName : @"<Unknown user name>";
        }

        public void AddNonExistedUsers(ServerConnectionData connection, string[] userIdList)
        {
            if (userIdList == null)
                return;

            if (connection == null)
                return;

            // The query is lazy, so IsExists runs again each time the sequence is enumerated, once
            // by Any and again by ToArray.
            IEnumerable<string> nonExistedUsers = userIdList.Where(x => !string.IsNullOrEmpty(x) && !IsExists(x));
            if (!nonExistedUsers.Any())
                return;

            using (IDSClient vault = new IDSClient(connection.IdentityServiceUrl) { SessionID = connection.VaultSessionID })
            {
                string searchSession = null;
                // Page size 0 and a null search session are passed; the session value returned by
                // ref is reset before the second query.
                IDSQueryUsers result = vault.QueryUsers(nonExistedUsers.ToArray(), userID: null, userGUID: null, firstname: null, lastname: null, activeUsersOnly: false, pageSize: 0, searchSession: ref searchSession);
                if (result == null || !result.Records.Any())
                    return;

                HashSet<string> remainingUsers = new HashSet<string>();
                foreach (IDSUser user in result.Records)
                {
                    Add(user);
                    string globalUserGuid = user.GlobalUserGuid;
                    // Collects the global GUIDs from the vault results that are still uncached;
                    // the HashSet keeps each one only once.
                    if (!string.IsNullOrEmpty(globalUserGuid) && !IsExists(globalUserGuid) && !remainingUsers.Contains(globalUserGuid))
                        remainingUsers.Add(globalUserGuid);
                }

                if (remainingUsers.Any())
                {
                    // Global records come from the live service, which uses its own session id.
                    using (IDSClient live = new IDSClient(connection.LiveServiceUrl) { SessionID = connection.LiveSessionID })
                    {
                        searchSession = null;
                        IDSQueryUsers globalResult = live.QueryUsers(remainingUsers.ToArray(), userID: null, userGUID: null, firstname: null, lastname: null, activeUsersOnly: false, pageSize: 0, searchSession: ref searchSession);
                        if (globalResult == null || !globalResult.Records.Any())
                            return;

                        foreach (IDSUser user in globalResult.Records)
                        {
                            Add(user);
                        }
                    }
                }
            }
        }

        private object GetUserImageDataByGuid(IDSUser user)
        {
            try
            {
                IDSUser responseUser = user;
                string serviceUrl = serverConnection.Connection.IdentityServiceUrl;

                // A record with no picture name falls back to the cached record under its global
                // GUID, downloaded from the live service URL.
                if (string.IsNullOrEmpty(user.ProfilePictureName))
                {
                    string userGuid = user.GlobalUserGuid;
                    if (string.IsNullOrEmpty(userGuid) || !IsExists(userGuid))
                        return null;

                    responseUser = FindUserInfo(userGuid)?.Data;
                    serviceUrl = serverConnection.Connection.LiveServiceUrl;
                    if (string.IsNullOrEmpty(responseUser.ProfilePictureName))
                        return null;
                }

                IDSClient client = new IDSClient(serviceUrl);
                byte[] imageByteArray = client.DowloadUserProfilePicture(responseUser, Melnotro.Sdk.DxpAppServer.Ids.Enums.UserPictureSize.UserPictureSize_Small);
                // Returns the picture bytes as a stream; any exception during the lookup or the
                // download yields null.
                return new System.IO.MemoryStream(imageByteArray);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}

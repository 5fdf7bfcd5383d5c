using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Internal.IDSSAMLService.Interfaces;
using System.ServiceModel;
using Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy;
using AFSSDK.Extensions;

namespace Melnotro.AFSSDK.Internal.IDSSAMLService
{
    /// <summary>
    /// Each call builds a fresh proxy through CreateProxyClient and disposes it via UsingAsync, so
    /// an instance keeps no channel open; only the URL and session ID persist between calls.
    /// </summary>
    public class IDSSAMLClient : IIdsSamlClient
    {
        #region Private Members

        Uri serviceURL;
        /// <summary>
        /// Every request sends this value as its session; it starts empty, so callers must set
        /// SessionID before use, as IdsSamlSystemClient does.
        /// </summary>
        string sessionId = string.Empty;

        /// <summary>
        /// Sent as the API version argument on every service call from this class.
        /// </summary>
        private static string APIVersion = "2.0";

        #endregion

        #region Public Properties

        public Uri ServiceURL => serviceURL;

        public string SessionID
        {
            get
            {
                return sessionId;
            }
            set
            {
                sessionId = value;
            }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serivceURL"></param>
        public IDSSAMLClient(System.Uri serivceURL)
        {
            Initialize(serivceURL);
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="serivceURL"></param>
        public IDSSAMLClient(string serivceURL)
        {
            // Throws UriFormatException on a malformed string and ArgumentNullException on null,
            // before any call is made.
            Initialize(new Uri(serivceURL));
        }

        #endregion

        #region Public Methods

        public virtual async Task<IDS_SAMLSettingResult> GetUserSAMLSettingsAsync(string settingsGUID, string partnerName)
        {
            var response = await CreateProxyClient().UsingAsync((x) =>
                x.GetUserSAMLSettingsAsync(APIVersion, SessionID, settingsGUID, partnerName));
            // A null response gives null rather than an exception.
            return response?.IDS_SettingsResult;
        }

        /// <summary>
        /// Gets the local service settings.
        /// </summary>
        /// <returns></returns>
        public virtual async Task<IDS_ServiceProviderConfiguration> GetLocalServiceSettingsAsync()
        {
            var resp = await CreateProxyClient().UsingAsync((x) => x.GetLocalServiceSettingsAsync(APIVersion, SessionID));
            return resp?.SPConfiguration;
        }

        /// <summary>
        /// Gets the local service certificates.
        /// </summary>
        /// <returns></returns>
        public virtual async Task<IDS_Certificate[]> GetLocalServiceCertificatesAsync()
        {
            var resp =  await CreateProxyClient().UsingAsync((x) => x.GetLocalServiceCertificatesAsync(APIVersion, SessionID));
            return resp?.Certificates;
        }

        /// <summary>
        /// Gets the SAML settings by account id.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <returns></returns>
        public virtual async Task<IDS_SAMLSetting> GetSAMLSettingsByAccountIdAsync(string accountId)
        {
            var resp =  await CreateProxyClient().UsingAsync((x) => x.GetSAMLSettingsByAccountIdAsync(APIVersion, SessionID, accountId));
            return resp?.Settings;
        }

        #region SCIM

        /// <summary>
        /// Gets the SCIM user by external id.
        /// </summary>
        /// <param name="externalId">The external id.</param>
        /// <param name="accountId">The account id.</param>
        /// <returns></returns>
        public virtual async Task<IDSSCIMUser> GetSCIMUserByExternalIdAsync(string externalId, string accountId)
        {
            var request = new GetSCIMUserByExternalIdRequest()
                {APIVersion = APIVersion, AccountID = accountId, SessionID = SessionID, ExternalId = externalId};
            var response = await CreateProxyClient().UsingAsync((c) => c.GetSCIMUserByExternalIdAsync(request));

            // Unlike GetSCIMUserByUserIdAsync, a null response is not guarded here and throws
            // NullReferenceException.
            if (response.UserDetails == null)
                return null;

            // The external ID is taken from the caller's argument, not from the response.
            return new IDSSCIMUser(response.UserDetails)
            {
                ExternalId = externalId
            };
        }

        /// <summary>
        /// Gets the SCIM user by userName.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <param name="accountId">The account id.</param>
        /// <returns></returns>
        public virtual async Task<IDSSCIMUser> GetSCIMUserByUserNameAsync(string userName, string accountId)
        {
            var request = new GetSCIMUserByUserNameRequest()
                {APIVersion = APIVersion, AccountID = accountId, SessionID = SessionID, UserName = userName};

            var response = await CreateProxyClient().UsingAsync((c) => c.GetSCIMUserByUserNameAsync(request));
            if (response.UserDetails == null)
                return null;

            // Here the external ID comes from the response, because the lookup was by user name.
            return new IDSSCIMUser(response.UserDetails)
            {
                ExternalId = response.ExternalID
            };
        }

        /// <summary>
        /// Gets the users.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        /// <returns>The IDSSCIMUser[].</returns>
        public virtual async Task<IDSSCIMUser[]> GetAllSCIMUsersByAccountIdAsync(string accountId)
        {
            // Throws if the response or its Users list is null; an account with no users needs an
            // empty list back.
            return (await CreateProxyClient().UsingAsync((c) => c.GetAllSCIMUsersByAccountIdAsync(APIVersion, SessionID, accountId))).Users.Select(u => new IDSSCIMUser(u)).ToArray();
        }

        /// <summary>
        /// Gets the SCIM user by user id.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <param name="accountId">The account id.</param>
        /// <returns></returns>
        public virtual async Task<IDSSCIMUser> GetSCIMUserByUserIdAsync(string userId, string accountId)
        {
            var request = new GetSCIMUserByUserIdRequest()
                {APIVersion = APIVersion, AccountID = accountId, SessionID = SessionID, UserId = userId};

            var response = await CreateProxyClient().UsingAsync((c) => c.GetSCIMUserByUserIdAsync(request));

            // Null-conditional so that a null response and a missing user both return null.
            IDS_User userDetails = response?.UserDetails;
            if (userDetails != null)
                return new IDSSCIMUser(userDetails) {ExternalId = response.ExternalID};
            else
                return null;
        }

        /// <summary>
        /// Adds the SCIM User.
        /// </summary>
        /// <param name="user">The User details.</param>
        /// <returns></returns>
        public virtual async Task<IDSSCIMUser> AddSCIMUserAsync(IDSSCIMUser user)
        {
            // A null SpaceIds list is treated as empty, so no space records are added.
            IEnumerable<string> spaceIds = user.SpaceIds ?? Enumerable.Empty<string>();
            // Mutates the caller's IDS_User before sending: space records are appended to
            // user.User.Spaces.Records, which must already be non-null.
            AddSpacesToUser(user.User, spaceIds);

            var response =
                await CreateProxyClient().UsingAsync((c) =>
                    c.AddSCIMUserAsync(APIVersion, SessionID, user.ExternalId, user.User));
            return new IDSSCIMUser(response.UserDetails) {ExternalId = user.ExternalId};
        }

        /// <summary>
        /// Activates the SCIM user.
        /// </summary>
        /// <param name="userId">User id.</param>
        /// <param name="accountId">The account id.</param>
        public virtual async Task ActivateSCIMUserAsync(string userId, string accountId)
        {
            await CreateProxyClient().UsingAsync((c) => c.ActivateSCIMUserAsync(APIVersion, SessionID, userId, accountId));
        }

        /// <summary>
        /// Updates the SCIM user.
        /// </summary>
        /// <param name="user">The user details.</param>
        /// <returns></returns>
        public virtual async Task<IDSSCIMUser> UpdateSCIMUserAsync(IDSSCIMUser user)
        {
            IEnumerable<string> spaceIds = user.SpaceIds ?? Enumerable.Empty<string>();
            // Appends rather than replaces, so calling this twice with the same IDSSCIMUser sends
            // each space twice.
            AddSpacesToUser(user.User, spaceIds);

            var response =
                await CreateProxyClient().UsingAsync((c) =>
                    c.UpdateSCIMUserAsync(APIVersion, SessionID, user.ExternalId, user.User));
            return new IDSSCIMUser(response.UserDetails) {ExternalId = user.ExternalId};
        }

        /// <summary>
        /// Adds spaces to user.
        /// </summary>
        /// <param name="user">The user.</param>
        /// <param name="spaceIds">The spaceids.</param>
        private void AddSpacesToUser(IDS_User user, IEnumerable<string> spaceIds)
        {
            foreach (string spaceId in spaceIds)
            {
                // Each space becomes its own parameter set holding one "SpaceId" entry; for
                // example two space IDs produce two records.
                var parameters = new IDS_Parameters {Records = new _IDS_ParameterList()};
                parameters.Records.Add(new IDS_Parameter{Name = "SpaceId", Value = spaceId});
                user.Spaces.Records.Add(parameters);
            }
        }

        /// <summary>
        /// Deletes the SCIM user.
        /// </summary>
        /// <param name="userId">User id.</param>
        /// <param name="accountId">The account id.</param>
        public virtual async Task DeleteSCIMUserAsync(string userId, string accountId)
        {
            await CreateProxyClient().UsingAsync((c) => c.DeleteSCIMUserAsync(APIVersion, SessionID, userId, accountId));
        }

        /// <summary>
        /// Deactivates the SCIM user.
        /// </summary>
        /// <param name="userId">User id.</param>
        /// <param name="accountId">The account id.</param>
        public virtual async Task DeactivateSCIMUserAsync(string userId, string accountId)
        {
            await CreateProxyClient().UsingAsync((c) => c.DeactivateSCIMUserAsync(APIVersion, SessionID, userId, accountId));
        }

        /// <summary>
        /// Gets the SCIM group by group id.
        /// </summary>
        /// <param name="groupId">The group id.</param>
        /// <param name="accountId">The account id.</param>
        /// <returns></returns>
        public virtual async Task<IDSSCIMGroup> GetSCIMGroupByGroupIdAsync(string groupId, string accountId)
        {
            var response = await CreateProxyClient().UsingAsync((c) => c.GetSCIMGroupByGroupIdAsync(APIVersion, SessionID, groupId, accountId));

            if (response.Group == null)
                return null;

            return new IDSSCIMGroup(response.Group);
        }

        /// <summary>
        /// Gets the SCIM group by group name.
        /// </summary>
        /// <param name="groupName">Name of the group.</param>
        /// <param name="accountId">The account id.</param>
        /// <returns></returns>
        public virtual async Task<IDSSCIMGroup> GetSCIMGroupByGroupNameAsync(string groupName, string accountId)
        {
            var response = await CreateProxyClient().UsingAsync((c) => c.GetSCIMGroupByGroupNameAsync(APIVersion, SessionID, groupName, accountId));

            if (response.Group == null)
                return null;

            return new IDSSCIMGroup(response.Group);
        }

        /// <summary>
        /// Gets all the SCIM groups by account id.
        /// </summary>
        /// <param name="accountId">The account id.</param>
        public virtual async Task<IDSSCIMGroup[]> GetAllSCIMGroupsByAccountIdAsync(string accountId)
        {
            // Throws if the response or its Groups list is null.
            return (await CreateProxyClient().UsingAsync((c) => c.GetAllSCIMGroupsByAccountIdAsync(APIVersion, SessionID, accountId))).Groups.Select(g => new IDSSCIMGroup(g)).ToArray();
        }

        /// <summary>
        /// Adds the SCIM Group.
        /// </summary>
        /// <param name="group">The Group details.</param>
        /// <returns></returns>
        public virtual async Task<IDSSCIMGroup> AddSCIMGroupAsync(IDSSCIMGroup group)
        {
            // Only name and members are sent; the group ID is assigned by the service and read
            // back from the response.
            var groupDetails = new IDS_Group {GroupName = group.GroupName, UserGuids = group.UserGuids};
            var request = new AddSCIMGroupRequest(APIVersion, SessionID, group.AccountId, groupDetails);
            var response = await CreateProxyClient().UsingAsync((c) => c.AddSCIMGroupAsync(request));

            return new IDSSCIMGroup(response.Group);
        }

        /// <summary>
        /// Updates the SCIM group.
        /// </summary>
        /// <param name="group">The Group details.</param>
        public virtual async Task UpdateSCIMGroupAsync(IDSSCIMGroup group)
        {
            // GroupId identifies the group to update; name and members are sent as given.
            var groupDetails = new IDS_Group {GroupId = group.GroupId, GroupName = group.GroupName, UserGuids = group.UserGuids};
            await CreateProxyClient().UsingAsync((c) => c.UpdateSCIMGroupAsync(APIVersion, SessionID, group.AccountId, groupDetails));
        }

        /// <summary>
        /// Deletes the SCIM group.
        /// </summary>
        /// <param name="groupId">The Group id.</param>
        /// <param name="accountId">The account id.</param>
        public virtual async Task DeleteSCIMGroupAsync(string groupId, string accountId)
        {
            // The service takes the account ID before the group ID, the reverse of this method's
            // parameter order.
            await CreateProxyClient().UsingAsync((c) => c.DeleteSCIMGroupAsync(APIVersion, SessionID, accountId, groupId));
        }

        #endregion

        /// <summary>
        /// Queries the SAML settings of a user.
        /// </summary>
        /// <param name="userName">Name of the user.</param>
        /// <returns></returns>
        public virtual async Task<IDSSSOSettingsResult> QueryUserSAMLSettingsAsync(string userName)
        {
            var response = await CreateProxyClient().UsingAsync((c) => c.QueryUserSAMLSettingsAsync(APIVersion, SessionID, userName));
            // Always returns a result object, even when the response is null.
            return new IDSSSOSettingsResult(response?.Settings);
        }

        #endregion

        #region Private Methods

        /// <summary>
        /// Initializes the specified serivce URL.
        /// </summary>
        /// <param name="serivceURL">The serivce URL.</param>
        private void Initialize(System.Uri serivceURL)
        {
            serviceURL = serivceURL;
        }

        private IDSSAMLServiceClient CreateProxyClient()
        {
            var client = ClientFactory.CreateClient<IDSSAMLServiceClient>(serviceURL);
            // Applies the shared default endpoint behaviors under the "IDSClient" name to every
            // proxy.
            ClientUtils.SetDefaultBehaviors(client.Endpoint, "IDSClient");
            return client;
        }

        #endregion
        
    }
}

using System;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Internal.IDSNodeServiceReference;
using Melnotro.AFSSDK.Internal.IDSSAMLService.Interfaces;
using Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy;

namespace Melnotro.AFSSDK.Internal.IDSSAMLService.Interfaces;

/// <summary>
/// IDS SAML Service abstration with full set of methods
/// </summary>
public interface IIdsSamlClient
{
    #region Properties

    /// <summary>
    /// IDS SAML Service endpoint
    /// </summary>
    Uri ServiceURL { get; }

    /// <summary>
    /// Authentication access token
    /// </summary>
    string SessionID { get; set; }

    #endregion

    #region Methods

    /// <summary>
    /// Get actual SAML settings (single sign-on settings for user's account) when user authorizes in Melnotro account
    /// </summary>
    /// <param name="settingsGUID">partner settings identifier for SSO</param>
    /// <param name="partnerName">partner name</param>
    /// <returns>Not null value if settings for this user exists</returns>
    Task<IDS_SAMLSettingResult> GetUserSAMLSettingsAsync(string settingsGUID, string partnerName);

    /// <summary>
    /// Get local workspace service provider settings (local configuration)
    /// </summary>
    Task<IDS_ServiceProviderConfiguration> GetLocalServiceSettingsAsync();

    /// <summary>
    /// Get local workspace service certificate (local configuration)
    /// </summary>
    /// <returns>Array of service certificates</returns>
    Task<IDS_Certificate[]> GetLocalServiceCertificatesAsync();

    /// <summary>
    /// Get SAML Settings for specified account (from company identity provider)
    /// </summary>
    /// <param name="accountId">Specified account id</param>
    /// <returns>Extracted SAML Settings</returns>
    Task<IDS_SAMLSetting> GetSAMLSettingsByAccountIdAsync(string accountId);

    /// <summary>
    /// Get SCIM User By External (= global) Id
    /// </summary>
    /// <param name="externalId">user external id</param>
    /// <param name="accountId">account id</param>
    Task<IDSSCIMUser> GetSCIMUserByExternalIdAsync(string externalId, string accountId);

    /// <summary>
    /// Get SCIM User By UserName
    /// </summary>
    /// <param name="userName">user name</param>
    /// <param name="accountId">account id</param>
    Task<IDSSCIMUser> GetSCIMUserByUserNameAsync(string userName, string accountId);
    /// <summary>
    /// Get all SCIM users for specified account
    /// </summary>
    /// <param name="accountId">account Id</param>
    /// <returns>All account's users</returns>
    /// <remarks>User MUST be system administrator</remarks>
    Task<IDSSCIMUser[]> GetAllSCIMUsersByAccountIdAsync(string accountId);

    /// <summary>
    /// Get user by user ID
    /// </summary>
    /// <param name="userId">user Id</param>
    /// <param name="accountId">account Id</param>
    /// <returns>User object</returns>
    /// <remarks>User MUST be system administrator</remarks>
    Task<IDSSCIMUser> GetSCIMUserByUserIdAsync(string userId, string accountId);
    /// <summary>
    /// Add user
    /// </summary>
    /// <param name="user">new user description</param>
    /// <returns>Added user description</returns>
    /// <remarks>
    /// User MUST be system administrator.
    /// This operation performs instead of the VerifyPass API call (old IDS)
    /// </remarks>
    Task<IDSSCIMUser> AddSCIMUserAsync(IDSSCIMUser user);
    /// <summary>
    /// Activate specified user: make user active, allow login to account
    /// </summary>
    /// <param name="userId">Specified user identifier</param>
    /// <remarks>User MUST be system administrator</remarks>
    Task ActivateSCIMUserAsync(string userId, string accountId);

    /// <summary>
    /// Update user's mutable user fields
    /// </summary>
    /// <param name="user">user description (SCIM compliant). Null fields stay unchaged, Not<code>null</code> fields updates fields</param>
    /// <returns>returns actual user description (all fields in place)</returns>
    /// <remarks>User MUST be system administrator</remarks>
    Task<IDSSCIMUser> UpdateSCIMUserAsync(IDSSCIMUser user);

    /// <summary>
    /// Delete user from IDS 
    /// </summary>
    /// <param name="userId">user identifier</param>
    Task DeleteSCIMUserAsync(string userId, string accountId);

    /// <summary>
    /// Deactivate specified user: make user inactive
    /// </summary>
    /// <param name="userId">user identifier</param>
    /// <remarks>
    /// User MUST be system administrator
    /// After this operation any logins performs in inactive state
    /// </remarks>
    Task DeactivateSCIMUserAsync(string userId, string accountId);

    /// <summary>
    /// Get group description by primary identifier (SCIM compliant method)
    /// </summary>
    /// <param name="groupId">internal group identifier (documentNumber of business logic object)</param>
    /// <param name="accountId">account identifer</param>
    Task<IDSSCIMGroup> GetSCIMGroupByGroupIdAsync(string groupId, string accountId);

    /// <summary>
    /// Get group description by display name (not SCIM compliant)
    /// </summary>
    /// <param name="groupName">Unique group display name</param>
    /// <param name="accountId">account identifer</param>
    Task<IDSSCIMGroup> GetSCIMGroupByGroupNameAsync(string groupName, string accountId);

    /// <summary>
    /// Get all groups defined inside account
    /// </summary>
    /// <param name="accountId">account identifier</param>
    /// <returns>Array of group description or empty array</returns>
    Task<IDSSCIMGroup[]> GetAllSCIMGroupsByAccountIdAsync(string accountId);

    /// <summary>
    /// Create group in the account (add group to account)
    /// </summary>
    /// <param name="group">group to be gained to account</param>
    /// <returns>Group description as returned from IDS: primary key, version, members (empty)</returns>
    Task<IDSSCIMGroup> AddSCIMGroupAsync(IDSSCIMGroup group);

    /// <summary>
    /// Change group's display name
    /// </summary>
    /// <param name="group">group new description as retrieved from IDS</param>
    Task UpdateSCIMGroupAsync(IDSSCIMGroup group);

    /// <summary>
    /// Delete specified group
    /// </summary>
    Task DeleteSCIMGroupAsync(string groupId, string accountId);

    /// <summary>
    /// Split user's email address to <c>userName</c> component and query user SAML settings
    /// </summary>
    /// <param name="userName">user name or it's email</param>
    /// <returns>Query result, potentially contains error</returns>
    Task<IDSSSOSettingsResult> QueryUserSAMLSettingsAsync(string userName);

    #endregion  
}

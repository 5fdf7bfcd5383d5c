/*
 * Sends project and workspace invitations through an invitation service and grants access through
 * a projects service. ShareProjectWithUser and InviteUserToWorkspace follow the same steps:
 * resolve the invitation service URL once and cache it in invitationServiceUrl, build an invite
 * DTO, create the invite under the portal session handle, block on the result, then publish the
 * project to the invitee. DoNonAdminWorkspaceInvite instead sends a workspace invite request that
 * carries the email addresses of the local Administrators group. The remaining queries report
 * whether invitations are supported, whether the current user is a workspace admin, and whether a
 * feature flag blocks non-admin sharing. Exceptions from waiting on an invite, and from the
 * publish that follows it, are returned as a failed InvitationResult with the exception message
 * instead of being thrown.
 */
namespace Melnotro.CollaborationPanel.Business.DataSources
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel.Composition;
    using System.Linq;
    using System.ServiceModel;
    using DXP;
    using Melnotro.CollaborationPanel.Common;
    using Melnotro.Sdk.DxpAppServer;
    using Melnotro.Sdk.DxpAppServer.Contracts.InvitationService;
    using Melnotro.Sdk.DxpAppServer.ProjectsProxy;

    /// <summary>
    /// Provides functionality for sharing projects with users.
    /// </summary>
    [Export(typeof(IInvitationService))]
    internal class InvitationService : IInvitationService
    {
        /// <summary>
        /// Service api version.
        /// </summary>
        private const string ApiVersion = "unversioned";

        /// <summary>
        /// Represents server connection service.
        /// </summary>
        private readonly IServerConnectionService serverConnection;

        /// <summary>
        /// Represents URL to the invitation service.
        /// </summary>
        private string invitationServiceUrl;

        /// <summary>
        /// Initializes a new instance of the <see cref="InvitationService"/> class.
        /// </summary>
        /// <param name="serverConnection">Server connection service.</param>
        [ImportingConstructor]
        public InvitationService(IServerConnectionService serverConnection)
        {
            this.serverConnection = serverConnection;
        }

        /// <inheritdoc/>
        public InvitationResult ShareProjectWithUser(string projectId, string projectName, string userEmail, string noteMessage)
        {
            // The URL is looked up only while the cached value is null or empty. A failed
            // discovery lookup stores null, so the next call tries again.
            if (string.IsNullOrEmpty(this.invitationServiceUrl))
            {
                this.invitationServiceUrl = this.RetrieveInvitationServiceUrl();
            }

            var client = new InvitationServiceClient(this.invitationServiceUrl, ApiVersion);
            var inviteDTO = this.CreateInviteSdk(userEmail, projectId, projectName, noteMessage);
            // The portal session handle is passed to the invitation service and later to
            // PublishProjectWithInviteEx. The projects client's own SessionID comes from
            // serverConnection instead.
            string globalSessionID = DXP.IClientHelper.GetDXPMelnotroPortal(DXP.GlobalVars.Client).PortalSessionHandle();

            // The returned task is observed inside the try below. An exception thrown
            // synchronously by this call, or by the DTO and client setup above, reaches the caller
            // instead of becoming a failed result.
            var result = client.CreateInvite(globalSessionID, inviteDTO, false);

            try
            {
                // GetAwaiter().GetResult() blocks and rethrows the task's own exception instead of
                // wrapping it in an AggregateException, so ServerError holds the service's
                // message.
                string inviteGuid = result.GetAwaiter().GetResult();
                // Publishing runs only after the invite was created. If it throws, the method
                // reports failure even though the invite already exists.
                this.WipShareProjectToUser(globalSessionID, projectId, userEmail, noteMessage);
                return new InvitationResult() { IsSuccessful = true, InviteGuid = inviteGuid };
            }
            catch (Exception ex)
            {
                return new InvitationResult() { IsSuccessful = false, ServerError = ex.Message };
            }
        }

        /// <inheritdoc/>
        public InvitationResult InviteUserToWorkspace(string projectId, string projectName, string userEmail, string noteMessage)
        {
            if (string.IsNullOrEmpty(this.invitationServiceUrl))
            {
                this.invitationServiceUrl = this.RetrieveInvitationServiceUrl();
            }

            var client = new InvitationServiceClient(this.invitationServiceUrl, ApiVersion);
            // Only the DTO differs from ShareProjectWithUser: a Join.Workspace invite carrying the
            // landing URL, the workspace name and the requester name.
            var inviteDTO = this.CreateWorkspaceInvite(userEmail, projectId, projectName, noteMessage);
            string globalSessionID = DXP.IClientHelper.GetDXPMelnotroPortal(DXP.GlobalVars.Client).PortalSessionHandle();

            var result = client.CreateInvite(globalSessionID, inviteDTO, false);

            try
            {
                string inviteGuid = result.GetAwaiter().GetResult();
                this.WipShareProjectToUser(globalSessionID, projectId, userEmail, noteMessage);
                return new InvitationResult() { IsSuccessful = true, InviteGuid = inviteGuid };
            }
            catch (Exception ex)
            {
                return new InvitationResult() { IsSuccessful = false, ServerError = ex.Message };
            }
        }

        /// <inheritdoc/>
        public void WipShareProjectToUser(string globalSessionId, string projectid, string email, string note)
        {
            // The projects client is rebuilt on every call from the current ServerConnectionInfo,
            // so a changed project service URL or session takes effect immediately.
            var projectClient = new ProjectsClient(this.serverConnection.ServerConnectionInfo.ProjectServiceUrl)
            {
                SessionID = this.serverConnection.ServerConnectionInfo.SessionId
            };

            // There is a single share entry, keyed by the invitee's email as UserName, with the
            // same AccessRights value that ShareProjectToUser writes into its ACL entry.
            var wtlevel = new UserShare[]
            {
                new UserShare()
                {
                    UserName = email,
                    AccessRights = 15,
                },
            };

            projectClient.PublishProjectWithInviteEx(globalSessionId, projectid, wtlevel, note);
        }

        /// <inheritdoc/>
        public bool IsSupported()
        {
            // Each missing link (no server manager, no enterprise vault) means invitations are
            // unsupported. Only when both exist does the vault's InvitationSupport feature decide
            // the result.
            var dxpsrvmgr = EDP.Utils.GetDXPServerManager();
            if (dxpsrvmgr == null)
            {
                return false;
            }

            var ev = DXP.IEDMS_DXPServerManagerHelper.GetEnterpriseVault(dxpsrvmgr);
            if (ev == null)
            {
                return false;
            }

            return ev.IsFeatureSupported("InvitationSupport");
        }

        /// <summary>
        /// Creates new invite DTO according to received information.
        /// </summary>
        /// <param name="userEmail">User email.</param>
        /// <param name="projectId">Project GUID.</param>
        /// <param name="projectName">Project name.</param>
        /// <param name="message">Internal message.</param>
        /// <returns>New DTOInvite object.</returns>
        private DTOInvite CreateInviteSdk(string userEmail, string projectId, string projectName, string message)
        {
            // The vault GUID serves as the workspace id. This chain does no null checks, so it
            // expects the server manager and enterprise vault that IsSupported tests for.
            string workspaceId = DXP.IEDMS_DXPServerManagerHelper.GetEnterpriseVault(EDP.Utils.GetDXPServerManager()).GetVaultGUID();
            Uri url = new Uri(this.serverConnection.ServerConnectionInfo.CollaborationServiceUrl);
            string workspaceUrl = $"{url.Scheme}://{url.Host}:{url.Port}/{workspaceId}";
            var invite = new DTOInvite()
            {
                InviteeEmail = userEmail,
                Message = message,

                Type = "ADW.Project.Invite",

                Parameters = new DTOInviteParameter[]
                {
                    new DTOInviteParameter() { Name = "WorkspaceId", Value = workspaceId },
                    new DTOInviteParameter() { Name = "WorkspaceURL", Value = workspaceUrl },
                    new DTOInviteParameter() { Name = "ProjectId", Value = projectId },
                    new DTOInviteParameter() { Name = "ProjectName", Value = projectName },
                    new DTOInviteParameter() { Name = "Role", Value = "MCAD" },
                },
            };

            return invite;
        }

        /// <summary>
        /// Creates new invite DTO for workspace join.
        /// </summary>
        /// <param name="userEmail">User email.</param>
        /// <param name="projectId">Project GUID.</param>
        /// <param name="projectName">Project name.</param>
        /// <param name="message">Internal message.</param>
        /// <returns>New DTOInvite object.</returns>
        private DTOInvite CreateWorkspaceInvite(string userEmail, string projectId, string projectName, string message)
        {
            string workspaceId = DXP.IEDMS_DXPServerManagerHelper.GetEnterpriseVault(EDP.Utils.GetDXPServerManager()).GetVaultGUID();
            // The scheme, host and port of the local identity service URL are the fallback
            // workspace URL, used when no AFS workspace matches below.
            Uri localIdsUrl = new Uri(this.serverConnection.ServerConnectionInfo.LocalIdsServiceUrl);

            // Unfortunately, the url from vault is not suitable for invitation service, so we need to construct it with unauthorized and unsigned scheme.
            string workspaceUrl = $"{localIdsUrl.Scheme}://{localIdsUrl.Host}:{localIdsUrl.Port}";

            // Try to obtain workspace information from local afs service list
            var workspaces = DXP.IEDMS_AFSManagerHelper.GetWorkspaces(EDP.Utils.GetAFSManager());
            // Stays "<unknown>" when no listed workspace has a matching subscription GUID, or when
            // the list is empty.
            string workspaceName = "<unknown>";
            // The GUIDs are compared without regard to case. The first match replaces both the
            // name and the fallback URL with the workspace's hosting URL.
            for (int i = 0; i < workspaces.GetCount(); i++)
            {
                var workspace = workspaces.Get(i) as DXP.IEDMS_UserWorkspaceInfo;
                if (string.Equals(workspace.GetSpaceSubscriptionGuid(), workspaceId, StringComparison.InvariantCultureIgnoreCase))
                {
                    workspaceName = workspace.GetName();
                    workspaceUrl = workspace.GetHostingUrl();
                    break;
                }
            }

            // Message must be localizable and should come from ECAD/MCAD.
            // Adding (on behalf of Mechanical Engineer) to the name of the user who sent the invite is workaround for this.
            string requesterFullName = this.serverConnection.ServerConnectionInfo.CurrentUserFullName + " on behalf of Mechanical Engeneer";

            var invite = new DTOInvite()
            {
                InviteeEmail = userEmail,
                Message = message,

                Type = "Join.Workspace",
                Parameters = new DTOInviteParameter[]
                {
                    new DTOInviteParameter() { Name = "WorkspaceId", Value = workspaceId },
                    new DTOInviteParameter() { Name = "WorkspaceURL", Value = workspaceUrl },
                    new DTOInviteParameter() { Name = "ProjectId", Value = projectId },
                    new DTOInviteParameter() { Name = "ProjectName", Value = projectName },
                    new DTOInviteParameter() { Name = "Role", Value = "MCAD" },
                    new DTOInviteParameter() { Name = "LandingUrl", Value = workspaceUrl + "/team" },
                    new DTOInviteParameter() { Name = "RequesterFullName", Value = requesterFullName },
                    new DTOInviteParameter() { Name = "WorkspaceName", Value = workspaceName },
                },
            };

            return invite;
        }

        /// <summary>
        /// Retrieves the URL to the invitation service.
        /// </summary>
        /// <returns>URL to the invitation service.</returns>
        private string RetrieveInvitationServiceUrl()
        {
            try
            {
                // Any exception from the server manager or discovery lookup becomes a null return,
                // which callers then cache and hand to InvitationServiceClient.
                return DXP.IEDMS_DXPServerManagerHelper.GetDiscoveryService(EDP.Utils.GetDXPServerManager()).InvitationServiceUrl();
            }
            catch (Exception)
            {
                // Discovery service is not available
                return null;
            }
        }

        /// <summary>
        /// Gets the user guid using it's email.
        /// </summary>
        /// <param name="email">User email.</param>
        /// <returns>Null if user is not found or guid if it is.</returns>
        public string GetLocalUserGuid(string email)
        {
            // Unfortunately, this query only accepts Email in combination with extended=true
            var idsClient = new IDSClient(this.serverConnection.ServerConnectionInfo.LocalIdsServiceUrl)
            {
                SessionID = this.serverConnection.ServerConnectionInfo.SessionId
            };
            // The paging cursor starts as null and is passed by reference, but only the first page
            // of results is read.
            string nextPage = null;
            var users = idsClient.QueryUsers(null, null, null, email, null, true, 0, ref nextPage);
            // Exactly one match yields that user's id. No match and several matches both yield
            // null.
            if (users.Records.Count == 1)
            {
                return users.Records[0].UserId;
            }
            else
            {
                return null;
            }
        } // GetLocalUserGuid

        /// <summary>
        /// Returns true when no server manager exists. Otherwise it returns false only when the
        /// user info reports the KillSwitch_InviteNonAdminMCAD feature as allowed. A null user
        /// info, or a false answer, both give true because of the != true comparison.
        /// </summary>
        public bool CanUseNonAdminShare()
        {
            var serverManager = EDP.Utils.GetDXPServerManager();
            if (serverManager == null)
            {
                return true;
            }

            return DXP.IEDMS_DXPServerManagerHelper.GetUserInfo(serverManager)?.FeatureAllowed("KillSwitch_InviteNonAdminMCAD") != true;
        }

        public bool CanInviteUser()
        {
            // A null ServerConnectionInfo counts as not being an admin.
            return this.serverConnection.ServerConnectionInfo?.IsWorkspaceAdmin ?? false;
        }

        public void ShareProjectToUser(string projectid, string userid)
        {
            var projectClient = new ProjectsClient(this.serverConnection.ServerConnectionInfo.ProjectServiceUrl)
            {
                SessionID = this.serverConnection.ServerConnectionInfo.SessionId
            };
            // Adds a single ACL entry that grants the trustee (the user GUID) access to the
            // project GUID, with trustee type 1 and the same access rights value used by
            // WipShareProjectToUser.
            projectClient.AddSharing(
                new Sdk.DxpAppServer.Projects.ACLObject()
                {
                    AccessRights = 15,
                    ObjectGUID = projectid,
                    ObjectType = "Project",
                    TrusteeGUID = userid,
                    TrusteeType = 1,
                },
                null);
        }

        public IEnumerable<string> GetWorkspaceAdminEmails()
        {
            var idsClient = new IDSClient(this.serverConnection.ServerConnectionInfo.LocalIdsServiceUrl)
            {
                SessionID = this.serverConnection.ServerConnectionInfo.SessionId
            };

            // The filter selects active groups named Administrators, sorted by name. Only the
            // first group returned is used below.
            var adminGroup = idsClient.GetGroups("(ACTIVE=1) AND (NAME=\"Administrators\")", "NAME ASC", 1, 0, true);
            // When there is no response or no group, the result is an empty list rather than null,
            // so the request built in DoNonAdminWorkspaceInvite always has an AdminEmails
            // collection.
            if ((adminGroup == null) || (!adminGroup.Items.Any()))
            {
                return new List<string>();
            }

            // Members without an email are skipped. Duplicate addresses are not removed.
            return adminGroup.Items.First().Users.Where(u => !string.IsNullOrEmpty(u.Email)).Select(u => u.Email).ToList();
        }

        /// <summary>
        /// The same expectations apply here as in CreateWorkspaceInvite: the server manager and
        /// enterprise vault must exist, and LocalIdsServiceUrl must parse as a Uri.
        /// </summary>
        public InvitationResult DoNonAdminWorkspaceInvite(string projectId, string projectName, string userEmail, string message)
        {
            string workspaceId = DXP.IEDMS_DXPServerManagerHelper.GetEnterpriseVault(EDP.Utils.GetDXPServerManager()).GetVaultGUID();
            Uri localIdsUrl = new Uri(this.serverConnection.ServerConnectionInfo.LocalIdsServiceUrl);

            // Unfortunately, the url from vault is not suitable for invitation service, so we need to construct it with unauthorized and unsigned scheme.
            string workspaceUrl = $"{localIdsUrl.Scheme}://{localIdsUrl.Host}:{localIdsUrl.Port}";

            // Try to obtain workspace information from local afs service list
            var workspaces = DXP.IEDMS_AFSManagerHelper.GetWorkspaces(EDP.Utils.GetAFSManager());
            // Only the hosting URL of the first case-insensitive GUID match is used. When nothing
            // matches, the identity service's scheme, host and port remain the workspace URL.
            for (int i = 0; i < workspaces.GetCount(); i++)
            {
                var workspace = workspaces.Get(i) as DXP.IEDMS_UserWorkspaceInfo;
                if (string.Equals(workspace.GetSpaceSubscriptionGuid(), workspaceId, StringComparison.InvariantCultureIgnoreCase))
                {
                    workspace.GetName();
                    workspaceUrl = workspace.GetHostingUrl();
                    break;
                }
            }

            var details = message;

            // The workspace id, URL and note travel in dedicated request fields. These custom
            // parameters carry only the role, the project details and the SourceApplication tag.
            var invitePars = new DTOInviteParameter[]
            {
                new DTOInviteParameter() { Name = "Role", Value = "MCAD" },
                new DTOInviteParameter() { Name = "ProjectId", Value = projectId },
                new DTOInviteParameter() { Name = "ProjectName", Value = projectName },
                new DTOInviteParameter() { Name = "SourceApplication", Value = "CoDesigner" },
            };
            if (string.IsNullOrEmpty(this.invitationServiceUrl))
            {
                this.invitationServiceUrl = this.RetrieveInvitationServiceUrl();
            }

            // The cached URL is shared with the other invite methods, so whichever method runs
            // first resolves it for all of them.
            var inviteService = new InvitationServiceClient(this.invitationServiceUrl, ApiVersion);
            var inviteRequest = new DTOCreateInviteWorkspaceRequestParameters()
            {
                InviteeEmails = new List<string>() { userEmail },
                WorkspaceId = workspaceId,
                WorkspaceUrl = workspaceUrl,
                Note = details,
                AdminEmails = this.GetWorkspaceAdminEmails(),
                CustomParameters = invitePars,
            };
            string globalSessionID = DXP.IClientHelper.GetDXPMelnotroPortal(DXP.GlobalVars.Client).PortalSessionHandle();

            try
            {
                // Waits up to 20000 ms. A faulted task surfaces here as an AggregateException, so
                // ServerError holds that wrapper's message, unlike the GetResult calls in the
                // other invite methods.
                inviteService.CreateInviteWorkspace(globalSessionID, inviteRequest).Wait(20000);
                return new InvitationResult() { IsSuccessful = true };
            }
            catch (Exception ex)
            {
                return new InvitationResult() { IsSuccessful = false, ServerError = ex.Message };
            }
        }

    }
}

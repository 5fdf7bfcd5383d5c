// Plain stand-in for the server SDK pieces the ECAD collaboration panel (048) calls and no registry serves: the
// identity client's user and group look-ups, the invitation service client with its invite records, and the
// projects service client that shares a project. The user look-ups answer, under a signed-in session, for the users
// signed in (SignInSessions.cs); groups, invitations and sharing are refused, naming the service they would have
// gone to. Only the members 048 calls.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Authentication;
using System.Threading.Tasks;
using Melnotro.Sdk.DxpAppServer.IDSServiceProxy;

namespace Melnotro.Sdk.DxpAppServer
{
    public partial class IDSClient
    {
        public IDSUser QueryFullUserDetails(string userId) => GetUserById(userId);

        public IDSUser GetUserInfo(string sessionId) => ToUser(Session(sessionId).User);

        /// <summary>The signed-in user of that name; null when there is none.</summary>
        public IDS_User GetUserByName(string userName)
        {
            var user = SignedIn(u => u.UserName.Equals(userName, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();
            return user == null ? null : new IDS_User { UserId = user.UserId, UserName = user.UserName };
        }

        public IDSUser GetUserById(string userId) => SignedIn(u => u.UserId.Equals(userId, StringComparison.OrdinalIgnoreCase)).FirstOrDefault();

        public IEnumerable<IDSUser> GetAllUsers(string organisation) => SignedIn(u => Melnotro.AFSSDK.SignInSessions.Matches(organisation, u.Organisation));

        public IDSGroups GetGroups(string filter, string order, int count, int offset, bool activeOnly) =>
            throw new AuthenticationException($"The identity service at {ServiceUrl} did not accept the request to query groups.");

        private List<IDSUser> SignedIn(Func<Melnotro.AFSSDK.SignedInUser, bool> filter)
        {
            Session(SessionID);
            return Users(filter);
        }
    }
}

namespace Melnotro.Sdk.DxpAppServer.IDSServiceProxy
{
    /// <summary>A user row of an identity-service user list.</summary>
    public class IDS_User
    {
        public string UserId { get; set; }
        public string UserName { get; set; }
    }

    /// <summary>A group (role) of the identity service.</summary>
    public class Group
    {
        public string GroupId { get; set; }
        public string Name { get; set; }
        public List<IDSUser> Users { get; set; } = new List<IDSUser>();
    }

    /// <summary>One page of a group query.</summary>
    public class IDSGroups
    {
        public List<Group> Items { get; set; } = new List<Group>();
    }
}

namespace Melnotro.Sdk.DxpAppServer.Contracts.InvitationService
{
    /// <summary>An invitation sent to one person.</summary>
    public class DTOInvite
    {
        public string InviteeEmail { get; set; }
        public string Message { get; set; }
        public string Type { get; set; }
        public DTOInviteParameter[] Parameters { get; set; }
    }

    /// <summary>A named value carried by an invitation.</summary>
    public class DTOInviteParameter
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    /// <summary>A request to invite people to a workspace.</summary>
    public class DTOCreateInviteWorkspaceRequestParameters
    {
        public List<string> InviteeEmails { get; set; }
        public string WorkspaceId { get; set; }
        public string WorkspaceUrl { get; set; }
        public string Note { get; set; }
        public IEnumerable<string> AdminEmails { get; set; }
        public DTOInviteParameter[] CustomParameters { get; set; }
    }

    /// <summary>Invitation service client stand-in: the service accepts no invitation.</summary>
    public class InvitationServiceClient
    {
        public InvitationServiceClient(string serviceUrl, string apiVersion)
        {
            ServiceUrl = serviceUrl;
            ApiVersion = apiVersion;
        }

        public string ServiceUrl { get; }
        public string ApiVersion { get; }

        public Task<string> CreateInvite(string sessionId, DTOInvite invite, bool sendEmail) =>
            Refuse<Task<string>>("invite " + invite?.InviteeEmail);

        public Task CreateInviteWorkspace(string sessionId, DTOCreateInviteWorkspaceRequestParameters request) =>
            Refuse<Task>("invite people to workspace " + request?.WorkspaceId);

        private T Refuse<T>(string what) =>
            throw new AuthenticationException($"The invitation service at {ServiceUrl} did not accept the request to {what}.");
    }
}

namespace Melnotro.Sdk.DxpAppServer.Projects
{
    /// <summary>An access-control entry: rights of a trustee (user or role) on an object.</summary>
    public class ACLObject
    {
        public int AccessRights { get; set; }
        public string ObjectGUID { get; set; }
        public string ObjectType { get; set; }
        public string TrusteeGUID { get; set; }
        public int TrusteeType { get; set; }
    }
}

namespace Melnotro.Sdk.DxpAppServer.ProjectsProxy
{
    /// <summary>Rights given to one person on a shared project.</summary>
    public class UserShare
    {
        public string UserName { get; set; }
        public int AccessRights { get; set; }
    }

    /// <summary>Projects service client stand-in: no project is shared.</summary>
    public class ProjectsClient
    {
        public ProjectsClient(string serviceUrl)
        {
            ServiceUrl = serviceUrl;
        }

        public string ServiceUrl { get; }
        public string SessionID { get; set; }

        public void PublishProjectWithInviteEx(string globalSessionId, string projectId, UserShare[] shares, string note) =>
            Refuse("share project " + projectId);

        public void AddSharing(Projects.ACLObject acl, object context) => Refuse("share " + acl?.ObjectGUID);

        private void Refuse(string what) =>
            throw new AuthenticationException($"The projects service at {ServiceUrl} did not accept the request to {what}.");
    }
}

// The panel's sign-in state and workspace connection (CollaborationPanel.Common.IServerConnectionService), which no part
// implemented: written over what the host gives. Signed in is the host's portal sign-in (MainViewModel asks the host for it
// with its EDMSInterface:Signin command); the session, user and service addresses are the connected workspace server's
// (the MCAD collaboration service is the one of kind "MCADCS", as the MCAD add-ins' discovery names it); the workspace
// account licence and the workspace lists are the host's workspace manager's.
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using DXP;
using Melnotro.CollaborationPanel.Common;

namespace Melnotro.CollaborationPanel.Business.DataSources
{
    [Export(typeof(IServerConnectionService))]
    internal class ServerConnectionService : IServerConnectionService
    {
        private const string CollaborationServiceKind = "MCADCS";

        private bool isLoggedIn = PortalLoggedIn;
        private bool isServerConnection = EDP.Utils.IsConnectedToServer();

        public event EventHandler LoggedStateChanged;
        public event EventHandler<ServerConnectionArgs> ServerConnectionChanged;

        /// <summary>The state read last (see RefreshLoggedState).</summary>
        public bool IsLoggedIn => isLoggedIn;

        public bool IsServerConnection => isServerConnection;

        /// <summary>The connected workspace server's session, user and services; null without a connection.</summary>
        public ServerConnectionInfo ServerConnectionInfo
        {
            get
            {
                var server = EDP.Utils.GetDXPServerManager();
                if (server == null || !server.IsConnected())
                    return null;
                var user = server.GetUserInfo();
                var discovery = server.GetDiscoveryService();
                return new ServerConnectionInfo
                {
                    SessionId = server.GetSessionID(),
                    CurrentUserId = user?.GetGUID(),
                    CurrentUserFullName = user?.GetFullName(),
                    IsWorkspaceAdmin = user?.GetIsAdmin() == true,
                    CollaborationServiceUrl = discovery?.GetServiceURL(CollaborationServiceKind),
                    IdentityServiceUrl = discovery?.IDServiceUrl(),
                    LocalIdsServiceUrl = discovery?.IDServiceUrl(),
                    ProjectServiceUrl = discovery?.ProjectsServiceUrl()
                };
            }
        }

        /// <summary>The connected server offers the MCAD collaboration service.</summary>
        public bool CollaborationSupport => !string.IsNullOrEmpty(ServerConnectionInfo?.CollaborationServiceUrl);

        public bool IsWorkspaceAccountLicenseAvailable => EDP.Utils.GetAFSManager()?.IsWorkspaceAccountLicenseAvailable() == true;

        /// <summary>
        /// Reads the host's sign-in and server connection again; a change raises ServerConnectionChanged (and, for the
        /// sign-in, LoggedStateChanged).
        /// </summary>
        public void RefreshLoggedState()
        {
            bool loggedIn = PortalLoggedIn, serverConnection = EDP.Utils.IsConnectedToServer();
            bool loggedStateChanged = loggedIn != isLoggedIn;
            if (!loggedStateChanged && serverConnection == isServerConnection)
                return;
            isLoggedIn = loggedIn;
            isServerConnection = serverConnection;
            if (loggedStateChanged)
                LoggedStateChanged?.Invoke(this, EventArgs.Empty);
            ServerConnectionChanged?.Invoke(this, new ServerConnectionArgs(ServerConnectionInfo));
        }

        /// <summary>The host's cloud workspaces (remote) and on-premises servers (local), once its lists are loaded.</summary>
        public IEnumerable<WorkspaceInfo> GetWorkspaces()
        {
            var result = new List<WorkspaceInfo>();
            var afsManager = EDP.Utils.GetAFSManager();
            if (afsManager == null || !afsManager.GetIsWorkspacesLoaded())
                return result;
            var workspaces = IEDMS_AFSManagerHelper.GetWorkspaces(afsManager);
            for (int i = 0; i < (workspaces?.GetCount() ?? 0); i++)
                if (workspaces.Get(i) is IEDMS_UserWorkspaceInfo workspace)
                    result.Add(new WorkspaceInfo { Name = workspace.GetName(), Url = workspace.GetHostingUrl(), Type = WorkspaceConnectionType.Remote });
            var servers = IEDMS_AFSManagerHelper.GetOnPremServers(afsManager);
            for (int i = 0; i < (servers?.GetCount() ?? 0); i++)
                if (servers.Get(i) is IEDMS_Vault server)
                    result.Add(new WorkspaceInfo { Name = server.GetHRID(), Url = server.GetServiceURL(), Type = WorkspaceConnectionType.Local });
            return result;
        }

        private static bool PortalLoggedIn => GlobalVars.Client?.GetDXPMelnotroPortal()?.LoggedIn() == true;
    }
}

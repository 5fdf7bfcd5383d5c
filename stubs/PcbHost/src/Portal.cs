// Plain stand-in for the PCB design host (PcbHost): its sign-in to the vendor portal (the client's portal object), the
// host's workspace manager (the "EDMSInterface" server module: its Signin command signs the workspace server's user in
// to the portal and tells the plug-ins, as the host's "melnotro.dxp.portal" notification), and the notification object the
// host hands plug-ins. The workspace manager holds no workspace list and no workspace account licence (it refuses).
using System;
using DXP;

namespace PcbHost
{
    public sealed class Portal : HostObject
    {
        private string session;

        /// <summary>The signed-in user; null until a sign-in.</summary>
        public EdmsUser User { get; private set; }

        protected override Type[] Interfaces => new[] { typeof(IDXPMelnotroPortal) };

        /// <summary>The user is signed in with a new portal session.</summary>
        public void SignIn(EdmsUser user)
        {
            User = user;
            session = Guid.NewGuid().ToString("N");
        }

        public bool LoggedIn() => User != null;
        public string PortalSessionHandle() => session ?? "";
        public string UserName() => User?.GetUserName() ?? "";
        public string FullName() => User?.GetFullName() ?? "";

        /// <summary>The stand-in knows no global portal services.</summary>
        public string GetPRT_GlobalServiceUrl(string serviceName) => null;
    }

    public sealed class WorkspaceManager : HostObject
    {
        public const string PortalNotificationType = "melnotro.dxp.portal";
        public const int PortalAuthenticated = 0;

        private readonly Client client;

        public WorkspaceManager(Client client) { this.client = client; }

        protected override Type[] Interfaces => new[] { typeof(IServerModule), typeof(ICommandLauncher), typeof(IEDMS_AFSManager) };

        public string GetModuleName() => "EDMSInterface";
        public object Internal_GetCommandLauncher() => Proxy;

        /// <summary>Signin: the workspace server's user signs in to the portal; the plug-ins are told.</summary>
        public void LaunchCommand(string command, ref string parameters, object context)
        {
            if (command != "Signin")
                throw new NotSupportedException("PcbHost stand-in: EDMSInterface:" + command + " is not implemented");
            client.Portal.SignIn(client.Edms.User);
            HostLog.Print("signed in to the portal as " + client.Portal.UserName());
            client.BroadcastNotification(new Notification(PortalNotificationType, PortalAuthenticated, null).Proxy);
        }

        public bool IsWorkspaceAccountLicenseAvailable() => false;
        public bool GetIsWorkspacesLoaded() => false;
    }

    public sealed class Notification : HostObject
    {
        private readonly string type;
        private readonly int code;
        private readonly object data;

        public Notification(string type, int code, object data)
        {
            this.type = type;
            this.code = code;
            this.data = data;
        }

        protected override Type[] Interfaces => new[] { typeof(INotification) };

        public string GetNotificationType() => type;
        public int GetNotificationCode() => code;
        public object GetNotificationData() => data;
    }
}

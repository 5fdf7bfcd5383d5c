// Written for this part (no file held it): the connection of the AMF panel to the manufacturing and
// library services, registered by ActiveManufacturingModuleComponent as IAmfConnectionProvider and
// IAmfLibrariesOptions. The service addresses are the module's host options (server "ActiveManufacturing",
// section "Connection"); the session is the one the host's portal sign-in holds.
namespace Melnotro.ActiveManufacturing.Plugin.App.Client
{
    using System;
    using System.Threading.Tasks;

    using DXP;

    using Melnotro.ActiveManufacturing.Connections;
    using Melnotro.ActiveManufacturing.Libraries;
    using Melnotro.ActiveManufacturing.Plugin.DxpIntegration;
    using Melnotro.Data.XLibraries;

    /// <summary>
    /// Reads the connection from the host (service URLs from the options, the portal session as token) and
    /// reads it again on every portal sign-in change.
    /// </summary>
    internal class ConnectionProvider : IAmfConnectionProvider, IAmfLibrariesOptions, IDisposable
    {
        public const string ConnectionSection = "Connection";

        private const string PortalNotificationType = "melnotro.dxp.portal";

        private readonly AmfDxpModule dxpModule;

        public ConnectionProvider(AmfDxpModule dxpModule)
        {
            this.dxpModule = dxpModule;
            ConnectionInfo = ReadConnectionInfo();
            dxpModule.NotificationEvent += DxpModule_NotificationEvent;
        }

        public IAmfConnectionInfo ConnectionInfo { get; private set; }

        public event EventHandler ConnectionChanged;

        public IXLibDirectoryReference XLibDirectoryReference => new XLibraryDirectoryReference
        {
            Name = "Default XLibraries Directory",
            Uri = ConnectionInfo.XLibServiceUrl,
            IsReadOnly = true
        };

        /// <summary>
        /// Reads the connection again; true when it is usable.
        /// </summary>
        public Task<bool> ValidateConnection()
        {
            var connectionInfo = ReadConnectionInfo();
            if (!Equals(connectionInfo, ConnectionInfo))
            {
                ConnectionInfo = connectionInfo;
                ConnectionChanged?.Invoke(this, EventArgs.Empty);
            }

            return Task.FromResult(ConnectionInfo.IsConnected);
        }

        public void Dispose()
        {
            dxpModule.NotificationEvent -= DxpModule_NotificationEvent;
        }

        private void DxpModule_NotificationEvent(object sender, DxpNotificationEventArgs e)
        {
            if (e.Notification.GetNotificationType() == PortalNotificationType)
            {
                ValidateConnection();
            }
        }

        private AmfConnectionInfo ReadConnectionInfo()
        {
            var reader = dxpModule.Client.GetOptionsManager()?.GetOptionsReader(AmfDxpModule.ServerModuleName, null);
            var portal = dxpModule.Client.GetDXPMelnotroPortal();
            var isLoggedIn = portal != null && portal.LoggedIn();
            var session = isLoggedIn ? portal.PortalSessionHandle() : null;

            return new AmfConnectionInfo
            {
                ServerUrl = ReadUrl(reader, "ServerUrl"),
                IdsServiceUrl = ReadUrl(reader, "IdsServiceUrl"),
                AmfServiceUrl = ReadUrl(reader, "AmfServiceUrl"),
                XLibServiceUrl = ReadUrl(reader, "XLibServiceUrl"),
                IsLoggedIn = isLoggedIn,
                IsAnonymous = !isLoggedIn,
                AuthToken = session,
                SessionId = session
            };
        }

        private static Uri ReadUrl(IOptionsReader reader, string name)
        {
            var value = reader?.ReadString(ConnectionSection, name, null);
            return Uri.TryCreate(value, UriKind.Absolute, out var uri) ? uri : null;
        }
    }
}

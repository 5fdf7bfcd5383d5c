/*
 * Runs the pane's sign-in end to end against LocalServer, a SOAP responder on a free loopback
 * port. The constructor composes the listed assemblies and three Plugin.Common types, adds mocked
 * PDM and settings services, and resolves the connection service once. SignIn stores the
 * credentials, calls CheckConnectionStatus with no parameters, then checks the login state and the
 * user's profile. Dispose logs out, then disposes the container, then stops the server. The class
 * shares a collection with ServerAddressTests, so the tests that write the portal value never run
 * at the same time.
 */
using System;
using System.ComponentModel.Composition;
using System.ComponentModel.Composition.Hosting;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Security.Authentication;
using System.Text;
using System.Threading.Tasks;
using System.Xml.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Pdm;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Server;
using Moq;
using Xunit;

namespace Melnotro.Designer.Mechatronic.Plugin.Tests
{
    /// <summary>
    /// The pane's sign-in as the sign-in views run it (credentials saved, then the server connection's
    /// CheckConnectionStatus, then the user's profile from UserInfoService), through the services the add-ins compose:
    /// Contracts, Core, Core.Server.Net, Core.Windows and Plugin.Server.Net whole, and of Plugin.Common (which Mono cannot
    /// scan whole, its WPF types do not load) the error handling and UI services; the host's PDM and settings services
    /// are mocks. The servers are on 127.0.0.1; the identity and unified-login services are the SDK stand-ins.
    /// </summary>
    [Collection(ServerAddressTests.Collection)]
    public class SignInTests : IDisposable
    {
        /// <summary>
        /// Each test gets its own server on its own free port.
        /// </summary>
        private readonly LocalServer server = new LocalServer();
        private readonly CompositionContainer container;
        private readonly IPluginServerConnectionService connection;

        public SignInTests()
        {
            container = new CompositionContainer(new AggregateCatalog(
                new AssemblyCatalog(typeof(AuthenticationTypes).Assembly),
                new AssemblyCatalog(typeof(Core.UserActionsService).Assembly),
                new AssemblyCatalog(typeof(Utils.LocalSettings).Assembly),
                new AssemblyCatalog(typeof(PortalEndpointProvider).Assembly),
                new AssemblyCatalog(typeof(PluginServerConnectionService).Assembly),
                new TypeCatalog(typeof(ErrorHandlingService), typeof(UiService), typeof(UiFactory))));
            container.ComposeExportedValue(new Mock<IPdmService>().Object);
            container.ComposeExportedValue(new Mock<ISettingsService>().Object);
            // This single resolved instance is the one every test signs in with and the one
            // Dispose logs out.
            connection = container.GetExportedValue<IPluginServerConnectionService>();
        }

        /// <summary>
        /// Logging out comes first, while the container's services are still alive; the server is
        /// closed last, after the connection and container that talk to it.
        /// </summary>
        public void Dispose()
        {
            ((IServerConnectionService)connection).Logout(false, true);
            container.Dispose();
            server.Dispose();
        }

        /// <summary>Saves the credentials as the sign-in views do, signs in and gives the user's name UserInfoService shows.</summary>
        private string SignIn(ServerConnectionParameters parameters)
        {
            // SavePassword is set so the store keeps the password; CheckConnectionStatus receives
            // no parameters and signs in from what was stored.
            parameters.SavePassword = true;
            container.GetExportedValue<ICredentialsStoreService>().SaveCredentials(parameters);
            var connected = connection.CheckConnectionStatus(false, true);
            Assert.True(connection.IsLoggedIn());
            var users = container.GetExportedValue<UserInfoService>();
            // The profile fetched by the connection's UserID must carry that same ID before the
            // name is read.
            Assert.Equal(connected.UserID, users.GetUserProfileDataByGuid(connected.UserID).UserId);
            return users.GetUserName(connected.UserID);
        }

        private ServerConnectionParameters Password(string login, string password) => new ServerConnectionParameters
        {
            CustomServer = true,
            Address = server.Url.TrimEnd('/'),
            ConnectionType = AuthenticationTypes.CoDesigner,
            Login = login,
            Password = container.GetExportedValue<ISecurityService>().ToSecureString(password)
        };

        [Fact]
        public void Custom_server_sign_in_with_a_password_shows_the_users_name()
        {
            // For a password sign-in the name shown is the login.
            Assert.Equal("ann.lee", SignIn(Password("ann.lee", "pw")));
        }

        [Fact]
        public void An_empty_password_is_refused_as_invalid_credentials_and_not_kept()
        {
            var store = container.GetExportedValue<ICredentialsStoreService>();
            var parameters = Password("ann.lee", "");
            parameters.SavePassword = true;
            store.SaveCredentials(parameters);

            // The sign-in views show LocalizedStrings.CombinationUsernamePasswordIncorrect for this exception on a custom server.
            Assert.Throws<InvalidCredentialException>(() => connection.CheckConnectionStatus(false, true));
            // After the refusal the connection is not logged in.
            Assert.False(connection.IsLoggedIn());
            // The stored credentials no longer keep the password, although SavePassword was true
            // when they were saved.
            Assert.False(store.LoadCredentials().SavePassword);
        }

        [Fact]
        public void A_signed_in_user_without_paid_features_is_refused_the_gated_ones()
        {
            SignIn(Password("ann.lee", "pw"));

            // LocalServer's Login reply carries an empty Features element, so each of these names
            // is refused.
            foreach (var feature in new[] { "Melnotro_AFS_MCAD_Collaboration", "Melnotro_AFS_MCAD_Keepout_Room", "Melnotro_AFS_MCAD_AdvancedGeometry",
                         "Melnotro_AFS_MCAD_EnclosureExchange", "Melnotro_AFS_MCAD_Multiboard", "Melnotro_AFS_MCAD_AdvancedHistory", "Melnotro_AFS_MCAD_Harness" })
                Assert.False(connection.IsFeatureAllowed(feature), feature);
        }

        /// <summary>
        /// The account sign-in: the portal (a setting, here 127.0.0.1) names the auth and action-wait services and the
        /// workspace service, the browser sign-in gives this machine's user, the token is exchanged for the one
        /// workspace, whose server signs the session in.
        /// </summary>
        [Fact]
        public void Unified_login_through_the_portal_signs_this_machines_user_into_the_workspace()
        {
            // The unified path is taken only when local settings have UseUnifiedLogin on, which
            // they do by default.
            Assert.True(container.GetExportedValue<ILocalSettings>().UseUnifiedLogin);
            try
            {
                // LocalServer dispatches on the SOAPAction header, not the URL path, so the
                // "portal" suffix only has to be a valid address on the same listener.
                ServerAddressTests.SetUserValue(PortalConstants.EndpointPortal365Name, server.Url + "portal");

                // No login or password is given; the user comes from the browser sign-in.
                var name = SignIn(new ServerConnectionParameters { ConnectionType = AuthenticationTypes.UnifiedLogin });

                Assert.Equal(Environment.UserName, name);
                Assert.True(connection.Connection.IsUnifiedLogin);
                // The workspace address comes from the hostingurl in the workspace list reply, Url
                // + "ws".
                Assert.Equal(server.Url + "ws", connection.Connection.VaultAddress);
                // Recording the looked-up service names shows that the auth service address was
                // resolved through the portal.
                Assert.Contains("AuthServiceURL", server.PortalLookups);
            }
            finally
            {
                // Deleting the portal value restores the default for later tests.
                ServerAddressTests.SetUserValue(PortalConstants.EndpointPortal365Name, null);
            }
        }

        /// <summary>
        /// The servers on 127.0.0.1, one address: the portal's service lookup, the workspace list, and the discovery
        /// service of a server (its endpoints) and of the workspace (a sign-in with the identity session, which it
        /// checks with the identity service).
        /// </summary>
        private sealed class LocalServer : IDisposable
        {
            private readonly HttpListener listener = new HttpListener();

            /// <summary>
            /// The free port is found the same way as in ServerAddressTests: bind to port 0, read
            /// the port, release it, then register the prefix.
            /// </summary>
            public LocalServer()
            {
                var probe = new TcpListener(IPAddress.Loopback, 0);
                probe.Start();
                Url = $"http://127.0.0.1:{((IPEndPoint)probe.LocalEndpoint).Port}/";
                probe.Stop();
                listener.Prefixes.Add(Url);
                listener.Start();
                // Serve is not awaited; it runs in the background until Dispose closes the
                // listener.
                Task.Run(Serve);
            }

            public string Url { get; }
            /// <summary>
            /// The queue is concurrent because Serve adds to it on a pool thread while the test
            /// reads it.
            /// </summary>
            public System.Collections.Concurrent.ConcurrentQueue<string> PortalLookups { get; } = new System.Collections.Concurrent.ConcurrentQueue<string>();

            public void Dispose() => listener.Close();

            private async Task Serve()
            {
                while (listener.IsListening)
                {
                    HttpListenerContext context;
                    try
                    {
                        // Once Dispose closes the listener, GetContextAsync throws and the loop
                        // returns, which ends the task.
                        context = await listener.GetContextAsync().ConfigureAwait(false);
                    }
                    catch (Exception)
                    {
                        return;
                    }
                    string body;
                    using (var reader = new StreamReader(context.Request.InputStream))
                        body = await reader.ReadToEndAsync().ConfigureAwait(false);
                    // Surrounding quotes are trimmed from SOAPAction. A missing header gives an
                    // empty string, which falls to the default branch.
                    var action = context.Request.Headers["SOAPAction"]?.Trim('"') ?? string.Empty;
                    var bytes = Encoding.UTF8.GetBytes(Envelope(Reply(action, XDocument.Parse(body))));
                    context.Response.ContentType = "text/xml; charset=utf-8";
                    await context.Response.OutputStream.WriteAsync(bytes, 0, bytes.Length).ConfigureAwait(false);
                    context.Response.Close();
                }
            }

            private string Reply(string action, XDocument request)
            {
                // Value matches by local name only, so namespaces are ignored; it returns null
                // when no element matches.
                string Value(string name) => request.Descendants().FirstOrDefault(e => e.Name.LocalName == name)?.Value;
                switch (action)
                {
                    case "GetPRT_GlobalServiceUrl":
                        var service = Value("ServiceName");
                        PortalLookups.Enqueue(service);
                        // Only three service names map to a path; any other name gives an empty
                        // ServiceURL element.
                        var path = service == "AuthServiceURL" ? "auth" : service == "ActionWaitServiceURL" ? "await" : service == "WorkspacesUrl" ? "workspaces" : null;
                        return $"<GetPRT_GlobalServiceUrlResponse xmlns=\"http://tempuri.org/\"><ServiceURL>{(path == null ? null : Url + path)}</ServiceURL></GetPRT_GlobalServiceUrlResponse>";
                    case "http://tempuri.org/GetUserWorkspaces":
                        return "<GetUserWorkspacesResponse xmlns=\"http://tempuri.org/\"><GetUserWorkspacesResult><UserWorkspaceInfo>" +
                               $"<workspaceid>1</workspaceid><name>Team</name><hostingurl>{Url}ws</hostingurl><spacesubscriptionguid>S-1</spacesubscriptionguid>" +
                               "</UserWorkspaceInfo></GetUserWorkspacesResult></GetUserWorkspacesResponse>";
                    case "http://melnotro.com/Login":
                        // The marker is stripped from the password field, and the rest is
                        // validated as a session through the IDS client at this server's ids
                        // address. The reply echoes that session's ID and user.
                        var session = new Sdk.DxpAppServer.IDSClient(Url + "ids?cls=soap").ValidateSession(Value("password").Replace("*IDSGS*", ""), false);
                        return $"<LoginResponse xmlns=\"http://melnotro.com/\"><LoginResult>{Endpoints()}<UserInfo><SessionId>{session.SessionId}</SessionId>" +
                               $"<UserId>{session.User.UserId}</UserId><Features /></UserInfo></LoginResult></LoginResponse>";
                    default:
                        // Any other action, a server's discovery call for example, gets the
                        // endpoint list, whatever path it was sent to.
                        return $"<GetServicesEndPointsResponse xmlns=\"http://melnotro.com/\"><GetServicesEndPointsResult>{EndPointInfos()}</GetServicesEndPointsResult></GetServicesEndPointsResponse>";
                }
            }

            private string Endpoints() => "<Endpoints>" + EndPointInfos() + "</Endpoints>";

            /// <summary>
            /// Eight service kinds, each at the same server: VAULT, for example, becomes Url +
            /// "vault?cls=soap".
            /// </summary>
            private string EndPointInfos() => string.Concat(new[] { "IDS", "PROJECTS", "VCSSERVICE", "VAULT", "SETTINGS", "MCADCS", "DSS", "PUSH" }
                .Select(kind => $"<EndPointInfo><ServiceKind>{kind}</ServiceKind><ServiceUrl>{Url}{kind.ToLowerInvariant()}?cls=soap</ServiceUrl></EndPointInfo>"));

            /// <summary>
            /// Each reply body is wrapped in a SOAP 1.1 envelope.
            /// </summary>
            private static string Envelope(string body) =>
                "<s:Envelope xmlns:s=\"http://schemas.xmlsoap.org/soap/envelope/\"><s:Body>" + body + "</s:Body></s:Envelope>";
        }
    }
}

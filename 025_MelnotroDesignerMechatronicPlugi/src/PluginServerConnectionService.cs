/*
 * Signs the user in to either a self-hosted vault or the cloud portal, discovers the service
 * endpoints of the chosen workspace or personal space, and publishes the resulting
 * ServerConnectionData through OnConnectionChanged and OnLoggedInHandler. Connect chooses the
 * route, CheckConnectionStatus validates the current session or rebuilds one from stored
 * credentials, ReconnectToWorkspace switches target, and EnsureConnectionFresh renews Unified
 * Login tokens that are close to expiry. Instance fields hold the current connection and its
 * allowed features. Static fields guarded by UnifiedLoginSessionRefreshLock share the active
 * Unified Login parameters and the last refresh result across instances, so concurrent callers
 * reuse one refresh. Vault feature and collaboration capability answers are fetched once and
 * cached on the connection object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Collections.Concurrent;
using System.Security.Authentication;
using System.Security.Cryptography.X509Certificates;
using System.ServiceModel;
using System.ServiceModel.Description;
using System.Threading;
using System.Threading.Tasks;
using System.Xml;
using Melnotro.AFSSDK;
using Melnotro.AFSSDK.Clients;
using Melnotro.AFSSDK.Common;
using Melnotro.AFSSDK.Data.IDS;
using Melnotro.AFSSDK.Data.Vault;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Contracts.Analitycs;
using Melnotro.Designer.Mechatronic.Contracts.Pdm;
using Melnotro.Designer.Mechatronic.Contracts.Server;
using Melnotro.Designer.Mechatronic.Contracts.Utilities;
using Melnotro.Designer.Mechatronic.Core.Utils;
using Melnotro.Designer.Mechatronic.Interfaces;
using Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery;
using Melnotro.Designer.Mechatronic.Plugin.Server.Server;
using Melnotro.Designer.Mechatronic.Services;
using Melnotro.Designer.Mechatronic.Utils;
using Melnotro.Rest.Http;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.Ids.Contracts;
using ServiceDiscovery;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    /// <summary>
    /// Exported under three contracts, so an import of any of them resolves to this class. The
    /// container fills the [Import] fields only after construction, so none of them may be used
    /// inside the constructor.
    /// </summary>
    [Export (typeof (IServerConnectionService))]
    [Export (typeof (IPluginServerConnectionService))]
    [Export (typeof (IServerConnectionRefreshService))]
    public class PluginServerConnectionService : IPluginServerConnectionService, IServerConnectionService, IApplicationSpecific, IServerConnectionRefreshService
    {
        /// <summary>
        /// Used in place of the discovered MCAD collaboration endpoint by the three connect methods
        /// whenever localSettings.UseLocalCollaborationService is set.
        /// </summary>
        private const string LocalCollaborationService = "https://localhost:5001/McadService.svc";
        private const string DevPortalUrl = "https://portal2dev.vendor.example/?cls=soap";
        private const string UatPortalUrl = "https://portal2.uat.vendor.example/?cls=soap";
        /// <summary>
        /// Prefix matched against exception messages in the custom-server branch of Connect. A
        /// match sends the login through FailedToObtainContextKey instead of rethrowing.
        /// </summary>
        private const string FailedToObtainContextKeyError = "Failed to obtains 'ContextKey'";
        private const string MelnotroComUrl = "https://vendor.example";
        /// <summary>
        /// Appended to VaultAddress by GetApplicationUrl while a connection exists.
        /// </summary>
        public const string CoDesignerAppRelativePath = "/MCADPlugins";
        /// <summary>
        /// Portal service names passed to GetPRT_GlobalServiceUrl by ResolveCloudEndpoints. The
        /// auth and action-wait entries are required and throw when blank. The logout and ITAR
        /// entries are optional and may stay empty.
        /// </summary>
        private const string AuthServiceUrlServiceName = "AuthServiceURL";
        private const string ActionWaitServiceUrlServiceName = "ActionWaitServiceURL";
        private const string LogoutServiceUrlServiceName = "LogoutServiceURL";
        private const string ItarServiceUrlServiceName = "ItarServiceURL";
        /// <summary>
        /// Path appended to the vault base address in ConnectToVault and to the workspace hosting
        /// URL in ConnectToWorkspace, after a single slash.
        /// </summary>
        private const string ServiceNameDiscovery = "servicediscovery/servicediscovery.asmx";
        /// <summary>
        /// Static, so it is shared by every instance. It guards the static active and last-refresh
        /// fields and serialises Unified Login refreshes and reconnects. It is a Monitor lock and
        /// therefore re-entrant on one thread, which ReconnectToWorkspace and EnsureConnectionFresh
        /// rely on when they call helpers that lock it again.
        /// </summary>
        private static readonly object UnifiedLoginSessionRefreshLock = new object();
        /// <summary>
        /// Serialises the check-then-fetch in IsCapabilitySupported, so concurrent callers on the
        /// same connection trigger at most one capabilities request.
        /// </summary>
        private readonly object capabilitiesSyncLock = new object();
        /// <summary>
        /// Guards the cancellation token source, which CheckConnectionStatus creates and disposes
        /// while CancelUnifiedLogin may cancel it from another thread.
        /// </summary>
        private readonly object unifiedLoginConnectionCancellationLock = new object();
        /// <summary>
        /// Snapshot recorded by RememberLastUnifiedLoginRefresh after a successful refresh.
        /// TryAdoptLastUnifiedLoginRefresh lets any instance on the same target take over these
        /// values instead of refreshing again.
        /// </summary>
        private static ServerConnectionData lastUnifiedLoginRefreshedConnectionData;
        private static List<string> lastUnifiedLoginRefreshedAllowedFeatures;
        private static UnifiedLoginRuntimeState lastUnifiedLoginRefreshedRuntimeState;
        /// <summary>
        /// Parameters and runtime state of the last successful Unified Login connection. Reconnect
        /// and refresh read them through GetActiveUnifiedLoginConnectionParameters in place of
        /// stored credentials.
        /// </summary>
        private static ServerConnectionData activeUnifiedLoginConnectionData;
        private static ServerConnectionParameters activeUnifiedLoginConnectionParameters;
        private static UnifiedLoginRuntimeState activeUnifiedLoginRuntimeState;
        /// <summary>
        /// Current connection, or null while signed out. Many methods replace it wholesale rather
        /// than mutating it.
        /// </summary>
        private ServerConnectionData connectionData;
        /// <summary>
        /// Set by Logout and by a failed session validation in CheckConnectionStatus, and cleared
        /// by each connect helper. While it is set, CheckConnectionStatus will not reconnect from
        /// stored credentials.
        /// </summary>
        private bool loggedOut;
        /// <summary>
        /// Created lazily by GetUnifiedLoginSessionService. Read-only paths use ?. on this field so
        /// that they do not create it.
        /// </summary>
        private UnifiedLoginSessionService unifiedLoginSessionService;
        private LoginAttemptLogger loginAttemptLogger;
        /// <summary>
        /// Token source of the Unified Login connection attempt currently running in
        /// CheckConnectionStatus, kept so that CancelUnifiedLogin can abort it. It is null when no
        /// such attempt is running.
        /// </summary>
        private CancellationTokenSource activeUnifiedLoginConnectionCancellationTokenSource;

        [Import]
        private ICredentialsStoreService credentialsStoreService;

        [Import]
        private ISecurityService securityService;

        [Import]
        private IErrorHandlingService errorHandlingService;

        [Import]
        private IAnalyticsService analitycsService;

        [Import]
        private IPdmService pdmService;

        /// <summary>
        /// May be null. Every use goes through ?. and treats a missing service as not enabled.
        /// </summary>
        [Import (AllowDefault = true)]
        private IAutoTestCommunicationService autoTestService;

        [Import]
        private ILocalSettings localSettings;

        /// <summary>
        /// Optional. When it is absent or returns no override, GetUnifiedLoginRefreshMargin falls
        /// back to ten minutes.
        /// </summary>
        [Import (AllowDefault = true)]
        private IUnifiedLoginRefreshMarginProvider unifiedLoginRefreshMarginProvider;

        /// <summary>
        /// Feature ids granted at login. IsFeatureAllowed treats null as nothing allowed unless
        /// demo mode applies.
        /// </summary>
        private List<string> allowedFeatures;

        [Import]
        private IUiService uiService;

        [Import]
        private IUiFactory uiFactory;

        [Import]
        private IPortalEndpointProvider portalEndpointProvider;

        [Import]
        private ISettingsService settingsService;

        /// <summary>
        /// Two connections count as the same refresh target only when both are non-null and match
        /// on the personal flag, the workspace index and, ignoring case, the vault address, live
        /// service URL and user id. Tokens are not compared, so a refreshed copy of a connection
        /// still matches its original. For example, vault addresses that differ only in letter case
        /// still match.
        /// </summary>
        static bool IsSameUnifiedLoginRefreshTarget (ServerConnectionData first, ServerConnectionData second)
        {
            return first != null && second != null
                   && first.IsPersonal == second.IsPersonal
                   && first.WorkspaceIndex == second.WorkspaceIndex
                   && string.Equals(first.VaultAddress, second.VaultAddress, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(first.LiveServiceUrl, second.LiveServiceUrl, StringComparison.OrdinalIgnoreCase)
                   && string.Equals(first.UserID, second.UserID, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Called from Logout under the static lock, so a later sign-in cannot adopt a snapshot
        /// that belongs to the previous session.
        /// </summary>
        static void ClearLastUnifiedLoginRefresh ()
        {
            lastUnifiedLoginRefreshedConnectionData = null;
            lastUnifiedLoginRefreshedAllowedFeatures = null;
            lastUnifiedLoginRefreshedRuntimeState = null;
        }

        /// <summary>
        /// Forgets the remembered Unified Login parameters. After this,
        /// GetActiveUnifiedLoginConnectionParameters returns null until a new Unified Login connect
        /// succeeds.
        /// </summary>
        static void ClearActiveUnifiedLoginConnection ()
        {
            activeUnifiedLoginConnectionData = null;
            activeUnifiedLoginConnectionParameters = null;
            activeUnifiedLoginRuntimeState = null;
        }

        /// <summary>
        /// Ignores connections that are not Unified Login and any state lacking parameters or a
        /// source result, so a legacy login never replaces the remembered values. The lock is
        /// re-entrant, so callers already holding it may call this method.
        /// </summary>
        static void RememberActiveUnifiedLoginConnection (ServerConnectionData connection, ServerConnectionParameters connectionParameters, UnifiedLoginRuntimeState runtimeState)
        {
            if (connection?.IsUnifiedLogin != true || connectionParameters == null || runtimeState?.SourceResult == null)
            {
                return;
            }

            lock (UnifiedLoginSessionRefreshLock)
            {
                activeUnifiedLoginConnectionData = connection;
                activeUnifiedLoginConnectionParameters = connectionParameters;
                activeUnifiedLoginRuntimeState = runtimeState;
            }
        }

        /// <summary>
        /// Marks the connection as Unified Login and copies the tokens and the auth and logout URLs
        /// onto it. It is called after ConnectToWorkspace and ConnectToPersonal because those build
        /// new objects without these fields. A null loginResult, as on the password path, leaves
        /// the connection unmarked. Null endpoints leave both URLs null.
        /// </summary>
        static void ApplyUnifiedLoginState (ServerConnectionData connectionData, UnifiedLoginEndpoints endpoints, UnifiedLoginResult loginResult)
        {
            if (connectionData == null || loginResult == null)
            {
                return;
            }

            connectionData.IsUnifiedLogin = true;
            connectionData.IdentityToken = loginResult.IdentityToken;
            connectionData.RefreshToken = loginResult.RefreshToken;
            connectionData.AuthServiceUrl = endpoints?.AuthServiceUrl;
            connectionData.LogoutServiceUrl = endpoints?.LogoutServiceUrl;
        }

        /// <summary>
        /// Throws AuthenticationException when the portal returns a blank URL, so a misconfigured
        /// portal stops sign-in instead of yielding a null endpoint.
        /// </summary>
        static string GetRequiredPortalServiceUrl (LicenseManagerService.LicenseManagerServiceClient portalLicenseClient, string serviceName)
        {
            string serviceUrl = GetPortalServiceUrl(portalLicenseClient, string.Empty, serviceName);
            if (string.IsNullOrWhiteSpace(serviceUrl))
            {
                throw new AuthenticationException("Unified Login portal service '" + serviceName + "' is not configured.");
            }

            return serviceUrl;
        }

        /// <summary>
        /// Same sessionless lookup as the required variant, but a blank result is returned as is.
        /// </summary>
        static string GetOptionalPortalServiceUrl (LicenseManagerService.LicenseManagerServiceClient portalLicenseClient, string serviceName)
        {
            return GetPortalServiceUrl(portalLicenseClient, string.Empty, serviceName);
        }

        /// <summary>
        /// A null session is sent as an empty string. The error text from the out parameter is
        /// discarded.
        /// </summary>
        static string GetPortalServiceUrl (LicenseManagerService.LicenseManagerServiceClient portalLicenseClient, string session, string serviceName)
        {
            return portalLicenseClient.GetPRT_GlobalServiceUrl("2.0", session ?? string.Empty, serviceName, "Secure", string.Empty, out _);
        }

        /// <summary>
        /// Returns an empty token when the connection has no workspace list and is not personal,
        /// which is the shape ConnectToVault produces for custom servers. A null connection also
        /// takes this branch. Cloud connections return their identity token.
        /// </summary>
        static string GetUnifiedLoginLogoutIdentityToken (ServerConnectionData connectionData)
        {
            if (connectionData?.Workspaces == null && connectionData?.IsPersonal != true)
            {
                return string.Empty;
            }

            return connectionData?.IdentityToken;
        }

        /// <summary>
        /// Initialises the server SDK environment before this instance creates any client.
        /// </summary>
        public PluginServerConnectionService ()
        {
            DxpServerSdkEnvironment.Initialise();
        }

        /// <summary>
        /// Current connection, or null when not signed in.
        /// </summary>
        public ServerConnectionData Connection => connectionData;

        /// <summary>
        /// Signs out in a fixed order: mark as logged out, optionally strip the saved secrets,
        /// clear the shared Unified Login state, end the live session, call the Unified Login
        /// logout, then clear the connection and raise OnConnectionChanged with null and the switch
        /// flag.
        /// </summary>
        public void Logout (bool switchToCustomServer, bool dropSavedCredentials)
        {
            using (new ScopesLogger (errorHandlingService, false))
            {
                // Set first, so a CheckConnectionStatus running meanwhile declines to reconnect
                // from stored credentials.
                loggedOut = true;
                if (dropSavedCredentials)
                {
                    // The stored record is kept, with its login and address, but SavePassword is
                    // cleared and the refresh token emptied, so the next start cannot sign in
                    // without the user.
                    var connectionParameter = credentialsStoreService.LoadCredentials();
                    if (connectionParameter != null)
                    {
                        connectionParameter.SavePassword = false;
                        connectionParameter.RefreshToken = string.Empty;
                        credentialsStoreService.SaveCredentials(connectionParameter);
                    }
                }

                // Cleared under the static lock so that a refresh in progress elsewhere cannot
                // interleave with the reset.
                lock (UnifiedLoginSessionRefreshLock)
                {
                    unifiedLoginSessionService?.ClearRuntimeState();
                    ClearLastUnifiedLoginRefresh();
                    ClearActiveUnifiedLoginConnection();
                }

                // With no connection there is nothing left to end, and no OnConnectionChanged
                // event is raised.
                if (connectionData == null)
                    return;

                // The live session is ended only when both its service URL and session id are
                // known.
                if (!string.IsNullOrEmpty(connectionData.LiveServiceUrl) && !string.IsNullOrEmpty(connectionData.LiveSessionID))
                {
                    var idsClient = new IDSClient(connectionData.LiveServiceUrl);
                    try
                    {
                        // Task.Run moves the async logout onto the thread pool before blocking, so
                        // the inner Wait does not depend on the caller's synchronisation context.
                        // Any failure is swallowed, so local sign-out continues.
                        Task.Run(() => idsClient.LogoutAsync(connectionData.LiveSessionID, "SecureClient").Wait())
                            .Wait();
                    }
                    catch
                    {
                    }
                }

                // Reached for every non-null connection. Custom-server connections pass an empty
                // identity token, because of GetUnifiedLoginLogoutIdentityToken.
                var unifiedLoginService = CreateUnifiedLoginService();
                var logoutIdentityToken = GetUnifiedLoginLogoutIdentityToken(connectionData);
                unifiedLoginService.Logout(connectionData.LogoutServiceUrl, logoutIdentityToken);

                // The field is cleared before the event is raised, so subscribers receive null
                // connection data.
                connectionData = null;
                allowedFeatures = null;
                OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData) { SwitchToCustomServerScheduled = switchToCustomServer });
            }
        }

        /// <summary>
        /// Returns the remembered Unified Login parameters only when they belong to the current
        /// connection's target. It also restores the remembered runtime state into this instance's
        /// session service, so tokens refreshed by another instance are reused. The returned object
        /// is the shared instance itself, so later edits by callers, such as Login or
        /// WorkspaceIndex, change the remembered copy.
        /// </summary>
        private ServerConnectionParameters GetActiveUnifiedLoginConnectionParameters ()
        {
            lock (UnifiedLoginSessionRefreshLock)
            {
                // A mismatch means the remembered parameters describe a different user, workspace
                // or server, so they are not handed out.
                if (!IsSameUnifiedLoginRefreshTarget(connectionData, activeUnifiedLoginConnectionData))
                {
                    return null;
                }

                if (activeUnifiedLoginRuntimeState?.Endpoints != null && activeUnifiedLoginRuntimeState.SourceResult != null)
                {
                    GetUnifiedLoginSessionService()
                        .SetRuntimeState(activeUnifiedLoginRuntimeState.Endpoints, activeUnifiedLoginRuntimeState.SourceResult);
                }

                return activeUnifiedLoginConnectionParameters;
            }
        }

        /// <summary>
        /// Prepares a custom-server connection: normalise the address, query the vault discovery
        /// service and map each service kind to its URL. Session fields stay empty here; Connect
        /// fills them in after the identity login.
        /// </summary>
        private ServerConnectionData ConnectToVault (string baseAddress)
        {
            using (new ScopesLogger (errorHandlingService, false))
            {
                loggedOut = false;
                // Installed only when no callback exists yet. ServicePointManager is process-wide,
                // so this affects every HTTPS call in the process. The callback accepts a
                // certificate only when it reports no SSL policy errors.
                if (ServicePointManager.ServerCertificateValidationCallback == null)
                {
                    ServicePointManager.ServerCertificateValidationCallback =
                        delegate (object senderX, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                        {
                            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                        };
                }

                // OR-ing adds TLS 1.2 to whatever protocols are already enabled without removing
                // any.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                if (!baseAddress.StartsWith("http://") && !baseAddress.StartsWith("https://"))
                {
                    baseAddress = "http://" + baseAddress;
                }

                // Trailing slashes are removed so the discovery path is joined with exactly one
                // slash.
                baseAddress = baseAddress.TrimEnd('/');

                var serviceDiscovery = baseAddress + "/" + ServiceNameDiscovery;
                var servicesInfo = new DiscoveryServiceClient(serviceDiscovery).GetServicesEndPoints("");
                var mcadCollaboration = servicesInfo.FirstOrDefault(x => x.ServiceKind == ServicesKind.MCADCS);
                // Only a missing MCAD collaboration service produces this readable message. A
                // missing IDS, projects, VCS, vault, settings, DSS or push entry makes First throw
                // InvalidOperationException, while ISR, projects UI and project history may be
                // absent and become null.
                if (mcadCollaboration == null)
                    throw new InformationMessageException("The Vault you are trying to connect to doesn't support MCAD Collaboration features.");

                var identityServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.IDS).ServiceUrl;
                // The NTLM URL is derived by replacing the soap query marker with the service file
                // name: ".../ids/?cls=soap" becomes ".../ids/IdsNtlmService.svc". A URL without
                // the marker comes back unchanged.
                var identityNtlmServiceUrl = identityServiceUrl.Replace("?cls=soap", "IdsNtlmService.svc");
                // LiveServiceUrl is set to the vault's own identity service because a custom
                // server has no separate portal. IsPersonal and Workspaces stay at their defaults.
                return new ServerConnectionData
                {
                    LiveServiceUrl = identityServiceUrl,
                    VaultAddress = baseAddress,
                    IdentityServiceUrl = identityServiceUrl,
                    IdentityNtlmServiceUrl = identityNtlmServiceUrl,
                    ProjectsServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.PROJECTS).ServiceUrl,
                    VcsServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.VCSSERVICE).ServiceUrl,
                    VaultServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.VAULT).ServiceUrl,
                    SettingsServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.SETTINGS).ServiceUrl,
                    McadCollaborationServiceUrl = this.localSettings.UseLocalCollaborationService ? LocalCollaborationService : mcadCollaboration.ServiceUrl,
                    DataStorageServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.DSS).ServiceUrl,
                    PushServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.PUSH).ServiceUrl,
                    IsrServiceUrl = servicesInfo.FirstOrDefault(x => x.ServiceKind == ServicesKind.ISR)?.ServiceUrl,
                    ProjectsUIUrl = servicesInfo.FirstOrDefault(x => x.ServiceKind == ServicesKind.PROJECTSUI)?.ServiceUrl,
                    ProjectHistoryServiceUrl = servicesInfo.FirstOrDefault(x => x.ServiceKind == ServicesKind.PROJECTHISTORYSERVICE)?.ServiceUrl,
                    DiscoveryServiceUrl = serviceDiscovery
                };
            }
        }

        /// <summary>
        /// Builds the workspace discovery client with a binding chosen from the URL. The cast
        /// requires CreateBindingByUrl to return a BasicHttpBinding; any other binding type throws
        /// InvalidCastException. The user agent behaviour tags each request. The caller owns and
        /// disposes the client.
        /// </summary>
        private ServiceDiscoverySoapClient CreateServiceDiscoverySoapClient (string addressDiscovery)
        {
            var bindingDiscovery = WcfUtils.CreateBindingByUrl(addressDiscovery);
            var clientDiscovery =
                new ServiceDiscoverySoapClient(bindingDiscovery, new EndpointAddress(addressDiscovery));
            ClientUtils.SetupClientProxy(clientDiscovery, (BasicHttpBinding)bindingDiscovery, new Uri(addressDiscovery));
            clientDiscovery.Endpoint.EndpointBehaviors.Add(new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));
            return clientDiscovery;
        }

        /// <summary>
        /// Logs in to one workspace's discovery service with an identity session and returns its
        /// endpoints, session ids and the user's features for that workspace. The out list is
        /// assigned before anything else, so it is empty rather than unassigned when the method
        /// returns null for an empty workspace list.
        /// </summary>
        private ServerConnectionData ConnectToWorkspace (int workspaceIndex, string login, string session, string secureSession, string liveURL, List<IWorkspaceDefinition> workspaces, out List<string> allowedFeatures, UiProgressData progress = null)
        {
            using (new ScopesLogger (errorHandlingService, true))
            {
                loggedOut = false;
                allowedFeatures = new List<string>();
                if (ServicePointManager.ServerCertificateValidationCallback == null)
                {
                    ServicePointManager.ServerCertificateValidationCallback =
                        delegate (object senderX, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                        {
                            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                        };
                }

                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                // No workspaces means nothing to connect to. Callers treat null as a failed
                // connection.
                if (workspaces == null || 1 > workspaces.Count)
                    return null;

                // An out-of-range index falls back to the first workspace that is default and not
                // secure, or to 0 when none is. For example, index -1 with [A default secure, B
                // default] selects 1; with no match, FindIndex gives -1 and Math.Max turns it into
                // 0.
                if (0 > workspaceIndex || workspaces.Count <= workspaceIndex)
                    workspaceIndex = Math.Max(0, workspaces.FindIndex(ws => ws.IsDefault.GetValueOrDefault() && !ws.IsSecure.GetValueOrDefault()));

                var workspaceUrl = workspaces[workspaceIndex].HostingURL;
                var addressDiscovery = $"{workspaceUrl}/{ServiceNameDiscovery}";

                var isSecure = workspaces[workspaceIndex].IsSecure;
                // A secure workspace is accepted only with a secure session token. The check fails
                // before any network call, with a message naming the workspace.
                if (isSecure.GetValueOrDefault() && string.IsNullOrWhiteSpace(secureSession))
                {
                    throw new AuthenticationException("Secure workspace '" + workspaces[workspaceIndex].Name + "' requires a secure session, but no secure session token is available.");
                }

                // Progress advances twice per call, once before the discovery login and once after
                // the collaboration check.
                using (var clientDiscovery = CreateServiceDiscoverySoapClient(addressDiscovery))
                {
                    progress?.IncProgress();
                    // The secure token is sent for secure workspaces and the normal session
                    // otherwise, after a fixed prefix. The discovery login returns both the
                    // endpoint list and the user's session and features.
                    var loginResult = clientDiscovery.Login(login, $"*IDSGS*{(isSecure.GetValueOrDefault() ? secureSession : session)}", false, IServiceDiscovery.DiscoveryLoginOptions.None, "");
                    var servicesInfo = loginResult.Endpoints;
                    var mcadCollaboration = servicesInfo.FirstOrDefault(x => x.ServiceKind == ServicesKind.MCADCS);
                    if (mcadCollaboration is null)
                        throw new InformationMessageException("The Vault you are trying to connect to doesn't support MCAD Collaboration features.");
                    progress?.IncProgress();
                    var identityServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.IDS).ServiceUrl;
                    var identityNtlmServiceUrl = identityServiceUrl.Replace("?cls=soap", "IdsNtlmService.svc");
                    // The workspace's feature ids become the out list that callers store in
                    // allowedFeatures.
                    allowedFeatures.AddRange(loginResult.UserInfo.Features);
                    // LiveSessionID holds the identity session passed in, while VaultSessionID
                    // holds the separate session issued by the workspace login. Workspaces and
                    // WorkspaceIndex record the target so it can be reconnected later.
                    return new ServerConnectionData
                    {
                        LiveSessionID = session,
                        SecureSessionID = secureSession,
                        VaultSessionID = loginResult.UserInfo.SessionId,
                        UserID = loginResult.UserInfo.UserId,
                        VaultAddress = workspaceUrl,
                        IdentityServiceUrl = identityServiceUrl,
                        LiveServiceUrl = liveURL,
                        IdentityNtlmServiceUrl = identityNtlmServiceUrl,
                        ProjectsServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.PROJECTS).ServiceUrl,
                        VcsServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.VCSSERVICE).ServiceUrl,
                        VaultServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.VAULT).ServiceUrl,
                        SettingsServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.SETTINGS).ServiceUrl,
                        McadCollaborationServiceUrl = this.localSettings.UseLocalCollaborationService ? LocalCollaborationService : mcadCollaboration.ServiceUrl,
                        DataStorageServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.DSS).ServiceUrl,
                        PushServiceUrl = servicesInfo.First(x => x.ServiceKind == ServicesKind.PUSH).ServiceUrl,
                        IsrServiceUrl = servicesInfo.FirstOrDefault(x=>x.ServiceKind == ServicesKind.ISR)?.ServiceUrl,
                        ProjectsUIUrl = servicesInfo.FirstOrDefault(x => x.ServiceKind == ServicesKind.PROJECTSUI)?.ServiceUrl,
                        ProjectHistoryServiceUrl = servicesInfo.FirstOrDefault(x => x.ServiceKind == ServicesKind.PROJECTHISTORYSERVICE)?.ServiceUrl,
                        DiscoveryServiceUrl = addressDiscovery,
                        Workspaces = workspaces,
                        WorkspaceIndex = workspaceIndex
                    };
                }
            }
        }

        /// <summary>
        /// Selects the personal discovery endpoint from EnvironmentOverride, ignoring case. "dev"
        /// and "UAT" pick their environments; any other value, including null, picks production.
        /// </summary>
        private string PersonalDiscoveryUrl
        {
            get
            {
                var currentEnv = localSettings.EnvironmentOverride?.ToUpper();
                switch (currentEnv)
                {
                    case "DEV":
                        return "https://personal-discovery.dev1.vendor.example/ServiceDiscovery.asmx";
                    case "UAT":
                        return "https://personal-discovery.uat.vendor.example/ServiceDiscovery.asmx";
                    default:
                        return "https://personal-discovery.vendor.example/ServiceDiscovery.asmx";
                }
            }
        }

        /// <summary>
        /// Builds a personal-space connection. Unlike workspaces, there is no discovery login:
        /// endpoints and features are read anonymously, and the same session serves as both live
        /// and vault session. Only the IDS entry is required; every other kind may be missing and
        /// becomes null. IsPersonal is set and WorkspaceIndex is -1.
        /// </summary>
        private ServerConnectionData ConnectToPersonal (string login, string session, string secureSession, string liveURL, string userId, List<IWorkspaceDefinition> workspaces, out List<string> allowedFeatures, UiProgressData progress = null)
        {
            using (new ScopesLogger (errorHandlingService, true))
            {
                loggedOut = false;
                allowedFeatures = new List<string>();
                if (ServicePointManager.ServerCertificateValidationCallback == null)
                {
                    ServicePointManager.ServerCertificateValidationCallback =
                        delegate (object senderX, X509Certificate certificate, X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
                        {
                            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
                        };
                }

                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                // The discovery URL depends only on EnvironmentOverride, not on the user or their
                // workspaces.
                var serviceDiscoveryUrl = PersonalDiscoveryUrl;
                using (var clientDiscovery =
                       new ServiceDiscoverySoapClient(WcfUtils.CreateBindingByUrl(serviceDiscoveryUrl), new EndpointAddress(serviceDiscoveryUrl)))
                {
                    clientDiscovery.Endpoint.EndpointBehaviors.Add(new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));
                    progress?.IncProgress();
                    // Both requests start before either is awaited, so they run concurrently. Each
                    // .Result blocks, and any failure surfaces wrapped in AggregateException.
                    var servicesTask = clientDiscovery.GetServicesEndPointsAsync("");
                    var featuresTask = clientDiscovery.GetSupportedFeaturesAsync();
                    // Unlike the vault and workspace paths, a missing MCAD collaboration service
                    // is not an error here; the collaboration URL is simply null.
                    var mcadCollaboration = servicesTask.Result.FirstOrDefault(x => x.ServiceKind == ServicesKind.MCADCS)?.ServiceUrl;
                    progress?.IncProgress();
                    // IDS is the only kind read with First, so a discovery reply without it throws
                    // InvalidOperationException.
                    var identityServiceUrl = servicesTask.Result.First(x => x.ServiceKind == ServicesKind.IDS).ServiceUrl;
                    var identityNtlmServiceUrl = identityServiceUrl.Replace("?cls=soap", "IdsNtlmService.svc");
                    allowedFeatures.AddRange(featuresTask.Result);
                    return new ServerConnectionData
                    {
                        LiveSessionID = session,
                        VaultSessionID = session,
                        SecureSessionID = secureSession,
                        UserID = userId,
                        VaultAddress = null,
                        IdentityServiceUrl = identityServiceUrl,
                        LiveServiceUrl = liveURL,
                        IdentityNtlmServiceUrl = identityNtlmServiceUrl,
                        ProjectsServiceUrl = servicesTask.Result.FirstOrDefault(x => x.ServiceKind == ServicesKind.PROJECTS)?.ServiceUrl,
                        VcsServiceUrl = servicesTask.Result.FirstOrDefault(x => x.ServiceKind == ServicesKind.VCSSERVICE)?.ServiceUrl,
                        VaultServiceUrl = servicesTask.Result.FirstOrDefault(x => x.ServiceKind == ServicesKind.VAULT)?.ServiceUrl,
                        SettingsServiceUrl = servicesTask.Result.FirstOrDefault(x => x.ServiceKind == ServicesKind.SETTINGS)?.ServiceUrl,
                        McadCollaborationServiceUrl = this.localSettings.UseLocalCollaborationService ? LocalCollaborationService : mcadCollaboration,
                        DataStorageServiceUrl = servicesTask.Result.FirstOrDefault(x => x.ServiceKind == ServicesKind.DSS)?.ServiceUrl,
                        PushServiceUrl = servicesTask.Result.FirstOrDefault(x => x.ServiceKind == ServicesKind.PUSH)?.ServiceUrl,
                        IsrServiceUrl = servicesTask.Result.FirstOrDefault(x => x.ServiceKind == ServicesKind.ISR)?.ServiceUrl,
                        PersonalSpaceUrl = servicesTask.Result.FirstOrDefault(x=>x.ServiceKind == ServicesKind.A365PersonalSpaceUrl)?.ServiceUrl,
                        ProjectHistoryServiceUrl = servicesTask.Result.FirstOrDefault(x => x.ServiceKind == ServicesKind.PROJECTHISTORYSERVICE)?.ServiceUrl,
                        DiscoveryServiceUrl = serviceDiscoveryUrl,
                        Workspaces = workspaces,
                        WorkspaceIndex = -1,
                        IsPersonal = true
                    };
                }
            }
        }

        /// <summary>
        /// Creates a portal licence client for the address GetPortalAddress chooses. A new client
        /// is built on every call, with the user agent behaviour and proxy settings applied.
        /// </summary>
        private LicenseManagerService.LicenseManagerServiceClient CreateLicenseManagerServiceClient (ServerConnectionParameters connectionParameters)
        {
            var portalAddress = GetPortalAddress(connectionParameters);
            var uri = new Uri(portalAddress);
            var binding = NetUtil.NewBinding(portalAddress, 30, 30, int.MaxValue);
            var serviceClient = new LicenseManagerService.LicenseManagerServiceClient(binding, new EndpointAddress(uri));
            serviceClient.Endpoint.EndpointBehaviors.Add(new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));
            ProxyUtils.SetupClientProxy(serviceClient, binding, uri);
            return serviceClient;
        }

        /// <summary>
        /// Public workspace switch. It refreshes Unified Login tokens only when they are near
        /// expiry, never unconditionally.
        /// </summary>
        public bool ReconnectToWorkspace (int workspaceIndex, UiProgressData progress = null)
        {
            return ReconnectToWorkspace(workspaceIndex, progress, false);
        }

        /// <summary>
        /// Switches the current connection to another workspace, or to the personal space when
        /// workspaceIndex is negative. It returns false when there is no connection or no workspace
        /// list; custom-server connections have no list, so they are never reconnected here. On
        /// success it persists the parameters and records a refresh snapshot for other callers.
        /// </summary>
        private bool ReconnectToWorkspace (int workspaceIndex, UiProgressData progress, bool refreshUnifiedLoginSession)
        {
            using (new ScopesLogger (errorHandlingService, false))
            {
                if (connectionData == null || connectionData.Workspaces == null)
                {
                    return false;
                }

                // Unified Login uses the remembered in-memory parameters, which carry the live
                // token state. Other logins use the stored credentials.
                var connectionParameters = connectionData.IsUnifiedLogin
                    ? GetActiveUnifiedLoginConnectionParameters()
                    : credentialsStoreService.LoadCredentials();
                if (connectionParameters == null)
                {
                    errorHandlingService.Logger.Warn(connectionData.IsUnifiedLogin
                        ? "Workspace reconnect skipped because the active Unified Login session parameters are unavailable."
                        : "Workspace reconnect skipped because the legacy login parameters are unavailable.");
                    return false;
                }

                List<string> features;
                // Cloud Unified Login runs entirely under the static lock, so only one instance
                // refreshes or exchanges tokens at a time. Custom-server Unified Login and
                // password logins take the legacy path, which reuses the existing session ids.
                if (connectionData.IsUnifiedLogin && !connectionParameters.CustomServer)
                {
                    lock (UnifiedLoginSessionRefreshLock)
                    {
                        // Read again under the lock, because another caller may have replaced or
                        // cleared the parameters after the first read.
                        connectionParameters = GetActiveUnifiedLoginConnectionParameters();
                        if (connectionParameters == null)
                        {
                            return false;
                        }

                        // Refreshes when EnsureConnectionFresh forces it, or when a token expires
                        // within the refresh margin before a plain workspace switch.
                        if (refreshUnifiedLoginSession || ShouldRefreshUnifiedLoginWorkspaceSession(connectionParameters))
                        {
                            errorHandlingService.Logger.Debug(refreshUnifiedLoginSession
                                ? "Unified Login session refresh prepared before workspace reconnect."
                                : "Unified Login session refresh prepared before workspace switch.");
                            // The resolver callbacks let the session service fetch portal
                            // endpoints and the ITAR URL only if it needs them.
                            GetUnifiedLoginSessionService().RefreshCloudRuntimeState(
                                connectionParameters,
                                () => ResolveCloudEndpoints(connectionParameters),
                                (endpoints, session) => ResolveCloudItarServiceUrl(endpoints, connectionParameters, session));
                        }

                        ReconnectViaUnifiedLogin(workspaceIndex, connectionParameters, progress, out features);
                    }
                }
                else
                {
                    // The legacy route reuses the current session ids and does not sign in again.
                    ReconnectViaLegacy(workspaceIndex, connectionParameters, progress, out features);
                }

                // Raised before the null check, so subscribers also learn of a failed reconnect
                // through null data.
                OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
                progress?.IncProgress();
                // Features are replaced even when the reconnect failed, in which case they may be
                // empty.
                allowedFeatures = features;
                if (connectionData != null)
                {
                    // Only after success: remember the active parameters, update the remembered
                    // cloud target, persist the credentials so the choice survives a restart, and
                    // record the snapshot. RememberActiveUnifiedLoginConnection ignores
                    // non-Unified Login connections.
                    RememberActiveUnifiedLoginConnection(connectionData, connectionParameters, unifiedLoginSessionService?.RuntimeState);
                    CloudWorkspaceSelectionService.UpdateRememberedCloudTarget(connectionParameters, connectionData);
                    credentialsStoreService.SaveCredentials(connectionParameters);
                    RememberLastUnifiedLoginRefresh();
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// A non-negative index exchanges the source token for a workspace token and connects to
        /// that workspace. Otherwise it connects to the personal space with the source token, then
        /// looks up the sharing service URL.
        /// </summary>
        private void ReconnectViaUnifiedLogin (int workspaceIndex, ServerConnectionParameters connectionParameters, UiProgressData progress, out List<string> features)
        {
            if (workspaceIndex >= 0)
            {
                // Both the selection helper and ConnectToWorkspace take the shared workspace list
                // from the current connection, which is read before connectionData is overwritten
                // below.
                var workspace = CloudWorkspaceSelectionService.SelectWorkspace(connectionData.Workspaces, workspaceIndex);
                var targetSession = PrepareUnifiedLoginWorkspaceSession(connectionParameters, workspace);
                // Login becomes the validated account email, so credentials saved afterwards name
                // the account actually signed in.
                connectionParameters.Login = targetSession.LoginResult.User.Email;
                connectionData = ConnectToWorkspace(
                    workspaceIndex,
                    connectionParameters.Login,
                    targetSession.SessionResult.AccessToken,
                    targetSession.SessionResult.SecureToken,
                    connectionData.LiveServiceUrl,
                    connectionData.Workspaces,
                    out features,
                    progress);
                if (connectionData != null)
                {
                    connectionData.LiveSessionID = targetSession.SessionResult.AccessToken;
                    connectionData.SecureSessionID = targetSession.SessionResult.SecureToken;
                }

                // ConnectToWorkspace builds a new object, so the Unified Login markers and tokens
                // must be applied again. The endpoints come from the session service's current
                // runtime state.
                ApplyUnifiedLoginState(
                    connectionData,
                    unifiedLoginSessionService?.RuntimeState?.Endpoints,
                    targetSession.SessionResult);
                return;
            }

            // Personal space needs no token exchange; the source tokens are used directly.
            var personalSession = PrepareUnifiedLoginPersonalSession(connectionParameters);
            connectionParameters.Login = personalSession.LoginResult.User.Email;
            // The identity session id from validation is the session passed in, not the access
            // token. The secure token comes from the source result.
            connectionData = ConnectToPersonal(
                connectionParameters.Login,
                personalSession.LoginResult.SessionId,
                personalSession.SessionResult.SecureToken,
                connectionData.LiveServiceUrl,
                personalSession.LoginResult.User.UserId,
                connectionData.Workspaces,
                out features,
                progress);
            ApplyUnifiedLoginState(
                connectionData,
                unifiedLoginSessionService?.RuntimeState?.Endpoints,
                personalSession.SessionResult);
            // ConnectToPersonal never sets SharingServiceUrl, so it is looked up on the portal
            // with the new live session. ConnectToPersonal returns an object or throws, so
            // connectionData is non-null here.
            var portalLicenseClient = CreateLicenseManagerServiceClient(connectionParameters);
            connectionData.SharingServiceUrl = portalLicenseClient.GetPRT_GlobalServiceUrl(
                "2.0",
                connectionData.LiveSessionID,
                "SharingServiceURL",
                "Secure",
                "",
                out _);
        }

        /// <summary>
        /// Reconnects with the session ids already held by the current connection, without a new
        /// login. The arguments are read from connectionData before the call replaces it.
        /// </summary>
        private void ReconnectViaLegacy (int workspaceIndex, ServerConnectionParameters connectionParameters, UiProgressData progress, out List<string> features)
        {
            if (workspaceIndex >= 0)
            {
                connectionData = ConnectToWorkspace(
                    workspaceIndex,
                    connectionParameters.Login,
                    connectionData.LiveSessionID,
                    connectionData.SecureSessionID,
                    connectionData.LiveServiceUrl,
                    connectionData.Workspaces,
                    out features,
                    progress);
            }
            else
            {
                // Personal reconnects also need the sharing service URL, for the same reason as on
                // the Unified Login path.
                connectionData = ConnectToPersonal(
                    connectionParameters.Login,
                    connectionData.LiveSessionID,
                    connectionData.SecureSessionID,
                    connectionData.LiveServiceUrl,
                    connectionData.UserID,
                    connectionData.Workspaces,
                    out features,
                    progress);
                var portalLicenseClient = CreateLicenseManagerServiceClient(connectionParameters);
                connectionData.SharingServiceUrl = portalLicenseClient.GetPRT_GlobalServiceUrl(
                    "2.0",
                    connectionData.LiveSessionID,
                    "SharingServiceURL",
                    "Secure",
                    "",
                    out _);
            }
        }

        /// <summary>
        /// A new service is created on each call. The method is also passed as a factory, so the
        /// session service can create its own instances.
        /// </summary>
        private UnifiedLoginService CreateUnifiedLoginService ()
        {
            return new UnifiedLoginService(errorHandlingService);
        }

        /// <summary>
        /// Created on first use, with its debug and warning messages routed to this class's logger.
        /// </summary>
        private UnifiedLoginSessionService GetUnifiedLoginSessionService ()
        {
            unifiedLoginSessionService ??= new UnifiedLoginSessionService(
                CreateUnifiedLoginService,
                message => errorHandlingService.Logger.Debug(message),
                (exception, message) => errorHandlingService.Logger.Warn(exception, message));

            return unifiedLoginSessionService;
        }

        /// <summary>
        /// Cancels both the connection attempt started by CheckConnectionStatus and any
        /// authorisation waiting in the session service. With neither running, it does nothing.
        /// </summary>
        public void CancelUnifiedLogin ()
        {
            lock (unifiedLoginConnectionCancellationLock)
            {
                activeUnifiedLoginConnectionCancellationTokenSource?.Cancel();
            }

            unifiedLoginSessionService?.CancelAuthorization();
        }

        /// <summary>
        /// Only AuthenticationTypes.Net attempts get a cancellable source; others receive null, and
        /// callers fall back to CancellationToken.None. A previous source is disposed and replaced,
        /// so CancelUnifiedLogin reaches only the newest attempt.
        /// </summary>
        private CancellationTokenSource CreateUnifiedLoginConnectionCancellationTokenSource (ServerConnectionParameters connectionParameters)
        {
            if (connectionParameters?.ConnectionType != AuthenticationTypes.Net)
            {
                return null;
            }

            lock (unifiedLoginConnectionCancellationLock)
            {
                activeUnifiedLoginConnectionCancellationTokenSource?.Dispose();
                activeUnifiedLoginConnectionCancellationTokenSource = new CancellationTokenSource();
                return activeUnifiedLoginConnectionCancellationTokenSource;
            }
        }

        /// <summary>
        /// Disposes the source only if it is still the current one. If a newer attempt replaced it,
        /// that attempt's source is left alone; the old one was already disposed at replacement.
        /// </summary>
        private void ClearUnifiedLoginConnectionCancellationTokenSource (CancellationTokenSource cancellationTokenSource)
        {
            if (cancellationTokenSource == null)
            {
                return;
            }

            lock (unifiedLoginConnectionCancellationLock)
            {
                if (ReferenceEquals(activeUnifiedLoginConnectionCancellationTokenSource, cancellationTokenSource))
                {
                    activeUnifiedLoginConnectionCancellationTokenSource.Dispose();
                    activeUnifiedLoginConnectionCancellationTokenSource = null;
                }
            }
        }

        /// <summary>
        /// Ensures the Unified Login runtime state exists, validates its access token with IDS to
        /// obtain the user, then exchanges the source token for a token scoped to the chosen
        /// workspace. It returns the user, the workspace session and the untouched source result.
        /// </summary>
        private UnifiedLoginTargetSession PrepareUnifiedLoginWorkspaceSession (ServerConnectionParameters connectionParameters, IWorkspaceDefinition workspace)
        {
            var runtimeState = GetUnifiedLoginSessionService().EnsureCloudRuntimeState(
                connectionParameters,
                () => ResolveCloudEndpoints(connectionParameters),
                (endpoints, session) => ResolveCloudItarServiceUrl(endpoints, connectionParameters, session));

            // Validation goes to the live service URL of the current connection, so connectionData
            // must be non-null here.
            var identityClient = new IDSClient(connectionData.LiveServiceUrl);
            var identityLoginResult = identityClient.ValidateSession(runtimeState.SourceResult.AccessToken, false);
            var sessionResult = GetUnifiedLoginSessionService().ExchangeForWorkspace(
                runtimeState.Endpoints,
                runtimeState.SourceResult,
                workspace);
            return new UnifiedLoginTargetSession
            {
                LoginResult = identityLoginResult,
                SessionResult = sessionResult,
                SourceResult = runtimeState.SourceResult
            };
        }

        /// <summary>
        /// Same as the workspace variant without the exchange. The session result is the source
        /// result itself, and SourceResult stays unset.
        /// </summary>
        private UnifiedLoginTargetSession PrepareUnifiedLoginPersonalSession (ServerConnectionParameters connectionParameters)
        {
            var runtimeState = GetUnifiedLoginSessionService().EnsureCloudRuntimeState(
                connectionParameters,
                () => ResolveCloudEndpoints(connectionParameters),
                (endpoints, session) => ResolveCloudItarServiceUrl(endpoints, connectionParameters, session));

            var identityClient = new IDSClient(connectionData.LiveServiceUrl);
            var identityLoginResult = identityClient.ValidateSession(runtimeState.SourceResult.AccessToken, false);
            return new UnifiedLoginTargetSession
            {
                LoginResult = identityLoginResult,
                SessionResult = runtimeState.SourceResult
            };
        }

        /// <summary>
        /// Asks the portal for the four Unified Login service URLs without a session. The auth and
        /// action-wait URLs throw when missing; the logout and ITAR URLs may be blank.
        /// </summary>
        private UnifiedLoginEndpoints ResolveCloudEndpoints (ServerConnectionParameters connectionParameters)
        {
            var portalLicenseClient = CreateLicenseManagerServiceClient(connectionParameters);
            return new UnifiedLoginEndpoints
            {
                AuthServiceUrl = GetRequiredPortalServiceUrl(portalLicenseClient, AuthServiceUrlServiceName),
                ActionWaitServiceUrl = GetRequiredPortalServiceUrl(portalLicenseClient, ActionWaitServiceUrlServiceName),
                LogoutServiceUrl = GetOptionalPortalServiceUrl(portalLicenseClient, LogoutServiceUrlServiceName),
                ItarServiceUrl = GetOptionalPortalServiceUrl(portalLicenseClient, ItarServiceUrlServiceName)
            };
        }

        /// <summary>
        /// Retries the ITAR lookup with a session when the sessionless lookup gave nothing. It does
        /// nothing when endpoints are null, the URL is already set, or no session is available. It
        /// writes into the given endpoints object.
        /// </summary>
        private void ResolveCloudItarServiceUrl (UnifiedLoginEndpoints endpoints, ServerConnectionParameters connectionParameters, string session)
        {
            if (endpoints == null || !string.IsNullOrWhiteSpace(endpoints.ItarServiceUrl) || string.IsNullOrWhiteSpace(session))
            {
                return;
            }

            // A failure is logged and swallowed, so sign-in continues without an ITAR URL.
            try
            {
                var portalLicenseClient = CreateLicenseManagerServiceClient(connectionParameters);
                endpoints.ItarServiceUrl = GetPortalServiceUrl(portalLicenseClient, session, ItarServiceUrlServiceName);
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Warn(ex, $"Unable to resolve Unified Login ITAR service URL due to '{ex.Message}'");
            }
        }

        /// <summary>
        /// A custom server uses its own address. Otherwise the provider's base URI is used,
        /// replaced for "DEV" or "UAT" overrides, ignoring case. For example, "uat" selects the UAT
        /// base, while "qa1" keeps the production base, unlike ConnectViaUnifiedLogin, which has a
        /// branch for other values.
        /// </summary>
        private string GetPortalAddress (ServerConnectionParameters connectionParameters)
        {
            var res = connectionParameters.CustomServer
                ? connectionParameters.Address
                : this.portalEndpointProvider.GetBaseUri().OriginalString;
            var environmentOverride = localSettings.EnvironmentOverride;
            if (!connectionParameters.CustomServer && !string.IsNullOrEmpty(environmentOverride))
            {
                switch (environmentOverride.ToUpper())
                {
                    case "DEV":
                        res = this.portalEndpointProvider.GetDevBaseUri().OriginalString;
                        break;
                    case "UAT":
                        res = this.portalEndpointProvider.GetUatBaseUri().OriginalString;
                        break;
                }
            }
            return res;
        }

        /// <summary>
        /// Public entry without cancellation. The workspace invalidation flag is computed but
        /// discarded.
        /// </summary>
        public ServerConnectionData Connect (ServerConnectionParameters connectionParameters, out bool needToSaveCredentials)
        {
            var invalidateWorkspaceOnFailure = false;
            return Connect(connectionParameters, out needToSaveCredentials, CancellationToken.None, ref invalidateWorkspaceOnFailure);
        }

        /// <summary>
        /// Shared connect used by the public overload and CheckConnectionStatus. The flag is passed
        /// by ref so its value stays visible to the caller when an exception escapes.
        /// ConnectViaUnifiedLogin sets it only between workspace selection and the workspace
        /// connection.
        /// </summary>
        private ServerConnectionData Connect (ServerConnectionParameters connectionParameters, out bool needToSaveCredentials, CancellationToken cancellationToken, ref bool invalidateWorkspaceOnFailure)
        {
            using (new ScopesLogger (errorHandlingService, false))
            {
                needToSaveCredentials = false;
                invalidateWorkspaceOnFailure = false;
                // The lifted comparison is true only when an auto-test service exists and reports
                // disabled. With no auto-test service, the null result does not equal false, so
                // the connection proceeds.
                if (loggedOut && false == autoTestService?.IsEnabled())
                    return null;
                // Deliberately a local that shadows the field. The field is assigned here only in
                // auto-test mode; otherwise the caller stores the result.
                ServerConnectionData connectionData = null;
                // Stamps the user agent as host service name on the current caller context, when
                // there is one.
                var callerContext = ServiceCallerContext.Current;
                if (callerContext != null)
                {
                    callerContext.HostServiceName = errorHandlingService.UserAgent;
                }

                // Each attempt is logged as started, then as succeeded or failed, under the
                // workflow name derived from the parameters.
                var loginAttemptLogger = GetLoginAttemptLogger();
                var workflowName = loginAttemptLogger.GetWorkflowName(connectionParameters);
                loginAttemptLogger.LogStarted(connectionParameters, workflowName);
                try
                {
                    // Custom server: discover the vault's endpoints first, then sign in against
                    // its own identity service.
                    if (connectionParameters.CustomServer)
                    {
                        connectionData = ConnectToVault(connectionParameters.Address);
                        // Cancellation is checked between network steps so a cancelled Unified
                        // Login stops before the next call.
                        cancellationToken.ThrowIfCancellationRequested();
                        // AuthenticationTypes.Net on a custom server requires the server to
                        // publish configured Unified Login endpoints; otherwise the attempt fails
                        // with AuthenticationException.
                        var unifiedLoginEndpoints = connectionParameters.ConnectionType == AuthenticationTypes.Net
                            ? CreateUnifiedLoginService().ResolveServerEndpoints(connectionParameters.Address)
                            : null;
                        if (connectionParameters.ConnectionType == AuthenticationTypes.Net && unifiedLoginEndpoints?.IsConfigured != true)
                        {
                            throw new AuthenticationException("Unified Login is not supported by the selected server.");
                        }

                        try
                        {
                            var idsClient = new IDSClient(connectionData.IdentityServiceUrl);
                            if (connectionParameters.ConnectionType == AuthenticationTypes.Net)
                            {
                                // Acquire returns the Unified Login tokens for these parameters
                                // and observes the token. SetRuntimeState stores them with the
                                // endpoints so later refreshes and reconnects start from them.
                                var loginResult = GetUnifiedLoginSessionService().Acquire(
                                    connectionParameters,
                                    unifiedLoginEndpoints,
                                    cancellationToken);
                                cancellationToken.ThrowIfCancellationRequested();
                                GetUnifiedLoginSessionService().SetRuntimeState(unifiedLoginEndpoints, loginResult);

                                // Validation turns the access token into the user and a session
                                // id. That id serves as both live and vault session, because a
                                // custom server has a single identity service.
                                var identityLoginResult = idsClient.ValidateSession(loginResult.AccessToken, false);
                                cancellationToken.ThrowIfCancellationRequested();
                                allowedFeatures = identityLoginResult.AllowedFeatures;
                                connectionData.UserID = identityLoginResult.User.UserId;
                                connectionData.LiveSessionID = identityLoginResult.SessionId;
                                connectionData.SecureSessionID = loginResult.SecureToken;
                                connectionData.VaultSessionID = identityLoginResult.SessionId;
                                ApplyUnifiedLoginState(connectionData, unifiedLoginEndpoints, loginResult);
                                // Login becomes the email, and the save flag tells
                                // CheckConnectionStatus to persist the parameters.
                                connectionParameters.Login = identityLoginResult.User.Email;
                                needToSaveCredentials = true;
                                analitycsService.IsOnPermServer = connectionData.IsOnPermiseServer;
                                analitycsService.PdmName = pdmService?.PdmName;
                                analitycsService.UserId = identityLoginResult.User?.UserId;
                                analitycsService.UserEmail = identityLoginResult.User?.Email;
                                analitycsService.UserName = identityLoginResult.User?.FullName;
                                analitycsService.Organisation = identityLoginResult.User?.Organization;
                                analitycsService.Start();
                            }
                            else
                            {
                                // The kill option is set when ForceKillingExistingSession is on,
                                // which CheckConnectionStatus does after the user agrees to end an
                                // existing session.
                                var loginOptions = IDSService.LoginOptions.None;
                                if (connectionParameters.ForceKillingExistingSession)
                                {
                                    loginOptions = IDSService.LoginOptions.Kill;
                                }

                                // .Result wraps failures in AggregateException, which the catch
                                // below inspects.
                                var identityLoginResult = idsClient.LoginAsync(connectionParameters.Login,
                                    securityService.ToInsecureString(connectionParameters.Password),
                                    null,
                                    false,
                                    loginOptions).Result;
                                allowedFeatures = identityLoginResult.AllowedFeatures;
                                connectionData.UserID = identityLoginResult.User.UserId;
                                connectionData.LiveSessionID = identityLoginResult.SessionId;
                                connectionData.VaultSessionID = identityLoginResult.SessionId;
                                analitycsService.IsOnPermServer = connectionData.IsOnPermiseServer;
                                analitycsService.PdmName = pdmService?.PdmName;
                                analitycsService.UserId = identityLoginResult.User?.UserId;
                                analitycsService.UserEmail = identityLoginResult.User?.Email;
                                analitycsService.UserName = identityLoginResult.User?.FullName;
                                analitycsService.Organisation = identityLoginResult.User?.Organization;
                                analitycsService.Start();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Each inner exception is examined. Context-key failures are retried
                            // through FailedToObtainContextKey, and the first other exception is
                            // rethrown on its own.
                            if (ex is AggregateException sExceptions)
                            {
                                foreach (var exception in sExceptions.InnerExceptions)
                                {
                                    if (exception.Message.StartsWith(FailedToObtainContextKeyError))
                                    {
                                        FailedToObtainContextKey(exception, connectionParameters, connectionData);
                                    }
                                    else
                                    {
                                        throw exception;
                                    }
                                }
                            }
                            else if (ex.Message.StartsWith(FailedToObtainContextKeyError))
                            {
                                // Unwrapped exceptions with the context-key message are retried
                                // the same way; everything else is rethrown unchanged.
                                FailedToObtainContextKey(ex, connectionParameters, connectionData);
                            }
                            else
                            {
                                throw;
                            }
                        }
                    }
                    else
                    {
                        // The cloud route depends on localSettings.UseUnifiedLogin. The legacy
                        // route turns AuthenticationTypes.Net into a password login.
                        connectionData = localSettings.UseUnifiedLogin
                            ? ConnectViaUnifiedLogin(connectionParameters, out needToSaveCredentials, cancellationToken, ref invalidateWorkspaceOnFailure)
                            : ConnectViaLegacy(connectionParameters, out needToSaveCredentials);
                    }

                    // In auto-test mode the result is stored on the instance immediately, because
                    // no CheckConnectionStatus call will do it.
                    if (autoTestService?.IsEnabled() == true)
                        this.connectionData = connectionData;
                    if (connectionData == null)
                    {
                        loginAttemptLogger.LogFailed(connectionParameters, workflowName, "No connection data returned.");
                    }
                    else
                    {
                        // Recorded under the static lock. Non-Unified Login results are ignored by
                        // the callee.
                        lock (UnifiedLoginSessionRefreshLock)
                        {
                            RememberActiveUnifiedLoginConnection(
                                connectionData,
                                connectionParameters,
                                unifiedLoginSessionService?.RuntimeState);
                        }
                        loginAttemptLogger.LogSucceeded(connectionParameters, workflowName, connectionData);
                    }
                    return connectionData;
                }
                catch (Exception exception)
                {
                    // The failure is logged, then rethrown unchanged so callers can classify it.
                    loginAttemptLogger.LogFailed(connectionParameters, workflowName, exception);
                    throw;
                }
            }
        }

        /// <summary>
        /// Created on first use and reused for later attempts.
        /// </summary>
        private LoginAttemptLogger GetLoginAttemptLogger ()
        {
            loginAttemptLogger ??= new LoginAttemptLogger(errorHandlingService, localSettings);
            return loginAttemptLogger;
        }

        /// <summary>
        /// Cloud sign-in: choose environment URLs, obtain tokens (Unified Login) or log in with a
        /// password, list workspaces, pick one or fall back to the personal space, exchange tokens
        /// for the workspace, connect, then apply the Unified Login state and start analytics.
        /// </summary>
        private ServerConnectionData ConnectViaUnifiedLogin (ServerConnectionParameters connectionParameters, out bool needToSaveCredentials, CancellationToken cancellationToken, ref bool invalidateWorkspaceOnFailure)
        {
            needToSaveCredentials = false;
            ServerConnectionData connectionData = null;

            // Production identity and portal URLs are the default before any environment override.
            var identityServiceUrl = this.portalEndpointProvider.GetBaseIDSUri().OriginalString;
            var portalUrl = this.portalEndpointProvider.GetBaseUri().OriginalString;

            // DefaultServiceUrl is static, so it is reset first; otherwise a helper URL left by an
            // earlier custom environment would persist.
            WorkspaceClient.DefaultServiceUrl = null;

            var environmentOverride = localSettings.EnvironmentOverride;
            if (!string.IsNullOrEmpty(environmentOverride))
            {
                switch (environmentOverride.ToUpper())
                {
                    case "DEV":
                        identityServiceUrl = this.portalEndpointProvider.GetDevBaseIDSUri().OriginalString;
                        portalUrl = this.portalEndpointProvider.GetDevBaseUri().OriginalString;
                        break;

                    case "UAT":
                        identityServiceUrl = this.portalEndpointProvider.GetUatBaseIDSUri().OriginalString;
                        portalUrl = this.portalEndpointProvider.GetUatBaseUri().OriginalString;
                        break;

                    // Any other override counts as a named development environment: a fixed
                    // development identity URL and a workspace helper URL built from the override
                    // name. The portal URL keeps its production value.
                    default:
                        identityServiceUrl = "http://ids.dev1.vendor.example/ids?cls=soap";

                        WorkspaceClient.DefaultServiceUrl = "https://" + environmentOverride + "-dashboard.cte.dev1.vendor.example/workspaceexternalservices/WorkspaceHelperService.asmx";
                        break;

                }
            }

            if (Uri.TryCreate(identityServiceUrl, UriKind.Absolute, out Uri temp))
            {
                identityServiceUrl = $"{temp.AbsoluteUri}?cls=soap";
            }

            var idsClient = new IDSClient(identityServiceUrl);
            var sessionHandle = string.Empty;
            var secureSessionHandle = string.Empty;
            UnifiedLoginEndpoints unifiedLoginEndpoints = null;
            UnifiedLoginResult loginResult = null;
            IDSLoginResult identityLoginResult;
            // Unified Login resolves the portal endpoints, acquires tokens, fills in the ITAR URL
            // with the access token, and stores the runtime state. The identity result stays null
            // until validation below.
            if (connectionParameters.ConnectionType == AuthenticationTypes.Net)
            {
                unifiedLoginEndpoints = ResolveCloudEndpoints(connectionParameters);
                loginResult = GetUnifiedLoginSessionService().Acquire(connectionParameters, unifiedLoginEndpoints, cancellationToken);
                cancellationToken.ThrowIfCancellationRequested();
                sessionHandle = loginResult.AccessToken;
                secureSessionHandle = loginResult.SecureToken;
                identityLoginResult = null;
                ResolveCloudItarServiceUrl(unifiedLoginEndpoints, connectionParameters, sessionHandle);
                cancellationToken.ThrowIfCancellationRequested();
                GetUnifiedLoginSessionService().SetRuntimeState(unifiedLoginEndpoints, loginResult);
                needToSaveCredentials = true;
            }
            else
            {
                // Password path: the portal login yields a session and a secure handle. Validating
                // the handle with IDS gives the user and the session id used from here on.
                var portalLicenseClient = new LicenseManagerClientSdk(portalUrl);
                portalLicenseClient.WithEndpointBehavior(new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));
                var portalLoginResult = portalLicenseClient.LoginAsync(connectionParameters.Login,
                    securityService.ToInsecureString(connectionParameters.Password),
                    null,
                    LicenseManagerService.LoginOptions.None).Result;
                identityLoginResult = idsClient.ValidateSession(portalLoginResult.LoginResult.SessionHandle, false);

                secureSessionHandle = portalLoginResult.LoginResult.SecureSessionHandle;
                sessionHandle = identityLoginResult.SessionId;
            }

            // The workspace list is read with the current session. A null or empty list switches
            // the parameters to the personal space, and IsPersonal is persisted when the
            // credentials are saved.
            var tenants = CreateWorkspaceClient(portalUrl, sessionHandle).GetUserWorkspaces(sessionHandle);
            if (tenants == null || !tenants.Any())
            {
                connectionParameters.IsPersonal = true;
                tenants = new List<IWorkspaceDefinition>();
            }
            else if (connectionParameters.ConnectionType == AuthenticationTypes.Net)
            {
                // Unified Login picks the last workspace, the only workspace, or asks the user,
                // which may block or cancel.
                ResolveUnifiedLoginWorkspace(connectionParameters, tenants, cancellationToken);
            }
            else
            {
                // Password logins reuse the remembered workspace without prompting.
                CloudWorkspaceSelectionService.ResolveRememberedWorkspace(connectionParameters, tenants);
            }

            if (connectionParameters.ConnectionType == AuthenticationTypes.Net)
            {
                if (!connectionParameters.IsPersonal)
                {
                    // A workspace target validates the source token for the user, then exchanges
                    // it for a workspace-scoped token. The flag is raised for the span of the
                    // exchange and the workspace connection.
                    identityLoginResult = idsClient.ValidateSession(loginResult.AccessToken, false);
                    cancellationToken.ThrowIfCancellationRequested();
                    invalidateWorkspaceOnFailure = true;
                    var targetWorkspace = CloudWorkspaceSelectionService.SelectWorkspace(tenants, connectionParameters.WorkspaceIndex);
                    loginResult = GetUnifiedLoginSessionService().ExchangeForWorkspace(
                        unifiedLoginEndpoints,
                        loginResult,
                        targetWorkspace);
                    cancellationToken.ThrowIfCancellationRequested();
                    sessionHandle = loginResult.AccessToken;
                    secureSessionHandle = loginResult.SecureToken;
                }
                else
                {
                    // The personal space uses the identity session id from validation, with the
                    // secure token from the Unified Login result.
                    identityLoginResult = idsClient.ValidateSession(loginResult.AccessToken, false);
                    cancellationToken.ThrowIfCancellationRequested();
                    sessionHandle = identityLoginResult.SessionId;
                    secureSessionHandle = loginResult.SecureToken;
                }

                // Login becomes the validated email, so the stored credentials follow the
                // signed-in account.
                connectionParameters.Login = identityLoginResult.User.Email;
            }

            // Every branch above has set identityLoginResult by now. Types other than the password
            // type use the validated email; the password type keeps what the user typed.
            var login = connectionParameters.ConnectionType != AuthenticationTypes.Melnotro
                ? identityLoginResult.User.Email
                : connectionParameters.Login;
            if (connectionParameters.IsPersonal)
            {
                // The identity URL doubles as the live service URL for cloud connections.
                connectionData = ConnectToPersonal(
                    login,
                    sessionHandle,
                    secureSessionHandle,
                    identityServiceUrl,
                    identityLoginResult.User.UserId,
                    tenants,
                    out var features);
                if (connectionData != null)
                {
                    // Marks the connection as Unified Login only when loginResult is non-null, so
                    // password connections stay unmarked.
                    ApplyUnifiedLoginState(connectionData, unifiedLoginEndpoints, loginResult);
                    // The personal connection lacks a sharing service URL, so it is fetched from
                    // the portal with the new live session.
                    var portalLicenseClient = CreateLicenseManagerServiceClient(connectionParameters);
                    connectionData.SharingServiceUrl = portalLicenseClient.GetPRT_GlobalServiceUrl(
                        "2.0",
                        connectionData.LiveSessionID,
                        "SharingServiceURL",
                        "Secure",
                        "",
                        out var errorString);

                    allowedFeatures = features;
                    analitycsService.IsOnPermServer = connectionData.IsOnPermiseServer;
                    // One analytics flag is set when the login contains a fixed domain fragment,
                    // ignoring case.
                    analitycsService.IsMelnotroUser = login.IndexOf("@vendor.", StringComparison.CurrentCultureIgnoreCase) != -1;
                    analitycsService.PdmName = pdmService?.PdmName;
                    analitycsService.UserId = identityLoginResult.User.UserId;
                    analitycsService.Organisation = identityLoginResult.User.Organisation;
                    analitycsService.UserEmail = identityLoginResult.User.Email;
                    analitycsService.UserName = identityLoginResult.User.FullName;
                    analitycsService.Start();
                }
            }
            else
            {
                // Connects to the chosen workspace. ConnectToWorkspace replaces an out-of-range
                // index with the default workspace.
                connectionData = ConnectToWorkspace(
                    connectionParameters.WorkspaceIndex,
                    login,
                    sessionHandle,
                    secureSessionHandle,
                    identityServiceUrl,
                    tenants,
                    out var features);
                // Cleared once the workspace connection returns, so only failures inside the
                // exchange-and-connect span make CheckConnectionStatus forget the workspace.
                invalidateWorkspaceOnFailure = false;
                if (connectionData != null)
                {
                    if (loginResult != null)
                    {
                        connectionData.LiveSessionID = loginResult.AccessToken;
                        connectionData.SecureSessionID = loginResult.SecureToken;
                    }

                    ApplyUnifiedLoginState(connectionData, unifiedLoginEndpoints, loginResult);
                    // Updates the remembered target so the next automatic sign-in selects the same
                    // workspace.
                    CloudWorkspaceSelectionService.UpdateRememberedCloudTarget(connectionParameters, connectionData);
                    allowedFeatures = features;
                    analitycsService.IsOnPermServer = connectionData.IsOnPermiseServer;
                    analitycsService.IsMelnotroUser = login.IndexOf("@vendor.", StringComparison.CurrentCultureIgnoreCase) != -1;
                    analitycsService.PdmName = pdmService?.PdmName;
                    analitycsService.UserId = identityLoginResult.User.UserId;
                    analitycsService.Organisation = identityLoginResult.User.Organisation;
                    analitycsService.UserEmail = identityLoginResult.User.Email;
                    analitycsService.UserName = identityLoginResult.User.FullName;
                    analitycsService.Start();
                }
            }

            return connectionData;
        }

        /// <summary>
        /// Legacy cloud sign-in: a password login or a single sign-on through
        /// SocialConnectionService, then the same workspace and personal-space handling as the
        /// Unified Login route, without token exchange.
        /// </summary>
        private ServerConnectionData ConnectViaLegacy (ServerConnectionParameters connectionParameters, out bool needToSaveCredentials)
        {
            needToSaveCredentials = false;
            ServerConnectionData connectionData = null;
            if (connectionParameters.ConnectionType == AuthenticationTypes.Net)
            {
                // This edits the caller's parameters, so the downgrade to the password type is
                // persisted if they are saved later.
                connectionParameters.ConnectionType = AuthenticationTypes.Melnotro;
            }

            // Legacy sign-on also needs the action-wait, live and single sign-on URLs, all of
            // which the environment override can replace.
            var identityServiceUrl = this.portalEndpointProvider.GetBaseIDSUri().OriginalString;
            var portalUrl = this.portalEndpointProvider.GetBaseUri().OriginalString;
            var actionWaitUrl = this.portalEndpointProvider.GetBaseActionWaitUri().OriginalString;
            var baseLiveUrl = this.portalEndpointProvider.GetBaseLiveUri().OriginalString;
            var ssoUrl = this.portalEndpointProvider.GetBaseSSOUri().OriginalString;
            var environmentOverride = localSettings.EnvironmentOverride;
            if (!string.IsNullOrEmpty(environmentOverride))
            {
                switch (environmentOverride.ToUpper())
                {
                    case "DEV":
                        identityServiceUrl = this.portalEndpointProvider.GetDevBaseIDSUri().OriginalString;
                        portalUrl = this.portalEndpointProvider.GetDevBaseUri().OriginalString;
                        actionWaitUrl = this.portalEndpointProvider.GetDevActionWaitUri().OriginalString;
                        baseLiveUrl = this.portalEndpointProvider.GetDevLiveUri().OriginalString;
                        ssoUrl = this.portalEndpointProvider.GetDevBaseSSOUri().OriginalString;
                        break;

                    case "UAT":
                        identityServiceUrl = this.portalEndpointProvider.GetUatBaseIDSUri().OriginalString;
                        portalUrl = this.portalEndpointProvider.GetUatBaseUri().OriginalString;
                        actionWaitUrl = this.portalEndpointProvider.GetUatActionWaitUri().OriginalString;
                        baseLiveUrl = this.portalEndpointProvider.GetUatLiveUri().OriginalString;
                        ssoUrl = this.portalEndpointProvider.GetUatBaseSSOUri().OriginalString;
                        break;

                    // Other overrides select fixed development URLs and build the workspace helper
                    // URL from the override name; the portal URL stays on production.
                    default:
                        identityServiceUrl = "http://ids.dev1.vendor.example/ids?cls=soap";
                        actionWaitUrl = "https://actionwait.dev1.vendor.example/await";
                        baseLiveUrl = "https://dev1.vendor.example/";
                        ssoUrl = "https://identity.dev1.vendor.example/SSOAuthByProvider?provider=ad&id={0}&token={1}";

                        WorkspaceClient.DefaultServiceUrl = "https://" + environmentOverride + "-dashboard.cte.dev1.vendor.example/workspaceexternalservices/WorkspaceHelperService.asmx";
                        break;

                }
            }

            // Same normalisation as in ConnectViaUnifiedLogin.
            if (Uri.TryCreate(identityServiceUrl, UriKind.Absolute, out Uri temp))
            {
                identityServiceUrl = $"{temp.AbsoluteUri}?cls=soap";
            }

            var idsClient = new IDSClient(identityServiceUrl);
            var sessionHandle = string.Empty;
            var secureSessionHandle = string.Empty;
            IDSLoginResult identityLoginResult;
            // Non-password types sign in through single sign-on. An empty session handle ends the
            // attempt with null and no exception.
            if (connectionParameters.ConnectionType != AuthenticationTypes.Melnotro)
            {
                var connectionService = new SocialConnectionService(actionWaitUrl, baseLiveUrl, ssoUrl, connectionParameters, idsClient, identityServiceUrl, errorHandlingService);
                sessionHandle = connectionService.LoginWithSSO(out string secureSocialSessionHandle);
                if (string.IsNullOrEmpty(sessionHandle))
                    return null;
                // Validation supplies the user, whose email becomes the login. The save flag is
                // set only on this path.
                identityLoginResult = idsClient.ValidateSession(sessionHandle, false);
                secureSessionHandle = secureSocialSessionHandle;
                connectionParameters.Login = identityLoginResult.User.Email;
                needToSaveCredentials = true;
            }
            else
            {
                // Password login against the portal, with the session handle then validated by
                // IDS.
                var portalLicenseClient = new LicenseManagerClientSdk(portalUrl);
                portalLicenseClient.WithEndpointBehavior(new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));
                var loginResult = portalLicenseClient.LoginAsync(connectionParameters.Login,
                            securityService.ToInsecureString(connectionParameters.Password),
                            null,
                            LicenseManagerService.LoginOptions.None).Result;
                identityLoginResult = idsClient.ValidateSession(loginResult.LoginResult.SessionHandle, false);

                secureSessionHandle = loginResult.LoginResult.SecureSessionHandle;
                sessionHandle = identityLoginResult.SessionId;
            }

            // Same empty-list fallback to the personal space as in ConnectViaUnifiedLogin.
            var tenants = CreateWorkspaceClient(portalUrl, sessionHandle).GetUserWorkspaces(sessionHandle);
            if (tenants == null || !tenants.Any())
            {
                connectionParameters.IsPersonal = true;
                tenants = new List<IWorkspaceDefinition>();
            }
            else
            {
                // No prompt here: the remembered workspace is applied to the parameters if it is
                // still listed.
                CloudWorkspaceSelectionService.ResolveRememberedWorkspace(connectionParameters, tenants);
            }

            var login = connectionParameters.ConnectionType != AuthenticationTypes.Melnotro
                ? identityLoginResult.User.Email
                : connectionParameters.Login;
            if (connectionParameters.IsPersonal)
            {
                // The personal connection is followed by the sharing service lookup, with the new
                // live session.
                connectionData = ConnectToPersonal(login, sessionHandle, secureSessionHandle, identityServiceUrl, identityLoginResult.User.UserId, tenants, out var features);
                if (connectionData != null)
                {
                    var portalLicenseClient = CreateLicenseManagerServiceClient(connectionParameters);
                    connectionData.SharingServiceUrl = portalLicenseClient.GetPRT_GlobalServiceUrl("2.0", connectionData.LiveSessionID, "SharingServiceURL", "Secure", "", out _);

                    allowedFeatures = features;
                    analitycsService.IsOnPermServer = connectionData.IsOnPermiseServer;
                    analitycsService.IsMelnotroUser = login.IndexOf("@vendor.", StringComparison.CurrentCultureIgnoreCase) != -1;
                    analitycsService.PdmName = pdmService?.PdmName;
                    analitycsService.UserId = identityLoginResult.User.UserId;
                    analitycsService.Organisation = identityLoginResult.User.Organisation;
                    analitycsService.UserEmail = identityLoginResult.User.Email;
                    analitycsService.UserName = identityLoginResult.User.FullName;
                    analitycsService.Start();
                }
            }
            else
            {
                // Workspace connection with the resolved index. The remembered target is updated
                // only on success.
                connectionData = ConnectToWorkspace(connectionParameters.WorkspaceIndex, login, sessionHandle, secureSessionHandle, identityServiceUrl, tenants, out var features);
                if (connectionData != null)
                {
                    CloudWorkspaceSelectionService.UpdateRememberedCloudTarget(connectionParameters, connectionData);
                    allowedFeatures = features;
                    analitycsService.IsOnPermServer = connectionData.IsOnPermiseServer;
                    analitycsService.IsMelnotroUser = login.IndexOf("@vendor.", StringComparison.CurrentCultureIgnoreCase) != -1;
                    analitycsService.PdmName = pdmService?.PdmName;
                    analitycsService.UserId = identityLoginResult.User.UserId;
                    analitycsService.Organisation = identityLoginResult.User.Organisation;
                    analitycsService.UserEmail = identityLoginResult.User.Email;
                    analitycsService.UserName = identityLoginResult.User.FullName;
                    analitycsService.Start();
                }
            }

            return connectionData;
        }

        /// <summary>
        /// Fallback when the identity service reports a missing context key: fetch the tenant id
        /// from the vault's discovery service, append it to the identity URL, and repeat the
        /// password login. The results are written into the given connection object.
        /// </summary>
        private void FailedToObtainContextKey (Exception ex, ServerConnectionParameters connectionParameters, ServerConnectionData connectionData)
        {
            var url = connectionData.DiscoveryServiceUrl + "/GetTenantId";
            var contextKey = "";
            using (var client = WebUtils.CreateRestClient(url, null, this.errorHandlingService))
            {
                // With XmlResolver null, loading the response does not fetch any external
                // resources it references. The document's whole text is taken as the key.
                var document = new XmlDocument { XmlResolver = null };
                document.Load(client.GetStreamAsync(url).Result);
                contextKey = document.InnerText;
            }

            // Joined with '&', which requires IdentityServiceUrl to already carry a query string.
            var idsClient = new IDSClient(connectionData.IdentityServiceUrl + "&ContextKey=" + contextKey);
            var loginOptions = IDSService.LoginOptions.None;
            if (connectionParameters.ForceKillingExistingSession)
            {
                loginOptions = IDSService.LoginOptions.Kill;
            }

            var identityLoginResult = idsClient.LoginAsync(connectionParameters.Login,
                securityService.ToInsecureString(connectionParameters.Password),
                null,
                false,
                loginOptions).Result;
            // Same field updates and analytics start as the custom-server password path in
            // Connect.
            allowedFeatures = identityLoginResult.AllowedFeatures;
            connectionData.UserID = identityLoginResult.User.UserId;
            connectionData.LiveSessionID = identityLoginResult.SessionId;
            connectionData.VaultSessionID = identityLoginResult.SessionId;
            analitycsService.IsOnPermServer = connectionData.IsOnPermiseServer;
            analitycsService.PdmName = pdmService?.PdmName;
            analitycsService.UserId = identityLoginResult.User?.UserId;
            analitycsService.UserEmail = identityLoginResult.User?.Email;
            analitycsService.UserName = identityLoginResult.User?.FullName;
            analitycsService.Organisation = identityLoginResult.User?.Organization;
            analitycsService.Start();
        }

        /// <summary>
        /// Keeps a session alive. A valid current session is returned as is. An invalid one is
        /// dropped and marks the user logged out. With no connection, it reconnects from saved
        /// credentials when the password was saved, asking before ending an existing session and
        /// handling cancellation and failures by adjusting the stored credentials.
        /// </summary>
        public ServerConnectionData CheckConnectionStatus (bool raiseOnCancel, bool throwExceptionsOnFailure = false)
        {
            // Same process-wide TLS and certificate setup as the connect helpers, in case
            // validation below is the first HTTPS call.
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
            if (ServicePointManager.ServerCertificateValidationCallback == null)
                ServicePointManager.ServerCertificateValidationCallback = (senderX, certificate, chain, sslPolicyErrors) => sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
            var callerContext = ServiceCallerContext.Current;
            if (callerContext != null)
            {
                callerContext.HostServiceName = errorHandlingService.UserAgent;
            }

            if (connectionData != null && !string.IsNullOrEmpty(connectionData.IdentityServiceUrl))
            {
                // The session provider reads the field on each call rather than capturing its
                // value.
                var idsClient = new IDSClient(connectionData.IdentityServiceUrl, () => connectionData.VaultSessionID);
                try
                {
                    // Any validation error counts as an expired session: the connection is cleared
                    // and loggedOut is set, so the reconnect below is skipped and subscribers get
                    // null.
                    idsClient.ValidateSession(connectionData.VaultSessionID, false);
                }
                catch (Exception ex)
                {
                    connectionData = null;
                    allowedFeatures = null;
                    loggedOut = true;
                    errorHandlingService.Logger.Debug("Do loging out due to connection issue: " + ex.Message);
                }

                // Still valid: returned without raising any event.
                if (connectionData != null)
                    return connectionData;
            }

            var invalidateWorkspaceOnFailure = false;
            var needToSaveCredentials = false;
            var connectionParameter = credentialsStoreService.LoadCredentials();
            // Reconnects only when not logged out, credentials exist and the password was saved.
            // Otherwise subscribers are told about the current (null) connection and null is
            // returned.
            if (loggedOut || connectionParameter == null || !connectionParameter.SavePassword)
            {
                if (uiFactory is IUiFactoryEx)
                {
                    OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
                    return null;
                }

                OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
                return null;
            }

            try
            {
                if (loggedOut)
                {
                    errorHandlingService.Logger.Debug("Do not reconnecting due to loggedout");
                    return null;
                }

                // Only AuthenticationTypes.Net attempts can be cancelled through
                // CancelUnifiedLogin.
                var cancellationTokenSource = CreateUnifiedLoginConnectionCancellationTokenSource(connectionParameter);
                var cancellationToken = cancellationTokenSource?.Token ?? CancellationToken.None;
                try
                {
                    // Repeats the connect only when the user agrees to end an existing session.
                    // Each repeat sets ForceKillingExistingSession on the parameters, which later
                    // saves may persist.
                    var repeatAttempt = false;
                    do
                    {
                        repeatAttempt = false;
                        try
                        {
                            connectionData = Connect(
                                connectionParameter,
                                out needToSaveCredentials,
                                cancellationToken,
                                ref invalidateWorkspaceOnFailure);
                            cancellationToken.ThrowIfCancellationRequested();
                        }
                        catch (FaultException<IDSService.SessionIsAlreadyInUseFault> sessionAlreadyInUseException)
                        {
                            // true.Equals treats any answer other than true, including null, as
                            // no. A refusal leaves connectionData unchanged and ends the loop.
                            if (true.Equals(uiService.ShowQuestionUiWithDispatch(
                                "Looks like your account is already logged in." + Environment.NewLine + Environment.NewLine + "Do you want to log in with killing existing session?",
                                sessionAlreadyInUseException.Message, true)))
                            {
                                repeatAttempt = true;
                                connectionParameter.ForceKillingExistingSession = true;
                            }
                        }
                    } while (repeatAttempt);

                    // A null result, such as an aborted single sign-on, returns without events or
                    // credential changes.
                    if (connectionData is null)
                        return null;

                    cancellationToken.ThrowIfCancellationRequested();
                    OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
                    // The parameters are saved only when the connect path asked for it, together
                    // with the remembered workspace. loggedOut then follows IsLoggedIn.
                    if (needToSaveCredentials)
                    {
                        CloudWorkspaceSelectionService.UpdateRememberedCloudTarget(connectionParameter, connectionData);
                        credentialsStoreService.SaveCredentials(connectionParameter);
                        needToSaveCredentials = false;
                        loggedOut = !IsLoggedIn();
                    }

                    cancellationToken.ThrowIfCancellationRequested();
                    // OnLoggedInHandler is raised after OnConnectionChanged and after the
                    // credentials are saved.
                    RaiseOnLoggedInHandler(connectionData);
                }
                finally
                {
                    // The token source is cleared on success, failure and cancellation alike.
                    ClearUnifiedLoginConnectionCancellationTokenSource(cancellationTokenSource);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation clears the connection and notifies subscribers, then rethrows
                // without touching the stored credentials.
                connectionData = null;
                allowedFeatures = null;
                OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
                throw;
            }
            catch (Exception ex)
            {
                // Any other failure clears the connection and notifies subscribers before the
                // stored credentials are adjusted.
                connectionData = null;
                allowedFeatures = null;
                OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
                if (connectionParameter.ConnectionType == AuthenticationTypes.Net)
                {
                    // AuthenticationTypes.Net keeps its tokens but forgets the workspace if the
                    // failure happened during the workspace exchange, so the next sign-in asks
                    // again.
                    if (invalidateWorkspaceOnFailure)
                    {
                        connectionParameter.WorkspaceIndex = -1;
                        connectionParameter.LastWorkspaceId = string.Empty;
                    }
                }
                else
                {
                    // Other types drop the saved password and refresh token, so the next start
                    // does not retry automatically.
                    connectionParameter.SavePassword = false;
                    connectionParameter.RefreshToken = string.Empty;
                }
                credentialsStoreService.SaveCredentials(connectionParameter);
                errorHandlingService.Logger.Error(ex, "Check connection failure:" + ex.Message);
                // Only a 403 response inside the first inner exception adds the forbidden
                // handling.
                if (ex.InnerException is WebException se)
                {
                    var webResponse = (se.Response as HttpWebResponse);
                    if (webResponse != null && webResponse.StatusCode == HttpStatusCode.Forbidden)
                    {
                        if (connectionParameter.ConnectionType != AuthenticationTypes.Net)
                        {
                            // For social media connection, we don't want to save WorkspaceIndex because in next time auto connection, we can re-login with another different workspace different from last time.
                            connectionParameter.WorkspaceIndex = -1;
                            credentialsStoreService.SaveCredentials(connectionParameter);
                        }
                        errorHandlingService.Logger.Error($"Login is forbiden due to {ex.Message}");
                    }
                }
                // raiseOnCancel shows an error and falls through to return null. Otherwise the
                // exception is rethrown on request, with an invalid-credentials fault mapped to
                // InvalidCredentialException; without that request, null is returned.
                if (raiseOnCancel)
                {
                    uiService.ShowDefaultErrorUi("Can't connect to server", ex.Message, true);
                }
                else
                {
                    if (throwExceptionsOnFailure)
                    {
                        if (ex is FaultException exception && exception.Code.Name == Constants.Ids.InvalidCredentials)
                            throw new InvalidCredentialException();
                        throw;
                    }
                    return null;
                }

            }

            return connectionData;
        }

        /// <summary>
        /// Chooses the workspace in order: the last-used id if still listed, the only workspace if
        /// there is one (remembering its id), otherwise an interactive choice. With no subscriber,
        /// or an id not in the list, it throws OperationCanceledException, which
        /// CheckConnectionStatus handles without touching credentials. For example, with three
        /// workspaces and an unknown last id, the user picks the second and the index becomes 1.
        /// </summary>
        private void ResolveUnifiedLoginWorkspace (ServerConnectionParameters connectionParameters, List<IWorkspaceDefinition> workspaces, CancellationToken cancellationToken)
        {
            var lastWorkspaceIndex = CloudWorkspaceSelectionService.FindWorkspaceIndexById(
                workspaces,
                connectionParameters.LastWorkspaceId);
            if (lastWorkspaceIndex != -1)
            {
                connectionParameters.WorkspaceIndex = lastWorkspaceIndex;
                return;
            }

            if (workspaces.Count == 1)
            {
                connectionParameters.WorkspaceIndex = 0;
                connectionParameters.LastWorkspaceId = workspaces[0].SpaceSubscriptionGUID;
                return;
            }

            cancellationToken.ThrowIfCancellationRequested();

            var args = new WorkspaceSelectionRequestedEventArgs(workspaces);
            // The handler is copied to a local before the null check, so an unsubscribe between
            // the check and the call cannot cause a null call.
            var handler = WorkspaceSelectionRequested;
            if (handler == null)
            {
                throw new OperationCanceledException(cancellationToken);
            }

            handler(this, args);
            // The selected id is mapped back to an index in the same list that was offered.
            var selectedWorkspaceId = args.WaitForSelection(cancellationToken);
            cancellationToken.ThrowIfCancellationRequested();

            var selectedWorkspaceIndex = CloudWorkspaceSelectionService.FindWorkspaceIndexById(
                workspaces,
                selectedWorkspaceId);
            if (selectedWorkspaceIndex == -1)
            {
                throw new OperationCanceledException(cancellationToken);
            }

            connectionParameters.WorkspaceIndex = selectedWorkspaceIndex;
            connectionParameters.LastWorkspaceId = selectedWorkspaceId;
        }

        /// <summary>
        /// Called before server work. With no connection, it runs a quiet CheckConnectionStatus.
        /// Non-Unified Login connections are returned untouched. Unified Login does a lock-free
        /// check, then under the static lock adopts another caller's fresh snapshot, rechecks, or
        /// refreshes. A failed refresh becomes an AuthenticationException carrying the cause.
        /// </summary>
        public ServerConnectionData EnsureConnectionFresh (ServerConnectionData currentConnection, string reason)
        {
            if (connectionData == null)
            {
                return CheckConnectionStatus(false, false);
            }

            // Only for non-Unified Login connections is the caller's own object preferred; other
            // paths return the field.
            if (!connectionData.IsUnifiedLogin)
            {
                return currentConnection ?? connectionData;
            }

            var connectionParameters = GetActiveUnifiedLoginConnectionParameters();
            // Lock-free fast path: most calls find the tokens outside the margin and skip locking.
            if (!ShouldRefreshUnifiedLoginWorkspaceSession(connectionParameters))
            {
                return connectionData;
            }

            errorHandlingService.Logger.Debug(
                "Unified Login session refresh waiting before " + reason + ".");
            lock (UnifiedLoginSessionRefreshLock)
            {
                // Re-read under the lock, since another caller may have refreshed or replaced the
                // parameters.
                connectionParameters = GetActiveUnifiedLoginConnectionParameters();
                // Adopting first lets parallel callers reuse one refresh instead of each
                // contacting the portal.
                if (TryAdoptLastUnifiedLoginRefresh())
                {
                    errorHandlingService.Logger.Debug(
                        "Unified Login session refresh skipped before " + reason + "; another caller has a fresh session for the same workspace.");
                    OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
                    return connectionData;
                }

                // Checked again because the state may have changed while this caller waited for
                // the lock.
                if (!ShouldRefreshUnifiedLoginWorkspaceSession(connectionParameters))
                {
                    errorHandlingService.Logger.Debug(
                        "Unified Login session refresh skipped before " + reason + "; another caller refreshed it.");
                    return connectionData;
                }

                errorHandlingService.Logger.Debug(
                    "Unified Login session refresh started before " + reason + ".");
                // Runs under the held lock. ReconnectToWorkspace re-enters it, which works because
                // Monitor locks are re-entrant.
                if (TryRefreshUnifiedLoginWorkspaceSession(reason, connectionParameters, out var refreshException))
                {
                    errorHandlingService.Logger.Debug(
                        "Unified Login session refresh completed before " + reason + ".");
                    OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
                    return connectionData;
                }

                throw new AuthenticationException(
                    "Your Melnotro session expired. Please sign in again to continue using CoDesigner.",
                    refreshException);
            }
        }

        /// <summary>
        /// False for connections that are not Unified Login, and for those that can neither refresh
        /// nor adopt a fresh snapshot. Otherwise true when any of the three tokens expires within
        /// the margin. For example, with a ten-minute margin, an access token ending in four
        /// minutes gives true.
        /// </summary>
        private bool ShouldRefreshUnifiedLoginWorkspaceSession (ServerConnectionParameters connectionParameters)
        {
            if (connectionData?.IsUnifiedLogin != true ||
                (!CanRefreshUnifiedLoginWorkspaceSession(connectionParameters) &&
                 !HasFreshLastUnifiedLoginRefresh()))
            {
                return false;
            }

            // The margin is read again on each call, so a provider override takes effect without a
            // restart.
            var refreshMargin = GetUnifiedLoginRefreshMargin();
            return UnifiedLoginTokenLifetime.ExpiresWithin(
                       unifiedLoginSessionService?.RuntimeState?.SourceResult?.AccessToken,
                       refreshMargin) ||
                   UnifiedLoginTokenLifetime.ExpiresWithin(connectionData.LiveSessionID, refreshMargin) ||
                   UnifiedLoginTokenLifetime.ExpiresWithin(connectionData.SecureSessionID, refreshMargin);
        }

        /// <summary>
        /// True when the shared snapshot belongs to the current target and all of its tokens lie
        /// outside the margin.
        /// </summary>
        private bool HasFreshLastUnifiedLoginRefresh ()
        {
            var refreshMargin = GetUnifiedLoginRefreshMargin();
            return IsSameUnifiedLoginRefreshTarget(connectionData, lastUnifiedLoginRefreshedConnectionData) &&
                   IsUnifiedLoginSnapshotFresh(lastUnifiedLoginRefreshedConnectionData, lastUnifiedLoginRefreshedRuntimeState, refreshMargin);
        }

        /// <summary>
        /// Only AuthenticationTypes.Net can refresh, and only with a refresh token either in the
        /// runtime state or saved with SavePassword set.
        /// </summary>
        private bool CanRefreshUnifiedLoginWorkspaceSession (ServerConnectionParameters connectionParameters)
        {
            if (connectionParameters?.ConnectionType != AuthenticationTypes.Net)
            {
                return false;
            }

            return !string.IsNullOrWhiteSpace(unifiedLoginSessionService?.RuntimeState?.SourceResult?.RefreshToken) ||
                   (connectionParameters.SavePassword && !string.IsNullOrWhiteSpace(connectionParameters.RefreshToken));
        }

        /// <summary>
        /// A provider override wins; otherwise the margin is ten minutes. The provider receives a
        /// logging callback for its own messages.
        /// </summary>
        private TimeSpan GetUnifiedLoginRefreshMargin ()
        {
            var marginOverride = unifiedLoginRefreshMarginProvider
                ?.GetRefreshMarginOverride(message => errorHandlingService?.Logger?.Debug(message));
            return marginOverride ?? TimeSpan.FromMinutes(10);
        }

        /// <summary>
        /// A custom server refreshes its tokens in place. A cloud connection reconnects to the same
        /// workspace, or to the personal space via index -1, with a forced refresh. Exceptions are
        /// logged and returned through refreshException, and false is returned.
        /// </summary>
        private bool TryRefreshUnifiedLoginWorkspaceSession (string reason, ServerConnectionParameters connectionParameters, out Exception refreshException)
        {
            refreshException = null;
            try
            {
                if (connectionData?.IsUnifiedLogin != true || !CanRefreshUnifiedLoginWorkspaceSession(connectionParameters))
                {
                    return false;
                }

                if (connectionParameters.CustomServer)
                {
                    return RefreshCustomUnifiedLoginSession(connectionParameters);
                }

                // A cloud connection without a workspace list cannot be reconnected, so no refresh
                // is attempted.
                if (connectionData.Workspaces == null)
                {
                    return false;
                }

                return ReconnectToWorkspace(
                    connectionData.IsPersonal ? -1 : connectionData.WorkspaceIndex,
                    null,
                    true);
            }
            catch (Exception ex)
            {
                refreshException = ex;
                errorHandlingService.Logger.Warn(
                    ex,
                    "Unified Login session refresh failed before " + reason + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Resolves the server's endpoints again, refreshes the tokens without an ITAR resolver,
        /// validates the new access token, and updates the current connection object in place.
        /// Credentials are saved only with SavePassword set; the active parameters and refresh
        /// snapshot are always recorded.
        /// </summary>
        private bool RefreshCustomUnifiedLoginSession (ServerConnectionParameters connectionParameters)
        {
            var endpoints = CreateUnifiedLoginService().ResolveServerEndpoints(connectionParameters.Address);
            var runtimeState = GetUnifiedLoginSessionService().RefreshCloudRuntimeState(
                connectionParameters,
                () => endpoints,
                null);
            var identityClient = new IDSClient(connectionData.IdentityServiceUrl);
            var identityLoginResult = identityClient.ValidateSession(runtimeState.SourceResult.AccessToken, false);

            allowedFeatures = identityLoginResult.AllowedFeatures;
            connectionData.UserID = identityLoginResult.User.UserId;
            connectionData.LiveSessionID = identityLoginResult.SessionId;
            connectionData.SecureSessionID = runtimeState.SourceResult.SecureToken;
            connectionData.VaultSessionID = identityLoginResult.SessionId;
            ApplyUnifiedLoginState(connectionData, runtimeState.Endpoints, runtimeState.SourceResult);
            connectionParameters.Login = identityLoginResult.User.Email;
            // Remembered before the snapshot, so other instances can find matching parameters as
            // well as the fresh session.
            RememberActiveUnifiedLoginConnection(connectionData, connectionParameters, runtimeState);
            if (connectionParameters.SavePassword)
            {
                credentialsStoreService.SaveCredentials(connectionParameters);
            }

            RememberLastUnifiedLoginRefresh();
            return true;
        }

        /// <summary>
        /// Takes over a fresh snapshot of the same target: the connection reference is shared, the
        /// runtime state is pushed into this instance's session service, and the features are
        /// copied into a new list so the two lists stay independent.
        /// </summary>
        private bool TryAdoptLastUnifiedLoginRefresh ()
        {
            if (connectionData?.IsUnifiedLogin != true || lastUnifiedLoginRefreshedConnectionData is null)
            {
                return false;
            }

            if (!IsSameUnifiedLoginRefreshTarget(connectionData, lastUnifiedLoginRefreshedConnectionData))
            {
                return false;
            }

            var refreshMargin = GetUnifiedLoginRefreshMargin();
            if (!IsUnifiedLoginSnapshotFresh(lastUnifiedLoginRefreshedConnectionData, lastUnifiedLoginRefreshedRuntimeState, refreshMargin))
            {
                return false;
            }

            connectionData = lastUnifiedLoginRefreshedConnectionData;
            if (lastUnifiedLoginRefreshedRuntimeState?.Endpoints != null &&
                lastUnifiedLoginRefreshedRuntimeState.SourceResult != null)
            {
                GetUnifiedLoginSessionService().SetRuntimeState(
                    lastUnifiedLoginRefreshedRuntimeState.Endpoints,
                    lastUnifiedLoginRefreshedRuntimeState.SourceResult);
            }

            allowedFeatures = lastUnifiedLoginRefreshedAllowedFeatures is null
                ? null
                : new List<string>(lastUnifiedLoginRefreshedAllowedFeatures);
            return true;
        }

        /// <summary>
        /// A null snapshot is never fresh. Otherwise it is fresh only when none of the access, live
        /// or secure tokens expires within the margin.
        /// </summary>
        private bool IsUnifiedLoginSnapshotFresh (ServerConnectionData refreshedConnectionData, UnifiedLoginRuntimeState runtimeState, TimeSpan refreshMargin)
        {
            if (refreshedConnectionData == null)
            {
                return false;
            }

            return !UnifiedLoginTokenLifetime.ExpiresWithin(runtimeState?.SourceResult?.AccessToken, refreshMargin) &&
                   !UnifiedLoginTokenLifetime.ExpiresWithin(refreshedConnectionData.LiveSessionID, refreshMargin) &&
                   !UnifiedLoginTokenLifetime.ExpiresWithin(refreshedConnectionData.SecureSessionID, refreshMargin);
        }

        /// <summary>
        /// Records a snapshot only for Unified Login connections whose runtime state holds a
        /// refresh token. The feature list is copied, so later changes here do not leak into it.
        /// </summary>
        private void RememberLastUnifiedLoginRefresh ()
        {
            if (connectionData?.IsUnifiedLogin != true ||
                string.IsNullOrWhiteSpace(unifiedLoginSessionService?.RuntimeState?.SourceResult?.RefreshToken))
            {
                return;
            }

            lastUnifiedLoginRefreshedConnectionData = connectionData;
            lastUnifiedLoginRefreshedAllowedFeatures = allowedFeatures is null
                ? null
                : new List<string>(allowedFeatures);
            lastUnifiedLoginRefreshedRuntimeState = unifiedLoginSessionService?.RuntimeState;
        }

        /// <summary>
        /// Only the Designer host is supported.
        /// </summary>
        public bool SupportsApplication (HostingApplicationType application) => application == HostingApplicationType.Designer;

        /// <summary>
        /// A connection without a vault session id counts as signed out.
        /// </summary>
        public bool IsLoggedIn ()
        {
            return connectionData != null && !string.IsNullOrEmpty(connectionData.VaultSessionID);
        }

        public event EventHandler<ServerConnectionDataEventArgs> OnLoggedInHandler;

        /// <summary>
        /// Raised by ResolveUnifiedLoginWorkspace when the user must choose among several
        /// workspaces. Without a subscriber, that sign-in is cancelled.
        /// </summary>
        public event EventHandler<WorkspaceSelectionRequestedEventArgs> WorkspaceSelectionRequested;

        public event EventHandler<ServerConnectionDataEventArgs> OnConnectionChanged;

        private void RaiseOnLoggedInHandler (ServerConnectionData connectionData)
        {
            OnLoggedInHandler?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
        }

        /// <summary>
        /// Reads the vault's display id through a blocking call on the thread pool. It returns null
        /// for a null connection, and an empty string when the call fails (the error is logged) or
        /// no id comes back.
        /// </summary>
        public string GetServerName (ServerConnectionData connection)
        {
            if (connection == null)
                return null;
            var vaultClient = new VaultClient(connection.VaultServiceUrl, () => connection.VaultSessionID);
            VaultInfo vaultInfo = null;
            try
            {
                vaultInfo = Task.Run(() => vaultClient.GetVaultInfo()).GetAwaiter().GetResult();
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Error(ex);
            }

            return vaultInfo?.Hrid ?? "";
        }

        /// <summary>
        /// Looks for the text "name=True" in the vault's parameter string, case-sensitively. For
        /// example, "A=True;B=False" with feature "B" gives false. Failures escape, wrapped in
        /// AggregateException by Wait.
        /// </summary>
        bool GetVaultFeatureSupports (ServerConnectionData connection, string featureName)
        {
            if (connection == null || string.IsNullOrEmpty(featureName))
                return false;
            var vaultClient = new VaultClient(connection.VaultServiceUrl, () => connection.VaultSessionID);
            VaultInfo vaultInfo = null;
            Task.Run(() => vaultInfo = vaultClient.GetVaultInfo()).Wait();
            var result = (vaultInfo?.Parameters ?? "").Contains($"{featureName}=True");
            var resultStr = result ? "supported" : "NOT supported";
            errorHandlingService.Logger.Info($"Feature '{featureName}' is {resultStr}");
            return result;
        }

        private WorkspaceClient CreateWorkspaceClient (string portalUrl, string sessionHandle)
        {
            // The service URL is resolved from the portal URL and session. The proxy is set up for
            // the portal URL rather than for the resolved service URL.
            var workspaceServiceUrl = WorkspaceClient.GetDefaultServiceUrl(portalUrl, sessionHandle, errorHandlingService);
            var binding = WcfUtils.CreateBindingByUrl(workspaceServiceUrl);
            var endpoint = new EndpointAddress(workspaceServiceUrl);
            var workspaceClient = new WorkspaceClient(binding, endpoint);
            ClientUtils.SetupClientProxy(workspaceClient, (BasicHttpBinding)binding, new Uri(portalUrl));
            return workspaceClient;
        }

        /// <summary>
        /// Checks if vault supports collaboration
        /// </summary>
        /// <param name="connection">Connection to check for vault support</param>
        /// <returns>true if vault supports collaboration otherwise false</returns>
        public bool DoesVaultSupportsCollaboration (ServerConnectionData connection)
        {
            if (connection == null)
                return false;

            // Cached on the connection, so the vault is queried once per connection object. A
            // failed query throws before the assignment, so the cache stays null and the next call
            // asks again.
            if (connection.VaultSupportsCollaboration == null)
                connection.VaultSupportsCollaboration = GetVaultFeatureSupports(connection, "SolidWorksCollaborationSupport");
            return connection.VaultSupportsCollaboration.Value;
        }

        public bool DoesVaultSupportMCADCompression (ServerConnectionData connection)
        {
            if (connection == null)
                return false;

            // Same cache-once pattern as collaboration support, for the compression flag.
            if (connection.VaultSupportsMCADCompression == null)
                connection.VaultSupportsMCADCompression = GetVaultFeatureSupports(connection, "MCADCompressionSupport");
            return connection.VaultSupportsMCADCompression.Value;
        }

        public bool DoesVaultSupportMCADAdvancedHistory (ServerConnectionData connection)
        {
            if (connection == null)
                return false;

            // Same cache-once pattern, for the advanced history flag.
            if (connection.VaultSupportsMCADAdvancedHistory == null)
                connection.VaultSupportsMCADAdvancedHistory = GetVaultFeatureSupports(connection, "ChangesApplicationHistory");
            return connection.VaultSupportsMCADAdvancedHistory.Value;
        }

        /// <summary>
        /// Reads the SupportWS setting, ignoring case: "no" disables workspaces, "ex" makes them
        /// exclusive, and anything else, including a missing value, gives the default.
        /// </summary>
        public ServerConnectionSupportWS SupportWorkspaces ()
        {
            var supportWsString = settingsService.GetStringValue("SupportWS", null);
            if (string.IsNullOrEmpty(supportWsString))
                return ServerConnectionSupportWS.Default;

            switch (supportWsString.ToLower())
            {
                case "no":
                    return ServerConnectionSupportWS.Disabled;
                case "ex":
                    return ServerConnectionSupportWS.Exclusive;
                default:
                    return ServerConnectionSupportWS.Default;
            }
        }

        public bool IsFeatureAllowed (string featureId)
        {
            try
            {
                // Demo connections, and personal connections when ForceDemoMode is set, allow
                // every feature before any licence check.
                if (connectionData?.IsDemoMode == true || (localSettings.ForceDemoMode && connectionData?.IsPersonal == true))
                    return true;
                if (allowedFeatures == null)
                    return false;
                // Nothing is allowed without the base MCAD collaboration licence. After that,
                // features match by prefix. Example: "Melnotro_AFS_MCAD_Collaboration_Push" allows
                // featureId "Melnotro_AFS_MCAD_Collaboration".
                if (!allowedFeatures.Any(f => f.StartsWith("Melnotro_AFS_MCAD_Collaboration")))
                    return false;
                // A featureId that is empty matches any granted entry once the base licence is
                // present. A null featureId makes StartsWith throw, and the catch turns that into
                // false.
                return allowedFeatures.Any(f => f.StartsWith(featureId));
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Error(ex, $"Cannot validate '{featureId}' feature availability ");
                return false;
            }
        }

        public bool DoesVaultSupportMCADPushIssues (ServerConnectionData connection)
        {
            if (connection == null)
                return false;

            if (connection.VaultSupportsMCADPushIssues == null)
                connection.VaultSupportsMCADPushIssues = GetVaultFeatureSupports(connection, "MCADPushIssues");
            return connection.VaultSupportsMCADPushIssues.Value;
        }

        /// <summary>
        /// Capabilities are a bitmask cached on the connection; the first call fetches it under the
        /// lock. A capability is supported only when all of its bits are set. For example, cached
        /// value 6 with capability 2 gives true and with capability 1 gives false. A capability of
        /// value 0 is always reported as supported.
        /// </summary>
        public bool IsCapabilitySupported (ServerConnectionData connection, CollaborationCapabilities capability)
        {
            if (connection == null)
                return false;
            string collaborationApiCall;
            lock (capabilitiesSyncLock)
            {
                if (connection.CollaborationCapabilities != null)
                    return (connection.CollaborationCapabilities & (ulong)capability) == (ulong) capability;
                collaborationApiCall = connection.BuildCollaborationApiCall("/api/Status/capabilities");
                // Zero is stored before the request, so a failed or non-numeric reply is cached as
                // no capabilities and is not retried for this connection.
                connection.CollaborationCapabilities = 0;
                using (var client = WebUtils.CreateRestClient(collaborationApiCall, connection.VaultSessionID, errorHandlingService))
                {
                    try
                    {
                        if (ulong.TryParse(client.GetStringAsync(collaborationApiCall).Result, out var r))
                            connection.CollaborationCapabilities = r;
                    }
                    catch (Exception exception)
                    {
                        errorHandlingService.Logger.Error(exception, "Failed to obtain collaboration service capabilities due to " + exception.Message);
                    }
                }
            }

            // Read outside the lock once the mask is set; the value no longer changes after the
            // fetch.
            return (connection.CollaborationCapabilities & (ulong) capability) == (ulong) capability;

        }

        /// <summary>
        /// Lets callers clear or set the flag that blocks automatic reconnection in
        /// CheckConnectionStatus.
        /// </summary>
        public bool LoggedOut
        {
            get => loggedOut;
            set => this.loggedOut = value;
        }
        /// <summary>
        /// With a connection, the vault address is followed by the relative path constant. Without
        /// one, the fixed site URL is returned.
        /// </summary>
        public string GetApplicationUrl => Connection != null ? Connection?.VaultAddress + CoDesignerAppRelativePath : MelnotroComUrl;
    }
}

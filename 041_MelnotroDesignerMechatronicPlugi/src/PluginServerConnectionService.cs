/*
 * Manages the plugin's server session. It logs in either to a custom vault server, found through
 * its discovery service, or to the cloud portal, using a password, SSO or unified token login. It
 * resolves the service endpoints through discovery and keeps the result in connectionData, along
 * with the list of allowed features. Connect picks the login path, CheckConnectionStatus checks
 * the current session or rebuilds it from stored credentials and raises the connection events, and
 * ReconnectToWorkspace switches between workspaces and the personal space. For unified login,
 * static fields guarded by UnifiedLoginSessionRefreshLock remember the active connection and the
 * last refreshed snapshot, so concurrent EnsureConnectionFresh callers can reuse one refresh.
 * Logout clears that shared state, and feature and capability answers are cached on the connection
 * object.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Composition;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Net.Security;
using System.Security.Authentication;
using System.ServiceModel;
using System.Threading;
using System.Xml;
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
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.Common;
using Melnotro.Sdk.DxpAppServer.Common.Constants;
using Melnotro.Sdk.DxpAppServer.LicenseManagerServiceProxy;
using IDSServiceProxy = Melnotro.Sdk.DxpAppServer.IDSServiceProxy;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    /// <summary>
    /// The part is exported under three contracts through MEF. Its [Import] fields are filled by
    /// composition, so they are still null while the constructor runs, and the constructor does not
    /// touch them.
    /// </summary>
    [Export(typeof (IServerConnectionService))]
    [Export(typeof (IPluginServerConnectionService))]
    [Export(typeof (IServerConnectionRefreshService))]
    public class PluginServerConnectionService : IPluginServerConnectionService, IServerConnectionService, IApplicationSpecific, IServerConnectionRefreshService
    {
        #region Constants

        /// <summary>
        /// Replaces the discovered MCADCS endpoint in every connect path when
        /// localSettings.UseLocalCollaborationService is set.
        /// </summary>
        private const string LocalCollaborationService = "https://localhost:5001/McadService.svc";

        private const string DevPortalUrl = "https://portal2dev.vendor.example/?cls=soap";

        private const string UatPortalUrl = "https://portal2.uat.vendor.example/?cls=soap";

        /// <summary>
        /// Connect compares exception messages against this text with StartsWith to send them to
        /// FailedToObtainContextKey, so it must match the start of the server's message exactly,
        /// wording included.
        /// </summary>
        private const string FailedToObtainContextKeyError = "Failed to obtains 'ContextKey'";

        /// <summary>
        /// GetApplicationUrl falls back to this value whenever Connection is null.
        /// </summary>
        private const string MelnotroComUrl = "https://vendor.example";

        /// <summary>
        /// GetApplicationUrl appends this to the vault address; it is public, so other code may
        /// build the same path from it.
        /// </summary>
        public const string CoDesignerAppRelativePath = "/MCADPlugins";
        /// <summary>
        /// Service names looked up through GetPRT_GlobalServiceUrl in ResolveCloudEndpoints. The
        /// auth and action-wait URLs are required and the logout and ITAR URLs are optional.
        /// </summary>
        private const string AuthServiceUrlServiceName = "AuthServiceURL";
        private const string ActionWaitServiceUrlServiceName = "ActionWaitServiceURL";
        private const string LogoutServiceUrlServiceName = "LogoutServiceURL";
        private const string ItarServiceUrlServiceName = "ItarServiceURL";
        /// <summary>
        /// Appended after a '/' to a vault or workspace hosting URL to form the discovery service
        /// address.
        /// </summary>
        private const string ServiceNameDiscovery = "servicediscovery/servicediscovery.asmx";
        /// <summary>
        /// Snapshot of the last successful unified-login refresh: connection, features and runtime
        /// state. It is static, so it is shared by every instance in the process.
        /// TryAdoptLastUnifiedLoginRefresh reuses it instead of running another refresh.
        /// </summary>
        private static ServerConnectionData lastUnifiedLoginRefreshedConnectionData;
        private static List<string> lastUnifiedLoginRefreshedAllowedFeatures;
        private static UnifiedLoginRuntimeState lastUnifiedLoginRefreshedRuntimeState;
        /// <summary>
        /// The active unified-login connection and the parameters and runtime state that produced
        /// it. GetActiveUnifiedLoginConnectionParameters returns these parameters only while the
        /// current connection still matches this target.
        /// </summary>
        private static ServerConnectionData activeUnifiedLoginConnectionData;
        private static ServerConnectionParameters activeUnifiedLoginConnectionParameters;
        private static UnifiedLoginRuntimeState activeUnifiedLoginRuntimeState;
        /// <summary>
        /// Guards both groups of static fields and serializes unified-login refreshes. Monitor
        /// locks are reentrant, so helpers that lock again while the caller already holds the lock
        /// do not deadlock.
        /// </summary>
        private static readonly object UnifiedLoginSessionRefreshLock = new object();

        #endregion

        #region Fields

        /// <summary>
        /// The current session. Null means not connected; IsLoggedIn also requires a
        /// VaultSessionID.
        /// </summary>
        private ServerConnectionData connectionData = null;
        /// <summary>
        /// Created on first use by GetUnifiedLoginSessionService. It holds the runtime state
        /// (endpoints and source tokens) that refreshes and workspace exchanges read.
        /// </summary>
        private UnifiedLoginSessionService unifiedLoginSessionService;
        private LoginAttemptLogger loginAttemptLogger;
        /// <summary>
        /// Guarded by unifiedLoginConnectionCancellationLock. It lets CancelUnifiedLogin abort an
        /// automatic unified-login connect that is still running inside CheckConnectionStatus.
        /// </summary>
        private CancellationTokenSource activeUnifiedLoginConnectionCancellationTokenSource;

        [Import]
        private ICredentialsStoreService credentialsStoreService = null;

        [Import]
        private ISecurityService securityService = null;

        [Import]
        private IErrorHandlingService errorHandlingService = null;

        [Import] private IAnalyticsService analitycsService = null;

        [Import] private IPdmService pdmService = null;

        /// <summary>
        /// AllowDefault means this may stay null, so every use goes through ?. and a missing
        /// service reads as "not enabled".
        /// </summary>
        [Import(AllowDefault = true)]
        private IAutoTestCommunicationService autoTestService = null;

        [Import]
        private ILocalSettings localSettings = null;

        /// <summary>
        /// Optional. When absent or returning null, GetUnifiedLoginRefreshMargin falls back to ten
        /// minutes.
        /// </summary>
        [Import(AllowDefault = true)]
        private IUnifiedLoginRefreshMarginProvider unifiedLoginRefreshMarginProvider = null;

        [Import]
        private IUiService uiService = null;

        [Import]
        private IUiFactory uiFactory = null;

        [Import]
        private IPortalEndpointProvider portalEndpointProvider = null;

        [Import]
        private ISettingsService settingsService = null;

        /// <summary>
        /// Serializes IsCapabilitySupported, so concurrent callers for an uncached connection run
        /// only one probe of the capabilities endpoint.
        /// </summary>
        private object capabilitiesSyncLock = new object();

        /// <summary>
        /// Feature identifiers from the last login or reconnect. Null makes IsFeatureAllowed return
        /// false unless demo mode applies.
        /// </summary>
        private List<string> allowedFeatures;
        /// <summary>
        /// Set by Logout and by a failed session check. While it is true, Connect returns null
        /// unless the auto-test service is present and disabled, and CheckConnectionStatus will not
        /// reconnect automatically.
        /// </summary>
        private bool loggedOut = false;
        private readonly object unifiedLoginConnectionCancellationLock = new object();

        #endregion

        #region Constructors

        public PluginServerConnectionService()
        {
            // Initialises the SDK environment before any IDS, discovery or license client is
            // created by this instance.
            DxpServerSdkEnvironment.Initialise();
        }

        #endregion

        #region Properties

        public ServerConnectionData Connection {
            get { return connectionData; }
        }

        #endregion

        #region IServerConnectionService

        /// <summary>
        /// Marks the service logged out, optionally forgets the stored password and refresh token,
        /// and clears the unified-login state. If a connection exists, it also ends the server
        /// sessions and raises OnConnectionChanged with a null connection.
        /// </summary>
        public void Logout(bool switchToCustomServer, bool dropSavedCredentials)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                //mark service as logged out
                loggedOut = true;

                //save empty pass if required
                if (dropSavedCredentials)
                {
                    // Only SavePassword and RefreshToken change. Every other stored field, such as
                    // the login and the remembered workspace, is written back as loaded.
                    var lastUsed = credentialsStoreService.LoadCredentials();
                    if (lastUsed != null)
                    {
                        lastUsed.SavePassword = false;
                        lastUsed.RefreshToken = string.Empty;
                        credentialsStoreService.SaveCredentials(lastUsed);
                    }
                }

                // Clearing under the shared lock stops a concurrent EnsureConnectionFresh from
                // adopting a snapshot or parameters from the session that is ending.
                lock (UnifiedLoginSessionRefreshLock)
                {
                    unifiedLoginSessionService?.ClearRuntimeState();
                    ClearLastUnifiedLoginRefresh();
                    ClearActiveUnifiedLoginConnection();
                }

                // With no connection, the method stops here without raising OnConnectionChanged,
                // although loggedOut and the credential changes above have already taken effect.
                if (connectionData == null)
                    return;

                // The IDS logout needs both the service URL and the session. Any failure is
                // swallowed so that the local logout below still runs.
                if (!string.IsNullOrEmpty(connectionData.LiveServiceUrl) && !string.IsNullOrEmpty(connectionData.LiveSessionID))
                {
                    using (var idsClient = new IDSClient(connectionData.LiveServiceUrl))
                    {
                        try
                        {
                            idsClient.Logout(connectionData.LiveSessionID, "SecureClient");
                        }
                        catch
                        {
                        }
                    }
                }

                // Runs for every connection, not only unified ones.
                // GetUnifiedLoginLogoutIdentityToken supplies an empty token for connections that
                // have neither workspaces nor the personal flag.
                CreateUnifiedLoginService().Logout(connectionData.LogoutServiceUrl, GetUnifiedLoginLogoutIdentityToken(connectionData));

                //reset connection
                connectionData = null;
                allowedFeatures = null;

                // connectionData is already null here, so listeners receive a null connection; the
                // caller's switchToCustomServer flag is passed through on the event args.
                OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData) { SwitchToCustomServerScheduled = switchToCustomServer });
            }
        }

        /// <summary>
        /// Returns the remembered parameters only if the current connectionData matches the
        /// remembered target by IsSameUnifiedLoginRefreshTarget. As a side effect it puts the
        /// remembered endpoints and source tokens back into the session service, so a later refresh
        /// or exchange starts from that state.
        /// </summary>
        private ServerConnectionParameters GetActiveUnifiedLoginConnectionParameters()
        {
            lock (UnifiedLoginSessionRefreshLock)
            {
                if (!IsSameUnifiedLoginRefreshTarget(connectionData, activeUnifiedLoginConnectionData))
                    return null;

                if (activeUnifiedLoginRuntimeState?.Endpoints != null && activeUnifiedLoginRuntimeState.SourceResult != null)
                {
                    GetUnifiedLoginSessionService().SetRuntimeState(
                        activeUnifiedLoginRuntimeState.Endpoints,
                        activeUnifiedLoginRuntimeState.SourceResult);
                }

                return activeUnifiedLoginConnectionParameters;
            }
        }

        /// <summary>
        /// Connects anonymously to a custom vault. It finds the services through discovery and
        /// returns connection data with URLs but no session; Connect then logs in and fills in the
        /// user and session fields.
        /// </summary>
        private ServerConnectionData ConnectToVault(string baseAddress)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                loggedOut = false;
                // Installs a process-wide callback only when none is set. The callback accepts a
                // certificate only when it has no SSL policy errors, and an existing callback is
                // left alone.
                if (ServicePointManager.ServerCertificateValidationCallback == null)
                {
                    ServicePointManager.ServerCertificateValidationCallback =
                        new RemoteCertificateValidationCallback((senderX, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);
                }

                // The OR adds TLS 1.2 to the protocols already enabled without removing any of
                // them.
                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

                //normalize url
                if (!baseAddress.StartsWith("http://") && !baseAddress.StartsWith("https://"))
                    baseAddress = "http://" + baseAddress;
                baseAddress = baseAddress.TrimEnd('/');

                var discoveryUrl = baseAddress + "/" + ServiceNameDiscovery;

                var discoveryClient = new DiscoveryServiceClient(discoveryUrl);
                var endPoints = discoveryClient.GetServicesEndPoints("");

                // MCADCS is looked up with FirstOrDefault, so its absence gives a readable
                // InformationMessageException instead of the generic First failure.
                var mcadEndPoint = endPoints.FirstOrDefault(x => x.ServiceKind == "MCADCS");
                if (mcadEndPoint == null)
                    throw new InformationMessageException("The Vault you are trying to connect to doesn't support MCAD Collaboration features.");

                // First throws InvalidOperationException if any of the IDS, PROJECTS, VCSSERVICE,
                // VAULT, SETTINGS, DSS or PUSH endpoints is missing. ISR, PROJECTSUI and
                // PROJECTHISTORYSERVICE are optional and become null.
                var live = endPoints.First(x => x.ServiceKind == "IDS").ServiceUrl;
                // The NTLM endpoint is made by replacing the "?cls=soap" suffix with
                // "IdsNtlmService.svc". For example, ".../ids/?cls=soap" becomes
                // ".../ids/IdsNtlmService.svc". If the suffix is absent, the URL is used
                // unchanged.
                var ntlmServiceUrl = live.Replace("?cls=soap", "IdsNtlmService.svc");
                return new ServerConnectionData
                {
                    LiveServiceUrl = live,
                    VaultAddress = baseAddress,
                    IdentityServiceUrl = live,
                    IdentityNtlmServiceUrl = ntlmServiceUrl,
                    ProjectsServiceUrl = endPoints.First(x => x.ServiceKind == "PROJECTS").ServiceUrl,
                    VcsServiceUrl = endPoints.First(x => x.ServiceKind == "VCSSERVICE").ServiceUrl,
                    VaultServiceUrl = endPoints.First(x => x.ServiceKind == "VAULT").ServiceUrl,
                    SettingsServiceUrl = endPoints.First(x => x.ServiceKind == "SETTINGS").ServiceUrl,
                    McadCollaborationServiceUrl = localSettings.UseLocalCollaborationService
                        ? LocalCollaborationService
                        : mcadEndPoint.ServiceUrl,
                    DataStorageServiceUrl = endPoints.First(x => x.ServiceKind == "DSS").ServiceUrl,
                    PushServiceUrl = endPoints.First(x => x.ServiceKind == "PUSH").ServiceUrl,
                    IsrServiceUrl = endPoints.FirstOrDefault(x => x.ServiceKind == "ISR")?.ServiceUrl,
                    ProjectsUIUrl = endPoints.FirstOrDefault(x => x.ServiceKind == "PROJECTSUI")?.ServiceUrl,
                    ProjectHistoryServiceUrl = endPoints.FirstOrDefault(x => x.ServiceKind == "PROJECTHISTORYSERVICE")?.ServiceUrl,
                    DiscoveryServiceUrl = discoveryUrl
                };
            }
        }

        /// <summary>
        /// Builds a discovery SOAP client with the binding chosen for the URL, the shared client
        /// proxy setup and the user-agent header. The cast assumes CreateBindingByUrl returns a
        /// BasicHttpBinding, and the caller must dispose the client.
        /// </summary>
        private ServiceDiscoverySoapClient CreateServiceDiscoverySoapClient(string addressDiscovery)
        {
            var bindingDiscovery = WcfUtils.CreateBindingByUrl(addressDiscovery);
            var discoveryClient = new ServiceDiscoverySoapClient(bindingDiscovery, new EndpointAddress(addressDiscovery));
            ClientUtils.SetupClientProxy(discoveryClient, (BasicHttpBinding)bindingDiscovery, new Uri(addressDiscovery));
            discoveryClient.Endpoint.EndpointBehaviors.Add(new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));
            return discoveryClient;
        }

        /// <summary>
        /// Logs into one workspace through its discovery service using an IDS session token. It
        /// returns connection data with the discovered endpoints, the vault session and the
        /// workspace list, and puts the user's features in the out list. It returns null only when
        /// there are no workspaces.
        /// </summary>
        private ServerConnectionData ConnectToWorkspace(int workspaceIndex, string login, string session, string secureSession, string liveURL, List<IWorkspaceDefinition> workspaces, out List<string> allowedFeatures, UiProgressData progress = null)
        {
            using (new ScopesLogger(errorHandlingService, true))
            {
                loggedOut = false;
                allowedFeatures = new List<string>();
                if (ServicePointManager.ServerCertificateValidationCallback == null)
                {
                    ServicePointManager.ServerCertificateValidationCallback =
                        new RemoteCertificateValidationCallback((senderX, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);
                }

                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;
                // A null or empty list returns null, with allowedFeatures already set to an empty
                // list.
                if (workspaces == null || 1 > workspaces.Count)
                    return null;

                // An out-of-range index falls back to the first workspace that is default and not
                // secure, or to 0. For example, index 5 with three workspaces and a non-secure
                // default at position 1 gives 1; with no such default, FindIndex returns -1 and
                // Math.Max turns it into 0.
                if (0 > workspaceIndex || !(workspaces.Count > workspaceIndex))
                    workspaceIndex = Math.Max(0, workspaces.FindIndex(ws => ws.IsDefault == true && ws.IsSecure != true));

                var hostingUrl = workspaces[workspaceIndex].HostingURL;

                var discoveryUrl = String.Format("{0}/{1}", hostingUrl, ServiceNameDiscovery);
                // IsSecure is a nullable bool, so only an explicit true counts as secure.
                var isSecureWorkspace = workspaces[workspaceIndex].IsSecure;
                // Fails before any network call if a secure workspace is chosen but no secure
                // token was supplied.
                if (isSecureWorkspace == true && string.IsNullOrWhiteSpace(secureSession))
                    throw new AuthenticationException("Secure workspace '" + workspaces[workspaceIndex].Name + "' requires a secure session, but no secure session token is available.");

                using (var discoveryClient = CreateServiceDiscoverySoapClient(discoveryUrl))
                {
                    progress?.IncProgress();
                    // The password argument is the session token with the "*IDSGS*" prefix. Secure
                    // workspaces send the secure token and all other workspaces send the normal
                    // session.
                    var loginResult = discoveryClient.Login(login,
                        String.Format("{0}{1}", "*IDSGS*", isSecureWorkspace == true ? secureSession : session),
                        false, DiscoveryLoginOptions.None, "");

                    var endpoints = loginResult.Endpoints;
                    var mcadCollaboration = endpoints.FirstOrDefault(x => x.ServiceKind == "MCADCS");
                    if (mcadCollaboration == null)
                        throw new InformationMessageException("The Vault you are trying to connect to doesn't support MCAD Collaboration features.");

                    progress?.IncProgress();
                    var live = endpoints.First(x => x.ServiceKind == "IDS").ServiceUrl;
                    var ntlmServiceUrl = live.Replace("?cls=soap", "IdsNtlmService.svc");

                    // Features come from the discovery login's user info, so each workspace can
                    // have its own feature set.
                    allowedFeatures.AddRange(loginResult.UserInfo.Features);

                    // VaultSessionID is the workspace's own session from discovery. LiveServiceUrl
                    // keeps the caller's liveURL, while IdentityServiceUrl is the IDS endpoint
                    // found by discovery; the two can differ.
                    return new ServerConnectionData
                    {
                        LiveSessionID = session,
                        SecureSessionID = secureSession,
                        VaultSessionID = loginResult.UserInfo.SessionId,
                        UserID = loginResult.UserInfo.UserId,
                        VaultAddress = hostingUrl,
                        IdentityServiceUrl = live,
                        LiveServiceUrl = liveURL,
                        IdentityNtlmServiceUrl = ntlmServiceUrl,
                        ProjectsServiceUrl = endpoints.First(x => x.ServiceKind == "PROJECTS").ServiceUrl,
                        VcsServiceUrl = endpoints.First(x => x.ServiceKind == "VCSSERVICE").ServiceUrl,
                        VaultServiceUrl = endpoints.First(x => x.ServiceKind == "VAULT").ServiceUrl,
                        SettingsServiceUrl = endpoints.First(x => x.ServiceKind == "SETTINGS").ServiceUrl,
                        McadCollaborationServiceUrl = localSettings.UseLocalCollaborationService
                            ? LocalCollaborationService
                            : mcadCollaboration.ServiceUrl,
                        DataStorageServiceUrl = endpoints.First(x => x.ServiceKind == "DSS").ServiceUrl,
                        PushServiceUrl = endpoints.First(x => x.ServiceKind == "PUSH").ServiceUrl,
                        IsrServiceUrl = endpoints.FirstOrDefault(x => x.ServiceKind == "ISR")?.ServiceUrl,
                        ProjectsUIUrl = endpoints.FirstOrDefault(x => x.ServiceKind == "PROJECTSUI")?.ServiceUrl,
                        ProjectHistoryServiceUrl = endpoints.FirstOrDefault(x => x.ServiceKind == "PROJECTHISTORYSERVICE")?.ServiceUrl,
                        DiscoveryServiceUrl = discoveryUrl,
                        Workspaces = workspaces,
                        WorkspaceIndex = workspaceIndex
                    };
                }
            }
        }

        /// <summary>
        /// Chooses the personal-space discovery address from localSettings.EnvironmentOverride,
        /// compared in upper case. DEV and UAT have their own hosts, and empty or any other value
        /// falls back to the production host.
        /// </summary>
        private string PersonalDiscoveryUrl
        {
            get
            {
                var environment = localSettings.EnvironmentOverride?.ToUpper();

                if (String.IsNullOrEmpty(environment)) //prod
                {
                    return "https://personal-discovery.vendor.example/ServiceDiscovery.asmx";
                }
                else if (environment == "DEV") //dev
                {
                    return "https://personal-discovery.dev1.vendor.example/ServiceDiscovery.asmx";
                }
                else if (environment == "UAT") //uat
                {
                    return "https://personal-discovery.uat.vendor.example/ServiceDiscovery.asmx";
                }
                else //default
                {
                    return "https://personal-discovery.vendor.example/ServiceDiscovery.asmx";
                }
            }
        }

        /// <summary>
        /// Connects to the user's personal space through the environment's personal discovery
        /// service. The endpoint list and the supported features are fetched concurrently. The
        /// result uses the caller's session for both the live and vault session, WorkspaceIndex -1
        /// and IsPersonal true.
        /// </summary>
        private ServerConnectionData ConnectToPersonal(string login, string session, string secureSession, string liveURL, string userId, List<IWorkspaceDefinition> workspaces, out List<string> allowedFeatures, UiProgressData progress = null)
        {
            using (new ScopesLogger(errorHandlingService, true))
            {
                loggedOut = false;
                allowedFeatures = new List<string>();
                if (ServicePointManager.ServerCertificateValidationCallback == null)
                {
                    ServicePointManager.ServerCertificateValidationCallback =
                        new RemoteCertificateValidationCallback((senderX, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);
                }

                ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

                var discoveryUrl = PersonalDiscoveryUrl;
                
                // The client is built directly rather than through
                // CreateServiceDiscoverySoapClient, so ClientUtils.SetupClientProxy is not applied
                // to it.
                using (var discoveryClient = new ServiceDiscoverySoapClient(WcfUtils.CreateBindingByUrl(discoveryUrl), new EndpointAddress(discoveryUrl)))
                {
                    discoveryClient.Endpoint.EndpointBehaviors.Add(new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));

                    progress?.IncProgress();
                    // Both requests start before either is awaited. .Result then blocks, and any
                    // failure surfaces wrapped in an AggregateException.
                    var endPointsTask = discoveryClient.GetServicesEndPointsAsync("");
                    var featuresTask = discoveryClient.GetSupportedFeaturesAsync();

                    // Unlike the workspace and vault paths, a missing MCADCS endpoint does not
                    // throw here; only IDS is required, through First.
                    var mcadCollaboration = endPointsTask.Result.FirstOrDefault(x => x.ServiceKind == "MCADCS")?.ServiceUrl;
                    progress?.IncProgress();
                    var live = endPointsTask.Result.First(x => x.ServiceKind == "IDS").ServiceUrl;
                    var ntlmServiceUrl = live.Replace("?cls=soap", "IdsNtlmService.svc");

                    allowedFeatures.AddRange(featuresTask.Result);
                    // Every endpoint except IDS is optional and becomes null when discovery does
                    // not list it. VaultAddress stays null because a personal space has no hosting
                    // URL.
                    return new ServerConnectionData
                    {
                        LiveSessionID = session,
                        VaultSessionID = session,
                        SecureSessionID = secureSession,
                        UserID = userId,
                        VaultAddress = null,
                        IdentityServiceUrl = live,
                        LiveServiceUrl = liveURL,
                        IdentityNtlmServiceUrl = ntlmServiceUrl,
                        ProjectsServiceUrl = endPointsTask.Result.FirstOrDefault(x => x.ServiceKind == "PROJECTS")?.ServiceUrl,
                        VcsServiceUrl = endPointsTask.Result.FirstOrDefault(x => x.ServiceKind == "VCSSERVICE")?.ServiceUrl,
                        VaultServiceUrl = endPointsTask.Result.FirstOrDefault(x => x.ServiceKind == "VAULT")?.ServiceUrl,
                        SettingsServiceUrl = endPointsTask.Result.FirstOrDefault(x => x.ServiceKind == "SETTINGS")?.ServiceUrl,
                        McadCollaborationServiceUrl = localSettings.UseLocalCollaborationService
                            ? LocalCollaborationService
                            : mcadCollaboration,
                        DataStorageServiceUrl = endPointsTask.Result.FirstOrDefault(x => x.ServiceKind == "DSS")?.ServiceUrl,
                        PushServiceUrl = endPointsTask.Result.FirstOrDefault(x => x.ServiceKind == "PUSH")?.ServiceUrl,
                        IsrServiceUrl = endPointsTask.Result.FirstOrDefault(x => x.ServiceKind == "ISR")?.ServiceUrl,
                        PersonalSpaceUrl = endPointsTask.Result.FirstOrDefault(x => x.ServiceKind == "A365PersonalSpaceUrl")?.ServiceUrl,
                        ProjectHistoryServiceUrl = endPointsTask.Result.FirstOrDefault(x => x.ServiceKind == "PROJECTHISTORYSERVICE")?.ServiceUrl,
                        DiscoveryServiceUrl = discoveryUrl,
                        Workspaces = workspaces,
                        WorkspaceIndex = -1,
                        IsPersonal = true
                    };
                }
            }
        }

        /// <summary>
        /// Builds a license manager SOAP client for the portal address chosen by GetPortalAddress,
        /// with the user-agent header and proxy settings. Callers use it for
        /// GetPRT_GlobalServiceUrl lookups.
        /// </summary>
        private LicenseManagerServiceClient CreateLicenseManagerServiceClient(ServerConnectionParameters connectionParameters)
        {
            string licenseManagerAddress = GetPortalAddress(connectionParameters);

            var licenseManagerUri = new Uri(licenseManagerAddress);
            var licenseManagerBinding = NetUtil.NewBinding(licenseManagerAddress);
            var portalLicenseClient = new LicenseManagerServiceClient(licenseManagerBinding, new EndpointAddress(licenseManagerUri));
            portalLicenseClient.Endpoint.EndpointBehaviors.Add(new AddUserAgentEndpointBehavior(errorHandlingService.UserAgent));

            ProxyUtils.SetupClientProxy(portalLicenseClient, licenseManagerBinding, licenseManagerUri);
            return portalLicenseClient;
        }


        /// <summary>
        /// The public overload never forces a unified-login refresh; a refresh happens only if the
        /// tokens are close to expiry.
        /// </summary>
        public bool ReconnectToWorkspace(int workspaceIndex, UiProgressData progress = null)
        {
            return ReconnectToWorkspace(workspaceIndex, progress, false);
        }

        /// <summary>
        /// Rebuilds connectionData for another workspace (index 0 or more) or for the personal
        /// space (a negative index), reusing the current connection's workspace list and live
        /// service URL. It returns false when there is no connection, no stored parameters, or the
        /// reconnect yields no connection data.
        /// </summary>
        private bool ReconnectToWorkspace(int workspaceIndex, UiProgressData progress, bool refreshUnifiedLoginSession)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                if (connectionData == null || connectionData.Workspaces == null)
                    return false;

                // Unified connections take their parameters from the remembered active connection;
                // other connections read the stored credentials.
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

                List<string> allowedFeatures;
                // Custom-server connections take the legacy branch even when unified, because
                // workspace exchange only exists for the cloud portal.
                if (connectionData.IsUnifiedLogin && !connectionParameters.CustomServer)
                {
                    lock (UnifiedLoginSessionRefreshLock)
                    {
                        // Read again inside the lock, because another caller may have replaced or
                        // cleared the active connection between the first read and taking the
                        // lock.
                        connectionParameters = GetActiveUnifiedLoginConnectionParameters();
                        if (connectionParameters == null)
                            return false;

                        // Refreshes when the caller forces it (EnsureConnectionFresh goes through
                        // TryRefreshUnifiedLoginWorkspaceSession) or when any token expires within
                        // the refresh margin.
                        if (refreshUnifiedLoginSession || ShouldRefreshUnifiedLoginWorkspaceSession(connectionParameters))
                        {
                            errorHandlingService.Logger.Debug(refreshUnifiedLoginSession
                                ? "Unified Login session refresh prepared before workspace reconnect."
                                : "Unified Login session refresh prepared before workspace switch.");
                            GetUnifiedLoginSessionService().RefreshCloudRuntimeState(
                                connectionParameters,
                                () => ResolveCloudEndpoints(connectionParameters),
                                (endpoints, session) => ResolveCloudItarServiceUrl(endpoints, connectionParameters, session));
                        }

                        ReconnectViaUnifiedLogin(
                            workspaceIndex,
                            connectionParameters,
                            progress,
                            out allowedFeatures);
                    }
                }
                else
                {
                    ReconnectViaLegacy(workspaceIndex, connectionParameters, progress, out allowedFeatures);
                }

                // Raised before the null check, so listeners also hear about a reconnect that
                // produced no connection.
                OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));

                progress?.IncProgress();
                this.allowedFeatures = allowedFeatures;

                // allowedFeatures is assigned before RememberLastUnifiedLoginRefresh so that the
                // snapshot copies the new feature list. The remembered target and the credentials
                // are saved only on success.
                if (connectionData != null)
                {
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
        /// Reconnects a unified-login session. A non-negative index exchanges the source token for
        /// a workspace token; a negative index uses the source session for the personal space. The
        /// current connection's workspace list and live URL are passed in before connectionData is
        /// overwritten.
        /// </summary>
        private void ReconnectViaUnifiedLogin(
            int workspaceIndex,
            ServerConnectionParameters connectionParameters,
            UiProgressData progress,
            out List<string> features)
        {
            if (workspaceIndex >= 0)
            {
                var selectedWorkspace = CloudWorkspaceSelectionService.SelectWorkspace(connectionData.Workspaces, workspaceIndex);

                var targetSession = PrepareUnifiedLoginWorkspaceSession(connectionParameters, selectedWorkspace);
                // The stored login becomes the e-mail reported by IDS for the validated token.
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
                    // Sets the connection's live and secure sessions to the tokens from the
                    // workspace exchange.
                    connectionData.LiveSessionID = targetSession.SessionResult.AccessToken;
                    connectionData.SecureSessionID = targetSession.SessionResult.SecureToken;
                }

                // ApplyUnifiedLoginState does nothing when connectionData is null, so a null
                // result simply passes through.
                ApplyUnifiedLoginState(
                    connectionData,
                    unifiedLoginSessionService?.RuntimeState?.Endpoints,
                    targetSession.SessionResult);
            }
            else
            {
                // The personal space uses the IDS session id from the validation result, not the
                // raw access token, as its session.
                var targetSession = PrepareUnifiedLoginPersonalSession(connectionParameters);
                connectionParameters.Login = targetSession.LoginResult.User.Email;

                connectionData = ConnectToPersonal(
                    connectionParameters.Login,
                    targetSession.LoginResult.SessionId,
                    targetSession.SessionResult.SecureToken,
                    connectionData.LiveServiceUrl,
                    targetSession.LoginResult.User.UserId,
                    connectionData.Workspaces,
                    out features,
                    progress);
                ApplyUnifiedLoginState(
                    connectionData,
                    unifiedLoginSessionService?.RuntimeState?.Endpoints,
                    targetSession.SessionResult);

                // The sharing service URL is looked up with the new live session, using the same
                // fixed version and "Secure" arguments as GetPortalServiceUrl.
                var privateClient = CreateLicenseManagerServiceClient(connectionParameters);
                var apiGetSharingAddress = privateClient.GetPRT_GlobalServiceUrl("2.0", connectionData.LiveSessionID, "SharingServiceURL", "Secure", "", out _);
                connectionData.SharingServiceUrl = apiGetSharingAddress;
            }
        }

        /// <summary>
        /// Reconnects without a new login, reusing the current live session, secure session and
        /// user id for the chosen workspace or for the personal space.
        /// </summary>
        private void ReconnectViaLegacy(int workspaceIndex, ServerConnectionParameters connectionParameters, UiProgressData progress, out List<string> features)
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
                connectionData = ConnectToPersonal(
                    connectionParameters.Login,
                    connectionData.LiveSessionID,
                    connectionData.SecureSessionID,
                    connectionData.LiveServiceUrl,
                    connectionData.UserID,
                    connectionData.Workspaces,
                    out features,
                    progress
                );

                var privateClient = CreateLicenseManagerServiceClient(connectionParameters);
                var apiGetSharingAddress = privateClient.GetPRT_GlobalServiceUrl("2.0", connectionData.LiveSessionID, "SharingServiceURL", "Secure", "", out _);
                connectionData.SharingServiceUrl = apiGetSharingAddress;
            }
        }

        /// <summary>
        /// Returns a new instance on every call; it holds no state here.
        /// </summary>
        private UnifiedLoginService CreateUnifiedLoginService()
        {
            return new UnifiedLoginService(errorHandlingService);
        }

        /// <summary>
        /// Created once and reused, so its runtime state survives between connects, refreshes and
        /// reconnects. Its callbacks send messages to the debug and warning logs.
        /// </summary>
        private UnifiedLoginSessionService GetUnifiedLoginSessionService()
        {
            return unifiedLoginSessionService ?? (unifiedLoginSessionService = new UnifiedLoginSessionService(
                () => CreateUnifiedLoginService(),
                message => errorHandlingService.Logger.Debug(message),
                (exception, message) => errorHandlingService.Logger.Warn(exception, message)));
        }

        /// <summary>
        /// Cancels the token passed to an ongoing automatic connect, then asks the session service
        /// to stop any pending authorization. The second call runs outside the lock and only if the
        /// session service exists.
        /// </summary>
        public void CancelUnifiedLogin()
        {
            lock (unifiedLoginConnectionCancellationLock)
            {
                activeUnifiedLoginConnectionCancellationTokenSource?.Cancel();
            }
            unifiedLoginSessionService?.CancelAuthorization();
        }

        /// <summary>
        /// Returns null for any connection type other than unified login, so those connects run
        /// with CancellationToken.None. A previous source is disposed and replaced, leaving only
        /// one source active at a time.
        /// </summary>
        private CancellationTokenSource CreateUnifiedLoginConnectionCancellationTokenSource(ServerConnectionParameters connectionParameters)
        {
            if (connectionParameters == null || connectionParameters.ConnectionType != AuthenticationTypes.MelnotroLogin)
                return null;

            lock (unifiedLoginConnectionCancellationLock)
            {
                activeUnifiedLoginConnectionCancellationTokenSource?.Dispose();
                activeUnifiedLoginConnectionCancellationTokenSource = new CancellationTokenSource();
                return activeUnifiedLoginConnectionCancellationTokenSource;
            }
        }

        /// <summary>
        /// Clears the field only if it still holds this caller's source, so a finished connect
        /// cannot dispose the source of a newer one.
        /// </summary>
        private void ClearUnifiedLoginConnectionCancellationTokenSource(CancellationTokenSource cancellationTokenSource)
        {
            if (cancellationTokenSource == null)
                return;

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
        /// Makes sure a source session exists (reusing, refreshing or acquiring one inside the
        /// session service), validates its access token with IDS to learn the user, then exchanges
        /// the source token for one scoped to the chosen workspace.
        /// </summary>
        private UnifiedLoginTargetSession PrepareUnifiedLoginWorkspaceSession(
            ServerConnectionParameters connectionParameters,
            IWorkspaceDefinition workspace)
        {
            var runtimeState = GetUnifiedLoginSessionService().EnsureCloudRuntimeState(
                connectionParameters,
                () => ResolveCloudEndpoints(connectionParameters),
                (endpoints, session) => ResolveCloudItarServiceUrl(endpoints, connectionParameters, session));

            IDSLoginResult loginResult;
            using (var idsClient = new IDSClient(connectionData.LiveServiceUrl))
            {
                loginResult = idsClient.ValidateSession(runtimeState.SourceResult.AccessToken, false);
            }

            // The exchanged result carries the workspace access and secure tokens that
            // ReconnectViaUnifiedLogin passes to ConnectToWorkspace.
            var sessionResult = GetUnifiedLoginSessionService().ExchangeForWorkspace(
                runtimeState.Endpoints,
                runtimeState.SourceResult,
                workspace);

            return new UnifiedLoginTargetSession
            {
                LoginResult = loginResult,
                SessionResult = sessionResult,
                SourceResult = runtimeState.SourceResult
            };
        }

        /// <summary>
        /// The personal-space version of PrepareUnifiedLoginWorkspaceSession. There is no exchange,
        /// so the source result is also the session result.
        /// </summary>
        private UnifiedLoginTargetSession PrepareUnifiedLoginPersonalSession(ServerConnectionParameters connectionParameters)
        {
            var runtimeState = GetUnifiedLoginSessionService().EnsureCloudRuntimeState(
                connectionParameters,
                () => ResolveCloudEndpoints(connectionParameters),
                (endpoints, session) => ResolveCloudItarServiceUrl(endpoints, connectionParameters, session));

            IDSLoginResult loginResult;
            using (var idsClient = new IDSClient(connectionData.LiveServiceUrl))
            {
                loginResult = idsClient.ValidateSession(runtimeState.SourceResult.AccessToken, false);
            }

            return new UnifiedLoginTargetSession
            {
                LoginResult = loginResult,
                SessionResult = runtimeState.SourceResult
            };
        }

        /// <summary>
        /// Looks up the unified-login service URLs from the portal license manager without a
        /// session. A missing auth or action-wait URL throws AuthenticationException; the logout
        /// and ITAR URLs may be empty.
        /// </summary>
        private UnifiedLoginEndpoints ResolveCloudEndpoints(ServerConnectionParameters connectionParameters)
        {
            var licenseManagerClient = CreateLicenseManagerServiceClient(connectionParameters);
            return new UnifiedLoginEndpoints
            {
                AuthServiceUrl = GetRequiredPortalServiceUrl(licenseManagerClient, AuthServiceUrlServiceName),
                ActionWaitServiceUrl = GetRequiredPortalServiceUrl(licenseManagerClient, ActionWaitServiceUrlServiceName),
                LogoutServiceUrl = GetOptionalPortalServiceUrl(licenseManagerClient, LogoutServiceUrlServiceName),
                ItarServiceUrl = GetOptionalPortalServiceUrl(licenseManagerClient, ItarServiceUrlServiceName)
            };
        }

        /// <summary>
        /// Fills in a missing ITAR URL using the signed-in session, changing the endpoints object
        /// in place. It does nothing when there are no endpoints, the URL is already known or there
        /// is no session. Failures are logged and swallowed so the login can continue without it.
        /// </summary>
        private void ResolveCloudItarServiceUrl(UnifiedLoginEndpoints endpoints, ServerConnectionParameters connectionParameters, string session)
        {
            if (endpoints == null || !string.IsNullOrWhiteSpace(endpoints.ItarServiceUrl) || string.IsNullOrWhiteSpace(session))
                return;

            try
            {
                var licenseManagerClient = CreateLicenseManagerServiceClient(connectionParameters);
                endpoints.ItarServiceUrl = GetPortalServiceUrl(licenseManagerClient, session, ItarServiceUrlServiceName);
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Warn(ex, "Unable to resolve Unified Login ITAR service URL due to '" + ex.Message + "'");
            }
        }

        /// <summary>
        /// Blank or whitespace results count as not configured and abort the login.
        /// </summary>
        private static string GetRequiredPortalServiceUrl(LicenseManagerServiceClient portalLicenseClient, string serviceName)
        {
            var serviceUrl = GetPortalServiceUrl(portalLicenseClient, string.Empty, serviceName);
            if (string.IsNullOrWhiteSpace(serviceUrl))
                throw new AuthenticationException("Unified Login portal service '" + serviceName + "' is not configured.");

            return serviceUrl;
        }

        private static string GetOptionalPortalServiceUrl(LicenseManagerServiceClient portalLicenseClient, string serviceName)
        {
            return GetPortalServiceUrl(portalLicenseClient, string.Empty, serviceName);
        }

        private static string GetPortalServiceUrl(LicenseManagerServiceClient portalLicenseClient, string session, string serviceName)
        {
            // A null session is sent as an empty string; the version "2.0" and the "Secure"
            // argument are fixed for every lookup in this class.
            return portalLicenseClient.GetPRT_GlobalServiceUrl("2.0", session ?? string.Empty, serviceName, "Secure", string.Empty, out _);
        }

        /// <summary>
        /// Returns an empty token when the connection has no workspace list and is not personal,
        /// which is the shape ConnectToVault produces. A null connection also gives an empty
        /// string, because both null-conditional tests then hold.
        /// </summary>
        private static string GetUnifiedLoginLogoutIdentityToken(ServerConnectionData connectionData)
        {
            if (connectionData?.Workspaces == null && connectionData?.IsPersonal != true)
                return string.Empty;

            return connectionData?.IdentityToken;
        }

        /// <summary>
        /// Marks the connection as unified and copies the identity and refresh tokens and the auth
        /// and logout URLs. It is skipped when either the connection or the login result is null,
        /// and null endpoints leave both URLs null.
        /// </summary>
        private static void ApplyUnifiedLoginState(ServerConnectionData connectionData, UnifiedLoginEndpoints endpoints, UnifiedLoginResult loginResult)
        {
            if (connectionData == null || loginResult == null)
                return;

            connectionData.IsUnifiedLogin = true;
            connectionData.IdentityToken = loginResult.IdentityToken;
            connectionData.RefreshToken = loginResult.RefreshToken;
            connectionData.AuthServiceUrl = endpoints?.AuthServiceUrl;
            connectionData.LogoutServiceUrl = endpoints?.LogoutServiceUrl;
        }

        /// <summary>
        /// Two connections are the same refresh target when personal flag, workspace index, vault
        /// address, live URL and user id all match, with the strings compared case-insensitively.
        /// Tokens are not compared, so a refreshed connection still matches its predecessor.
        /// </summary>
        private static bool IsSameUnifiedLoginRefreshTarget(ServerConnectionData first, ServerConnectionData second)
        {
            return first != null &&
                   second != null &&
                   first.IsPersonal == second.IsPersonal &&
                   first.WorkspaceIndex == second.WorkspaceIndex &&
                   string.Equals(first.VaultAddress, second.VaultAddress, StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(first.LiveServiceUrl, second.LiveServiceUrl, StringComparison.OrdinalIgnoreCase) &&
                   string.Equals(first.UserID, second.UserID, StringComparison.OrdinalIgnoreCase);
        }

        /// <summary>
        /// Callers hold UnifiedLoginSessionRefreshLock when calling this.
        /// </summary>
        private static void ClearLastUnifiedLoginRefresh()
        {
            lastUnifiedLoginRefreshedConnectionData = null;
            lastUnifiedLoginRefreshedAllowedFeatures = null;
            lastUnifiedLoginRefreshedRuntimeState = null;
        }

        private static void ClearActiveUnifiedLoginConnection()
        {
            activeUnifiedLoginConnectionData = null;
            activeUnifiedLoginConnectionParameters = null;
            activeUnifiedLoginRuntimeState = null;
        }

        /// <summary>
        /// Stores the connection only when it is a unified login, has parameters and has a runtime
        /// state with a source result. Any other connect leaves the previous active entry in place.
        /// </summary>
        private static void RememberActiveUnifiedLoginConnection(
            ServerConnectionData connection,
            ServerConnectionParameters connectionParameters,
            UnifiedLoginRuntimeState runtimeState)
        {
            if (connection?.IsUnifiedLogin != true ||
                connectionParameters == null ||
                runtimeState?.SourceResult == null)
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
        /// Custom servers use their own address. Otherwise the provider's base URI is used,
        /// replaced by the dev or UAT URI when EnvironmentOverride is DEV or UAT in any case; any
        /// other override value keeps the base URI.
        /// </summary>
        private string GetPortalAddress(ServerConnectionParameters connectionParameters)
        {
            string licenseManagerAddress = connectionParameters.CustomServer ? connectionParameters.Address : portalEndpointProvider.GetBaseUri().OriginalString;

            var envOverride = localSettings.EnvironmentOverride;
            if (!connectionParameters.CustomServer && !String.IsNullOrEmpty(envOverride))
            {
                if (envOverride.ToUpper() == "DEV")// dev
                    licenseManagerAddress = portalEndpointProvider.GetDevBaseUri().OriginalString;
                else if (envOverride.ToUpper() == "UAT") // uat
                    licenseManagerAddress = portalEndpointProvider.GetUatBaseUri().OriginalString;
            }

            return licenseManagerAddress;
        }

        /// <summary>
        /// Public entry point with no cancellation; the workspace invalidation flag is computed and
        /// discarded.
        /// </summary>
        public ServerConnectionData Connect(ServerConnectionParameters connectionParameters, out bool needToSaveCredentials)
        {
            var invalidateWorkspaceOnFailure = false;
            return Connect(connectionParameters, out needToSaveCredentials, CancellationToken.None, ref invalidateWorkspaceOnFailure);
        }

        /// <summary>
        /// Chooses the login path: a custom vault with unified or password login, or the portal
        /// with unified or legacy login. It logs start, success and failure of the attempt and
        /// remembers a successful unified connection as active. Only auto-test mode assigns
        /// connectionData here; other callers store the result themselves.
        /// </summary>
        private ServerConnectionData Connect(ServerConnectionParameters connectionParameters, out bool needToSaveCredentials, CancellationToken cancellationToken, ref bool invalidateWorkspaceOnFailure)
        {
            using (new ScopesLogger(errorHandlingService, false))
            {
                needToSaveCredentials = false;
                invalidateWorkspaceOnFailure = false;
                // Because autoTestService?.IsEnabled() is a nullable bool, the test returns null
                // only when the service exists and reports disabled. If the service is absent, the
                // comparison is false and the connect goes ahead even while logged out.
                if (loggedOut && false == autoTestService?.IsEnabled())
                    return null;

                ServerConnectionData res = null;
                // Tags the current service-call context with this plugin's user agent.
                var logContext = ServiceCallerContext.Current;
                if (logContext != null) logContext.HostServiceName = errorHandlingService.UserAgent;

                var loginLogger = GetLoginAttemptLogger();
                var workflow = loginLogger.GetWorkflowName(connectionParameters);
                loginLogger.LogStarted(connectionParameters, workflow);

                try
                {
                    if (connectionParameters.CustomServer)
                    {
                        res = ConnectToVault(connectionParameters.Address);
                        cancellationToken.ThrowIfCancellationRequested();
                        // Server endpoints are resolved only for unified login, and the server
                        // must report them as configured, otherwise the login is refused.
                        UnifiedLoginEndpoints customServerEndpoints = connectionParameters.ConnectionType == AuthenticationTypes.MelnotroLogin
                            ? CreateUnifiedLoginService().ResolveServerEndpoints(connectionParameters.Address)
                            : null;

                        if (connectionParameters.ConnectionType == AuthenticationTypes.MelnotroLogin && !(customServerEndpoints?.IsConfigured ?? false))
                            throw new AuthenticationException("Unified Login is not supported by the selected server.");

                        try
                        {
                            using (var idsClient = new IDSClient(res.IdentityServiceUrl))
                            {
                                if (connectionParameters.ConnectionType == AuthenticationTypes.MelnotroLogin)
                                {
                                    // The runtime state is stored right after acquisition, before
                                    // IDS validation, so later refreshes and
                                    // RememberActiveUnifiedLoginConnection can use it.
                                    var unifiedLoginResult = GetUnifiedLoginSessionService().Acquire(connectionParameters, customServerEndpoints, cancellationToken);
                                    cancellationToken.ThrowIfCancellationRequested();
                                    GetUnifiedLoginSessionService().SetRuntimeState(customServerEndpoints, unifiedLoginResult);
                                    var loginResult = idsClient.ValidateSession(unifiedLoginResult.AccessToken, false);
                                    cancellationToken.ThrowIfCancellationRequested();
                                    allowedFeatures = loginResult.AllowedFeatures;
                                    res.UserID = loginResult.User.UserId;
                                    res.LiveSessionID = loginResult.SessionId;
                                    res.SecureSessionID = unifiedLoginResult.SecureToken;
                                    res.VaultSessionID = loginResult.SessionId;
                                    ApplyUnifiedLoginState(res, customServerEndpoints, unifiedLoginResult);
                                    // The unified path overwrites the stored login with the IDS
                                    // e-mail and asks the caller to save the credentials; the
                                    // password path below leaves needToSaveCredentials false.
                                    connectionParameters.Login = loginResult.User.Email;
                                    needToSaveCredentials = true;
                                    analitycsService.IsOnPermServer = res.IsOnPermiseServer;
                                    analitycsService.PdmName = pdmService?.PdmName;
                                    analitycsService.UserId = loginResult.User?.UserId;
                                    analitycsService.UserEmail = loginResult.User?.Email;
                                    analitycsService.UserName = loginResult.User?.FullName;
                                    analitycsService.Organisation = loginResult.User?.Organisation;
                                    analitycsService.Start();
                                }
                                else
                                {
                                    // KillExistingSession is set only after the user has agreed to
                                    // it in CheckConnectionStatus, which sets
                                    // ForceKillingExistingSession and retries.
                                    var loginOptions = IDSServiceProxy.LoginOptions.None;
                                    if (connectionParameters.ForceKillingExistingSession)
                                    {
                                        loginOptions = IDSServiceProxy.LoginOptions.KillExistingSession;
                                    }
                                    var idsLoginResult = idsClient.Login(connectionParameters.Login,
                                        securityService.ToInsecureString(connectionParameters.Password),
                                        false, loginOptions, default(IDSServiceProxy.SessionType));
                                    allowedFeatures = idsLoginResult.AllowedFeatures;
                                    res.UserID = idsLoginResult.User.UserId;
                                    res.LiveSessionID = idsLoginResult.SessionId;
                                    res.VaultSessionID = idsLoginResult.SessionId;

                                    analitycsService.IsOnPermServer = res.IsOnPermiseServer;
                                    analitycsService.PdmName = pdmService?.PdmName;
                                    analitycsService.UserId = idsLoginResult.User?.UserId;
                                    analitycsService.UserEmail = idsLoginResult.User?.Email;
                                    analitycsService.UserName = idsLoginResult.User?.FullName;
                                    analitycsService.Organisation = idsLoginResult.User?.Organisation;
                                    analitycsService.Start();
                                }
                            }
                        }
                        catch (Exception ex)
                        {
                            // For an AggregateException, each inner exception whose message starts
                            // with the context-key error runs the fallback login. The first other
                            // inner exception is rethrown, which stops the loop. Outside an
                            // aggregate, only a matching message is handled; anything else is
                            // rethrown.
                            if (ex is AggregateException)
                            {
                                foreach (var exception in ((AggregateException)ex).InnerExceptions)
                                {
                                    if (exception.Message.StartsWith(FailedToObtainContextKeyError))
                                    {
                                        FailedToObtainContextKey(exception, connectionParameters, res);
                                    }
                                    else
                                    {
                                        throw exception;
                                    }
                                }
                            }
                            else
                            {
                                if (ex.Message.StartsWith(FailedToObtainContextKeyError))
                                {
                                    FailedToObtainContextKey(ex, connectionParameters, res);
                                }
                                else
                                {
                                    throw;
                                }
                            }
                        }
                    }
                    //login to portal
                    else
                    {
                        // Portal logins use UseUnifiedLogin to choose the token flow or the legacy
                        // password and SSO flow.
                        res = localSettings.UseUnifiedLogin
                            ? ConnectViaUnifiedLogin(connectionParameters, out needToSaveCredentials, cancellationToken, ref invalidateWorkspaceOnFailure)
                            : ConnectViaLegacy(connectionParameters, out needToSaveCredentials);
                    }
                    if (autoTestService?.IsEnabled() ?? false) connectionData = res;

                    if (res == null)
                    {
                        loginLogger.LogFailed(connectionParameters, workflow, "No connection data returned.");
                    }
                    else
                    {
                        // RememberActiveUnifiedLoginConnection takes the same lock itself; holding
                        // it here as well keeps the read of RuntimeState and the store together.
                        lock (UnifiedLoginSessionRefreshLock)
                        {
                            RememberActiveUnifiedLoginConnection(
                                res,
                                connectionParameters,
                                unifiedLoginSessionService?.RuntimeState);
                        }

                        loginLogger.LogSucceeded(connectionParameters, workflow, res);
                    }

                    return res;
                }
                catch (Exception ex)
                {
                    // Every failure is logged as a failed attempt and rethrown unchanged.
                    loginLogger.LogFailed(connectionParameters, workflow, ex);
                    throw;
                }
            }
        }

        private LoginAttemptLogger GetLoginAttemptLogger()
        {
            return loginAttemptLogger ?? (loginAttemptLogger = new LoginAttemptLogger(
                errorHandlingService,
                localSettings));
        }

        /// <summary>
        /// Portal login for unified and password types. It authenticates, lists the user's
        /// workspaces, picks a workspace (or the personal space when there are none), then connects
        /// through ConnectToWorkspace or ConnectToPersonal and starts analytics.
        /// invalidateWorkspaceOnFailure is true only between workspace selection and the end of the
        /// workspace connect.
        /// </summary>
        private ServerConnectionData ConnectViaUnifiedLogin(ServerConnectionParameters connectionParameters, out bool needToSaveCredentials, CancellationToken cancellationToken, ref bool invalidateWorkspaceOnFailure)
        {
            needToSaveCredentials = false;
            ServerConnectionData serverConnectionData = null;

            var licensManagerAddress = portalEndpointProvider.GetBaseIDSUri().OriginalString;
            string portalAddress = portalEndpointProvider.GetBaseUri().OriginalString;
            // Reset on each call so that an override from a previous environment does not carry
            // over; only an unrecognised override value sets it again below.
            WorkspaceClient.DefaultServiceUrl = null;

            var envOverride = localSettings.EnvironmentOverride;
            // DEV and UAT take the provider's URIs. Any other non-empty value is treated as a
            // named environment: a fixed dev IDS address plus a workspace helper host whose name
            // starts with the override value followed by "-dashboard".
            if (!String.IsNullOrEmpty(envOverride))
            {
                if (envOverride.ToUpper() == "DEV") // dev
                {
                    licensManagerAddress = portalEndpointProvider.GetDevBaseIDSUri().OriginalString;
                    portalAddress = portalEndpointProvider.GetDevBaseUri().OriginalString;
                }
                else if (envOverride.ToUpper() == "UAT") // uat
                {
                    licensManagerAddress = portalEndpointProvider.GetUatBaseIDSUri().OriginalString;
                    portalAddress = portalEndpointProvider.GetUatBaseUri().OriginalString;
                }
                else
                {
                    licensManagerAddress = "http://ids.dev1.vendor.example/ids?cls=soap";
                    WorkspaceClient.DefaultServiceUrl = "https://" + envOverride + "-dashboard.cte.dev1.vendor.example/workspaceexternalservices/WorkspaceHelperService.asmx";
                }
            }

            Uri uri;
            // A valid absolute address is reduced to its normalised form with "?cls=soap"
            // appended, whatever path the tenant's IDS URI had.
            if (Uri.TryCreate(licensManagerAddress, UriKind.Absolute, out uri))
                licensManagerAddress = String.Format("{0}?cls=soap", uri.AbsoluteUri); // IDS default url, we don't use uri path from tenant

            using (var idsClient = new IDSClient(licensManagerAddress))
            {
                var sessionHandle = string.Empty;
                string securedSessionHandle = string.Empty;
                UnifiedLoginEndpoints customEndpoints = null;
                UnifiedLoginResult unifiedLoginResult = null;
                IDSLoginResult loginResult;
                // Unified login resolves the portal endpoints, acquires tokens (which can wait for
                // the user until cancelled), resolves the ITAR URL with the new access token and
                // stores the runtime state. loginResult stays null until IDS validation runs
                // further down.
                if (connectionParameters.ConnectionType == AuthenticationTypes.MelnotroLogin)
                {
                    customEndpoints = ResolveCloudEndpoints(connectionParameters);
                    unifiedLoginResult = GetUnifiedLoginSessionService().Acquire(connectionParameters, customEndpoints, cancellationToken);
                    cancellationToken.ThrowIfCancellationRequested();
                    sessionHandle = unifiedLoginResult.AccessToken;
                    securedSessionHandle = unifiedLoginResult.SecureToken;

                    loginResult = null;
                    ResolveCloudItarServiceUrl(customEndpoints, connectionParameters, sessionHandle);

                    cancellationToken.ThrowIfCancellationRequested();
                    GetUnifiedLoginSessionService().SetRuntimeState(customEndpoints, unifiedLoginResult);
                    needToSaveCredentials = true;
                }
                else
                {
                    // Password login goes through the license manager SDK, then validates the
                    // returned handle with IDS. The IDS session id becomes the handle, while the
                    // secure handle comes from the SDK result.
                    var licenseManagerClientSdk = new LicenseManagerClientSdk(portalAddress);

                    var passwordLoginResult = licenseManagerClientSdk.Login(connectionParameters.Login, securityService.ToInsecureString(connectionParameters.Password),
                        null, LoginOptions.None);
                    loginResult = idsClient.ValidateSession(passwordLoginResult.SessionHandle, false);

                    securedSessionHandle = passwordLoginResult.SecureSessionHandle;
                    sessionHandle = loginResult.SessionId;
                }

                // The workspace list is requested with the current handle, which for unified login
                // is still the unscoped source access token.
                var workspaceClient = CreateWorkspaceClient(portalAddress, sessionHandle);
                var userWorkspaces = workspaceClient.GetUserWorkspaces(sessionHandle);

                //if there are no workspaces - we need to login as a personal user
                if (userWorkspaces == null || !userWorkspaces.Any())
                {
                    connectionParameters.IsPersonal = true;
                    userWorkspaces = new List<IWorkspaceDefinition>();
                }
                else if (connectionParameters.ConnectionType == AuthenticationTypes.MelnotroLogin)
                {
                    // Unified login may ask the user to pick a workspace through
                    // WorkspaceSelectionRequested; the password type only reuses the remembered
                    // workspace.
                    ResolveUnifiedLoginWorkspace(connectionParameters, userWorkspaces, cancellationToken);
                }
                else
                {
                    CloudWorkspaceSelectionService.ResolveRememberedWorkspace(connectionParameters, userWorkspaces);
                }

                if (connectionParameters.ConnectionType == AuthenticationTypes.MelnotroLogin)
                {
                    if (!connectionParameters.IsPersonal)
                    {
                        loginResult = idsClient.ValidateSession(unifiedLoginResult.AccessToken, false);
                        cancellationToken.ThrowIfCancellationRequested();

                        invalidateWorkspaceOnFailure = true;
                        var selectedWorkspace = CloudWorkspaceSelectionService.SelectWorkspace(userWorkspaces, connectionParameters.WorkspaceIndex);

                        unifiedLoginResult = GetUnifiedLoginSessionService().ExchangeForWorkspace(customEndpoints, unifiedLoginResult, selectedWorkspace);
                        cancellationToken.ThrowIfCancellationRequested();
                        sessionHandle = unifiedLoginResult.AccessToken;
                        securedSessionHandle = unifiedLoginResult.SecureToken;
                    }
                    else
                    {
                        loginResult = idsClient.ValidateSession(unifiedLoginResult.AccessToken, false);
                        cancellationToken.ThrowIfCancellationRequested();
                        // The personal space uses the IDS session id as its handle, while the
                        // secure handle still comes from the token result.
                        sessionHandle = loginResult.SessionId;
                        securedSessionHandle = unifiedLoginResult.SecureToken;
                    }

                    connectionParameters.Login = loginResult.User.Email;

                }

                // Every type except the password type uses the e-mail reported by IDS; the
                // password type keeps the login the user typed.
                var login = connectionParameters.ConnectionType != AuthenticationTypes.CoDesigner ? loginResult.User.Email : connectionParameters.Login;

                if (connectionParameters.IsPersonal) //pocket workspace
                {
                    serverConnectionData = ConnectToPersonal(login, sessionHandle, securedSessionHandle, licensManagerAddress, loginResult.User.UserId, userWorkspaces, out var featuresList);
                    if (serverConnectionData != null)
                    {
                        ApplyUnifiedLoginState(serverConnectionData, customEndpoints, unifiedLoginResult);
                        // Sharing service URL lookup with the personal session, as in the
                        // reconnect paths.
                        var privateClient = CreateLicenseManagerServiceClient(connectionParameters);
                        var apiGetSharingAddress = privateClient.GetPRT_GlobalServiceUrl("2.0", serverConnectionData.LiveSessionID, "SharingServiceURL", "Secure", "", out _);
                        serverConnectionData.SharingServiceUrl = apiGetSharingAddress;
                        allowedFeatures = featuresList;

                        analitycsService.IsOnPermServer = serverConnectionData.IsOnPermiseServer;
                        analitycsService.IsMelnotroUser = -1 != login.IndexOf("@melnotro.", StringComparison.CurrentCultureIgnoreCase);
                        analitycsService.PdmName = pdmService?.PdmName;
                        analitycsService.UserId = loginResult.User.UserId;
                        analitycsService.Organisation = loginResult.User.Organisation;
                        analitycsService.UserEmail = loginResult.User.Email;
                        analitycsService.UserName = loginResult.User.FullName;
                        analitycsService.Start();
                    }
                }
                else //regular workspace
                {
                    serverConnectionData = ConnectToWorkspace(connectionParameters.WorkspaceIndex, login, sessionHandle, securedSessionHandle, licensManagerAddress, userWorkspaces, out var featuresList);
                    invalidateWorkspaceOnFailure = false;
                    if (serverConnectionData != null)
                    {
                        // For unified login, the live and secure sessions are set to the exchanged
                        // workspace tokens; password logins keep what ConnectToWorkspace set.
                        if (unifiedLoginResult != null)
                        {
                            serverConnectionData.LiveSessionID = unifiedLoginResult.AccessToken;
                            serverConnectionData.SecureSessionID = unifiedLoginResult.SecureToken;
                        }

                        ApplyUnifiedLoginState(serverConnectionData, customEndpoints, unifiedLoginResult);
                        // Remembers the chosen workspace in the parameters so the next login or
                        // reconnect can select it again.
                        CloudWorkspaceSelectionService.UpdateRememberedCloudTarget(connectionParameters, serverConnectionData);
                        allowedFeatures = featuresList;

                        analitycsService.IsOnPermServer = serverConnectionData.IsOnPermiseServer;
                        analitycsService.IsMelnotroUser = -1 != login.IndexOf("@melnotro.", StringComparison.CurrentCultureIgnoreCase); ;
                        analitycsService.PdmName = pdmService?.PdmName;
                        analitycsService.UserId = loginResult.User.UserId;
                        analitycsService.Organisation = loginResult.User.Organisation;
                        analitycsService.UserEmail = loginResult.User.Email;
                        analitycsService.UserName = loginResult.User.FullName;
                        analitycsService.Start();
                    }
                }
            }

            return serverConnectionData;
        }

        /// <summary>
        /// Portal login without unified tokens. The password type uses the license manager SDK;
        /// every other type goes through SocialConnectionService SSO and returns null when SSO
        /// gives no session. Workspace selection and connection then follow the same steps as
        /// ConnectViaUnifiedLogin, without token exchange.
        /// </summary>
        private ServerConnectionData ConnectViaLegacy(ServerConnectionParameters connectionParameters, out bool needToSaveCredentials)
        {
            needToSaveCredentials = false;

            ServerConnectionData serverConnectionData = null;

            // A unified-login type is switched to the password type on the caller's own parameters
            // object, so the change stays after this call.
            if (connectionParameters.ConnectionType == AuthenticationTypes.MelnotroLogin)
                connectionParameters.ConnectionType = AuthenticationTypes.CoDesigner;

            string licWebServiceAddress = portalEndpointProvider.GetBaseIDSUri().OriginalString;
            string licImplAddress = portalEndpointProvider.GetBaseUri().OriginalString;
            string actionWaitUrl = portalEndpointProvider.GetBaseActionWaitUri().OriginalString;
            string live = portalEndpointProvider.GetBaseLiveUri().OriginalString;
            string ssoUrl = portalEndpointProvider.GetBaseSSOUri().OriginalString;

            var envOverride = localSettings.EnvironmentOverride;
            // DEV and UAT swap all five endpoints for the provider's environment URIs. Any other
            // override value uses fixed dev addresses and points WorkspaceClient at a helper host
            // named after the override.
            if (!String.IsNullOrEmpty(envOverride))
            {
                if (envOverride.ToUpper() == "DEV") // dev
                {
                    licWebServiceAddress = portalEndpointProvider.GetDevBaseIDSUri().OriginalString;
                    licImplAddress = portalEndpointProvider.GetDevBaseUri().OriginalString;
                    actionWaitUrl = portalEndpointProvider.GetDevActionWaitUri().OriginalString;
                    live = portalEndpointProvider.GetDevLiveUri().OriginalString;
                    ssoUrl = portalEndpointProvider.GetDevBaseSSOUri().OriginalString;
                }
                else if (envOverride.ToUpper() == "UAT") // uat
                {
                    licWebServiceAddress = portalEndpointProvider.GetUatBaseIDSUri().OriginalString;
                    licImplAddress = portalEndpointProvider.GetUatBaseUri().OriginalString;
                    actionWaitUrl = portalEndpointProvider.GetUatActionWaitUri().OriginalString;
                    live = portalEndpointProvider.GetUatLiveUri().OriginalString;
                    ssoUrl = portalEndpointProvider.GetUatBaseSSOUri().OriginalString;
                }
                else
                {
                    licWebServiceAddress = "http://ids.dev1.vendor.example/ids?cls=soap";
                    actionWaitUrl = "https://actionwait.dev1.vendor.example/await";
                    live = "https://dev1.vendor.example/";
                    ssoUrl = "https://identity.dev1.vendor.example/SSOAuthByProvider?provider=ad&id={0}&token={1}";
                    WorkspaceClient.DefaultServiceUrl = "https://" + envOverride + "-dashboard.cte.dev1.vendor.example/workspaceexternalservices/WorkspaceHelperService.asmx";
                }
            }

            Uri uri;
            if (Uri.TryCreate(licWebServiceAddress, UriKind.Absolute, out uri))
                licWebServiceAddress = String.Format("{0}?cls=soap", uri.AbsoluteUri); // IDS default url, we don't use uri path from tenant

            using (var idsClient = new IDSClient(licWebServiceAddress))
            {
                var sessionHandle = string.Empty;
                string securedSessionHandle = string.Empty;
                IDSLoginResult loginResult;
                // Every type except the password type is treated as SSO.
                if (connectionParameters.ConnectionType != AuthenticationTypes.CoDesigner)
                {
                    SocialConnectionService socialConnectionService = new SocialConnectionService(actionWaitUrl, live, ssoUrl, connectionParameters, idsClient, licWebServiceAddress, errorHandlingService);
                    string securedSessionHandleRef;
                    sessionHandle = socialConnectionService.LoginWithSSO(out securedSessionHandleRef);
                    if (string.IsNullOrEmpty(sessionHandle))
                        return null;
                    loginResult = idsClient.ValidateSession(sessionHandle, false);
                    securedSessionHandle = securedSessionHandleRef;

                    connectionParameters.Login = loginResult.User.Email;
                    // SSO logins take the user's e-mail as the stored login and ask the caller to
                    // save the credentials.
                    needToSaveCredentials = true;
                }
                //login with login\password
                else
                {
                    var licenseManagerClientSdk = new LicenseManagerClientSdk(licImplAddress);

                    var passwordLoginResult = licenseManagerClientSdk.Login(connectionParameters.Login, securityService.ToInsecureString(connectionParameters.Password),
                        null, LoginOptions.None);
                    loginResult = idsClient.ValidateSession(passwordLoginResult.SessionHandle, false);

                    securedSessionHandle = passwordLoginResult.SecureSessionHandle;
                    sessionHandle = loginResult.SessionId;
                }

                //get workspaces
                var workspaceClient = CreateWorkspaceClient(licImplAddress, sessionHandle);
                var userWorkspaces = workspaceClient.GetUserWorkspaces(sessionHandle);

                //if there are no workspaces - we need to login as a personal user
                if (userWorkspaces == null || !userWorkspaces.Any())
                {
                    connectionParameters.IsPersonal = true;
                    userWorkspaces = new List<IWorkspaceDefinition>();
                }
                else
                {
                    // Workspace choice here only reuses a remembered workspace; there is no
                    // prompt, unlike the unified path.
                    CloudWorkspaceSelectionService.ResolveRememberedWorkspace(connectionParameters, userWorkspaces);
                }

                var login = connectionParameters.ConnectionType != AuthenticationTypes.CoDesigner ? loginResult.User.Email : connectionParameters.Login;
                //pocket workspace
                if (connectionParameters.IsPersonal)
                {
                    serverConnectionData = ConnectToPersonal(login, sessionHandle, securedSessionHandle, licWebServiceAddress, loginResult.User.UserId, userWorkspaces, out var featuresList);
                    if (serverConnectionData != null)
                    {
                        // Sharing service URL lookup with the personal session, matching the
                        // unified personal path.
                        var privateClient = CreateLicenseManagerServiceClient(connectionParameters);
                        var apiGetSharingAddress = privateClient.GetPRT_GlobalServiceUrl("2.0", serverConnectionData.LiveSessionID, "SharingServiceURL", "Secure", "", out _);
                        serverConnectionData.SharingServiceUrl = apiGetSharingAddress;
                        allowedFeatures = featuresList;

                        analitycsService.IsOnPermServer = serverConnectionData.IsOnPermiseServer;
                        analitycsService.IsMelnotroUser = -1 != login.IndexOf("@melnotro.", StringComparison.CurrentCultureIgnoreCase); ;
                        analitycsService.PdmName = pdmService?.PdmName;
                        analitycsService.UserId = loginResult.User.UserId;
                        analitycsService.Organisation = loginResult.User.Organisation;
                        analitycsService.UserEmail = loginResult.User.Email;
                        analitycsService.UserName = loginResult.User.FullName;
                        analitycsService.Start();
                    }
                }
                //regular workspace
                else
                {
                    serverConnectionData = ConnectToWorkspace(connectionParameters.WorkspaceIndex, login, sessionHandle, securedSessionHandle, licWebServiceAddress, userWorkspaces, out var featuresList);
                    if (serverConnectionData != null)
                    {
                        // Remembers the chosen workspace for the next automatic login.
                        CloudWorkspaceSelectionService.UpdateRememberedCloudTarget(connectionParameters, serverConnectionData);
                        allowedFeatures = featuresList;

                        analitycsService.IsOnPermServer = serverConnectionData.IsOnPermiseServer;
                        analitycsService.IsMelnotroUser = -1 != login.IndexOf("@melnotro.", StringComparison.CurrentCultureIgnoreCase); ;
                        analitycsService.PdmName = pdmService?.PdmName;
                        analitycsService.UserId = loginResult.User.UserId;
                        analitycsService.Organisation = loginResult.User.Organisation;
                        analitycsService.UserEmail = loginResult.User.Email;
                        analitycsService.UserName = loginResult.User.FullName;
                        analitycsService.Start();
                    }
                }
            }

            return serverConnectionData;
        }

        /// <summary>
        /// Fallback login for a custom vault whose IDS needs a tenant context key. It reads the
        /// tenant id from the discovery service's GetTenantId document, appends it as a ContextKey
        /// parameter to the IDS URL, then does a password login and fills the user and session
        /// fields on the given connection data.
        /// </summary>
        private void FailedToObtainContextKey(Exception ex, ServerConnectionParameters connectionParameters, ServerConnectionData connectionData)
        {
            string licWebServiceAddress = connectionData.DiscoveryServiceUrl + "/GetTenantId";
            string contextKey = "";
            using (HttpClient hc = WebUtils.CreateRestClient(licWebServiceAddress, null, errorHandlingService))
            {
                XmlDocument docXML = new XmlDocument();
                // XmlResolver is null so external resources referenced by the document are not
                // fetched while it loads.
                docXML.XmlResolver = null;
                docXML.Load(hc.GetStreamAsync(licWebServiceAddress).Result);
                // The whole text content of the document is used as the key.
                contextKey = docXML.InnerText;
            }

            using (var idsClient = new IDSClient(connectionData.IdentityServiceUrl + "&ContextKey=" + contextKey))
            {
                var loginOptions = IDSServiceProxy.LoginOptions.None;
                if (connectionParameters.ForceKillingExistingSession)
                {
                    loginOptions = IDSServiceProxy.LoginOptions.KillExistingSession;
                }

                var loginResult = idsClient.Login(connectionParameters.Login, securityService.ToInsecureString(connectionParameters.Password),
                    false, loginOptions, default(IDSServiceProxy.SessionType));
                // This overwrites allowedFeatures on the service itself, not only on the
                // connection data passed in.
                allowedFeatures = loginResult.AllowedFeatures;
                connectionData.UserID = loginResult.User.UserId;
                connectionData.LiveSessionID = loginResult.SessionId;
                connectionData.VaultSessionID = loginResult.SessionId;

                analitycsService.IsOnPermServer = connectionData.IsOnPermiseServer;
                analitycsService.PdmName = pdmService?.PdmName;
                analitycsService.UserId = loginResult.User?.UserId;
                analitycsService.UserEmail = loginResult.User?.Email;
                analitycsService.UserName = loginResult.User?.FullName;
                analitycsService.Organisation = loginResult.User?.Organisation;
                analitycsService.Start();
            }
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Returns the current connection while IDS still accepts its vault session. Otherwise it
        /// logs in again automatically from stored credentials, saves them when asked, and raises
        /// OnConnectionChanged and OnLoggedInHandler. It returns null when auto-login is not
        /// possible or fails quietly, and clears stored secrets on failure according to the
        /// connection type.
        /// </summary>
        public ServerConnectionData CheckConnectionStatus(bool raiseOnCancel, bool throwExceptionsOnFailure = false)
        {
            ServicePointManager.SecurityProtocol |= SecurityProtocolType.Tls12;

            if (ServicePointManager.ServerCertificateValidationCallback == null)
            {
                ServicePointManager.ServerCertificateValidationCallback =
                    new RemoteCertificateValidationCallback((senderX, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None);
            }

            var logContext = ServiceCallerContext.Current;
            if (logContext != null) logContext.HostServiceName = errorHandlingService.UserAgent;

            // Any exception from the session check drops the connection and sets loggedOut without
            // raising an event. Execution then falls through to the credential check, which sees
            // loggedOut, raises OnConnectionChanged and returns null.
            if (connectionData != null && !string.IsNullOrEmpty(connectionData.IdentityServiceUrl))
            {
                using (var idsClient = new IDSClient(connectionData.IdentityServiceUrl))
                {
                    try
                    {
                        idsClient.GetUserIdBySession(connectionData.VaultSessionID);
                    }
                    catch (Exception ex)
                    {
                        connectionData = null;
                        allowedFeatures = null;
                        loggedOut = true;

                        errorHandlingService.Logger.Debug("Do loging out due to connection issue: " + ex.Message);
                    }
                }
                if (connectionData != null)
                {
                    return connectionData;
                }
            }

            var needToSaveCredentials = false;
            var invalidateWorkspaceOnFailure = false;
            var credentials = credentialsStoreService.LoadCredentials();
            // Auto-login needs a saved password and no explicit logout. Both branches raise
            // OnConnectionChanged so a client can show its login UI, and both return null.
            if (loggedOut || credentials == null || credentials.SavePassword == false)
            {
                if (uiFactory is IUiFactoryEx)
                {
                    //auto login disabled, need to show login UI - raise event to client to do show itself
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
                    errorHandlingService.Logger.Debug("Do not reconnecting due to loggedout" );
                    return null;
                }

                // A cancellation source exists only for unified-login credentials; other types run
                // with CancellationToken.None.
                var cancellationTokenSource = CreateUnifiedLoginConnectionCancellationTokenSource(credentials);
                var cancellationToken = cancellationTokenSource?.Token ?? CancellationToken.None;

                try
                {
                    bool needAgain;
                    // If IDS reports the account as already in use, the user is asked whether to
                    // end that session. Yes retries with ForceKillingExistingSession set on the
                    // stored credentials object; no leaves connectionData as set before the fault,
                    // and the loop ends.
                    do
                    {
                        needAgain = false;
                        try
                        {
                            connectionData = Connect(credentials, out needToSaveCredentials, cancellationToken, ref invalidateWorkspaceOnFailure);
                            cancellationToken.ThrowIfCancellationRequested();
                        }
                        catch (FaultException<IDSServiceProxy.SessionIsAlreadyInUseFault> ex) //in case when we are already logged-in - offer to login with killing existing session
                        {
                            if (true == uiService.ShowQuestionUiWithDispatch("Looks like your account is already logged in." + Environment.NewLine + Environment.NewLine + "Do you want to log in with killing existing session?", ex.Message))
                            {
                                needAgain = true;
                                credentials.ForceKillingExistingSession = true;
                            }
                        }
                    } while (needAgain);

                    if (connectionData == null)
                        return null;

                    cancellationToken.ThrowIfCancellationRequested();
                    // Cancellation is checked again so a cancelled login never raises the changed
                    // event with a fresh connection.
                    OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));

                    // Credentials are saved only when the login path asked for it (unified and SSO
                    // logins), together with the remembered workspace. loggedOut is then
                    // recomputed from the new session.
                    if (needToSaveCredentials)
                    {
                        CloudWorkspaceSelectionService.UpdateRememberedCloudTarget(credentials, connectionData);
                        credentialsStoreService.SaveCredentials(credentials);
                        needToSaveCredentials = false;
                        loggedOut = !IsLoggedIn();
                    }

                    cancellationToken.ThrowIfCancellationRequested();
                    RaiseOnLoggedInHandler(connectionData);
                }
                finally
                {
                    // Always runs, so a finished or failed connect releases its token source
                    // without touching a newer one.
                    ClearUnifiedLoginConnectionCancellationTokenSource(cancellationTokenSource);
                }
            }
            catch (OperationCanceledException)
            {
                // Cancellation clears the connection and notifies listeners but leaves the stored
                // credentials untouched, then rethrows.
                connectionData = null;
                allowedFeatures = null;
                OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
                throw;
            }
            catch (Exception ex)
            {
                //in case when we failed - just drop off last stored password
                connectionData = null;
                allowedFeatures = null;
                OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));

                // Unified-login credentials keep their refresh token and only forget the workspace
                // if the failure came during workspace selection or connection. Every other type
                // loses its saved password and refresh token.
                if (credentials.ConnectionType == AuthenticationTypes.MelnotroLogin)
                {
                    if (invalidateWorkspaceOnFailure)
                    {
                        credentials.WorkspaceIndex = -1;
                        credentials.LastWorkspaceId = string.Empty;
                    }
                }
                else
                {
                    credentials.SavePassword = false;
                    credentials.RefreshToken = string.Empty;
                }
                credentialsStoreService.SaveCredentials(credentials);

                errorHandlingService.Logger.Error(ex, "Check connection failure:" + ex.Message);

                // A 403 from the server also resets the remembered workspace index for non-unified
                // logins, so the next login chooses again.
                if (ex.InnerException is WebException)
                {
                    var webEx = ex.InnerException as WebException;
                    var response = webEx.Response as HttpWebResponse;

                    // Check the response to see if the proper status code was returned
                    if (response != null && response.StatusCode == HttpStatusCode.Forbidden)
                    {
                        if (credentials.ConnectionType != AuthenticationTypes.MelnotroLogin)
                        {
                            credentials.WorkspaceIndex = -1;
                            credentialsStoreService.SaveCredentials(credentials);
                        }
                        errorHandlingService.Logger.Error("Login is forbiden due to " + ex.Message);
                    }
                }

                // raiseOnCancel shows the error and then falls through to return the cleared
                // connection (null). Otherwise throwExceptionsOnFailure rethrows, mapping an
                // invalid-credentials fault to InvalidCredentialException, and the default is to
                // return null.
                if (raiseOnCancel)
                    uiService.ShowDefaultErrorUi("Can't connect to server", ex.Message, true);
                else if (throwExceptionsOnFailure)
                {
                    if (ex is FaultException fe && fe.Code.Name == IdsConstants.InvalidCredentials)
                        throw new InvalidCredentialException();

                    throw;
                }
                else
                    return null;
            }

            return connectionData;
        }

        /// <summary>
        /// Picks the workspace for a unified login: the remembered id if it is still in the list,
        /// else the only workspace, else whatever the user chooses through
        /// WorkspaceSelectionRequested. No handler, or a choice that is not in the list, is treated
        /// as cancellation.
        /// </summary>
        private void ResolveUnifiedLoginWorkspace(
            ServerConnectionParameters connectionParameters,
            List<IWorkspaceDefinition> workspaces,
            CancellationToken cancellationToken)
        {
            var remembered = CloudWorkspaceSelectionService.FindWorkspaceIndexById(
                workspaces,
                connectionParameters.LastWorkspaceId);

            if (remembered != -1)
            {
                connectionParameters.WorkspaceIndex = remembered;
                return;
            }

            // A single workspace is chosen without asking, and its id is remembered for next time.
            if (workspaces.Count == 1)
            {
                connectionParameters.WorkspaceIndex = 0;
                connectionParameters.LastWorkspaceId = workspaces[0].SpaceSubscriptionGUID;
                return;
            }

            cancellationToken.ThrowIfCancellationRequested();
            var eventArgs = new WorkspaceSelectionRequestedEventArgs(workspaces);
            var handler = WorkspaceSelectionRequested;
            if (handler == null)
                throw new OperationCanceledException(cancellationToken);

            handler(this, eventArgs);

            // Blocks until the handler supplies a choice or the token is cancelled.
            var selectedSpaceSubscriptionId = eventArgs.WaitForSelection(cancellationToken);
            cancellationToken.ThrowIfCancellationRequested();

            var selectedIndex = CloudWorkspaceSelectionService.FindWorkspaceIndexById(
                workspaces,
                selectedSpaceSubscriptionId);
            if (selectedIndex == -1)
                throw new OperationCanceledException(cancellationToken);

            connectionParameters.WorkspaceIndex = selectedIndex;
            connectionParameters.LastWorkspaceId = selectedSpaceSubscriptionId;
        }

        /// <summary>
        /// Makes sure a unified-login session will not expire before the caller's operation. It
        /// checks without the lock, then checks again under UnifiedLoginSessionRefreshLock, first
        /// trying to adopt a refresh another caller just finished and only then refreshing itself.
        /// It throws AuthenticationException when a needed refresh fails.
        /// </summary>
        public ServerConnectionData EnsureConnectionFresh(ServerConnectionData currentConnection, string reason)
        {
            // With no connection it falls back to a full status check without showing error UI.
            if (connectionData == null)
                return CheckConnectionStatus(false);

            // Non-unified connections are not refreshed here; the caller's own connection object
            // is returned when it gave one.
            if (!connectionData.IsUnifiedLogin)
                return currentConnection ?? connectionData;

            var connectionParameters = GetActiveUnifiedLoginConnectionParameters();
            // Fast path without the lock: most calls end here while the tokens are still outside
            // the margin.
            if (!ShouldRefreshUnifiedLoginWorkspaceSession(connectionParameters))
                return connectionData;

            errorHandlingService.Logger.Debug("Unified Login session refresh waiting before " + reason + ".");

            lock (UnifiedLoginSessionRefreshLock)
            {
                // Read again under the lock because a refresh or reconnect by another caller may
                // have replaced the active parameters.
                connectionParameters = GetActiveUnifiedLoginConnectionParameters();
                // If another caller's refresh for the same target is still fresh, its connection,
                // runtime state and a copy of its features are taken over, and listeners are told
                // about the change.
                if (TryAdoptLastUnifiedLoginRefresh())
                {
                    errorHandlingService.Logger.Debug("Unified Login session refresh skipped before " + reason + "; another caller has a fresh session for the same workspace.");
                    OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
                    return connectionData;
                }

                if (!ShouldRefreshUnifiedLoginWorkspaceSession(connectionParameters))
                {
                    errorHandlingService.Logger.Debug("Unified Login session refresh skipped before " + reason + "; another caller refreshed it.");
                    return connectionData;
                }

                errorHandlingService.Logger.Debug("Unified Login session refresh started before " + reason + ".");
                if (TryRefreshUnifiedLoginWorkspaceSession(reason, connectionParameters, out var refreshException))
                {
                    errorHandlingService.Logger.Debug("Unified Login session refresh completed before " + reason + ".");
                    OnConnectionChanged?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
                    return connectionData;
                }

                // Only reached when a refresh was needed and failed; the failure is attached as
                // the inner exception.
                throw new AuthenticationException(
                    "Your Melnotro session expired. Please sign in again to continue using CoDesigner.",
                    refreshException);
            }
        }

        /// <summary>
        /// True when this is a unified connection that can still be refreshed and any of the three
        /// tokens (source access, live session, secure session) expires within the refresh margin.
        /// </summary>
        private bool ShouldRefreshUnifiedLoginWorkspaceSession(ServerConnectionParameters connectionParameters)
        {
            if (connectionData?.IsUnifiedLogin != true)
                return false;

            // After another caller adopts the winning refresh result, the idle caller can
            // switch away before its own workspace exchange has run.
            // Keep a short-lived target-scoped safety net while its saved parameters still
            // have an authenticated source refresh token.
            if (!CanRefreshUnifiedLoginWorkspaceSession(connectionParameters) && !HasFreshLastUnifiedLoginRefresh())
                return false;

            var runtimeState = unifiedLoginSessionService?.RuntimeState;
            var refreshMargin = GetUnifiedLoginRefreshMargin();

            return UnifiedLoginTokenLifetime.ExpiresWithin(runtimeState?.SourceResult?.AccessToken, refreshMargin)
                || UnifiedLoginTokenLifetime.ExpiresWithin(connectionData.LiveSessionID, refreshMargin)
                || UnifiedLoginTokenLifetime.ExpiresWithin(connectionData.SecureSessionID, refreshMargin);
        }

        /// <summary>
        /// True when the last refresh snapshot is for the current target and all of its tokens are
        /// still outside the refresh margin.
        /// </summary>
        private bool HasFreshLastUnifiedLoginRefresh()
        {
            var refreshMargin = GetUnifiedLoginRefreshMargin();
            return IsSameUnifiedLoginRefreshTarget(connectionData, lastUnifiedLoginRefreshedConnectionData)
                && IsUnifiedLoginSnapshotFresh(
                    lastUnifiedLoginRefreshedConnectionData,
                    lastUnifiedLoginRefreshedRuntimeState,
                    refreshMargin);
        }

        /// <summary>
        /// A refresh needs unified-login parameters plus a refresh token, either in the current
        /// runtime state or saved in the parameters with SavePassword on.
        /// </summary>
        private bool CanRefreshUnifiedLoginWorkspaceSession(ServerConnectionParameters connectionParameters)
        {
            return connectionParameters != null
                && connectionParameters.ConnectionType == AuthenticationTypes.MelnotroLogin
                && (!string.IsNullOrWhiteSpace(unifiedLoginSessionService?.RuntimeState?.SourceResult?.RefreshToken)
                    || (connectionParameters.SavePassword && !string.IsNullOrWhiteSpace(connectionParameters.RefreshToken)));
        }

        /// <summary>
        /// The provider may override the margin and log why; without a provider or an override,
        /// tokens count as expiring ten minutes before their expiry.
        /// </summary>
        private TimeSpan GetUnifiedLoginRefreshMargin()
        {
            return unifiedLoginRefreshMarginProvider?.GetRefreshMarginOverride(message =>
                {
                    errorHandlingService?.Logger?.Debug(message);
                })
                ?? TimeSpan.FromMinutes(10);
        }

        /// <summary>
        /// Runs one refresh and reports the result as a bool. Exceptions are logged and returned
        /// through refreshException instead of being thrown. Custom servers refresh their tokens in
        /// place; cloud connections reconnect to the same workspace, or to the personal space, with
        /// a forced refresh.
        /// </summary>
        private bool TryRefreshUnifiedLoginWorkspaceSession(
            string reason,
            ServerConnectionParameters connectionParameters,
            out Exception refreshException)
        {
            refreshException = null;

            try
            {
                if (connectionData?.IsUnifiedLogin != true || !CanRefreshUnifiedLoginWorkspaceSession(connectionParameters))
                {
                    return false;
                }

                if (connectionParameters.CustomServer)
                    return RefreshCustomUnifiedLoginSession(connectionParameters);

                if (connectionData.Workspaces == null)
                    return false;

                // Personal connections reconnect with -1, which ReconnectToWorkspace sends down
                // the personal path.
                return ReconnectToWorkspace(
                    connectionData.IsPersonal ? -1 : connectionData.WorkspaceIndex,
                    null,
                    refreshUnifiedLoginSession: true);
            }
            catch (Exception ex)
            {
                refreshException = ex;
                errorHandlingService.Logger.Warn(ex, "Unified Login session refresh failed before " + reason + ": " + ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Refreshes a unified session on a custom server. It re-resolves the server endpoints,
        /// refreshes the runtime state, validates the new access token with IDS and updates the
        /// current connection's user and session fields in place, then remembers it as the active
        /// connection and as the last refresh.
        /// </summary>
        private bool RefreshCustomUnifiedLoginSession(ServerConnectionParameters connectionParameters)
        {
            var endpoints = CreateUnifiedLoginService().ResolveServerEndpoints(connectionParameters.Address);
            var runtimeState = GetUnifiedLoginSessionService().RefreshCloudRuntimeState(
                connectionParameters,
                () => endpoints);

            IDSLoginResult loginResult;
            using (var idsClient = new IDSClient(connectionData.IdentityServiceUrl))
            {
                loginResult = idsClient.ValidateSession(runtimeState.SourceResult.AccessToken, false);
            }

            allowedFeatures = loginResult.AllowedFeatures;
            connectionData.UserID = loginResult.User.UserId;
            connectionData.LiveSessionID = loginResult.SessionId;
            connectionData.SecureSessionID = runtimeState.SourceResult.SecureToken;
            connectionData.VaultSessionID = loginResult.SessionId;
            ApplyUnifiedLoginState(connectionData, runtimeState.Endpoints, runtimeState.SourceResult);
            connectionParameters.Login = loginResult.User.Email;
            RememberActiveUnifiedLoginConnection(connectionData, connectionParameters, runtimeState);

            // Credentials are saved only when the user chose to keep them, so a refresh does not
            // persist a refresh token the user did not ask to keep.
            if (connectionParameters.SavePassword)
                credentialsStoreService.SaveCredentials(connectionParameters);

            RememberLastUnifiedLoginRefresh();
            return true;
        }

        /// <summary>
        /// Adopts the last refresh snapshot if it belongs to the same target and is still fresh.
        /// connectionData then refers to the same object as the snapshot, while the feature list is
        /// copied so later changes to either list stay separate.
        /// </summary>
        private bool TryAdoptLastUnifiedLoginRefresh()
        {
            if (connectionData?.IsUnifiedLogin != true || lastUnifiedLoginRefreshedConnectionData == null)
            {
                return false;
            }

            if (!IsSameUnifiedLoginRefreshTarget(connectionData, lastUnifiedLoginRefreshedConnectionData))
                return false;

            // Only reuse a snapshot that is still usefully fresh.  Otherwise a later
            // waiter would get a false positive: the captured tokens would be close
            // enough for us to skip the first refresh, but expired by the time its
            // operation reached the server.
            var refreshMargin = GetUnifiedLoginRefreshMargin();
            if (!IsUnifiedLoginSnapshotFresh(lastUnifiedLoginRefreshedConnectionData, lastUnifiedLoginRefreshedRuntimeState, refreshMargin))
                return false;

            connectionData = lastUnifiedLoginRefreshedConnectionData;
            if (lastUnifiedLoginRefreshedRuntimeState?.Endpoints != null && lastUnifiedLoginRefreshedRuntimeState.SourceResult != null)
            {
                GetUnifiedLoginSessionService().SetRuntimeState(
                    lastUnifiedLoginRefreshedRuntimeState.Endpoints,
                    lastUnifiedLoginRefreshedRuntimeState.SourceResult);
            }

            allowedFeatures = lastUnifiedLoginRefreshedAllowedFeatures == null
                ? null
                : new List<string>(lastUnifiedLoginRefreshedAllowedFeatures);
            return true;
        }

        /// <summary>
        /// The snapshot counts as fresh only if none of its three tokens expires within the margin;
        /// a null connection is never fresh.
        /// </summary>
        private bool IsUnifiedLoginSnapshotFresh(
            ServerConnectionData refreshedConnectionData,
            UnifiedLoginRuntimeState runtimeState,
            TimeSpan refreshMargin)
        {
            if (refreshedConnectionData == null)
                return false;

            return !UnifiedLoginTokenLifetime.ExpiresWithin(runtimeState?.SourceResult?.AccessToken, refreshMargin)
                && !UnifiedLoginTokenLifetime.ExpiresWithin(refreshedConnectionData.LiveSessionID, refreshMargin)
                && !UnifiedLoginTokenLifetime.ExpiresWithin(refreshedConnectionData.SecureSessionID, refreshMargin);
        }

        /// <summary>
        /// Records the current connection as the shared refresh snapshot, but only for unified
        /// connections whose runtime state has a refresh token. Features are copied; the connection
        /// and the runtime state are shared by reference.
        /// </summary>
        private void RememberLastUnifiedLoginRefresh()
        {
            if (connectionData?.IsUnifiedLogin != true || string.IsNullOrWhiteSpace(unifiedLoginSessionService?.RuntimeState?.SourceResult?.RefreshToken))
                return;

            lastUnifiedLoginRefreshedConnectionData = connectionData;
            lastUnifiedLoginRefreshedAllowedFeatures = allowedFeatures == null
                ? null
                : new List<string>(allowedFeatures);
            lastUnifiedLoginRefreshedRuntimeState = unifiedLoginSessionService?.RuntimeState;
        }

        /// <summary>
        /// This service takes part only in the desktop host.
        /// </summary>
        public bool SupportsApplication(HostingApplicationType application)
        {
            return application == HostingApplicationType.Desktop;
        }

        /// <summary>
        /// A connection counts as logged in only when it has a non-empty vault session.
        /// </summary>
        public bool IsLoggedIn()
        {
            return connectionData != null && !string.IsNullOrEmpty(connectionData.VaultSessionID);
        }

        public event EventHandler<ServerConnectionDataEventArgs> OnLoggedInHandler;
        /// <summary>
        /// Raised by ResolveUnifiedLoginWorkspace when the user must choose a workspace. The
        /// handler must eventually complete the selection on the event args, otherwise the login
        /// stays blocked until it is cancelled.
        /// </summary>
        public event EventHandler<WorkspaceSelectionRequestedEventArgs> WorkspaceSelectionRequested;

        public event EventHandler<ServerConnectionDataEventArgs> OnConnectionChanged;

        /// <summary>
        /// Called only after a successful automatic login in CheckConnectionStatus.
        /// </summary>
        private void RaiseOnLoggedInHandler(ServerConnectionData connectionData)
        {
            OnLoggedInHandler?.Invoke(this, new ServerConnectionDataEventArgs(connectionData));
        }

        /// <summary>
        /// Asks the vault for its info on every call, with the connection's vault session; nothing
        /// is cached.
        /// </summary>
        public string GetServerName(ServerConnectionData connection)
        {
            if (connection == null)
            {
                return null;
            }

            var vaultClient = new VaultClient(connection.VaultServiceUrl)
            {
                SessionID = connection.VaultSessionID
            };
            return vaultClient.GetVaultInfo().HRID;
        }

        /// <summary>
        /// Fetches the vault info and reports whether its Parameters contain
        /// "&lt;featureName&gt;=True", logging the outcome. The Does... methods below call it once
        /// per connection and cache the answer.
        /// </summary>
        private bool GetVaultFeatureSupports(ServerConnectionData connection, string featureName)
        {
            if (connection == null || string.IsNullOrEmpty(featureName))
            {
                return false;
            }

            var vaultClient = new VaultClient(connection.VaultServiceUrl)
            {
                SessionID = connection.VaultSessionID
            };
            var serviceVaultParameters = vaultClient.GetVaultInfo().Parameters;
            var result = serviceVaultParameters.Contains(string.Format("{0}=True", featureName));
            var info = result ? "supported" : "NOT supported";
            errorHandlingService.Logger.Info("Feature '" + featureName + "' is " + info);
            return result;
        }

        private WorkspaceClient CreateWorkspaceClient(string portalUrl, string sessionHandle)
        {
            // GetDefaultServiceUrl is evaluated twice, once for the binding and once for the
            // endpoint address; the proxy setup uses the portal URL instead.
            var workspaceClientBinding = WcfUtils.CreateBindingByUrl(WorkspaceClient.GetDefaultServiceUrl(portalUrl, sessionHandle, errorHandlingService));
            var endpointWorkspaceClient = new EndpointAddress(WorkspaceClient.GetDefaultServiceUrl(portalUrl, sessionHandle, errorHandlingService));

            var workspaceClient = new WorkspaceClient(workspaceClientBinding, endpointWorkspaceClient);
            ClientUtils.SetupClientProxy(workspaceClient, (BasicHttpBinding)workspaceClientBinding, new Uri(portalUrl));
            return workspaceClient;
        }

        /// <summary>
        /// The answer is cached in a nullable property on the connection, so only the first call
        /// for a connection contacts the vault.
        /// </summary>
        public bool DoesVaultSupportsCollaboration(ServerConnectionData connection)
        {
            if (connection == null)
                return false;
            if (!connection.VaultSupportsCollaboration.HasValue)
            {
                connection.VaultSupportsCollaboration = GetVaultFeatureSupports(connection, "SolidWorksCollaborationSupport");
            }
            return connection.VaultSupportsCollaboration.Value;
        }

        public bool DoesVaultSupportMCADCompression(ServerConnectionData connection)
        {
            if (connection == null)
                return false;
            if (!connection.VaultSupportsMCADCompression.HasValue)
            {
                connection.VaultSupportsMCADCompression = GetVaultFeatureSupports(connection, "MCADCompressionSupport");
            }
            return connection.VaultSupportsMCADCompression.Value;
        }

        public bool DoesVaultSupportMCADAdvancedHistory(ServerConnectionData connection)
        {
            if (connection == null)
                return false;
            if (!connection.VaultSupportsMCADAdvancedHistory.HasValue)
            {
                connection.VaultSupportsMCADAdvancedHistory = GetVaultFeatureSupports(connection, "ChangesApplicationHistory");
            }
            return connection.VaultSupportsMCADAdvancedHistory.Value;
        }

        /// <summary>
        /// Maps the "SupportWS" setting, ignoring case: "no" gives NotAuto and "ex" gives Session,
        /// while "yes", empty, missing or any other value gives Auto.
        /// </summary>
        public ServerConnectionSupportWS SupportWorkspaces()
        {
            var setting = settingsService.GetStringValue("SupportWS", null);

            if (String.IsNullOrEmpty(setting))
                return ServerConnectionSupportWS.Auto;

            switch (setting.ToLower())
            {
                case "yes":
                    return ServerConnectionSupportWS.Auto;
                case "no":
                    return ServerConnectionSupportWS.NotAuto;
                case "ex":
                    return ServerConnectionSupportWS.Session;
                default:
                    return ServerConnectionSupportWS.Auto;
            }
        }

        /// <summary>
        /// Demo connections, and personal connections while ForceDemoMode is set, allow every
        /// feature. Otherwise the collaboration base feature must be present, and a feature is
        /// allowed when any entry starts with featureId. For example, "Feature_A" matches an entry
        /// "Feature_A_Pro". Exceptions are logged and treated as not allowed.
        /// </summary>
        public bool IsFeatureAllowed(string featureId)
        {
            try
            {
                if (connectionData?.IsDemoMode ?? false)
                    return true;

                if (localSettings.ForceDemoMode && connectionData?.IsPersonal == true)
                    return true;

                if (allowedFeatures == null)
                    return false;

                if (!allowedFeatures.Any(f => f.StartsWith("Melnotro_AFS_MCAD_Collaboration")))
                {
                    return false;
                }

                var result = allowedFeatures.Any(f => f.StartsWith(featureId));

                return result;
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Error(ex, $"Cannot validate '{featureId}' feature availability ");
            }
            return false;
        }

        public bool DoesVaultSupportMCADPushIssues(ServerConnectionData connection)
        {
            if (connection == null)
                return false;

            if (!connection.VaultSupportsMCADPushIssues.HasValue)
            {
                connection.VaultSupportsMCADPushIssues = GetVaultFeatureSupports(connection, "MCADPushIssues");
            }

            return connection.VaultSupportsMCADPushIssues.Value;
        }

        /// <summary>
        /// Queries the collaboration service's capabilities bitmask once per connection and caches
        /// it, then tests every bit of the capability. For example, a mask of 6 (binary 110) passes
        /// capability 2 but fails capability 3, because 6 AND 3 is 2. The cache is set to 0 before
        /// the request, so a failed or unparsable reply is cached as nothing supported and is not
        /// retried.
        /// </summary>
        public bool IsCapabilitySupported(ServerConnectionData connection, CollaborationCapabilities capability)
        {
            if (connection == null)
                return false;

            lock (capabilitiesSyncLock)
            {
                if (connection.CollaborationCapabilities.HasValue)
                    return (connection.CollaborationCapabilities & (ulong)capability) == (ulong)capability;

                var capabilitiesUrl = connection.BuildCollaborationApiCall("/api/Status/capabilities");

                connection.CollaborationCapabilities = 0;
                using (HttpClient hc = WebUtils.CreateRestClient(capabilitiesUrl, connection.VaultSessionID, errorHandlingService))
                {
                    try
                    {
                        var res = hc.GetStringAsync(capabilitiesUrl).Result;
                        if (ulong.TryParse(res, out var collaborationCapabilities))
                            connection.CollaborationCapabilities = collaborationCapabilities;

                    }
                    catch (Exception ex)
                    {
                        errorHandlingService.Logger.Error(ex, "Failed to obtain collaboration service capabilities due to " + ex.Message);
                    }
                }
            }

            // Reached after the first probe; it reads the value cached under the lock.
            return (connection.CollaborationCapabilities & (ulong)capability) == (ulong)capability;
        }

        #endregion
        
        /// <summary>
        /// Returns a value indicating, whether the current session has been logged out.
        /// </summary>
        public bool LoggedOut
        {
            get => loggedOut;
            set => loggedOut = value;
        }

        /// <summary>
        /// Points to the application path on the connected vault; with no connection it returns the
        /// fixed site address. For personal connections VaultAddress is null, so the result is only
        /// the relative path.
        /// </summary>
        public string GetApplicationUrl => Connection != null ? Connection.VaultAddress + CoDesignerAppRelativePath : MelnotroComUrl;
    }
}

/*
 * Resolves a server's Unified Login endpoints through service discovery, then runs browser
 * authorization, refresh-token sign-in and workspace token exchange against them, each through a
 * fresh client from the injected factory. Public overloads differ only in application id (cloud or
 * on-prem) and in whether a cancellation token is supplied, and they all funnel into private
 * Authorize, Refresh and ExchangeToken methods. These check endpoints and inputs first, then turn
 * timeout, aggregate and cancellation failures into AuthenticationException or
 * OperationCanceledException. A running authorization keeps its cancellation source in a
 * lock-guarded field, so CancelAuthorization can stop it from another thread.
 */
using System;
using System.Linq;
using System.Security.Authentication;
using System.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Identity.Authentication;
using Melnotro.Sdk.DxpAppServer;
using NLog;
using ServiceDiscovery;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    // Coordinates Unified Login discovery, authentication, refresh, and workspace token exchange.
    internal sealed class UnifiedLoginService
    {
        /// <summary>
        /// Appended to the normalized server address to form the discovery service URL.
        /// </summary>
        private const string ServiceDiscoveryPath = "/servicediscovery/servicediscovery.asmx";
        /// <summary>
        /// Service kinds looked up in the discovery results; the first entry of each kind supplies
        /// its URL.
        /// </summary>
        private const string ServiceKindAuthService = "AuthService";
        private const string ServiceKindActionWait = "ActionWait";
        private const string ServiceKindLogoutService = "LogoutService";
        private const string ServiceKindItarService = "ItarService";
        private const string CloudApplicationId = "<cloud-application-id>";
        private const string OnPremApplicationId = "<on-prem-application-id>";
        /// <summary>
        /// The authorization timeout is ten times the refresh and exchange timeouts. All three are
        /// handed to the client unchanged.
        /// </summary>
        private const int AuthorizationTimeout = 300000;
        private const int RefreshTimeout = 30000;
        private const int ExchangeTimeout = 30000;
        private readonly IErrorHandlingService errorHandlingService;
        private readonly IUnifiedLoginClientFactory clientFactory;
        /// <summary>
        /// Guards authorizationCancellationTokenSource. That field is non-null only while a private
        /// Authorize call runs, and it is replaced and disposed only under this lock.
        /// </summary>
        private readonly object authorizationCancellationLock = new object();
        private CancellationTokenSource authorizationCancellationTokenSource;

        /// <summary>
        /// The public constructor uses the default factory, which builds real AuthenticationClient
        /// instances.
        /// </summary>
        public UnifiedLoginService(IErrorHandlingService errorHandlingService)
            : this(errorHandlingService, new UnifiedLoginClientFactory())
        {
        }

        /// <summary>
        /// Lets a different IUnifiedLoginClientFactory be supplied. errorHandlingService provides
        /// the logger used by exchange and logout.
        /// </summary>
        internal UnifiedLoginService(IErrorHandlingService errorHandlingService,
            IUnifiedLoginClientFactory clientFactory)
        {
            this.errorHandlingService = errorHandlingService;
            this.clientFactory = clientFactory;
        }

        /// <summary>
        /// Copies the four tokens of the library result into the plugin's own result type, so
        /// callers never hold an AuthResult.
        /// </summary>
        private static UnifiedLoginResult Map(AuthResult result)
        {
            return new UnifiedLoginResult
            {
                AccessToken = result.AccessToken,
                RefreshToken = result.RefreshToken,
                IdentityToken = result.IdentityToken,
                SecureToken = result.SecureToken
            };
        }

        /// <summary>
        /// Translates a client failure. A TimeoutException becomes an AuthenticationException
        /// carrying timeoutMessage, and a cancellation becomes an OperationCanceledException. An
        /// AggregateException is flattened; it counts as cancelled if any inner exception is,
        /// otherwise its first inner message is used. An aggregate wrapping only a TimeoutException
        /// therefore reports that exception's own message, not timeoutMessage. Any other exception
        /// keeps its message but becomes an AuthenticationException.
        /// </summary>
        private static Exception CreateAuthenticationException(Exception ex, string timeoutMessage)
        {
            if (ex is TimeoutException)
                return new AuthenticationException(timeoutMessage);
            if (IsCancellation(ex))
                return new OperationCanceledException("Unified Login was cancelled.", ex);
            if (ex is AggregateException aggregateException)
            {
                var flattened = aggregateException.Flatten();
                if (flattened.InnerExceptions.Any(IsCancellation))
                    return new OperationCanceledException("Unified Login was cancelled.", ex);
                return new AuthenticationException(flattened.InnerException?.Message ?? flattened.Message);
            }
            return new AuthenticationException(ex.Message);
        }

        private static bool IsCancellation(Exception ex)
        {
            return ex is OperationCanceledException || IsAuthenticationCanceled(ex);
        }

        private static bool IsAuthenticationCanceled(Exception ex)
        {
            // Matched by type name rather than by type, so no reference to that exception type is
            // needed; a null exception yields false.
            return ex?.GetType().Name == "AuthenticationCanceledException";
        }

        /// <summary>
        /// Cancels the running authorization, if any. The field is replaced and disposed only under
        /// the same lock, so Cancel never meets a source that those methods have already disposed.
        /// </summary>
        public void CancelAuthorization()
        {
            lock (authorizationCancellationLock)
            {
                authorizationCancellationTokenSource?.Cancel();
            }
        }

        // Converts the AFS server name entered by the user into complete Unified Login endpoint URLs.
        public UnifiedLoginEndpoints ResolveServerEndpoints(string serverAddress)
        {
            // Blank input returns an empty endpoint set, whose IsConfigured is false, without
            // contacting any server.
            if (string.IsNullOrWhiteSpace(serverAddress))
                return new UnifiedLoginEndpoints();
            // Trailing slashes are removed before the discovery path is appended, and an address
            // without a scheme gets http. A bare host typed with a trailing slash therefore
            // becomes that host under http followed by the discovery path, while an https address
            // keeps its scheme.
            var normalizedServerAddress = serverAddress.TrimEnd('/');
            if (!normalizedServerAddress.StartsWith("http://", StringComparison.OrdinalIgnoreCase)
                && !normalizedServerAddress.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
            {
                normalizedServerAddress = $"http://{normalizedServerAddress}";
            }
            // Discovery is a synchronous network call, and its failures reach the caller
            // unchanged.
            var endpoints = new DiscoveryServiceClient($"{normalizedServerAddress}{ServiceDiscoveryPath}")
                .GetServicesEndPoints(string.Empty);
            // Each URL comes from the first discovery entry of its kind, or stays null when no
            // entry matches.
            return new UnifiedLoginEndpoints
            {
                AuthServiceUrl = endpoints.FirstOrDefault(x => x.ServiceKind == ServiceKindAuthService)?.ServiceUrl,
                ActionWaitServiceUrl = endpoints
                    .FirstOrDefault(x => x.ServiceKind == ServiceKindActionWait)?.ServiceUrl,
                LogoutServiceUrl = endpoints
                    .FirstOrDefault(x => x.ServiceKind == ServiceKindLogoutService)?.ServiceUrl,
                ItarServiceUrl = endpoints.FirstOrDefault(x => x.ServiceKind == ServiceKindItarService)?.ServiceUrl
            };
        }

        /// <summary>
        /// Cloud sign-in with no caller cancellation; CancelAuthorization can still stop it through
        /// the internal source.
        /// </summary>
        public UnifiedLoginResult Authorize(UnifiedLoginEndpoints endpoints, bool offlineAccess)
        {
            return Authorize(endpoints, offlineAccess, CancellationToken.None);
        }

        public UnifiedLoginResult Authorize(UnifiedLoginEndpoints endpoints, bool offlineAccess,
            CancellationToken cancellationToken)
        {
            return Authorize(endpoints, offlineAccess, CloudApplicationId, cancellationToken);
        }

        /// <summary>
        /// Same flow as the cloud sign-in, using the on-prem application id.
        /// </summary>
        public UnifiedLoginResult AuthorizeOnPrem(UnifiedLoginEndpoints endpoints, bool offlineAccess)
        {
            return AuthorizeOnPrem(endpoints, offlineAccess, CancellationToken.None);
        }

        public UnifiedLoginResult AuthorizeOnPrem(UnifiedLoginEndpoints endpoints, bool offlineAccess,
            CancellationToken cancellationToken)
        {
            return Authorize(endpoints, offlineAccess, OnPremApplicationId, cancellationToken);
        }

        /// <summary>
        /// Requires both the auth and action-wait URLs before any client exists. The cancellation
        /// source is published through the field so CancelAuthorization can reach it. The finally
        /// block disposes and clears it whatever the outcome, including when client creation
        /// throws. Exceptions other than TimeoutException and AggregateException, such as
        /// OperationCanceledException, propagate unchanged.
        /// </summary>
        private UnifiedLoginResult Authorize(UnifiedLoginEndpoints endpoints, bool offlineAccess,
            string applicationId, CancellationToken cancellationToken)
        {
            EnsureEndpoints(endpoints, true);
            try
            {
                var client = clientFactory.CreateAuthorizeClient(endpoints, applicationId);
                // This local shares the field's name and holds the same instance the field now
                // holds.
                var authorizationCancellationTokenSource =
                    CreateAuthorizationCancellationTokenSource(cancellationToken);
                return Map(client.Authorize(offlineAccess, AuthorizationTimeout,
                    authorizationCancellationTokenSource.Token));
            }
            catch (TimeoutException ex)
            {
                throw CreateAuthenticationException(ex, "Unified Login timed out. Try signing in again.");
            }
            catch (AggregateException ex)
            {
                throw CreateAuthenticationException(ex, "Unified Login timed out. Try signing in again.");
            }
            finally
            {
                ClearAuthorizationCancellationTokenSource();
            }
        }

        /// <summary>
        /// Cloud refresh without a cancellation token.
        /// </summary>
        public UnifiedLoginResult Refresh(UnifiedLoginEndpoints endpoints, string refreshToken)
        {
            return Refresh(endpoints, refreshToken, CancellationToken.None);
        }

        public UnifiedLoginResult Refresh(UnifiedLoginEndpoints endpoints, string refreshToken,
            CancellationToken cancellationToken)
        {
            return Refresh(endpoints, refreshToken, CloudApplicationId, cancellationToken);
        }

        public UnifiedLoginResult RefreshOnPrem(UnifiedLoginEndpoints endpoints, string refreshToken)
        {
            return RefreshOnPrem(endpoints, refreshToken, CancellationToken.None);
        }

        public UnifiedLoginResult RefreshOnPrem(UnifiedLoginEndpoints endpoints, string refreshToken,
            CancellationToken cancellationToken)
        {
            return Refresh(endpoints, refreshToken, OnPremApplicationId, cancellationToken);
        }

        /// <summary>
        /// Needs only the auth URL. A blank refresh token fails at once with an
        /// AuthenticationException, which Acquire in the session service catches and answers with
        /// browser authorization.
        /// </summary>
        private UnifiedLoginResult Refresh(UnifiedLoginEndpoints endpoints, string refreshToken,
            string applicationId, CancellationToken cancellationToken)
        {
            EnsureEndpoints(endpoints, false);
            if (string.IsNullOrWhiteSpace(refreshToken))
                throw new AuthenticationException("Saved Unified Login session is missing a refresh token.");
            try
            {
                // Passes force false and offlineAccess true to the client.
                return Map(clientFactory.CreateRefreshClient(endpoints, applicationId).RefreshToken(refreshToken, false, true, RefreshTimeout, cancellationToken));
            }
            catch (TimeoutException ex)
            {
                throw CreateAuthenticationException(ex, "Refreshing the Unified Login session timed out.");
            }
            catch (AggregateException ex)
            {
                throw CreateAuthenticationException(ex, "Refreshing the Unified Login session timed out.");
            }
        }

        /// <summary>
        /// Exchanges the source access token for a workspace token. For a non-secure workspace, the
        /// exchanged token becomes the access token and the secure token is set empty. For a secure
        /// workspace, the source access token is kept and the exchanged token becomes the secure
        /// token, which must not be blank. Refresh and identity tokens are copied from sourceResult
        /// in both cases.
        /// </summary>
        public UnifiedLoginResult ExchangeForWorkspace(UnifiedLoginEndpoints endpoints,
            UnifiedLoginResult sourceResult, string workspaceId, bool isSecure)
        {
            var token = ExchangeToken(endpoints, workspaceId, sourceResult.AccessToken, isSecure,
                CloudApplicationId);
            if (!isSecure)
                return sourceResult.CloneWithSessionTokens(token, string.Empty);
            if (string.IsNullOrWhiteSpace(token))
                throw new AuthenticationException("Unified Login secure token exchange returned an empty token for this ITAR-compliant workspace.");
            return sourceResult.CloneWithSessionTokens(sourceResult.AccessToken, token);
        }

        /// <summary>
        /// The public form always uses the cloud application id.
        /// </summary>
        public string ExchangeToken(UnifiedLoginEndpoints endpoints, string workspaceId,
            string sourceAccessToken, bool isSecure)
        {
            return ExchangeToken(endpoints, workspaceId, sourceAccessToken, isSecure, CloudApplicationId);
        }

        /// <summary>
        /// Checks run in this order: auth URL, workspace id, access token, then the ITAR URL for
        /// secure exchange only. Each check fails with an AuthenticationException before any
        /// network call. The exchange itself ignores cancellation and passes offlineAccess false.
        /// </summary>
        private string ExchangeToken(UnifiedLoginEndpoints endpoints, string workspaceId,
            string sourceAccessToken, bool isSecure, string applicationId)
        {
            EnsureEndpoints(endpoints, false);
            if (string.IsNullOrWhiteSpace(workspaceId))
                throw new AuthenticationException("Unified Login token exchange requires a workspace identifier.");
            if (string.IsNullOrWhiteSpace(sourceAccessToken))
                throw new AuthenticationException("Unified Login token exchange requires an access token.");
            if (isSecure && string.IsNullOrWhiteSpace(endpoints.ItarServiceUrl))
                throw new AuthenticationException("Unified Login secure token exchange requires an ITAR service endpoint.");
            try
            {
                // Logs only the host of each endpoint, never a token.
                errorHandlingService.Logger.Debug($"Unified Login token exchange started: workspaceId={workspaceId}, isSecure={isSecure}, applicationId={applicationId}, authHost={FormatEndpointHost(endpoints.AuthServiceUrl)}, itarHost={FormatEndpointHost(endpoints.ItarServiceUrl)}");
                return clientFactory.CreateExchangeClient(endpoints, workspaceId, applicationId)
                    .ExchangeToken(sourceAccessToken, isSecure, false, ExchangeTimeout, CancellationToken.None);
            }
            catch (TimeoutException ex)
            {
                throw CreateAuthenticationException(ex, "Unified Login token exchange timed out.");
            }
            catch (AggregateException ex)
            {
                throw CreateAuthenticationException(ex, "Unified Login token exchange timed out.");
            }
            catch (Exception ex)
            {
                // Exceptions thrown by the two catch blocks above are not caught here, because a
                // catch clause never handles another clause's throw. Every other failure,
                // including one from the debug log call, is logged with the workspace, application
                // and hosts. It is then rethrown as an AuthenticationException, so the original
                // exception appears only in the log.
                var message = $"Unified Login {(isSecure ? "secure " : string.Empty)}token exchange failed for workspace '{workspaceId}' using application '{applicationId}' (authHost={FormatEndpointHost(endpoints.AuthServiceUrl)}, itarHost={FormatEndpointHost(endpoints.ItarServiceUrl)}): {ex.Message}";
                errorHandlingService.Logger.Warn(ex, message);
                throw new AuthenticationException(message);
            }
        }

        /// <summary>
        /// Reduces a URL to its host for logging. Null or blank input gives &lt;empty&gt;, anything
        /// that is not an absolute URI gives &lt;invalid&gt;, and paths and query strings never
        /// reach the log.
        /// </summary>
        private string FormatEndpointHost(string serviceUrl)
        {
            if (!Uri.TryCreate(serviceUrl, UriKind.Absolute, out var uri))
                return string.IsNullOrWhiteSpace(serviceUrl) ? "<empty>" : "<invalid>";
            return uri.Host;
        }

        /// <summary>
        /// A blank logout URL does nothing, and a null identity token is sent as empty. Any failure
        /// is logged as a warning instead of thrown, so logout errors never reach the caller.
        /// </summary>
        public void Logout(string logoutServiceUrl, string identityToken)
        {
            if (string.IsNullOrWhiteSpace(logoutServiceUrl))
                return;
            try
            {
                AuthenticationClient.Logout(logoutServiceUrl, identityToken ?? string.Empty, null, null);
            }
            catch (Exception ex)
            {
                errorHandlingService.Logger.Warn(ex, $"Unified Login logout failed due to '{ex.Message}'");
            }
        }

        /// <summary>
        /// A null endpoint set fails the first check through the null-conditional, so callers need
        /// not test it. The action-wait URL is demanded only for authorization.
        /// </summary>
        private void EnsureEndpoints(UnifiedLoginEndpoints endpoints, bool requireActionWait)
        {
            if (string.IsNullOrWhiteSpace(endpoints?.AuthServiceUrl))
                throw new AuthenticationException("Unified Login is not configured for this target.");
            if (requireActionWait && string.IsNullOrWhiteSpace(endpoints.ActionWaitServiceUrl))
                throw new AuthenticationException("Unified Login action-wait service is not configured for this target.");
        }

        /// <summary>
        /// Disposes any earlier source and replaces it. When the caller's token can be cancelled,
        /// the new source is linked to it, so either the caller or CancelAuthorization can cancel
        /// the authorization. Otherwise an unlinked source serves CancelAuthorization alone.
        /// </summary>
        private CancellationTokenSource CreateAuthorizationCancellationTokenSource(
            CancellationToken cancellationToken)
        {
            lock (authorizationCancellationLock)
            {
                authorizationCancellationTokenSource?.Dispose();
                authorizationCancellationTokenSource = cancellationToken.CanBeCanceled
                    ? CancellationTokenSource.CreateLinkedTokenSource(cancellationToken)
                    : new CancellationTokenSource();
                return authorizationCancellationTokenSource;
            }
        }

        /// <summary>
        /// Runs from Authorize's finally block, so a finished authorization leaves no source for
        /// CancelAuthorization to cancel.
        /// </summary>
        private void ClearAuthorizationCancellationTokenSource()
        {
            lock (authorizationCancellationLock)
            {
                authorizationCancellationTokenSource?.Dispose();
                authorizationCancellationTokenSource = null;
            }
        }
    }
}

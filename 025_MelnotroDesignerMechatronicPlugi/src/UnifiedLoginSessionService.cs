/*
 * Runs Unified Login sign-in for a server connection. Acquire tries the saved refresh token, falls
 * back to browser authorization, and writes the new refresh token back into the connection
 * parameters. Each operation gets a fresh UnifiedLoginService from the factory. The service
 * serving a running Acquire is published under a lock together with its cancellation source, so
 * CancelAuthorization can stop it from another thread. After sign-in, callers store endpoints and
 * tokens with SetRuntimeState; the Ensure and Refresh methods rebuild or renew that state from a
 * refresh token and report each new access token through a callback.
 */
using System;
using System.Security.Authentication;
using System.Threading;
using Melnotro.Designer.Mechatronic.Contracts;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    // Holds Unified Login session state without coupling it to Server object/wire mappings.
    internal sealed class UnifiedLoginSessionService
    {
        /// <summary>
        /// Called once per operation, so no UnifiedLoginService instance is shared between Acquire
        /// calls.
        /// </summary>
        private readonly Func<UnifiedLoginService> serviceFactory;
        /// <summary>
        /// Optional logging callbacks; null means no logging.
        /// </summary>
        private readonly Action<string> logDebug;
        private readonly Action<Exception, string> logError;
        private readonly object acquireLock = new object();
        /// <summary>
        /// Both active fields are set only while Acquire runs, and they are read and written under
        /// acquireLock.
        /// </summary>
        private UnifiedLoginService activeUnifiedLoginService;
        private CancellationTokenSource activeCancellationTokenSource;

        public UnifiedLoginSessionService(Func<UnifiedLoginService> serviceFactory,
            Action<string> logDebug = null, Action<Exception, string> logError = null)
        {
            this.serviceFactory = serviceFactory;
            this.logDebug = logDebug;
            this.logError = logError;
        }

        public UnifiedLoginRuntimeState RuntimeState { get; private set; }

        /// <summary>
        /// Drops the cached state, so the next EnsureCloudRuntimeState has to refresh from the
        /// saved token.
        /// </summary>
        public void ClearRuntimeState()
        {
            RuntimeState = null;
        }

        /// <summary>
        /// References are copied under the lock but cancelled outside it, so cancellation callbacks
        /// run without holding acquireLock. Cancelling the session source already reaches the
        /// authorization through the linked tokens. The service call also cancels its own internal
        /// source directly.
        /// </summary>
        public void CancelAuthorization()
        {
            CancellationTokenSource cancellationTokenSource;
            UnifiedLoginService service;
            lock (acquireLock)
            {
                cancellationTokenSource = activeCancellationTokenSource;
                service = activeUnifiedLoginService;
            }

            try
            {
                cancellationTokenSource?.Cancel();
            }
            catch (ObjectDisposedException)
            {
                // Acquire has already finished and disposed its source, so there is nothing to
                // cancel.
            }
            service?.CancelAuthorization();
        }

        /// <summary>
        /// Registers the new service and source before any network call, so a cancel during refresh
        /// or authorization reaches them. With a saved password and a non-blank refresh token it
        /// refreshes first. An AuthenticationException from refresh falls back to browser
        /// authorization, while a cancellation is not caught and ends the call. Every path passes
        /// offlineAccess true and uses the on-prem variants when CustomServer is set.
        /// </summary>
        public UnifiedLoginResult Acquire(ServerConnectionParameters connectionParameters,
            UnifiedLoginEndpoints endpoints, CancellationToken callerToken)
        {
            var service = serviceFactory();
            var serviceCancellationTokenSource = new CancellationTokenSource();
            lock (acquireLock)
            {
                activeUnifiedLoginService = service;
                activeCancellationTokenSource = serviceCancellationTokenSource;
            }

            // A caller token that can never be cancelled needs no linking, so the session source's
            // token is used directly.
            var linkedCancellationTokenSource = callerToken.CanBeCanceled
                ? CancellationTokenSource.CreateLinkedTokenSource(callerToken, serviceCancellationTokenSource.Token)
                : null;
            var cancellationToken = linkedCancellationTokenSource?.Token ?? serviceCancellationTokenSource.Token;
            var hasRefreshToken = connectionParameters.SavePassword
                                  && !string.IsNullOrWhiteSpace(connectionParameters.RefreshToken);
            var customServer = connectionParameters.CustomServer;
            try
            {
                UnifiedLoginResult result;
                if (hasRefreshToken)
                {
                    try
                    {
                        logDebug?.Invoke("Unified Login refresh-token sign-in started.");
                        result = customServer
                            ? service.RefreshOnPrem(endpoints, connectionParameters.RefreshToken, cancellationToken)
                            : service.Refresh(endpoints, connectionParameters.RefreshToken, cancellationToken);
                        // Rethrows if cancellation arrived while the call was finishing, so a
                        // result obtained after a cancel is discarded.
                        cancellationToken.ThrowIfCancellationRequested();
                        logDebug?.Invoke("Unified Login refresh-token sign-in succeeded.");
                    }
                    catch (AuthenticationException ex)
                    {
                        logError?.Invoke(ex,
                            $"Unified Login refresh-token sign-in failed, falling back to browser authorization: {ex.Message}");
                        result = customServer
                            ? service.AuthorizeOnPrem(endpoints, true, cancellationToken)
                            : service.Authorize(endpoints, true, cancellationToken);
                        cancellationToken.ThrowIfCancellationRequested();
                    }
                }
                else
                {
                    logDebug?.Invoke("Unified Login browser authorization started because no refresh token is available.");
                    result = customServer
                        ? service.AuthorizeOnPrem(endpoints, true, cancellationToken)
                        : service.Authorize(endpoints, true, cancellationToken);
                    cancellationToken.ThrowIfCancellationRequested();
                }

                connectionParameters.ConnectionType = AuthenticationTypes.UnifiedLogin;
                // Replaces the saved token even with a null or empty one, so the old token is not
                // reused after this sign-in.
                connectionParameters.RefreshToken = result.RefreshToken;
                logDebug?.Invoke(string.IsNullOrWhiteSpace(result.RefreshToken)
                    ? $"Unified Login authorization did not return a refresh token; the current session cannot be refreshed automatically."
                    : $"Unified Login authorization returned a refresh token for the current session.");
                return result;
            }
            finally
            {
                // The source field is cleared only if it still holds this call's source, so a
                // newer overlapping Acquire's source stays registered for cancellation.
                linkedCancellationTokenSource?.Dispose();
                lock (acquireLock)
                {
                    activeUnifiedLoginService = null;
                    if (ReferenceEquals(activeCancellationTokenSource, serviceCancellationTokenSource))
                        activeCancellationTokenSource = null;
                }
                // Disposed after being unregistered. A CancelAuthorization that read the reference
                // just before may still call Cancel on it, and it catches the
                // ObjectDisposedException that follows.
                serviceCancellationTokenSource.Dispose();
            }
        }

        /// <summary>
        /// A null workspace passes a null id and a non-secure flag; once the endpoint check passes,
        /// the service rejects the null id with an AuthenticationException.
        /// </summary>
        public UnifiedLoginResult ExchangeForWorkspace(UnifiedLoginEndpoints endpoints,
            UnifiedLoginResult sourceResult, IWorkspaceDefinition workspace)
        {
            logDebug?.Invoke(
                $"Unified Login workspace exchange requested: name={workspace?.Name}, spaceSubscriptionGuid={workspace?.SpaceSubscriptionGUID}, isSecure={workspace?.IsSecure ?? false}");
            return serviceFactory().ExchangeForWorkspace(endpoints, sourceResult, workspace?.SpaceSubscriptionGUID,
                workspace?.IsSecure ?? false);
        }

        /// <summary>
        /// A null result clears the state rather than storing endpoints alone.
        /// </summary>
        public void SetRuntimeState(UnifiedLoginEndpoints endpoints, UnifiedLoginResult sourceResult)
        {
            RuntimeState = sourceResult == null
                ? null
                : new UnifiedLoginRuntimeState
                {
                    Endpoints = endpoints,
                    SourceResult = sourceResult
                };
        }

        /// <summary>
        /// Returns the cached state when it holds both endpoints and a source result. Otherwise it
        /// requires a saved Unified Login session with SavePassword and a refresh token. That token
        /// is refreshed against endpoints from endpointFactory, and the rotated refresh token is
        /// saved. afterRefresh then receives the new access token, and only after that is the state
        /// cached.
        /// </summary>
        public UnifiedLoginRuntimeState EnsureCloudRuntimeState(ServerConnectionParameters connectionParameters,
            Func<UnifiedLoginEndpoints> endpointFactory, Action<UnifiedLoginEndpoints, string> afterRefresh)
        {
            if (RuntimeState?.Endpoints != null && RuntimeState.SourceResult != null)
                return RuntimeState;
            if (connectionParameters == null
                || connectionParameters.ConnectionType != AuthenticationTypes.UnifiedLogin
                || !connectionParameters.SavePassword
                || string.IsNullOrWhiteSpace(connectionParameters.RefreshToken))
            {
                throw new AuthenticationException(
                    "Unified Login session is no longer available. Sign in again to switch workspaces.");
            }

            var endpoints = endpointFactory();
            var refreshed = RefreshSourceToken(connectionParameters, endpoints, connectionParameters.RefreshToken);
            connectionParameters.RefreshToken = refreshed.RefreshToken;
            afterRefresh?.Invoke(endpoints, refreshed.AccessToken);
            SetRuntimeState(endpoints, refreshed);
            return RuntimeState;
        }

        /// <summary>
        /// Always refreshes, even when state is cached. Cached endpoints are reused, otherwise
        /// endpointFactory supplies them. The refresh token comes from the cached result first,
        /// then from the saved parameters only when SavePassword is set. A null
        /// connectionParameters fails the type check through the null-conditional.
        /// </summary>
        public UnifiedLoginRuntimeState RefreshCloudRuntimeState(ServerConnectionParameters connectionParameters,
            Func<UnifiedLoginEndpoints> endpointFactory, Action<UnifiedLoginEndpoints, string> afterRefresh)
        {
            if (connectionParameters?.ConnectionType != AuthenticationTypes.UnifiedLogin)
            {
                throw new AuthenticationException(
                    "Unified Login session is no longer available. Sign in again to continue using CoDesigner.");
            }

            var runtimeState = RuntimeState;
            var endpoints = runtimeState?.Endpoints ?? endpointFactory();
            var refreshToken = runtimeState?.SourceResult?.RefreshToken;
            if (string.IsNullOrWhiteSpace(refreshToken) && connectionParameters.SavePassword)
                refreshToken = connectionParameters.RefreshToken;
            if (string.IsNullOrWhiteSpace(refreshToken))
            {
                throw new AuthenticationException(
                    "Unified Login session is no longer available. Sign in again to continue using CoDesigner.");
            }
            var refreshed = RefreshSourceToken(connectionParameters, endpoints, refreshToken);
            connectionParameters.RefreshToken = refreshed.RefreshToken;
            // The callback runs before SetRuntimeState. If it throws, the parameters already hold
            // the new refresh token while RuntimeState keeps the old tokens.
            afterRefresh?.Invoke(endpoints, refreshed.AccessToken);
            SetRuntimeState(endpoints, refreshed);
            return RuntimeState;
        }

        /// <summary>
        /// Uses the on-prem refresh for custom servers and the cloud refresh otherwise, without a
        /// cancellation token.
        /// </summary>
        private UnifiedLoginResult RefreshSourceToken(ServerConnectionParameters connectionParameters,
            UnifiedLoginEndpoints endpoints, string refreshToken)
        {
            var service = serviceFactory();
            return connectionParameters.CustomServer
                ? service.RefreshOnPrem(endpoints, refreshToken)
                : service.Refresh(endpoints, refreshToken);
        }

    }
}

/*
 * Obtains and keeps Unified Login tokens for a server connection, and tells callers whether a JWT
 * is about to expire. `UnifiedLoginSessionService` creates a fresh `UnifiedLoginService` from its
 * factory for each operation. `Acquire` records the service and cancellation source it is using
 * under a lock, so that `CancelAuthorization` on another thread can stop it. Successful sign-ins
 * write the rotated refresh token back into the caller's `ServerConnectionParameters`.
 * `RuntimeState` caches the endpoints and source result, which `EnsureCloudRuntimeState` reuses
 * and `RefreshCloudRuntimeState` replaces. `UnifiedLoginTokenLifetime` reads only the `exp` time
 * of a token.
 */
using System;
using System.Security.Authentication;
using System.Threading;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Sdk.DxpAppServer;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    /// <summary>
    /// State shared between threads is limited to the active service and cancellation source. Both
    /// are read and written only under `acquireLock`.
    /// </summary>
    internal sealed class UnifiedLoginSessionService
    {
        private readonly Func<UnifiedLoginService> serviceFactory;
        private readonly Action<string> logDebug;
        private readonly Action<Exception, string> logError;
        private UnifiedLoginService activeUnifiedLoginService;
        private CancellationTokenSource activeCancellationTokenSource;
        private readonly object acquireLock = new object();

        public UnifiedLoginSessionService(
            Func<UnifiedLoginService> serviceFactory,
            Action<string> logDebug = null,
            Action<Exception, string> logError = null)
        {
            this.serviceFactory = serviceFactory;
            this.logDebug = logDebug;
            this.logError = logError;
        }

        /// <summary>
        /// Null until `SetRuntimeState` or one of the refresh methods stores a result.
        /// `ClearRuntimeState` resets it to null.
        /// </summary>
        public UnifiedLoginRuntimeState RuntimeState { get; private set; }

        public void ClearRuntimeState()
        {
            RuntimeState = null;
        }

        /// <summary>
        /// Takes a snapshot of the active source and service under the lock, then cancels outside
        /// it. A slow `Cancel` callback therefore cannot block the `finally` block in `Acquire`.
        /// When no `Acquire` is running, both snapshots are null and nothing happens.
        /// </summary>
        public void CancelAuthorization()
        {
            CancellationTokenSource cancellationTokenSource;
            UnifiedLoginService unifiedLoginService;
            lock (acquireLock)
            {
                cancellationTokenSource = activeCancellationTokenSource;
                unifiedLoginService = activeUnifiedLoginService;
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
            // Also asks the service itself to abort, because a pending browser authorization may
            // not watch the token.
            unifiedLoginService?.CancelAuthorization();
        }

        /// <summary>
        /// Tries a refresh-token sign-in when one is allowed and otherwise opens browser
        /// authorization. The `CustomServer` flag picks the on-prem variant in both cases. On
        /// success it changes `connectionParameters` in place. Only `AuthenticationException` from
        /// the refresh causes the browser fallback. Cancellation and any other exception propagate.
        /// </summary>
        public UnifiedLoginResult Acquire(
            ServerConnectionParameters connectionParameters,
            UnifiedLoginEndpoints endpoints,
            CancellationToken callerToken)
        {
            var unifiedLoginService = serviceFactory();
            // Owned by this call. `CancelAuthorization` cancels this source and not the caller's
            // token.
            var ownedCancellationTokenSource = new CancellationTokenSource();
            lock (acquireLock)
            {
                activeUnifiedLoginService = unifiedLoginService;
                activeCancellationTokenSource = ownedCancellationTokenSource;
            }
            // A linked source is only created when the caller's token can actually fire. Otherwise
            // the owned token alone is enough, and no extra source has to be disposed.
            CancellationTokenSource linkedCancellationTokenSource = callerToken.CanBeCanceled
                ? CancellationTokenSource.CreateLinkedTokenSource(callerToken, ownedCancellationTokenSource.Token)
                : null;
            CancellationToken effectiveToken = linkedCancellationTokenSource?.Token ?? ownedCancellationTokenSource.Token;
            // Refresh needs both a saved password and a non-blank stored token. For example,
            // `SavePassword` true with token `"  "` still goes to the browser.
            bool canRefresh = connectionParameters.SavePassword &&
                              string.IsNullOrWhiteSpace(connectionParameters.RefreshToken) == false;
            bool isCustomServer = connectionParameters.CustomServer;

            try
            {
                UnifiedLoginResult result;
                if (canRefresh)
                {
                    try
                    {
                        logDebug?.Invoke("Unified Login refresh-token sign-in started.");
                        result = isCustomServer
                            ? unifiedLoginService.RefreshOnPrem(endpoints, connectionParameters.RefreshToken, effectiveToken)
                            : unifiedLoginService.Refresh(endpoints, connectionParameters.RefreshToken, effectiveToken);
                        // Turns a cancellation that arrives while the service is returning into an
                        // `OperationCanceledException`. Without it, a result could be accepted
                        // after the user cancelled.
                        effectiveToken.ThrowIfCancellationRequested();
                        logDebug?.Invoke("Unified Login refresh-token sign-in succeeded.");
                    }
                    catch (AuthenticationException ex)
                    {
                        logError?.Invoke(ex, $"Unified Login refresh-token sign-in failed, falling back to browser authorization: {ex.Message}");
                        result = isCustomServer
                            ? unifiedLoginService.AuthorizeOnPrem(endpoints, true, effectiveToken)
                            : unifiedLoginService.Authorize(endpoints, true, effectiveToken);
                        effectiveToken.ThrowIfCancellationRequested();
                    }
                }
                else
                {
                    logDebug?.Invoke("Unified Login browser authorization started because no refresh token is available.");
                    result = isCustomServer
                        ? unifiedLoginService.AuthorizeOnPrem(endpoints, true, effectiveToken)
                        : unifiedLoginService.Authorize(endpoints, true, effectiveToken);
                    effectiveToken.ThrowIfCancellationRequested();
                }

                connectionParameters.ConnectionType = AuthenticationTypes.UnifiedLogin;
                // May store a null or blank token when the server returns none. A later call then
                // skips the refresh path.
                connectionParameters.RefreshToken = result.RefreshToken;
                logDebug?.Invoke(string.IsNullOrWhiteSpace(result.RefreshToken)
                    ? "Unified Login authorization did not return a refresh token; the current session cannot be refreshed automatically."
                    : "Unified Login authorization returned a refresh token for the current session.");
                return result;
            }
            finally
            {
                linkedCancellationTokenSource?.Dispose();
                lock (acquireLock)
                {
                    activeUnifiedLoginService = null;
                    // Only clears the shared source if it is still this call's source. A newer
                    // overlapping `Acquire` may already have replaced it.
                    if (ReferenceEquals(activeCancellationTokenSource, ownedCancellationTokenSource))
                        activeCancellationTokenSource = null;
                }
                // Disposed after being removed from the shared field. A `CancelAuthorization` that
                // took its snapshot just before this hits the `ObjectDisposedException` handler.
                ownedCancellationTokenSource.Dispose();
            }
        }

        /// <summary>
        /// A null workspace sends a null subscription GUID and `isSecure` false.
        /// </summary>
        public UnifiedLoginResult ExchangeForWorkspace(
            UnifiedLoginEndpoints endpoints,
            UnifiedLoginResult sourceResult,
            IWorkspaceDefinition workspace)
        {
            logDebug?.Invoke($"Unified Login workspace exchange requested: name={workspace?.Name}, spaceSubscriptionGuid={workspace?.SpaceSubscriptionGUID}, isSecure={(workspace?.IsSecure == true)}");
            return serviceFactory().ExchangeForWorkspace(
                endpoints,
                sourceResult,
                workspace?.SpaceSubscriptionGUID,
                workspace?.IsSecure == true);
        }

        /// <summary>
        /// A null `sourceResult` clears the state instead of storing endpoints with no tokens.
        /// </summary>
        public void SetRuntimeState(UnifiedLoginEndpoints endpoints, UnifiedLoginResult sourceResult)
        {
            RuntimeState = sourceResult == null
                ? null
                : new UnifiedLoginRuntimeState
                {
                    Endpoints = endpoints,
                    SourceResult = sourceResult,
                };
        }

        /// <summary>
        /// Returns the cached state when both parts are present. Otherwise it rebuilds the state
        /// from the saved refresh token. That requires a Unified Login connection with a saved
        /// password and a non-blank token.
        /// </summary>
        public UnifiedLoginRuntimeState EnsureCloudRuntimeState(
            ServerConnectionParameters connectionParameters,
            Func<UnifiedLoginEndpoints> endpointFactory,
            Action<UnifiedLoginEndpoints, string> afterRefresh)
        {
            if (RuntimeState?.Endpoints != null && RuntimeState.SourceResult != null)
                return RuntimeState;

            if (connectionParameters == null ||
                connectionParameters.ConnectionType != AuthenticationTypes.UnifiedLogin ||
                connectionParameters.SavePassword == false ||
                string.IsNullOrWhiteSpace(connectionParameters.RefreshToken))
            {
                throw new AuthenticationException("Unified Login session is no longer available. Sign in again to switch workspaces.");
            }

            UnifiedLoginEndpoints endpoints = endpointFactory();
            UnifiedLoginResult refreshed = RefreshSourceToken(
                connectionParameters,
                endpoints,
                connectionParameters.RefreshToken);
            connectionParameters.RefreshToken = refreshed.RefreshToken;
            // Runs before `RuntimeState` is replaced, so the callback receives the new access
            // token first.
            afterRefresh?.Invoke(endpoints, refreshed.AccessToken);
            SetRuntimeState(endpoints, refreshed);
            return RuntimeState;
        }

        /// <summary>
        /// Always performs a refresh, unlike `EnsureCloudRuntimeState`. It reuses the cached
        /// endpoints when present and prefers the cached refresh token.
        /// </summary>
        public UnifiedLoginRuntimeState RefreshCloudRuntimeState(
            ServerConnectionParameters connectionParameters,
            Func<UnifiedLoginEndpoints> endpointFactory,
            Action<UnifiedLoginEndpoints, string> afterRefresh = null)
        {
            if (connectionParameters == null ||
                connectionParameters.ConnectionType != AuthenticationTypes.UnifiedLogin)
            {
                throw new AuthenticationException("Unified Login session is no longer available. Sign in again to continue using CoDesigner.");
            }

            UnifiedLoginRuntimeState currentState = RuntimeState;
            UnifiedLoginEndpoints endpoints = currentState?.Endpoints ?? endpointFactory();
            string refreshToken = currentState?.SourceResult?.RefreshToken;
            // The stored connection token is used only as a fallback, and only when the password
            // is saved.
            if (string.IsNullOrWhiteSpace(refreshToken) && connectionParameters.SavePassword)
                refreshToken = connectionParameters.RefreshToken;

            if (string.IsNullOrWhiteSpace(refreshToken))
                throw new AuthenticationException("Unified Login session is no longer available. Sign in again to continue using CoDesigner.");

            UnifiedLoginResult refreshed = RefreshSourceToken(connectionParameters, endpoints, refreshToken);
            connectionParameters.RefreshToken = refreshed.RefreshToken;
            afterRefresh?.Invoke(endpoints, refreshed.AccessToken);
            SetRuntimeState(endpoints, refreshed);
            return RuntimeState;
        }

        /// <summary>
        /// This refresh passes no cancellation token, so `CancelAuthorization` cannot stop it.
        /// </summary>
        private UnifiedLoginResult RefreshSourceToken(
            ServerConnectionParameters connectionParameters,
            UnifiedLoginEndpoints endpoints,
            string refreshToken)
        {
            UnifiedLoginService unifiedLoginService = serviceFactory();
            return connectionParameters.CustomServer
                ? unifiedLoginService.RefreshOnPrem(endpoints, refreshToken)
                : unifiedLoginService.Refresh(endpoints, refreshToken);
        }
    }

    internal sealed class UnifiedLoginTargetSession
    {
        public IDSLoginResult LoginResult { get; set; }
        public UnifiedLoginResult SessionResult { get; set; }
        public UnifiedLoginResult SourceResult { get; set; }
    }

    internal static class UnifiedLoginTokenLifetime
    {
        /// <summary>
        /// Returns true when the token's expiry is at or before now plus `margin`. For example,
        /// with a 5-minute margin, a token expiring in 3 minutes gives true. An unknown expiry
        /// gives false, so unreadable tokens are never treated as expiring.
        /// </summary>
        public static bool ExpiresWithin(string token, TimeSpan margin)
        {
            DateTime? expiresAtUtc = TryGetExpiresAtUtc(token);
            return expiresAtUtc.HasValue && expiresAtUtc.Value <= DateTime.UtcNow.Add(margin);
        }

        private static DateTime? TryGetExpiresAtUtc(string token)
        {
            if (string.IsNullOrWhiteSpace(token))
                return null;

            var tokenHandler = new System.IdentityModel.Tokens.Jwt.JwtSecurityTokenHandler();
            if (!tokenHandler.CanReadToken(token))
                return null;

            try
            {
                System.IdentityModel.Tokens.Jwt.JwtSecurityToken jwtSecurityToken = tokenHandler.ReadJwtToken(token);
                // `ValidTo` is `DateTime.MinValue` when the token carries no `exp` claim. That
                // case is reported as unknown rather than as already expired.
                return jwtSecurityToken.ValidTo == DateTime.MinValue
                    ? (DateTime?)null
                    : jwtSecurityToken.ValidTo;
            }
            catch
            {
                return null;
            }
        }
    }
}

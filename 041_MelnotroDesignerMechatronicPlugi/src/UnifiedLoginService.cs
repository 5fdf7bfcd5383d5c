/*
 * Wraps the Unified Login authentication client for sign-in, token refresh, workspace token
 * exchange and logout, against endpoints found through the server's service discovery.
 * UnifiedLoginService checks endpoints and inputs, gets a new UnifiedLoginClient from
 * UnifiedLoginClientFactory with only the URLs that operation needs, and maps AuthResult into
 * UnifiedLoginResult. Timeouts and aggregate failures are turned into AuthenticationException or
 * OperationCanceledException. Authorization keeps its CancellationTokenSource in a locked field,
 * so CancelAuthorization can stop it from another thread until the finally block clears it.
 */
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Identity.Authentication;
using Melnotro.Sdk.DxpAppServer;
using System;
using System.Linq;
using System.Security.Authentication;
using System.Threading;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
	/// <summary>
	/// Passes each call straight through to AuthenticationClient; only ExchangeToken reshapes the
	/// result.
	/// </summary>
	internal sealed class UnifiedLoginClient : IUnifiedLoginClient
	{
		private readonly AuthenticationClient client;

		public UnifiedLoginClient(AuthenticationClient client)
		{
			this.client = client;
		}

		public AuthResult Authorize(bool offlineAccess, int timeout, CancellationToken cancellationToken)
		{
			return client.Authorize(offlineAccess, timeout, cancellationToken);
		}

		public AuthResult RefreshToken(string refreshToken, bool force, bool offlineAccess, int timeout, CancellationToken cancellationToken)
		{
			return client.RefreshToken(refreshToken, force, offlineAccess, timeout, cancellationToken);
		}

		public string ExchangeToken(string sourceAccessToken, bool isSecure, bool offlineAccess, int timeout, CancellationToken cancellationToken)
		{
			var result = client.ExchangeToken(sourceAccessToken, isSecure, offlineAccess, timeout, cancellationToken);
			// The exchange result carries both token kinds, and the secure flag picks which one
			// the caller sees.
			return isSecure ? result.SecureToken : result.AccessToken;
		}
	}

	/// <summary>
	/// Each Create call builds a new AuthenticationClient from a new configuration, so no client is
	/// shared between operations.
	/// </summary>
	internal sealed class UnifiedLoginClientFactory : IUnifiedLoginClientFactory
	{
		public IUnifiedLoginClient CreateAuthorizeClient(UnifiedLoginEndpoints endpoints, string applicationId)
		{
			return CreateClient(CreateAuthorizeConfiguration(endpoints, applicationId));
		}

		public IUnifiedLoginClient CreateRefreshClient(UnifiedLoginEndpoints endpoints, string applicationId)
		{
			return CreateClient(CreateRefreshConfiguration(endpoints, applicationId));
		}

		public IUnifiedLoginClient CreateExchangeClient(UnifiedLoginEndpoints endpoints, string workspaceId, string applicationId)
		{
			return CreateClient(CreateExchangeConfiguration(endpoints, workspaceId, applicationId));
		}

		/// <summary>
		/// Only the authorization configuration sets ActionWaitServiceUrl, which matches
		/// EnsureEndpoints requiring it for Authorize alone.
		/// </summary>
		internal AuthenticationClientConfiguration CreateAuthorizeConfiguration(UnifiedLoginEndpoints endpoints, string applicationId)
		{
			return new AuthenticationClientConfiguration
			{
				ApplicationId = applicationId,
				AuthServiceUrl = endpoints.AuthServiceUrl,
				ActionWaitServiceUrl = endpoints.ActionWaitServiceUrl
			};
		}

		internal AuthenticationClientConfiguration CreateRefreshConfiguration(UnifiedLoginEndpoints endpoints, string applicationId)
		{
			return new AuthenticationClientConfiguration
			{
				ApplicationId = applicationId,
				AuthServiceUrl = endpoints.AuthServiceUrl
			};
		}

		/// <summary>
		/// The workspace id is lowercased, so a GUID in any case gives the same configuration.
		/// ToLowerInvariant would throw on null, but ExchangeToken rejects blank ids before this
		/// point.
		/// </summary>
		internal AuthenticationClientConfiguration CreateExchangeConfiguration(UnifiedLoginEndpoints endpoints, string workspaceId, string applicationId)
		{
			return new AuthenticationClientConfiguration
			{
				ApplicationId = applicationId,
				AuthServiceUrl = endpoints.AuthServiceUrl,
				ItarServiceUrl = endpoints.ItarServiceUrl,
				WorkspaceId = workspaceId.ToLowerInvariant()
			};
		}

		private static IUnifiedLoginClient CreateClient(AuthenticationClientConfiguration configuration)
		{
			return new UnifiedLoginClient(new AuthenticationClient(configuration));
		}
	}

	internal sealed class UnifiedLoginEndpoints
	{
		public string AuthServiceUrl { get; set; }
		public string ActionWaitServiceUrl { get; set; }
		public string LogoutServiceUrl { get; set; }
		public string ItarServiceUrl { get; set; }
		/// <summary>
		/// The logout and ITAR URLs are not needed; the auth and action-wait URLs alone make a
		/// target configured.
		/// </summary>
		public bool IsConfigured => !String.IsNullOrWhiteSpace(AuthServiceUrl) && !String.IsNullOrWhiteSpace(ActionWaitServiceUrl);
	}

	internal sealed class UnifiedLoginResult
	{
		public string AccessToken { get; set; }
		public string RefreshToken { get; set; }
		public string IdentityToken { get; set; }
		public string SecureToken { get; set; }

		/// <summary>
		/// Keeps RefreshToken and IdentityToken, replaces only the two session tokens and leaves
		/// this instance unchanged.
		/// </summary>
		public UnifiedLoginResult CloneWithSessionTokens(string accessToken, string secureToken)
		{
			return new UnifiedLoginResult
			{
				AccessToken = accessToken,
				RefreshToken = RefreshToken,
				IdentityToken = IdentityToken,
				SecureToken = secureToken
			};
		}
	}

	internal sealed class UnifiedLoginRuntimeState
	{
		public UnifiedLoginEndpoints Endpoints { get; set; }
		public UnifiedLoginResult SourceResult { get; set; }
	}

	internal sealed class UnifiedLoginService
	{
		private const string ServiceDiscoveryPath = "/servicediscovery/servicediscovery.asmx";
		private const string ServiceKindAuthService = "AuthService";
		private const string ServiceKindActionWait = "ActionWait";
		private const string ServiceKindLogoutService = "LogoutService";
		private const string ServiceKindItarService = "ItarService";
		private const string CloudApplicationId = "<cloud-application-id>";
		private const string OnPremApplicationId = "<on-prem-application-id>";
		/// <summary>
		/// AuthorizationTimeout is ten times RefreshTimeout and ExchangeTimeout; each is passed as
		/// the timeout argument of the matching client call.
		/// </summary>
		private const int AuthorizationTimeout = 300000;
		private const int RefreshTimeout = 30000;
		private const int ExchangeTimeout = 30000;

		private readonly IErrorHandlingService errorHandlingService;
		private readonly IUnifiedLoginClientFactory clientFactory;
		/// <summary>
		/// Guards authorizationCancellationTokenSource, which holds a source only while an
		/// Authorize call runs and is null otherwise. Creating, cancelling and clearing all take
		/// this lock.
		/// </summary>
		private readonly object authorizationCancellationLock = new object();
		private CancellationTokenSource authorizationCancellationTokenSource;

		public UnifiedLoginService(IErrorHandlingService errorHandlingService)
			: this(errorHandlingService, new UnifiedLoginClientFactory())
		{
		}

		internal UnifiedLoginService(IErrorHandlingService errorHandlingService, IUnifiedLoginClientFactory clientFactory)
		{
			this.errorHandlingService = errorHandlingService;
			this.clientFactory = clientFactory;
		}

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
		/// Checks in a fixed order. A timeout becomes an AuthenticationException with the caller's
		/// message. A cancellation becomes an OperationCanceledException. An AggregateException is
		/// flattened, so a cancellation nested at any depth still counts.
		/// </summary>
		private static Exception CreateAuthenticationException(Exception ex, string timeoutMessage)
		{
			if (ex is TimeoutException)
				return new AuthenticationException(timeoutMessage);

			if (IsCancellation(ex))
				return new OperationCanceledException("Unified Login was cancelled.", ex);

			if (ex is AggregateException aggregateException)
			{
				var flattenedException = aggregateException.Flatten();
				if (flattenedException.InnerExceptions.Any(IsCancellation))
					return new OperationCanceledException("Unified Login was cancelled.", ex);

				// An aggregate holding a single non-cancellation error yields that error's
				// message; with no inner exception, the aggregate's own message is used.
				return new AuthenticationException(flattenedException.InnerException?.Message ?? flattenedException.Message);
			}

			return new AuthenticationException(ex.Message);
		}

		private static bool IsCancellation(Exception ex)
		{
			return ex is OperationCanceledException || IsAuthenticationCanceled(ex);
		}

		private static bool IsAuthenticationCanceled(Exception ex)
		{
			// Matches by type name only, so the check needs no reference to that exception type.
			return ex?.GetType().Name == "AuthenticationCanceledException";
		}

		/// <summary>
		/// Has an effect only while an Authorize call holds a token source.
		/// </summary>
		public void CancelAuthorization()
		{
			lock (authorizationCancellationLock)
			{
				authorizationCancellationTokenSource?.Cancel();
			}
		}

		public UnifiedLoginEndpoints ResolveServerEndpoints(string serverAddress)
		{
			// A blank address gives endpoints whose URLs are all null, so later Authorize, Refresh
			// or ExchangeToken calls fail in EnsureEndpoints.
			if (string.IsNullOrWhiteSpace(serverAddress))
				return new UnifiedLoginEndpoints();

			var normalizedAddress = serverAddress.TrimEnd('/');
			if (!normalizedAddress.StartsWith("http://", StringComparison.OrdinalIgnoreCase) &&
				!normalizedAddress.StartsWith("https://", StringComparison.OrdinalIgnoreCase))
			{
				normalizedAddress = "http://" + normalizedAddress;
			}

			var discoveryClient = new DiscoveryServiceClient(normalizedAddress + ServiceDiscoveryPath);
			var endpoints = discoveryClient.GetServicesEndPoints("");

			// Each URL comes from the first discovered endpoint of its kind, and a kind that is
			// not reported leaves its property null.
			return new UnifiedLoginEndpoints
			{
				AuthServiceUrl = endpoints.FirstOrDefault(x => x.ServiceKind == ServiceKindAuthService)?.ServiceUrl,
				ActionWaitServiceUrl = endpoints.FirstOrDefault(x => x.ServiceKind == ServiceKindActionWait)?.ServiceUrl,
				LogoutServiceUrl = endpoints.FirstOrDefault(x => x.ServiceKind == ServiceKindLogoutService)?.ServiceUrl,
				ItarServiceUrl = endpoints.FirstOrDefault(x => x.ServiceKind == ServiceKindItarService)?.ServiceUrl
			};
		}

		/// <summary>
		/// The overloads differ only in cancellation token and application id: the plain forms use
		/// CloudApplicationId and the OnPrem forms use OnPremApplicationId.
		/// </summary>
		public UnifiedLoginResult Authorize(UnifiedLoginEndpoints endpoints, bool offlineAccess)
		{
			return Authorize(endpoints, offlineAccess, CancellationToken.None);
		}

		public UnifiedLoginResult Authorize(UnifiedLoginEndpoints endpoints, bool offlineAccess, CancellationToken cancellationToken)
		{
			return Authorize(endpoints, offlineAccess, CloudApplicationId, cancellationToken);
		}

		public UnifiedLoginResult AuthorizeOnPrem(UnifiedLoginEndpoints endpoints, bool offlineAccess)
		{
			return AuthorizeOnPrem(endpoints, offlineAccess, CancellationToken.None);
		}

		public UnifiedLoginResult AuthorizeOnPrem(UnifiedLoginEndpoints endpoints, bool offlineAccess, CancellationToken cancellationToken)
		{
			return Authorize(endpoints, offlineAccess, OnPremApplicationId, cancellationToken);
		}

		private UnifiedLoginResult Authorize(
			UnifiedLoginEndpoints endpoints,
			bool offlineAccess,
			string applicationId,
			CancellationToken cancellationToken)
		{
			// Validation runs before the try, so missing endpoints throw without touching the
			// token source.
			EnsureEndpoints(endpoints, requireActionWait: true);

			try
			{
				var client = clientFactory.CreateAuthorizeClient(endpoints, applicationId);
				// The local shares its instance with the field that CancelAuthorization cancels.
				// It is linked to a cancellable caller token, so either side can stop the wait.
				var authorizationCancellationTokenSource = CreateAuthorizationCancellationTokenSource(cancellationToken);
				var result = client.Authorize(offlineAccess, AuthorizationTimeout, authorizationCancellationTokenSource.Token);
				return Map(result);
			}
			catch (TimeoutException ex)
			{
				// Only timeouts and aggregates are translated; any other exception propagates
				// unchanged.
				throw CreateAuthenticationException(ex, "Unified Login timed out. Try signing in again.");
			}
			catch (AggregateException ex)
			{
				throw CreateAuthenticationException(ex, "Unified Login timed out. Try signing in again.");
			}
			finally
			{
				// Disposing in finally runs whether the call returns or throws, so a later
				// CancelAuthorization finds null.
				ClearAuthorizationCancellationTokenSource();
			}
		}

		public UnifiedLoginResult Refresh(UnifiedLoginEndpoints endpoints, string refreshToken)
		{
			return Refresh(endpoints, refreshToken, CancellationToken.None);
		}

		public UnifiedLoginResult Refresh(UnifiedLoginEndpoints endpoints, string refreshToken, CancellationToken cancellationToken)
		{
			return Refresh(endpoints, refreshToken, CloudApplicationId, cancellationToken);
		}

		public UnifiedLoginResult RefreshOnPrem(UnifiedLoginEndpoints endpoints, string refreshToken)
		{
			return RefreshOnPrem(endpoints, refreshToken, CancellationToken.None);
		}

		public UnifiedLoginResult RefreshOnPrem(UnifiedLoginEndpoints endpoints, string refreshToken, CancellationToken cancellationToken)
		{
			return Refresh(endpoints, refreshToken, OnPremApplicationId, cancellationToken);
		}

		private UnifiedLoginResult Refresh(
			UnifiedLoginEndpoints endpoints,
			string refreshToken,
			string applicationId,
			CancellationToken cancellationToken)
		{
			EnsureEndpoints(endpoints, requireActionWait: false);

			if (string.IsNullOrWhiteSpace(refreshToken))
				throw new AuthenticationException("Saved Unified Login session is missing a refresh token.");

			try
			{
				var client = clientFactory.CreateRefreshClient(endpoints, applicationId);
				// force is always false and offlineAccess always true here. Refresh uses the
				// caller's token but not the shared source, so CancelAuthorization does not affect
				// it.
				var result = client.RefreshToken(refreshToken, false, true, RefreshTimeout, cancellationToken);
				return Map(result);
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

		public UnifiedLoginResult ExchangeForWorkspace(
			UnifiedLoginEndpoints endpoints,
			UnifiedLoginResult sourceResult,
			string workspaceId,
			bool isSecure)
		{
			// For a normal workspace, the exchanged token replaces AccessToken and SecureToken
			// becomes empty. For a secure one, AccessToken stays the source token, the exchanged
			// token goes into SecureToken, and an empty result is an error. sourceResult must not
			// be null.
			var accessToken = ExchangeToken(endpoints, workspaceId, sourceResult.AccessToken, isSecure);

			if (!isSecure)
				return sourceResult.CloneWithSessionTokens(accessToken, string.Empty);

			if (string.IsNullOrWhiteSpace(accessToken))
				throw new AuthenticationException("Unified Login secure token exchange returned an empty token for this ITAR-compliant workspace.");

			return sourceResult.CloneWithSessionTokens(sourceResult.AccessToken, accessToken);
		}

		public string ExchangeToken(UnifiedLoginEndpoints endpoints, string workspaceId, string sourceAccessToken, bool isSecure)
		{
			// Always uses CloudApplicationId, and the client call gets CancellationToken.None.
			return ExchangeToken(endpoints, workspaceId, sourceAccessToken, isSecure, CloudApplicationId);
		}

		private string ExchangeToken(
			UnifiedLoginEndpoints endpoints,
			string workspaceId,
			string sourceAccessToken,
			bool isSecure,
			string applicationId)
		{
			EnsureEndpoints(endpoints, requireActionWait: false);

			if (string.IsNullOrWhiteSpace(workspaceId))
				throw new AuthenticationException("Unified Login token exchange requires a workspace identifier.");

			if (string.IsNullOrWhiteSpace(sourceAccessToken))
				throw new AuthenticationException("Unified Login token exchange requires an access token.");

			// These checks sit outside the try, so their messages reach the caller without the
			// general catch rewrapping them.
			if (isSecure && string.IsNullOrWhiteSpace(endpoints.ItarServiceUrl))
				throw new AuthenticationException("Unified Login secure token exchange requires an ITAR service endpoint.");

			try
			{
				// The log line shows only endpoint hosts and never the access token.
				errorHandlingService.Logger.Debug(
					$"Unified Login token exchange started: workspaceId={workspaceId}, isSecure={isSecure}, applicationId={applicationId}, authHost={FormatEndpointHost(endpoints.AuthServiceUrl)}, itarHost={FormatEndpointHost(endpoints.ItarServiceUrl)}");
				var client = clientFactory.CreateExchangeClient(endpoints, workspaceId, applicationId);
				return client.ExchangeToken(sourceAccessToken, isSecure, false, ExchangeTimeout, CancellationToken.None);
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
				// The new exception carries the original message as text but not as an inner
				// exception; the original is only logged.
				var message = $"Unified Login {(isSecure ? "secure " : string.Empty)}token exchange failed for workspace '{workspaceId}' using application '{applicationId}' (authHost={FormatEndpointHost(endpoints.AuthServiceUrl)}, itarHost={FormatEndpointHost(endpoints.ItarServiceUrl)}): {ex.Message}";
				errorHandlingService.Logger.Warn(ex, message);
				throw new AuthenticationException(message);
			}
		}

		/// <summary>
		/// An absolute URL gives its Host, a blank or null one gives '&lt;empty&gt;', and anything
		/// else gives '&lt;invalid&gt;'. For example, the relative 'auth/service' gives
		/// '&lt;invalid&gt;'.
		/// </summary>
		private string FormatEndpointHost(string serviceUrl)
		{
			return Uri.TryCreate(serviceUrl, UriKind.Absolute, out var uri)
				? uri.Host
				: string.IsNullOrWhiteSpace(serviceUrl)
					? "<empty>"
					: "<invalid>";
		}

		/// <summary>
		/// A blank URL skips the call, a null identity token is sent as empty, and failures are
		/// logged rather than thrown.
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
				errorHandlingService.Logger.Warn(ex, "Unified Login logout failed due to '" + ex.Message + "'");
			}
		}

		private void EnsureEndpoints(UnifiedLoginEndpoints endpoints, bool requireActionWait)
		{
			// The null-conditional makes null endpoints fail this first check.
			if (String.IsNullOrWhiteSpace(endpoints?.AuthServiceUrl))
				throw new AuthenticationException("Unified Login is not configured for this target.");

			if (requireActionWait && String.IsNullOrWhiteSpace(endpoints.ActionWaitServiceUrl))
				throw new AuthenticationException("Unified Login action-wait service is not configured for this target.");
		}

		private CancellationTokenSource CreateAuthorizationCancellationTokenSource(CancellationToken cancellationToken)
		{
			lock (authorizationCancellationLock)
			{
				// Any source still held is disposed before it is replaced, so the field holds at
				// most one source.
				authorizationCancellationTokenSource?.Dispose();
				authorizationCancellationTokenSource = cancellationToken.CanBeCanceled
					? CancellationTokenSource.CreateLinkedTokenSource(cancellationToken)
					: new CancellationTokenSource();

				return authorizationCancellationTokenSource;
			}
		}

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

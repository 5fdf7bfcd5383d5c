// Plain stand-in for the vendor's unified-login library (namespace Melnotro.Identity.Authentication), which no
// registry serves: the browser sign-in, token refresh and token exchange client that 041's UnifiedLoginService
// drives (sign-in, refresh, exchange, logout). Like the IDSClient stand-in it holds no sign-in: every request is refused, naming the auth service it
// would have gone to. Only the members 041 calls.
using System;
using System.Security.Authentication;
using System.Threading;

namespace Melnotro.Identity.Authentication
{
    /// <summary>Where and as whom the client signs in; the urls come from the server connection's settings.</summary>
    public class AuthenticationClientConfiguration
    {
        public string ApplicationId { get; set; }
        public string AuthServiceUrl { get; set; }
        public string ActionWaitServiceUrl { get; set; }
        public string ItarServiceUrl { get; set; }
        public string WorkspaceId { get; set; }
    }

    /// <summary>Tokens of a sign-in, refresh or exchange.</summary>
    public class AuthResult
    {
        public string AccessToken { get; set; }
        public string RefreshToken { get; set; }
        public string IdentityToken { get; set; }
        public string SecureToken { get; set; }
    }

    /// <summary>Sign-in client stand-in: no sign-in, refresh or exchange is accepted.</summary>
    public class AuthenticationClient
    {
        public AuthenticationClient(AuthenticationClientConfiguration configuration)
        {
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        public AuthenticationClientConfiguration Configuration { get; }

        public AuthResult Authorize(bool offlineAccess, int timeout, CancellationToken cancellationToken) =>
            Refuse("sign in", cancellationToken);

        public AuthResult RefreshToken(string refreshToken, bool force, bool offlineAccess, int timeout, CancellationToken cancellationToken) =>
            Refuse("refresh the session", cancellationToken);

        public AuthResult ExchangeToken(string sourceAccessToken, bool isSecure, bool offlineAccess, int timeout, CancellationToken cancellationToken) =>
            Refuse("exchange a token for workspace " + Configuration.WorkspaceId, cancellationToken);

        /// <summary>Ends a unified-login session at the logout service; refused like every other request.</summary>
        public static void Logout(string logoutServiceUrl, string identityToken, string postLogoutRedirectUri, System.Net.IWebProxy proxy) =>
            throw new AuthenticationException($"The logout service at {logoutServiceUrl} did not accept the request to sign out.");

        private AuthResult Refuse(string what, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            throw new AuthenticationException($"The auth service at {Configuration.AuthServiceUrl} did not accept the request to {what}.");
        }
    }
}

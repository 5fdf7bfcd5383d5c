// Plain stand-in for the vendor's unified-login library (namespace Melnotro.Identity.Authentication), which no
// registry serves: the browser sign-in, token refresh and token exchange client that 041's UnifiedLoginService
// drives (sign-in, refresh, exchange, logout). The sign-in service is not rebuilt: for an auth service on this machine
// (localhost or a loopback address) the browser sign-in signs this machine's user in through the session table of
// SignInSessions.cs and gives its tokens; a refresh or exchange gives new tokens of a session the table holds; logout
// ends the session. Any other auth service, or an unknown token, is refused, naming the service. Only the members 041 calls.
using System;
using System.Security.Authentication;
using System.Threading;
using Melnotro.AFSSDK;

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

    /// <summary>Sign-in client stand-in over the process's session table, for auth services on this machine.</summary>
    public class AuthenticationClient
    {
        public AuthenticationClient(AuthenticationClientConfiguration configuration)
        {
            Configuration = configuration ?? throw new ArgumentNullException(nameof(configuration));
        }

        public AuthenticationClientConfiguration Configuration { get; }

        /// <summary>The browser sign-in: this machine's user is signed in; a refresh token only with offline access.</summary>
        public AuthResult Authorize(bool offlineAccess, int timeout, CancellationToken cancellationToken)
        {
            CheckService("sign in", cancellationToken);
            var session = SignInSessions.Open(Environment.UserName, Configuration.AuthServiceUrl);
            return Tokens(session, offlineAccess);
        }

        public AuthResult RefreshToken(string refreshToken, bool force, bool offlineAccess, int timeout, CancellationToken cancellationToken)
        {
            CheckService("refresh the session", cancellationToken);
            var session = Session(refreshToken, "refresh the session");
            SignInSessions.Forget(refreshToken);
            return Tokens(session, offlineAccess);
        }

        /// <summary>A token for the workspace: a secure token for a secure exchange, else an access token.</summary>
        public AuthResult ExchangeToken(string sourceAccessToken, bool isSecure, bool offlineAccess, int timeout, CancellationToken cancellationToken)
        {
            var what = "exchange a token for workspace " + Configuration.WorkspaceId;
            CheckService(what, cancellationToken);
            var token = SignInSessions.NewToken(Session(sourceAccessToken, what));
            return isSecure ? new AuthResult { SecureToken = token } : new AuthResult { AccessToken = token };
        }

        /// <summary>Ends the unified-login session of the identity token at the logout service.</summary>
        public static void Logout(string logoutServiceUrl, string identityToken, string postLogoutRedirectUri, System.Net.IWebProxy proxy)
        {
            var session = SignInSessions.IsThisMachine(logoutServiceUrl) ? SignInSessions.Find(identityToken) : null;
            if (session == null)
                throw new AuthenticationException($"The logout service at {logoutServiceUrl} did not accept the request to sign out.");
            SignInSessions.End(session);
        }

        private void CheckService(string what, CancellationToken cancellationToken)
        {
            cancellationToken.ThrowIfCancellationRequested();
            if (!SignInSessions.IsThisMachine(Configuration.AuthServiceUrl))
                throw Refusal(what);
        }

        private SignInSession Session(string token, string what) => SignInSessions.Find(token) ?? throw Refusal(what);

        private AuthenticationException Refusal(string what) =>
            new AuthenticationException($"The auth service at {Configuration.AuthServiceUrl} did not accept the request to {what}.");

        private static AuthResult Tokens(SignInSession session, bool offlineAccess) => new AuthResult
        {
            AccessToken = SignInSessions.NewToken(session),
            RefreshToken = offlineAccess ? SignInSessions.NewToken(session) : null,
            IdentityToken = SignInSessions.NewToken(session),
            SecureToken = session.SecureSessionHandle
        };
    }
}

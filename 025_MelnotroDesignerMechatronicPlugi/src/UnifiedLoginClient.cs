/*
 * Wraps one AuthenticationClient behind IUnifiedLoginClient, passing authorize and refresh calls
 * straight through and reducing a token exchange to a single string.
 */
using System.Threading;
using Melnotro.Identity.Authentication;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    // Maps the Melnotro Unified Login native API onto the internal plugin abstraction.
    internal sealed class UnifiedLoginClient : IUnifiedLoginClient
    {
        private readonly AuthenticationClient client;
        public UnifiedLoginClient(AuthenticationClient client)
            => this.client = client;
        public AuthResult Authorize(bool offlineAccess, int timeout, CancellationToken cancellationToken)
            => client.Authorize(offlineAccess, timeout, cancellationToken);
        public AuthResult RefreshToken(string refreshToken, bool force, bool offlineAccess, int timeout,
            CancellationToken cancellationToken)
            => client.RefreshToken(refreshToken, force, offlineAccess, timeout, cancellationToken);
        public string ExchangeToken(string sourceAccessToken, bool isSecure, bool offlineAccess, int timeout,
            CancellationToken cancellationToken)
        {
            var result = client.ExchangeToken(sourceAccessToken, isSecure, offlineAccess, timeout,
                cancellationToken);
            // The exchange result carries both token kinds: a secure exchange yields SecureToken
            // and any other yields AccessToken, so callers receive only the token they asked for.
            return isSecure ? result.SecureToken : result.AccessToken;
        }
    }
}

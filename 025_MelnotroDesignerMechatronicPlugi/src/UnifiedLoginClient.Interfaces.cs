/*
 * Internal contracts for obtaining tokens. A client authorizes, refreshes with a refresh token, or
 * exchanges an access token, each call bounded by an integer timeout and a cancellation token. A
 * factory builds a separate client for each purpose from the endpoints and application ID.
 */
using System.Threading;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    internal interface IUnifiedLoginClient
    {
        /// <summary>
        /// Required methods for token validation and refresh.
        /// </summary>
        Identity.Authentication.AuthResult Authorize(bool offlineAccess, int timeout, CancellationToken cancellationToken);
        Identity.Authentication.AuthResult RefreshToken(string refreshToken, bool force, bool offlineAccess, int timeout, CancellationToken cancellationToken);
        string ExchangeToken(string sourceAccessToken, bool isSecure, bool offlineAccess, int timeout, CancellationToken cancellationToken);
    }

    internal interface IUnifiedLoginClientFactory
    {
        IUnifiedLoginClient CreateAuthorizeClient(UnifiedLoginEndpoints endpoints, string applicationId);
        IUnifiedLoginClient CreateRefreshClient(UnifiedLoginEndpoints endpoints, string applicationId);
        /// <summary>
        /// Only exchange clients also take a workspace ID.
        /// </summary>
        IUnifiedLoginClient CreateExchangeClient(UnifiedLoginEndpoints endpoints, string workspaceId, string applicationId);
    }
    
}

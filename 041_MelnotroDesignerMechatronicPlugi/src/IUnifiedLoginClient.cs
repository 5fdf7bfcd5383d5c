/*
 * Declares a synchronous client contract with three calls, each taking a timeout and a
 * cancellation token; the first two return an AuthResult.
 */
using System.Threading;
using Melnotro.Identity.Authentication;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    internal interface IUnifiedLoginClient
    {
        AuthResult Authorize(
            bool offlineAccess,
            int timeout,
            CancellationToken cancellationToken);

        AuthResult RefreshToken(
            string refreshToken,
            bool force,
            bool offlineAccess,
            int timeout,
            CancellationToken cancellationToken);

        /// <summary>
        /// Takes an existing access token and returns a plain string instead of an AuthResult.
        /// </summary>
        string ExchangeToken(
            string sourceAccessToken,
            bool isSecure,
            bool offlineAccess,
            int timeout,
            CancellationToken cancellationToken);
    }
}

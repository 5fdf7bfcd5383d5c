namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using Melnotro.ActiveManufacturing.Connections;
    using Melnotro.Infrastructure.Security;
    using System.Threading.Tasks;

    /// <summary>
    /// Represents an authentication token provider.
    /// </summary>
    internal class AuthTokenProvider : IAuthTokenProvider
    {
        private readonly IAmfConnectionProvider connectionProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="AuthTokenProvider"/> class.
        /// </summary>
        /// <param name="connectionProvider">
        /// The connection provider.
        /// </param>
        public AuthTokenProvider(IAmfConnectionProvider connectionProvider)
        {
            this.connectionProvider = connectionProvider;
        }

        /// <summary>
        /// Gets an authentication token.
        /// </summary>
        /// <returns>
        /// The authentication token.
        /// </returns>
        public string GetAuthToken()
        {
            // Reads the current connection's token on every call; null when there is no provider,
            // connection or token.
            return connectionProvider?.ConnectionInfo?.AuthToken;
        }

        /// <summary>
        /// Gets an authentication token asynchronously.
        /// </summary>
        /// <returns>
        /// A task representing the operation.
        /// </returns>
        public Task<string> GetAuthTokenAsync()
        {
            // Wraps the synchronous value in an already completed task; nothing is awaited.
            return Task.FromResult(GetAuthToken());
        }
    }
}

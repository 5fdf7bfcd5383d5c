namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using Melnotro.ActiveManufacturing.Client;
    using Melnotro.ActiveManufacturing.Connections;
    using Melnotro.ActiveManufacturing.Contracts;
    using Melnotro.Infrastructure.Composition;
    using Melnotro.Infrastructure.Diagnostics;
    using Melnotro.Infrastructure.Security;
    using System.Threading.Tasks;

    /// <summary>
    /// Represents an AMF service proxy factory.
    /// </summary>
    internal class AmfServiceProxyFactory : IServiceFactory<IAmfServiceProxy, IAmfConnectionInfo>
    {
        private readonly IAuthTokenProvider authTokenProvider;
        private readonly ILogFactory logFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="AmfServiceProxyFactory"/> class.
        /// </summary>
        /// <param name="container">
        /// The service container.
        /// </param>
        /// <param name="authTokenProvider">
        /// The authentication token provider.
        /// </param>
        public AmfServiceProxyFactory(IDIContainer container, IAuthTokenProvider authTokenProvider)
        {
            this.authTokenProvider = authTokenProvider;

            // TryResolve lets the log factory stay absent; it is passed on to every client as is,
            // null included.
            logFactory = container.TryResolve<ILogFactory>();
        }

        /// <summary>
        /// Creates the service proxy.
        /// </summary>
        /// <param name="connectionInfo">
        /// The connection information.
        /// </param>
        /// <returns>
        /// The created proxy.
        /// </returns>
        public Task<IAmfServiceProxy> Create(IAmfConnectionInfo connectionInfo)
        {
            // A new client is built on every call; connectionInfo and its AmfServiceUrl must be
            // non-null or this throws.
            return Task.FromResult<IAmfServiceProxy>(new AmfClient(connectionInfo.AmfServiceUrl.ToString(), authTokenProvider, logFactory));
        }
    }
}

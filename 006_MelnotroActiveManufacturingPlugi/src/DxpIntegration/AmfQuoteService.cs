/*
 * Sends PCB fabrication option and quote requests to the remote service through a proxy obtained
 * for the current connection. Each request checks the connection, asks the factory for a proxy,
 * checks cancellation, opens a unit of work and makes one Orders call. The two option calls pass
 * true to BeginUnitOfWork and never complete it. RequestQuote passes false and awaits Complete
 * before returning. The connection provider's ConnectionChanged is raised again as this service's
 * own event.
 */
namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    using Melnotro.ActiveManufacturing.Connections;
    using Melnotro.ActiveManufacturing.Contracts;
    using Melnotro.ActiveManufacturing.Contracts.Dto;
    using Melnotro.ActiveManufacturing.Properties;
    using Melnotro.ActiveManufacturing.Services;
    using Melnotro.Infrastructure.Composition;
    using System;
    using System.Threading;
    using System.Threading.Tasks;

    /// <summary>
    /// Represents the AMF quote service.
    /// </summary>
    internal class AmfQuoteService : IAmfQuoteService, IDisposable
    {
        private readonly IServiceFactory<IAmfServiceProxy, IAmfConnectionInfo> amfServiceProxyFactory;
        private readonly IAmfConnectionProvider connectionProvider;

        /// <summary>
        /// Initializes a new instance of the <see cref="AmfQuoteService"/> class.
        /// </summary>
        /// <param name="amfServiceProxyFactory">
        /// The AMF service proxy factory.
        /// </param>
        /// <param name="connectionProvider">
        /// The connection provider.
        /// </param>
        public AmfQuoteService(
            IServiceFactory<IAmfServiceProxy, IAmfConnectionInfo> amfServiceProxyFactory,
            IAmfConnectionProvider connectionProvider)
        {
            this.amfServiceProxyFactory = amfServiceProxyFactory;
            this.connectionProvider = connectionProvider;

            // Dispose removes this subscription.
            connectionProvider.ConnectionChanged += ConnectionProvider_ConnectionChanged;
        }

        public event EventHandler ConnectionChanged;

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources.
        /// </summary>
        public void Dispose()
        {
            connectionProvider.ConnectionChanged -= ConnectionProvider_ConnectionChanged;
        }

        private void ConnectionProvider_ConnectionChanged(object sender, EventArgs e)
        {
            // Raised again with this service as sender and empty arguments.
            ConnectionChanged?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// False when there is no connection info at all.
        /// </summary>
        public bool IsConnected => connectionProvider.ConnectionInfo?.IsConnected ?? false;

        /// <summary>
        /// Always false here.
        /// </summary>
        public bool RequoteOnStart => false;

        public async Task<AmfDefaultOptionsResponseDto> RequestDefaultPcbFabOptionSet(AmfDefaultOptionsRequestDto request, CancellationToken cancellationToken = default(CancellationToken))
        {
            var amfServiceProxy = await GetAmfServiceProxy();

            // Cancellation is checked only after the proxy is obtained, because GetAmfServiceProxy
            // does not take the token.
            cancellationToken.ThrowIfCancellationRequested();

            using (var unitOfWork = await amfServiceProxy.BeginUnitOfWork(true, cancellationToken))
            {
                return await unitOfWork.Orders.RequestDefaultManufacturingOptions(request, cancellationToken);
            }
        }

        public async Task<AmfValidateOptionsResponseDto> ValidatePcbFabOptionSet(AmfValidateOptionsRequestDto request, CancellationToken cancellationToken = default(CancellationToken))
        {
            var amfServiceProxy = await GetAmfServiceProxy();

            cancellationToken.ThrowIfCancellationRequested();

            using (var unitOfWork = await amfServiceProxy.BeginUnitOfWork(true, cancellationToken))
            {
                return await unitOfWork.Orders.ValidateManufacturingOptions(request, cancellationToken);
            }
        }

        public async Task<AmfOrderDto> RequestQuote(AmfQuoteRequestDto request, CancellationToken cancellationToken = default(CancellationToken))
        {
            var amfServiceProxy = await GetAmfServiceProxy();

            cancellationToken.ThrowIfCancellationRequested();

            using (var unitOfWork = await amfServiceProxy.BeginUnitOfWork(false, cancellationToken))
            {
                var quote = await unitOfWork.Orders.RequestQuote(request, cancellationToken);
                // Runs only if RequestQuote succeeds. When it throws, Complete is skipped and the
                // unit of work is disposed by the using block.
                await unitOfWork.Complete();
                return quote;
            }
        }

        /// <summary>
        /// Throws a plain Exception with the NotConnected resource text when connection info is
        /// missing or not connected. Otherwise it asks the factory for a proxy on every call.
        /// </summary>
        private async Task<IAmfServiceProxy> GetAmfServiceProxy()
        {
            var connectionInfo = connectionProvider.ConnectionInfo;

            if (connectionInfo == null || !connectionInfo.IsConnected)
            {
                throw new Exception(Resources.NotConnected);
            }

            return await amfServiceProxyFactory.Create(connectionInfo);
        }
    }
}

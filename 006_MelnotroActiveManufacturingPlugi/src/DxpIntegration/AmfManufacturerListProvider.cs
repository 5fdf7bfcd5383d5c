/*
 * Loads manufacturer records over the current AMF connection and tells listeners when that
 * connection changes. The constructor subscribes to the provider's change event and Dispose
 * unsubscribes; each change is re-raised as ManufacturerListChanged. Get checks the connection,
 * creates a service proxy for it, and queries all manufacturer records with their dependants
 * inside a unit of work.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Melnotro.ActiveManufacturing.Connections;
using Melnotro.ActiveManufacturing.Contracts;
using Melnotro.ActiveManufacturing.Contracts.Dto;
using Melnotro.ActiveManufacturing.Manufacturers;
using Melnotro.ActiveManufacturing.Properties;
using Melnotro.Infrastructure.Composition;
using Melnotro.Infrastructure.Linq;

namespace Melnotro.ActiveManufacturing.Plugin.DxpIntegration
{
    internal class AmfManufacturerListProvider : IAmfManufacturerListProvider
    {
        private readonly IServiceFactory<IAmfServiceProxy, IAmfConnectionInfo> amfServiceProxyFactory;
        private readonly IAmfConnectionProvider connectionProvider;

        public AmfManufacturerListProvider(IServiceFactory<IAmfServiceProxy, IAmfConnectionInfo> amfServiceProxyFactory, IAmfConnectionProvider connectionProvider)
        {
            this.amfServiceProxyFactory = amfServiceProxyFactory;
            this.connectionProvider = connectionProvider;
            connectionProvider.ConnectionChanged += ConnectionProvider_ConnectionChanged;
        }

        public void Dispose()
        {
            connectionProvider.ConnectionChanged -= ConnectionProvider_ConnectionChanged;
        }

        private void ConnectionProvider_ConnectionChanged(object sender, EventArgs e)
        {
            // The event carries no data, so listeners must call Get again for the new list.
            ManufacturerListChanged?.Invoke(this, EventArgs.Empty);
        }

        public event EventHandler ManufacturerListChanged;

        public async Task<IEnumerable<AmfManufacturerInfoDto>> Get()
        {
            var connectionInfo = connectionProvider.ConnectionInfo;

            // Fails before creating a proxy when no connection exists or it is not connected.
            if (connectionInfo == null || !connectionInfo.IsConnected)
            {
                throw new Exception(Properties.Resources.NotConnected);
            }

            var amfServiceProxy = await amfServiceProxyFactory.Create(connectionInfo);

            using (var unitOfWork = await amfServiceProxy.BeginUnitOfWork(true))
            {
                // Awaiting ToListAsync inside the using block materialises the results before the
                // unit of work is disposed.
                return await unitOfWork.ManufacturerInfos.Items.Include(unitOfWork.ManufacturerInfos.AllDependants).ToListAsync();
            }
        }
    }
}

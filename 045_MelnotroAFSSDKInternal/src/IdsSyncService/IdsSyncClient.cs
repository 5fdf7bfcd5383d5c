/*
 * Asks a remote sync service, through a generated proxy client, to sync the given objects. The
 * GUID string and the object name go into a request body. A proxy client with default endpoint
 * behaviors is built from the stored URL for each call, and the inner response object is returned.
 */
using System;
using System.Threading.Tasks;
using AFSSDK.Extensions;
using Melnotro.AFSSDK.Internal.IdsSyncServiceProxy;

namespace Melnotro.AFSSDK.Internal.IdsSyncService
{
    public class IdsSyncClient
    { 
        private readonly string serviceUrl;
        
        public IdsSyncClient(string serviceUrl)
        {
            // An empty URL is refused as well as null, and both cases raise ArgumentNullException.
            if (string.IsNullOrEmpty(serviceUrl))
            {
                throw new ArgumentNullException(nameof(serviceUrl));
            }
            this.serviceUrl = serviceUrl;
        }

        public async Task<ExtraSyncForObjectResponse>
            ExtraSyncForObjectAsync(string objectGuids, string objectName)
        {
            var request = new ExtraSyncForObjectRequestBody
            {
                GUIDs = objectGuids,
                ObjectName = objectName
            };

            var response =
                await CreateProxyClient().UsingAsync(client => client.ExtraSyncForObjectAsync(request));

            return response.ExtraSyncForObjectResponse;
        }

        private ForceSyncServiceClient CreateProxyClient()
        {
            var proxyClient = ClientFactory.CreateClient<ForceSyncServiceClient>(serviceUrl);
            ClientUtils.SetDefaultBehaviors(proxyClient.Endpoint, nameof(ForceSyncServiceClient));
            
            return proxyClient;
        }
    }
}

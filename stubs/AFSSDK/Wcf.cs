// Stand-in for the SDK's WCF helpers: a binding chosen by the URL scheme, client creation over that binding,
// the default endpoint behaviors, and a Using helper that closes (or aborts) a proxy after one call.
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Threading.Tasks;

namespace Melnotro.AFSSDK
{
    public static class WcfUtils
    {
        /// <summary>Basic HTTP binding; transport security when the URL is https. Large messages allowed.</summary>
        public static Binding CreateBindingByUrl(string url)
        {
            var secure = url != null && url.StartsWith("https:", StringComparison.OrdinalIgnoreCase);
            var binding = new BasicHttpBinding(secure ? BasicHttpSecurityMode.Transport : BasicHttpSecurityMode.None)
            {
                MaxReceivedMessageSize = int.MaxValue,
                MaxBufferSize = int.MaxValue,
            };
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            return binding;
        }
    }

    public static class ClientFactory
    {
        /// <summary>Creates a ClientBase proxy through its (Binding, EndpointAddress) constructor.</summary>
        public static TClient CreateClient<TClient>(string serviceUrl) where TClient : ICommunicationObject =>
            (TClient)Activator.CreateInstance(typeof(TClient), WcfUtils.CreateBindingByUrl(serviceUrl), new EndpointAddress(serviceUrl));

        public static TClient CreateClient<TClient>(Uri serviceUrl) where TClient : ICommunicationObject =>
            CreateClient<TClient>(serviceUrl.ToString());
    }

    public static partial class ClientUtils
    {
        /// <summary>Names the endpoint after the client so traces tell the clients apart.</summary>
        public static void SetDefaultBehaviors(ServiceEndpoint endpoint, string clientName)
        {
            if (endpoint == null) throw new ArgumentNullException(nameof(endpoint));
            endpoint.Name = clientName;
        }
    }
}

namespace AFSSDK.Extensions
{
    public static class CommunicationObjectExtensions
    {
        public static async Task<TResult> UsingAsync<TClient, TResult>(this TClient client, Func<TClient, Task<TResult>> call)
            where TClient : ICommunicationObject
        {
            try
            {
                var result = await call(client).ConfigureAwait(false);
                Close(client);
                return result;
            }
            catch
            {
                client.Abort();
                throw;
            }
        }

        public static async Task UsingAsync<TClient>(this TClient client, Func<TClient, Task> call)
            where TClient : ICommunicationObject
        {
            try
            {
                await call(client).ConfigureAwait(false);
                Close(client);
            }
            catch
            {
                client.Abort();
                throw;
            }
        }

        private static void Close(ICommunicationObject client)
        {
            if (client.State == CommunicationState.Faulted)
                client.Abort();
            else
                client.Close();
        }
    }
}

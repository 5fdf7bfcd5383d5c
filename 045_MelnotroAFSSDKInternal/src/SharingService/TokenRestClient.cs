/*
 * Posts a validation token as JSON to the token service's validate endpoint and returns the parsed
 * result. Requests go through the proxy given by the outbound traffic control configuration, and
 * when that configuration asks for it, each request carries the local session id in a header.
 */
using System;
using System.Net.Http;
using System.Threading.Tasks;
using Melnotro.AFSSDK.OutboundTrafficControl;
using Melnotro.Rest.Http;
using Newtonsoft.Json.Linq;
using SharingService.Contracts.Token;

namespace Melnotro.AFSSDK.Internal.SharingService
{
    internal sealed class TokenRestClient : RestHttpClient
    {
        private const string DefaultApiVersion = "1.0";
        private const string TokenValidateEndpoint = "/validate";
        private const string OutboundTrafficControlSessionIdHeaderName = "Afs-OutboundTrafficControl-SessionId";
        private readonly OutboundTrafficControlConfiguration outboundTrafficControlConfiguration;

        public TokenRestClient(string serviceUrl, OutboundTrafficControlConfiguration outboundTrafficControlConfiguration) 
            : base(serviceUrl, DefaultApiVersion, outboundTrafficControlConfiguration.GetProxy(), default(TimeSpan?))
        {
            this.outboundTrafficControlConfiguration = outboundTrafficControlConfiguration;
        }

        public async Task<ValidationTokenResult> ValidateTokenAsync(LocalSessionId localSessionId, ValidationToken validationToken)
        {
            // The request message is disposed when the using block ends, after the awaited call
            // returns or throws.
            using (var message = BuildPostRequestMessage(TokenValidateEndpoint, content: JObject.FromObject(validationToken)))
            {
                AddOutboundTrafficControlSessionId(localSessionId, message);

                // ConfigureAwait(false) lets the rest of the method run without returning to the
                // caller's synchronization context.
                return await ExecuteHttpCallAsync<ValidationTokenResult>(message, default, null).ConfigureAwait(false);
            }
        }

        private void AddOutboundTrafficControlSessionId(LocalSessionId localSessionId, HttpRequestMessage message)
        {
            if (outboundTrafficControlConfiguration.AddSessionIdHeader)
                message.Headers.Add(OutboundTrafficControlSessionIdHeaderName, localSessionId.Value);
        }
    }
}

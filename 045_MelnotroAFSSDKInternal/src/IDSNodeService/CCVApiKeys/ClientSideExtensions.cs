/*
 * Attaches fixed headers to the requests a WCF client sends. The extension methods find or add one
 * header behavior on the client's endpoint and store each key and value in that behavior's
 * dictionary. When WCF applies the behavior to the client runtime, it installs an inspector that
 * holds the same dictionary. The inspector copies every entry into each outgoing message. The
 * encryption variant first turns the value into a timestamped, encrypted string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;
using Melnotro.AFSSDK.Internal.Cryptography;

namespace Melnotro.AFSSDK.Internal.IDSNodeService.CCVApiKeys
{
    static class ClientExtensions
    {
        public static TClient SetEncryptionHeader<TClient, TChannel>(this TClient client, string key, string value, string encryptionKey, string encryptionIV, bool useUTCForApiKey = false)
            where TClient : ClientBase<TChannel>
            where TChannel : class
        {
            // The plaintext is the value, a dash, then the local or UTC time as
            // yyyy-MM-dd-HH-mm-ss. The stamp is taken once here, so a client reused later keeps
            // sending the same encrypted string.
            var encryptedApiKey = ApiKeyCryptoHelper.Encrypt(value + "-" + (useUTCForApiKey ? DateTime.UtcNow : DateTime.Now).ToString("yyyy-MM-dd-HH-mm-ss"), encryptionKey, encryptionIV);
            return client.SetRawHeader<TClient, TChannel>(key, encryptedApiKey);
        }

        public static TClient SetRawHeader<TClient, TChannel>(this TClient client, string key, string value)
            where TClient : ClientBase<TChannel>
            where TChannel : class

        {
            var endpointBehaviors = client.Endpoint.EndpointBehaviors;
            ClientServiceHeaderBehavior serviceHeaderBehavior = null;
            // Reusing a behavior already on the endpoint keeps every key in one dictionary. The
            // type-keyed collection would refuse a second instance of this type.
            if (endpointBehaviors.Contains(typeof (ClientServiceHeaderBehavior)))
                serviceHeaderBehavior = endpointBehaviors[typeof (ClientServiceHeaderBehavior)] as ClientServiceHeaderBehavior;

            if (serviceHeaderBehavior == null)
            {
                serviceHeaderBehavior = new ClientServiceHeaderBehavior();
                endpointBehaviors.Add(serviceHeaderBehavior);
            }
            // A key that is already present has its value overwritten.
            serviceHeaderBehavior.SetHeader(key, value);
            return client;
        }
    }

    class ClientSendingMessageInspector : IClientMessageInspector
    {
        /// <summary>
        /// This is the same dictionary instance as the creating behavior's, so headers set on it
        /// later also reach later requests.
        /// </summary>
        public Dictionary<string, string> Headers { get; set; }
        
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            var requestProperties = request.Properties;

            // If an HTTP property is already attached to the message, it is reused so that headers
            // already on it are kept.
            requestProperties.TryGetValue(HttpRequestMessageProperty.Name, out var requestMessageProperty);
            var httpRequestProperty = requestMessageProperty as HttpRequestMessageProperty;

            if (httpRequestProperty == null)
            {
                httpRequestProperty = new HttpRequestMessageProperty();
                requestProperties.Add(HttpRequestMessageProperty.Name, httpRequestProperty);

            }

            // Each entry is written twice: as an HTTP header, and as a SOAP header with an empty
            // namespace.
            foreach (KeyValuePair<string, string> header in Headers)
            {
                httpRequestProperty.Headers.Add(header.Key, header.Value);
                request.Headers.Add(MessageHeader.CreateHeader(header.Key, string.Empty, header.Value));
            }
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }

    public class ClientServiceHeaderBehavior : IEndpointBehavior
    {
        public ClientServiceHeaderBehavior()
        {
            Headers = new Dictionary<string, string>();
        }

        Dictionary<string, string> Headers { get; set; }

        public void Validate(ServiceEndpoint endpoint)
        {
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
            
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
            
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            var inspectors = clientRuntime.ClientMessageInspectors;
            // At most one inspector of this type is added per client runtime, so reapplying the
            // behavior does not send each header twice.
            if( !inspectors.Any((inspector) => inspector is ClientSendingMessageInspector))
                inspectors.Add(new ClientSendingMessageInspector { Headers = Headers });
        }

        public void SetHeader(string key, string value)
        {
            Headers[key] = value;
        }
    }
}

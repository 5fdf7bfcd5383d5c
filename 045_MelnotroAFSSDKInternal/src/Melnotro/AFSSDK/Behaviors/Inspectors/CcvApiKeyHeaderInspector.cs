/*
 * Adds an encrypted, time-stamped API key to every outgoing WCF client request, both as an HTTP
 * header and as a SOAP message header named X-CCV-API-KEY. The value is rebuilt for each request
 * from the configured key and the current UTC time. It is then encrypted with ApiKeyCryptoHelper
 * using the configured encryption key and IV.
 */
using Melnotro.AFSSDK.Internal.Cryptography;
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace Melnotro.AFSSDK.Behaviors.Inspectors
{
    internal class CcvApiKeyHeaderInspector : IClientMessageInspector
    {

        private const string XCCVAPIKEY = "X-CCV-API-KEY";

        private readonly string key;

        private readonly string encryptionKey;

        private readonly string encryptionIV;

        public CcvApiKeyHeaderInspector(string key, string encryptionKey, string encryptionIv)
        {
            this.key = key;
            this.encryptionKey = encryptionKey;
            encryptionIV = encryptionIv;
        }

        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            var properties = request.Properties;
            // An existing HTTP request property is reused so headers already set on it are kept; a
            // new one is added only when none exists.
            properties.TryGetValue(HttpRequestMessageProperty.Name, out var requestMessageProperty);

            var httpRequestMessageProperty = requestMessageProperty as HttpRequestMessageProperty;
            if (httpRequestMessageProperty is null)
            {
                httpRequestMessageProperty = new HttpRequestMessageProperty();
                properties.Add(HttpRequestMessageProperty.Name, httpRequestMessageProperty);
            }

            var value = this.GetApiKey();
            httpRequestMessageProperty.Headers.Add(XCCVAPIKEY, value);
            // The same value also goes into the SOAP envelope with an empty namespace, so the key
            // travels in both the HTTP request and the message.
            request.Headers.Add(MessageHeader.CreateHeader(XCCVAPIKEY, string.Empty, value));
            // Returning null gives AfterReceiveReply no correlation state, and that method does
            // nothing.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }

        private string GetApiKey()
        {
            // The plaintext is the key, a hyphen and the UTC send time to the second in
            // yyyy-MM-dd-HH-mm-ss form. Two requests sent within the same second therefore carry
            // the same value.
            return this.Encrypt(key + "-" + DateTime.UtcNow.ToString("yyyy-MM-dd-HH-mm-ss"));
        }

        private string Encrypt(string plainText)
        {
            return ApiKeyCryptoHelper.Encrypt(plainText, this.encryptionKey, this.encryptionIV);
        }
    }
}

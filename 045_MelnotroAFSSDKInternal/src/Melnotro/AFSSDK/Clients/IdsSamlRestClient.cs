/*
 * Provides a REST client for the IDS SAML endpoint, set up with API version "unversioned", and a
 * WCF endpoint behavior that attaches the API-key inspector to a client. The client fetches
 * default SAML service-provider settings. It takes the session id either as an argument or from
 * its SessionId property.
 */
using Melnotro.AFSSDK.Internal.IDSSAMLService.Dto;
using Melnotro.AFSSDK.Internal.IDSSAMLService.Interfaces;
using Melnotro.Rest.Http;
using Microsoft.Extensions.Logging;
using System;
using System.Net.Http;
using System.Threading.Tasks;

namespace Melnotro.AFSSDK.Clients
{
	public sealed class IdsSamlRestClientSettings : RestHttpClientSettings
	{
		public IdsSamlRestClientSettings()
		{
			// Set in the constructor so that the settings-based constructor targets the same
			// unversioned API as the URL-based one.
			base.ApiVersion = "unversioned";
		}
	}

    public class IdsSamlRestClient : RestHttpClient, IIdsSamlRestClient
    {
        public string SessionId { get; set; }

        public IdsSamlRestClient(IdsSamlRestClientSettings settings, HttpClient httpClient = null, ILogger logger = null) : base(settings, httpClient, logger) { }
        public IdsSamlRestClient(string serviceUrl) : base(serviceUrl, apiVersion: "unversioned") { }

        [Obsolete("Please use IdsSamlRestClient.SessionId property in combination with GetDefaultSAMLSettings")]
        public Task<ServiceProviderDefaultConfiguration> GetDefaultSAMLSettings(string sessionId)
        {
            return GetAsync<ServiceProviderDefaultConfiguration>("api/defaultsamlsettings", sessionId);
        }

        /// <summary>
        /// SessionId must be set before this call; it is passed to GetAsync exactly as the argument
        /// of the overload above is.
        /// </summary>
        public Task<ServiceProviderDefaultConfiguration> GetDefaultSAMLSettings() {
            return GetAsync<ServiceProviderDefaultConfiguration>("api/defaultsamlsettings", SessionId);
        }
    }
}

namespace Melnotro.AFSSDK.Behaviors
{
    using Melnotro.AFSSDK.Behaviors.Inspectors;
    using System.Linq;
    using System.ServiceModel.Channels;
    using System.ServiceModel.Description;
    using System.ServiceModel.Dispatcher;

    /// <summary>
    /// Works only on the client side; the dispatch, validation and binding hooks are empty.
    /// </summary>
    public class CcvApiKeyBehavior : IEndpointBehavior
    {
        private string key;

        private string encryptionKey;

        private string encryptionIV;

        public CcvApiKeyBehavior(string key, string encryptionKey, string encryptionIV)
        {
            this.key = key;
            this.encryptionKey = encryptionKey;
            this.encryptionIV = encryptionIV;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            var existingInspectors = clientRuntime.ClientMessageInspectors;
            // If a CcvApiKeyHeaderInspector is already present, nothing is added, so applying the
            // behavior twice to the same runtime does not add the header twice per request.
            if (existingInspectors.Any(inspector => inspector is CcvApiKeyHeaderInspector))
            {
                return;
            }

            existingInspectors.Add(new CcvApiKeyHeaderInspector(this.key, this.encryptionKey, this.encryptionIV));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}

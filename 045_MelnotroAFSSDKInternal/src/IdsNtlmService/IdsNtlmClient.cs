/*
 * Sends login and authenticate requests over Windows-authenticated HTTP. LoginAsync and
 * AuthenticateAsync build the same request from the login options and open a new proxy for each
 * call, carrying the caller's identity through an endpoint behavior. Each wraps the reply's
 * LoginResult in an IDSLoginResult.
 */
using System;
using System.Threading.Tasks;
using Melnotro.AFSSDK.Behaviors;
using Melnotro.AFSSDK.Behaviors.Inspectors;
using Melnotro.AFSSDK.Data.IDS;
using System.ServiceModel;
using Melnotro.AFSSDK.Internal.IDSService;
using Melnotro.AFSSDK.Internal.IdsNtlmServiceProxy;
using AFSSDK.Extensions;

namespace Melnotro.AFSSDK.Internal.IdsNtlmService
{
    public class IdsNtlmClient : IIdsNtlmClient
    {
        private readonly string serviceUrl;

        public IdsNtlmClient(string serviceUrl)
        {
            this.serviceUrl = serviceUrl;
        }

        public async Task<IDSLoginResult> LoginAsync(string identity, LoginOptions loginOptions)
        {
            var request = BuildRequest(loginOptions);

            // A new proxy per call keeps each identity on its own endpoint, because no proxy is
            // stored in a field.
            var result = await CreateProxyClient(identity).UsingAsync(x => x.LoginAsync(request));
            return new IDSLoginResult(result.LoginResult);
        }

        public async Task<IDSLoginResult> AuthenticateAsync(string identity, LoginOptions loginOptions)
        {
            var request = BuildRequest(loginOptions);

            var result = await CreateProxyClient(identity).UsingAsync(x => x.AuthenticateAsync(request));
            return new IDSLoginResult(result.LoginResult);
        }

        private IdsNtlmServiceClient CreateProxyClient(string identity)
        {
            EndpointAddress serviceURL = new EndpointAddress(serviceUrl);

            BasicHttpBinding binding = new BasicHttpBinding();
            // TransportCredentialOnly sends Windows credentials in HTTP headers and does not
            // encrypt the transport, so a plain http address is accepted.
            binding.Security.Mode = BasicHttpSecurityMode.TransportCredentialOnly;
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.Windows;

            IdsNtlmServiceClient client = new IdsNtlmServiceClient(binding, serviceURL);

            //Set fault formatting behavior to pass extended fault information.
            client.Endpoint.EndpointBehaviors.Add(new CynovioFaultFormattingBehavior());


            //Set identity for the client.
            IdentityMessageInspector iDMI = new IdentityMessageInspector();
            iDMI.SetIdentity(identity);
            client.Endpoint.EndpointBehaviors.Add(new IdentityBehavior(iDMI));

            // Runs after the fault formatting and identity behaviors are added.
            ClientUtils.SetDefaultBehaviors(client.Endpoint, "IdsNtlmClient");

            return client;
        }

        private static IDSService.LoginRequest BuildRequest(LoginOptions loginOptions)
        {
            string identity = string.Empty;
            // Every string field is empty and the flag is false, so only loginOptions changes. The
            // identity given to LoginAsync never enters this body and reaches the service only
            // through the endpoint behavior.
            return new IDSService.LoginRequest(string.Empty, identity, string.Empty, false, loginOptions);
        }
    }
}

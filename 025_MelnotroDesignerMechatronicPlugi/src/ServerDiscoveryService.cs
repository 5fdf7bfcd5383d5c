/*
 * Normalizes a server address and asks its service discovery endpoint for all advertised
 * endpoints. It then maps those endpoints by service kind into a ServerConnectionData of URLs. The
 * MCADCS kind is checked first, so a server without it gives an InformationMessageException; every
 * other kind is looked up with First, which throws InvalidOperationException if that kind is
 * absent.
 */
using System;
using System.ComponentModel.Composition;
using System.Linq;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Sdk.DxpAppServer;
using Melnotro.Sdk.DxpAppServer.ServiceDiscoveryProxy;
using System.Net;
using System.Net.Security;

namespace Melnotro.Designer.Mechatronic.Plugin.Server
{
    [Export(typeof(IServerDiscoveryService))]
    class ServerDiscoveryService : IServerDiscoveryService
    {
        public ServerConnectionData DiscoverServices(string baseAddress, string productName = "")
        {
            if (!baseAddress.StartsWith("http://") && !baseAddress.StartsWith("https://"))
                baseAddress = @"http://" + baseAddress;
            // ServicePointManager is static, so this callback applies to all later HTTPS requests
            // in the process; it accepts a certificate only when there are no policy errors.
            ServicePointManager.ServerCertificateValidationCallback = 
                (senderX, certificate, chain, sslPolicyErrors) => sslPolicyErrors == SslPolicyErrors.None;
            // Trailing slashes are removed so that the appended discovery path does not produce a
            // double slash.
            baseAddress = baseAddress.TrimEnd('/');

            var endPoints = new DiscoveryServiceClient(baseAddress + @"/servicediscovery/servicediscovery.asmx").GetServicesEndPoints("");
            var mcadCsEndpoint = endPoints.FirstOrDefault(x => ((EndPointInfo)x).ServiceKind == "MCADCS");
            if (mcadCsEndpoint == null)
                throw new InformationMessageException("The Vault you are trying to connect to doesn't support MCAD Collaboration features." );

            var identityServiceUrl = ((EndPointInfo)endPoints.First(x => ((EndPointInfo)x).ServiceKind == "IDS")).ServiceUrl;
            // Derives the NTLM identity endpoint, e.g. ".../ids/?cls=soap" becomes
            // ".../ids/IdsNtlmService.svc"; a URL without that marker is left unchanged.
            var identityNtlmServiceUrl = identityServiceUrl.Replace("?cls=soap", "IdsNtlmService.svc");

            return new ServerConnectionData
            {
                IdentityServiceUrl = identityServiceUrl,
                IdentityNtlmServiceUrl = identityNtlmServiceUrl,
                ProjectsServiceUrl = ((EndPointInfo)endPoints.First(x => ((EndPointInfo)x).ServiceKind == "PROJECTS")).ServiceUrl,
                VcsServiceUrl = ((EndPointInfo)endPoints.First(x => ((EndPointInfo)x).ServiceKind == "VCSSERVICE")).ServiceUrl,
                VaultServiceUrl = ((EndPointInfo)endPoints.First(x => ((EndPointInfo)x).ServiceKind == "VAULT")).ServiceUrl,
                McadCollaborationServiceUrl = ((EndPointInfo)mcadCsEndpoint).ServiceUrl,
                DataStorageServiceUrl = ((EndPointInfo)endPoints.First(x => ((EndPointInfo)x).ServiceKind == "DSS")).ServiceUrl,
                PushServiceUrl = ((EndPointInfo)endPoints.First(x => ((EndPointInfo)x).ServiceKind == "PUSH")).ServiceUrl
            };
        }
    }
}

// The application instance registry on the collaboration server (IApplicationInstanceRegistryService: 027's hosting
// service registers the SOLIDWORKS instance when the user signs in). Kept by the MCAD collaboration service's REST API
// under /api/v1.0/Mcad/instances: a POST of the instance registers it, a GET lists the registered ones (JSON, with the
// session in the SessionID header, as the server layer's other REST calls send it). The route is inferred (the
// interface names the registry, no file names its address). No part held the class; written from its callers.
using System;
using System.ComponentModel.Composition;
using System.Net.Http;
using System.Text;
using Melnotro.Designer.Mechatronic.Contracts;
using Melnotro.Designer.Mechatronic.Utils;
using Newtonsoft.Json;

namespace Melnotro.Designer.Mechatronic
{
    [Export(typeof(IApplicationInstanceRegistryService))]
    public class ApplicationInstanceRegistryService : IApplicationInstanceRegistryService
    {
        private const string InstancesCall = "/api/v1.0/Mcad/instances";

        [Import(AllowDefault = true)] private IErrorHandlingService errorHandlingService = null;

        public void RegisterInstance(ApplicationInstanceData instanceData, ServerConnectionData serverConnection)
        {
            var endpoint = serverConnection.BuildCollaborationApiCall(InstancesCall);
            using (var client = WebUtils.CreateRestClient(endpoint, serverConnection.VaultSessionID, errorHandlingService))
            using (var content = new StringContent(JsonConvert.SerializeObject(instanceData), Encoding.UTF8, "application/json"))
            using (var response = client.PostAsync(endpoint, content).Result)
            {
                if (!response.IsSuccessStatusCode)
                    throw new InvalidOperationException($"Registering the application instance failed: {(int)response.StatusCode} {response.ReasonPhrase}");
            }
        }

        public ApplicationInstanceData[] GetRegisteredInstances(ServerConnectionData serverConnection)
        {
            var endpoint = serverConnection.BuildCollaborationApiCall(InstancesCall);
            using (var client = WebUtils.CreateRestClient(endpoint, serverConnection.VaultSessionID, errorHandlingService))
            using (var response = client.GetAsync(endpoint).Result)
            {
                response.EnsureSuccessStatusCode();
                return JsonConvert.DeserializeObject<ApplicationInstanceData[]>(response.Content.ReadAsStringAsync().Result)
                       ?? new ApplicationInstanceData[0];
            }
        }
    }
}

using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.ServiceModel.Dispatcher;

namespace Melnotro.Designer.Mechatronic.Core.Utils
{
    /// <summary>
    /// Endpoint behavior that puts an AddUserAgentClientMessageInspector on a WCF client, so every request the
    /// client sends carries the given User-Agent (the MCAD server layer adds it to its discovery, licence, ISR and
    /// workspace clients). No file declared it; written from those callers and the inspector beside it.
    /// </summary>
    public class AddUserAgentEndpointBehavior : IEndpointBehavior
    {
        private readonly string userAgent;

        public AddUserAgentEndpointBehavior(string userAgent)
        {
            this.userAgent = userAgent;
        }

        public void AddBindingParameters(ServiceEndpoint endpoint, BindingParameterCollection bindingParameters)
        {
        }

        public void ApplyClientBehavior(ServiceEndpoint endpoint, ClientRuntime clientRuntime)
        {
            // MessageInspectors: the collection ClientMessageInspectors also returns, and the one Mono's client runtime has.
            clientRuntime.MessageInspectors.Add(new AddUserAgentClientMessageInspector(userAgent));
        }

        public void ApplyDispatchBehavior(ServiceEndpoint endpoint, EndpointDispatcher endpointDispatcher)
        {
        }

        public void Validate(ServiceEndpoint endpoint)
        {
        }
    }
}

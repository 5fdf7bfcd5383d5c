/*
 * Adds a fixed User-Agent header to each outgoing WCF client request. The value is given once to
 * the constructor and reused for every request, and replies are left unchanged.
 */
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;

namespace Melnotro.Designer.Mechatronic.Core.Utils
{
    public class AddUserAgentClientMessageInspector : IClientMessageInspector
    {
        private string userAgent;
        
        public AddUserAgentClientMessageInspector(string userAgent)
        {
            this.userAgent = userAgent;
        }

        public object BeforeSendRequest(ref Message request, System.ServiceModel.IClientChannel channel)
        {
            // If the request has no HTTP request property yet, a new one is created to carry the
            // header. Otherwise the existing property's User-Agent is overwritten, so any other
            // headers already set on it are kept.
            if (request.Properties.Count == 0 || request.Properties[HttpRequestMessageProperty.Name] == null)
            {
                HttpRequestMessageProperty reqMessage = new HttpRequestMessageProperty { };
                reqMessage.Headers["User-Agent"] = this.userAgent;
                request.Properties.Add(HttpRequestMessageProperty.Name, reqMessage);
            }
            else
            {
                ((HttpRequestMessageProperty)request.Properties[HttpRequestMessageProperty.Name]).Headers["User-Agent"] = this.userAgent;
            }
            // A null return means no correlation state is passed on to AfterReceiveReply.
            return null;
        }

        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
        }
    }
}

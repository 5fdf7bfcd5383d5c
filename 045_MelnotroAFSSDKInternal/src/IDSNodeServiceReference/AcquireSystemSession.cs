// Message contracts of the node identity service's AcquireSystemSession operation, which IIDSNodeService names and
// no file declared; IDSNodeClient sets ContextKey and reads SessionID.
using System.ServiceModel;

namespace Melnotro.AFSSDK.Internal.IDSNodeServiceReference
{
    [MessageContract(WrapperName = "AcquireSystemSession", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class AcquireSystemSessionRequest
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string ContextKey { get; set; }
    }

    [MessageContract(WrapperName = "AcquireSystemSessionResponse", WrapperNamespace = "http://tempuri.org/", IsWrapped = true)]
    public class AcquireSystemSessionResponse
    {
        [MessageBodyMember(Namespace = "http://tempuri.org/", Order = 0)]
        public string SessionID { get; set; }
    }
}

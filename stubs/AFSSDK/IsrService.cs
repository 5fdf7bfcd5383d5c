// Stand-in for the SDK's ISR (project storage) service proxy (Melnotro.AFSSDK.Contracts.IsrServiceProxy): a WCF
// client of the service at the url the server connection gives (ServerConnectionData.IsrServiceUrl). Only the
// operation the MCAD server layer calls: checking a project's storage out before its files are committed.
using System.ServiceModel;

namespace Melnotro.AFSSDK.Contracts.IsrServiceProxy
{
    [System.Runtime.Serialization.DataContract(Namespace = "http://tempuri.org/")]
    public class CheckOutProjectRequestBody
    {
        [System.Runtime.Serialization.DataMember]
        public string SessionID { get; set; }

        /// <summary>The project's repository (storage) id.</summary>
        [System.Runtime.Serialization.DataMember]
        public string StorageID { get; set; }

        [System.Runtime.Serialization.DataMember]
        public bool MasterWorkingCopySupport { get; set; }
    }

    [ServiceContract(Namespace = "http://tempuri.org/", ConfigurationName = "IsrServiceProxy.IIsrService")]
    public interface IIsrService
    {
        [OperationContract(Action = "http://tempuri.org/IIsrService/CheckOutProject", ReplyAction = "http://tempuri.org/IIsrService/CheckOutProjectResponse")]
        void CheckOutProject(CheckOutProjectRequestBody request);
    }

    public class IsrServiceClient : ClientBase<IIsrService>, IIsrService
    {
        public IsrServiceClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress)
        {
        }

        public void CheckOutProject(CheckOutProjectRequestBody request) => Channel.CheckOutProject(request);
    }
}

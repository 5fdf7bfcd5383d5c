// Service reference to the server's version-control (VCS) web service, of which the project holds no generated
// copy: the repositories list that ProjectServiceAbstact.GetVcsRepositories reads. SOAP client of the url it is given.
namespace Melnotro.Designer.Mechatronic.Plugin.Server.VcsWebService
{
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://melnotro.com/")]
    public partial class VcsRepositoryInfo
    {
        public string GUID { get; set; }
        public string HRID { get; set; }
        public int IsExternal { get; set; }
        public string Accessible { get; set; }
    }

    [System.ServiceModel.ServiceContractAttribute(Namespace = "http://melnotro.com/", ConfigurationName = "VcsWebService.VcsWebServiceSoap")]
    public interface VcsWebServiceSoap
    {
        [System.ServiceModel.OperationContractAttribute(Action = "http://melnotro.com/GetRepositories", ReplyAction = "*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults = true)]
        VcsRepositoryInfo[] GetRepositories(string sessionId);
    }

    public partial class VcsWebServiceSoapClient : System.ServiceModel.ClientBase<VcsWebServiceSoap>, VcsWebServiceSoap
    {
        public VcsWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) :
                base(binding, remoteAddress)
        {
        }

        public VcsRepositoryInfo[] GetRepositories(string sessionId)
        {
            return base.Channel.GetRepositories(sessionId);
        }
    }
}

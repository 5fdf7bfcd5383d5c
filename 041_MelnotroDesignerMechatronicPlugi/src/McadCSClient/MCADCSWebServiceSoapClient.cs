// The MCAD collaboration service reference's client and revision record, which the project does not hold beside its
// contract (MCADCSWebServiceSoap.cs): the record as the service's WSDL names it, the client calling the url it is given.
namespace Melnotro.Designer.Mechatronic.Plugin.Server.McadCSClient {
    
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class MCADCSRequest {
        public string ID { get; set; }
        public string ProjectID { get; set; }
        public string Domain { get; set; }
        public string ParentRequestID { get; set; }
        public string CreatedBy { get; set; }
        public System.DateTime CreatedAt { get; set; }
        public string Comment { get; set; }
        public bool Compressed { get; set; }
        public string DataURL { get; set; }
    }
    
    public class MCADCSWebServiceSoapClient : System.ServiceModel.ClientBase<MCADCSWebServiceSoap>, MCADCSWebServiceSoap {
        
        public MCADCSWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public MCADCSRequest[] Pull(string SessionID, string ProjectID, string Domain, bool OnlyLast) {
            return base.Channel.Pull(SessionID, ProjectID, Domain, OnlyLast);
        }
        
        public int GetRevisionsCount(string SessionID, string ProjectID, string Domain) {
            return base.Channel.GetRevisionsCount(SessionID, ProjectID, Domain);
        }
        
        public MCADCSRequest[] GetRevisions(string SessionID, string ProjectID, string Domain, int Offset, int Count) {
            return base.Channel.GetRevisions(SessionID, ProjectID, Domain, Offset, Count);
        }
    }
}

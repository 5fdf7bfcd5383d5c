namespace Melnotro.Designer.Mechatronic.McadCollaborationServiceClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public class MCADCSWebServiceSoapClient : System.ServiceModel.ClientBase<MCADCSWebServiceSoap>, MCADCSWebServiceSoap {
        public MCADCSWebServiceSoapClient() {
        }
        
        public MCADCSWebServiceSoapClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public MCADCSWebServiceSoapClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MCADCSWebServiceSoapClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public MCADCSWebServiceSoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        PullResponse MCADCSWebServiceSoap.Pull(PullRequest request) {
            return base.Channel.Pull(request);
        }
        
        public MCADCSRequest[] Pull(string SessionID, string ProjectID, string Domain, bool OnlyLast) {
            PullRequest inValue = new PullRequest();
            inValue.Body = new PullRequestBody();
            inValue.Body.SessionID = SessionID;
            inValue.Body.ProjectID = ProjectID;
            inValue.Body.Domain = Domain;
            inValue.Body.OnlyLast = OnlyLast;
            PullResponse retVal = ((MCADCSWebServiceSoap)(this)).Pull(inValue);
            return retVal.Body.PullResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRevisionsCountResponse MCADCSWebServiceSoap.GetRevisionsCount(GetRevisionsCountRequest request) {
            return base.Channel.GetRevisionsCount(request);
        }
        
        public int GetRevisionsCount(string SessionID, string ProjectID, string Domain) {
            GetRevisionsCountRequest inValue = new GetRevisionsCountRequest();
            inValue.Body = new GetRevisionsCountRequestBody();
            inValue.Body.SessionID = SessionID;
            inValue.Body.ProjectID = ProjectID;
            inValue.Body.Domain = Domain;
            GetRevisionsCountResponse retVal = ((MCADCSWebServiceSoap)(this)).GetRevisionsCount(inValue);
            return retVal.Body.GetRevisionsCountResult;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        GetRevisionsResponse MCADCSWebServiceSoap.GetRevisions(GetRevisionsRequest request) {
            return base.Channel.GetRevisions(request);
        }
        
        public MCADCSRequest[] GetRevisions(string SessionID, string ProjectID, string Domain, int Offset, int Count) {
            GetRevisionsRequest inValue = new GetRevisionsRequest();
            inValue.Body = new GetRevisionsRequestBody();
            inValue.Body.SessionID = SessionID;
            inValue.Body.ProjectID = ProjectID;
            inValue.Body.Domain = Domain;
            inValue.Body.Offset = Offset;
            inValue.Body.Count = Count;
            GetRevisionsResponse retVal = ((MCADCSWebServiceSoap)(this)).GetRevisions(inValue);
            return retVal.Body.GetRevisionsResult;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="McadCollaborationServiceClient.MCADCSWebServiceSoap")]
    public interface MCADCSWebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Pull", ReplyAction="*")]
        PullResponse Pull(PullRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisionsCount", ReplyAction="*")]
        GetRevisionsCountResponse GetRevisionsCount(GetRevisionsCountRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisions", ReplyAction="*")]
        GetRevisionsResponse GetRevisions(GetRevisionsRequest request);
    }
}

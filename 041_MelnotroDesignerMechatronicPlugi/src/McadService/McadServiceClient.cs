namespace Melnotro.Designer.Mechatronic.Plugin.Server.McadService {
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class McadServiceClient : System.ServiceModel.ClientBase<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService>, Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService {
        
        public McadServiceClient() {
        }
        
        public McadServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public McadServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public McadServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public McadServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountResponse Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.GetRevisionsCount(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountRequest request) {
            return base.Channel.GetRevisionsCount(request);
        }
        
        public Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountResponseBody GetRevisionsCount(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountRequestBody GetRevisionsCount1) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountRequest();
            inValue.GetRevisionsCount = GetRevisionsCount1;
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountResponse retVal = ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).GetRevisionsCount(inValue);
            return retVal.GetRevisionsCountResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountResponse> Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.GetRevisionsCountAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountRequest request) {
            return base.Channel.GetRevisionsCountAsync(request);
        }
        
        public System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountResponse> GetRevisionsCountAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountRequestBody GetRevisionsCount) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsCountRequest();
            inValue.GetRevisionsCount = GetRevisionsCount;
            return ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).GetRevisionsCountAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullResponse Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.Pull(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullRequest request) {
            return base.Channel.Pull(request);
        }
        
        public Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullResponseBody Pull(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullRequestBody Pull1) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullRequest();
            inValue.Pull = Pull1;
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullResponse retVal = ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).Pull(inValue);
            return retVal.PullResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullResponse> Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.PullAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullRequest request) {
            return base.Channel.PullAsync(request);
        }
        
        public System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullResponse> PullAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullRequestBody Pull) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.PullRequest();
            inValue.Pull = Pull;
            return ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).PullAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsResponse Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.GetRevisions(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsRequest request) {
            return base.Channel.GetRevisions(request);
        }
        
        public Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsResponseBody GetRevisions(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsRequestBody GetRevisions1) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsRequest();
            inValue.GetRevisions = GetRevisions1;
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsResponse retVal = ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).GetRevisions(inValue);
            return retVal.GetRevisionsResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsResponse> Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.GetRevisionsAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsRequest request) {
            return base.Channel.GetRevisionsAsync(request);
        }
        
        public System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsResponse> GetRevisionsAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsRequestBody GetRevisions) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.GetRevisionsRequest();
            inValue.GetRevisions = GetRevisions;
            return ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).GetRevisionsAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResponse Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.ApplyChanges(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesRequest request) {
            return base.Channel.ApplyChanges(request);
        }
        
        public Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResponseResponseBody ApplyChanges(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesRequestBody ApplyChanges1) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesRequest();
            inValue.ApplyChanges = ApplyChanges1;
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResponse retVal = ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).ApplyChanges(inValue);
            return retVal.ApplyChangesResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResponse> Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.ApplyChangesAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesRequest request) {
            return base.Channel.ApplyChangesAsync(request);
        }
        
        public System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResponse> ApplyChangesAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesRequestBody ApplyChanges) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesRequest();
            inValue.ApplyChanges = ApplyChanges;
            return ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).ApplyChangesAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationResponse Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.GetChangesApplication(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationRequest request) {
            return base.Channel.GetChangesApplication(request);
        }
        
        public Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationResponseBody GetChangesApplication(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationRequestBody GetChangesApplication1) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationRequest();
            inValue.GetChangesApplication = GetChangesApplication1;
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationResponse retVal = ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).GetChangesApplication(inValue);
            return retVal.ChangesApplicationResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationResponse> Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.GetChangesApplicationAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationRequest request) {
            return base.Channel.GetChangesApplicationAsync(request);
        }
        
        public System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationResponse> GetChangesApplicationAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationRequestBody GetChangesApplication) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ChangesApplicationRequest();
            inValue.GetChangesApplication = GetChangesApplication;
            return ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).GetChangesApplicationAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultResponse Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.GetApplyChangeResult(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultRequest request) {
            return base.Channel.GetApplyChangeResult(request);
        }
        
        public Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultResponseBody GetApplyChangeResult(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultRequestBody GetApplyChangeResult1) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultRequest();
            inValue.GetApplyChangeResult = GetApplyChangeResult1;
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultResponse retVal = ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).GetApplyChangeResult(inValue);
            return retVal.ApplyChangesResultResponse1;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultResponse> Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService.GetApplyChangeResultAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultRequest request) {
            return base.Channel.GetApplyChangeResultAsync(request);
        }
        
        public System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultResponse> GetApplyChangeResultAsync(Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultRequestBody GetApplyChangeResult) {
            Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultRequest inValue = new Melnotro.Designer.Mechatronic.Plugin.Server.McadService.ApplyChangesResultRequest();
            inValue.GetApplyChangeResult = GetApplyChangeResult;
            return ((Melnotro.Designer.Mechatronic.Plugin.Server.McadService.IMcadService)(this)).GetApplyChangeResultAsync(inValue);
        }
    }
}

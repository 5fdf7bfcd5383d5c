namespace Melnotro.Designer.Mechatronic.Plugin.Server.McadService {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://tempuri.org", ConfigurationName="McadService.IMcadService")]
    public interface IMcadService {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisionsCount", ReplyAction="http://tempuri.org/IMcadService/GetRevisionsCountResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRevisionsCountResponse GetRevisionsCount(GetRevisionsCountRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisionsCount", ReplyAction="http://tempuri.org/IMcadService/GetRevisionsCountResponse")]
        System.Threading.Tasks.Task<GetRevisionsCountResponse> GetRevisionsCountAsync(GetRevisionsCountRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Pull", ReplyAction="http://tempuri.org/IMcadService/PullResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        PullResponse Pull(PullRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Pull", ReplyAction="http://tempuri.org/IMcadService/PullResponse")]
        System.Threading.Tasks.Task<PullResponse> PullAsync(PullRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisions", ReplyAction="http://tempuri.org/IMcadService/GetRevisionsResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        GetRevisionsResponse GetRevisions(GetRevisionsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisions", ReplyAction="http://tempuri.org/IMcadService/GetRevisionsResponse")]
        System.Threading.Tasks.Task<GetRevisionsResponse> GetRevisionsAsync(GetRevisionsRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ApplyChanges", ReplyAction="http://tempuri.org/IMcadService/ApplyChangesResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApplyChangesResponse ApplyChanges(ApplyChangesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/ApplyChanges", ReplyAction="http://tempuri.org/IMcadService/ApplyChangesResponse")]
        System.Threading.Tasks.Task<ApplyChangesResponse> ApplyChangesAsync(ApplyChangesRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetChangesApplication", ReplyAction="http://tempuri.org/IMcadService/GetChangesApplicationResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ChangesApplicationResponse GetChangesApplication(ChangesApplicationRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetChangesApplication", ReplyAction="http://tempuri.org/IMcadService/GetChangesApplicationResponse")]
        System.Threading.Tasks.Task<ChangesApplicationResponse> GetChangesApplicationAsync(ChangesApplicationRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetApplyChangeResult", ReplyAction="http://tempuri.org/IMcadService/GetApplyChangeResultResponse")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ApplyChangesResultResponse GetApplyChangeResult(ApplyChangesResultRequest request);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetApplyChangeResult", ReplyAction="http://tempuri.org/IMcadService/GetApplyChangeResultResponse")]
        System.Threading.Tasks.Task<ApplyChangesResultResponse> GetApplyChangeResultAsync(ApplyChangesResultRequest request);
    }
}

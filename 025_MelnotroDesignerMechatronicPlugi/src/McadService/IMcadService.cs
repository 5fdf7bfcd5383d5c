using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.ServiceModel;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.McadService
{
    /// <remarks/>
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(Namespace = "http://tempuri.org", ConfigurationName = "McadService.IMcadService")]
    public interface IMcadService
    {
        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/GetRevisionsCount", ReplyAction = "http://tempuri.org/IMcadService/GetRevisionsCountResponse")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        GetRevisionsCountResponse GetRevisionsCount(GetRevisionsCountRequest request);

        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/GetRevisionsCount", ReplyAction = "http://tempuri.org/IMcadService/GetRevisionsCountResponse")]
        System.Threading.Tasks.Task<GetRevisionsCountResponse> GetRevisionsCountAsync(GetRevisionsCountRequest request);

        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/Pull", ReplyAction = "http://tempuri.org/IMcadService/PullResponse")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        PullResponse Pull(PullRequest request);

        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/Pull", ReplyAction = "http://tempuri.org/IMcadService/PullResponse")]
        System.Threading.Tasks.Task<PullResponse> PullAsync(PullRequest request);

        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/GetRevisions", ReplyAction = "http://tempuri.org/IMcadService/GetRevisionsResponse")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        GetRevisionsResponse GetRevisions(GetRevisionsRequest request);

        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/GetRevisions", ReplyAction = "http://tempuri.org/IMcadService/GetRevisionsResponse")]
        System.Threading.Tasks.Task<GetRevisionsResponse> GetRevisionsAsync(GetRevisionsRequest request);

        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/ApplyChanges", ReplyAction = "http://tempuri.org/IMcadService/ApplyChangesResponse")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        ApplyChangesResponse ApplyChanges(ApplyChangesRequest request);

        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/ApplyChanges", ReplyAction = "http://tempuri.org/IMcadService/ApplyChangesResponse")]
        System.Threading.Tasks.Task<ApplyChangesResponse> ApplyChangesAsync(ApplyChangesRequest request);

        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/GetChangesApplication", ReplyAction = "http://tempuri.org/IMcadService/GetChangesApplicationResponse")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        ChangesApplicationResponse GetChangesApplication(ChangesApplicationRequest request);

        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/GetChangesApplication", ReplyAction = "http://tempuri.org/IMcadService/GetChangesApplicationResponse")]
        System.Threading.Tasks.Task<ChangesApplicationResponse> GetChangesApplicationAsync(ChangesApplicationRequest request);

        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/GetApplyChangeResult", ReplyAction = "http://tempuri.org/IMcadService/GetApplyChangeResultResponse")]
        [XmlSerializerFormatAttribute(SupportFaults = true)]
        ApplyChangesResultResponse GetApplyChangeResult(ApplyChangesResultRequest request);

        // CODEGEN: Generating message contract since element name request from namespace http://tempuri.org is not marked nillable
        [OperationContractAttribute(Action = "http://tempuri.org/GetApplyChangeResult", ReplyAction = "http://tempuri.org/IMcadService/GetApplyChangeResultResponse")]
        System.Threading.Tasks.Task<ApplyChangesResultResponse> GetApplyChangeResultAsync(ApplyChangesResultRequest request);
    }
}

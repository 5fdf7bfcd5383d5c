using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.ServiceModel;
using System.Xml.Serialization;
using System.Threading.Tasks;

namespace Melnotro.Designer.Mechatronic.Platform.McadService
{
    [GeneratedCode("System.ServiceModel", "4.0.0.0")]
    [ServiceContract(Namespace = "http://tempuri.org", ConfigurationName = "McadService.IMcadService")]
    public interface IMcadService
    {
        [OperationContract(Action = "http://tempuri.org/GetRevisionsCount", ReplyAction = "http://tempuri.org/IMcadService/GetRevisionsCountResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetRevisionsCountResponse GetRevisionsCount(GetRevisionsCountRequest request);

        [OperationContract(Action = "http://tempuri.org/GetRevisionsCount", ReplyAction = "http://tempuri.org/IMcadService/GetRevisionsCountResponse")]
        Task<GetRevisionsCountResponse> GetRevisionsCountAsync(GetRevisionsCountRequest request);

        [OperationContract(Action = "http://tempuri.org/Pull", ReplyAction = "http://tempuri.org/IMcadService/PullResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        PullResponse Pull(PullRequest request);

        [OperationContract(Action = "http://tempuri.org/Pull", ReplyAction = "http://tempuri.org/IMcadService/PullResponse")]
        Task<PullResponse> PullAsync(PullRequest request);

        [OperationContract(Action = "http://tempuri.org/GetRevisions", ReplyAction = "http://tempuri.org/IMcadService/GetRevisionsResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        GetRevisionsResponse GetRevisions(GetRevisionsRequest request);

        [OperationContract(Action = "http://tempuri.org/GetRevisions", ReplyAction = "http://tempuri.org/IMcadService/GetRevisionsResponse")]
        Task<GetRevisionsResponse> GetRevisionsAsync(GetRevisionsRequest request);

        [OperationContract(Action = "http://tempuri.org/ApplyChanges", ReplyAction = "http://tempuri.org/IMcadService/ApplyChangesResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        ApplyChangesResponse ApplyChanges(ApplyChangesRequest request);

        [OperationContract(Action = "http://tempuri.org/ApplyChanges", ReplyAction = "http://tempuri.org/IMcadService/ApplyChangesResponse")]
        Task<ApplyChangesResponse> ApplyChangesAsync(ApplyChangesRequest request);

        [OperationContract(Action = "http://tempuri.org/GetChangesApplication", ReplyAction = "http://tempuri.org/IMcadService/GetChangesApplicationResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        ChangesApplicationResponse GetChangesApplication(ChangesApplicationRequest request);

        [OperationContract(Action = "http://tempuri.org/GetChangesApplication", ReplyAction = "http://tempuri.org/IMcadService/GetChangesApplicationResponse")]
        Task<ChangesApplicationResponse> GetChangesApplicationAsync(ChangesApplicationRequest request);

        [OperationContract(Action = "http://tempuri.org/GetApplyChangeResult", ReplyAction = "http://tempuri.org/IMcadService/GetApplyChangeResultResponse")]
        [XmlSerializerFormat(SupportFaults = true)]
        ApplyChangesResultResponse GetApplyChangeResult(ApplyChangesResultRequest request);

        [OperationContract(Action = "http://tempuri.org/GetApplyChangeResult", ReplyAction = "http://tempuri.org/IMcadService/GetApplyChangeResultResponse")]
        Task<ApplyChangesResultResponse> GetApplyChangeResultAsync(ApplyChangesResultRequest request);
    }
}

namespace Melnotro.Designer.Mechatronic.McadCollaborationServiceClient
{
    using System;
    using System.CodeDom.Compiler;
    using System.ServiceModel;
    [GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [ServiceContractAttribute(ConfigurationName="McadCollaborationServiceClient.MCADCSWebServiceSoap")]
    public interface MCADCSWebServiceSoap
    {
        [OperationContractAttribute(Action="http://tempuri.org/Pull", ReplyAction="*")]
        PullResponse Pull(PullRequest request);

        [OperationContractAttribute(Action="http://tempuri.org/GetRevisionsCount", ReplyAction="*")]
        GetRevisionsCountResponse GetRevisionsCount(GetRevisionsCountRequest request);

        [OperationContractAttribute(Action="http://tempuri.org/GetRevisions", ReplyAction="*")]
        GetRevisionsResponse GetRevisions(GetRevisionsRequest request);
    }
}

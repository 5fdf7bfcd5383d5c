namespace Melnotro.Designer.Mechatronic.Plugin.Server.McadCSClient {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="McadCSClient.MCADCSWebServiceSoap")]
    public interface MCADCSWebServiceSoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Pull", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Melnotro.Designer.Mechatronic.Plugin.Server.McadCSClient.MCADCSRequest[] Pull(string SessionID, string ProjectID, string Domain, bool OnlyLast);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisionsCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetRevisionsCount(string SessionID, string ProjectID, string Domain);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Melnotro.Designer.Mechatronic.Plugin.Server.McadCSClient.MCADCSRequest[] GetRevisions(string SessionID, string ProjectID, string Domain, int Offset, int Count);
    }
}

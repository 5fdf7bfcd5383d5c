namespace Melnotro.Designer.Mechatronic.Plugin.Server.McadCSClient {
    using System;
    using Melnotro.Designer.Mechatronic.Plugin.Server.McadService;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="McadCSClient.MCADCSWebServiceSoap")]
    public interface MCADCSWebServiceSoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/Pull", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MCADCSRequest[] Pull(string SessionID, string ProjectID, string Domain, bool OnlyLast);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisionsCount", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        int GetRevisionsCount(string SessionID, string ProjectID, string Domain);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/GetRevisions", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        MCADCSRequest[] GetRevisions(string SessionID, string ProjectID, string Domain, int Offset, int Count);
    }
}

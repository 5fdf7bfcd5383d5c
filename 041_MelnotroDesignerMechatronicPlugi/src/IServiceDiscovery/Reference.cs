namespace Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery {
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://melnotro.com/")]
    public enum DiscoveryLoginOptions {
        
        /// <remarks/>
        None,
        
        /// <remarks/>
        KillExistingSession,
        
        /// <remarks/>
        UseSeparateSession,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://melnotro.com/", ConfigurationName="IServiceDiscovery.ServiceDiscoverySoap")]
    public interface ServiceDiscoverySoap {
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetServerUsageInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        ServerUsageInfo GetServerUsageInfo();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetServerUsageInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<ServerUsageInfo> GetServerUsageInfoAsync();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetServicesEndPoints", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        EndPointInfo[] GetServicesEndPoints(string productName);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetServicesEndPoints", ReplyAction="*")]
        System.Threading.Tasks.Task<EndPointInfo[]> GetServicesEndPointsAsync(string productName);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetSupportedFeatures", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetSupportedFeatures();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetSupportedFeatures", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetSupportedFeaturesAsync();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/Login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DiscoveryLoginResult Login(string userName, string password, bool secureLogin, DiscoveryLoginOptions discoveryLoginOptions, string productName);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/Login", ReplyAction="*")]
        System.Threading.Tasks.Task<DiscoveryLoginResult> LoginAsync(string userName, string password, bool secureLogin, DiscoveryLoginOptions discoveryLoginOptions, string productName);
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/Version", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Version();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/Version", ReplyAction="*")]
        System.Threading.Tasks.Task VersionAsync();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetAFSVersionInformation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        DTOVersionInfo GetAFSVersionInformation();
        
        /// <remarks/>
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetAFSVersionInformation", ReplyAction="*")]
        System.Threading.Tasks.Task<DTOVersionInfo> GetAFSVersionInformationAsync();
    }
}

using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;
using System.Threading.Tasks;
using System.ServiceModel;

namespace Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://melnotro.com/")]
    public enum DiscoveryLoginOptions {

        /// <remarks/>
        None,

        /// <remarks/>
        KillExistingSession,
        
        UseSeparateSession
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://melnotro.com/", ConfigurationName="IServiceDiscovery.ServiceDiscoverySoap")]
    public interface ServiceDiscoverySoap {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetServerUsageInfo", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery.ServerUsageInfo GetServerUsageInfo();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetServerUsageInfo", ReplyAction="*")]
        System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery.ServerUsageInfo> GetServerUsageInfoAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetServicesEndPoints", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery.EndPointInfo[] GetServicesEndPoints(string productName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetServicesEndPoints", ReplyAction="*")]
        System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery.EndPointInfo[]> GetServicesEndPointsAsync(string productName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetSupportedFeatures", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        string[] GetSupportedFeatures();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetSupportedFeatures", ReplyAction="*")]
        System.Threading.Tasks.Task<string[]> GetSupportedFeaturesAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/Login", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery.DiscoveryLoginResult Login(string userName, string password, bool secureLogin, Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery.DiscoveryLoginOptions discoveryLoginOptions, string productName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/Login", ReplyAction="*")]
        System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery.DiscoveryLoginResult> LoginAsync(string userName, string password, bool secureLogin, Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery.DiscoveryLoginOptions discoveryLoginOptions, string productName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/Version", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        void Version();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/Version", ReplyAction="*")]
        System.Threading.Tasks.Task VersionAsync();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetAFSVersionInformation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute(SupportFaults=true)]
        Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery.DTOVersionInfo GetAFSVersionInformation();
        
        [System.ServiceModel.OperationContractAttribute(Action="http://melnotro.com/GetAFSVersionInformation", ReplyAction="*")]
        System.Threading.Tasks.Task<Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery.DTOVersionInfo> GetAFSVersionInformationAsync();
    }
}

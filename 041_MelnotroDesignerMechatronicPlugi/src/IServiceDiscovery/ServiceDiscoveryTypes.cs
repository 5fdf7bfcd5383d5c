// Client and data types of the discovery service (ServiceDiscovery.asmx, namespace http://melnotro.com/) that the
// generated contract in Reference.cs names and no file declares. Written from the contract and from what
// PluginServerConnectionService and ServerDiscoveryService read: each endpoint's kind and url, the signed-in
// user's session, id and features.
namespace Melnotro.Designer.Mechatronic.Plugin.Server.IServiceDiscovery {
    using System;
    
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://melnotro.com/")]
    public class EndPointInfo {
        
        public string ServiceKind { get; set; }
        
        public string ServiceUrl { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://melnotro.com/")]
    public class DiscoveryUserInfo {
        
        public string SessionId { get; set; }
        
        public string UserId { get; set; }
        
        public string[] Features { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://melnotro.com/")]
    public class DiscoveryLoginResult {
        
        public EndPointInfo[] Endpoints { get; set; }
        
        public DiscoveryUserInfo UserInfo { get; set; }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://melnotro.com/")]
    public class ServerUsageInfo {
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://melnotro.com/")]
    public class DTOVersionInfo {
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServiceDiscoverySoapClient : System.ServiceModel.ClientBase<ServiceDiscoverySoap>, ServiceDiscoverySoap {
        
        public ServiceDiscoverySoapClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public ServerUsageInfo GetServerUsageInfo() {
            return base.Channel.GetServerUsageInfo();
        }
        
        public System.Threading.Tasks.Task<ServerUsageInfo> GetServerUsageInfoAsync() {
            return base.Channel.GetServerUsageInfoAsync();
        }
        
        public EndPointInfo[] GetServicesEndPoints(string productName) {
            return base.Channel.GetServicesEndPoints(productName);
        }
        
        public System.Threading.Tasks.Task<EndPointInfo[]> GetServicesEndPointsAsync(string productName) {
            return base.Channel.GetServicesEndPointsAsync(productName);
        }
        
        public string[] GetSupportedFeatures() {
            return base.Channel.GetSupportedFeatures();
        }
        
        public System.Threading.Tasks.Task<string[]> GetSupportedFeaturesAsync() {
            return base.Channel.GetSupportedFeaturesAsync();
        }
        
        public DiscoveryLoginResult Login(string userName, string password, bool secureLogin, DiscoveryLoginOptions discoveryLoginOptions, string productName) {
            return base.Channel.Login(userName, password, secureLogin, discoveryLoginOptions, productName);
        }
        
        public System.Threading.Tasks.Task<DiscoveryLoginResult> LoginAsync(string userName, string password, bool secureLogin, DiscoveryLoginOptions discoveryLoginOptions, string productName) {
            return base.Channel.LoginAsync(userName, password, secureLogin, discoveryLoginOptions, productName);
        }
        
        public void Version() {
            base.Channel.Version();
        }
        
        public System.Threading.Tasks.Task VersionAsync() {
            return base.Channel.VersionAsync();
        }
        
        public DTOVersionInfo GetAFSVersionInformation() {
            return base.Channel.GetAFSVersionInformation();
        }
        
        public System.Threading.Tasks.Task<DTOVersionInfo> GetAFSVersionInformationAsync() {
            return base.Channel.GetAFSVersionInformationAsync();
        }
    }
}

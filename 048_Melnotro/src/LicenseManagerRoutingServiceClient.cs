#pragma warning disable 1591

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
public class LicenseManagerRoutingServiceClient : System.ServiceModel.ClientBase<ILicenseManagerRoutingService>, ILicenseManagerRoutingService {
    
    public LicenseManagerRoutingServiceClient() {
    }
    
    public LicenseManagerRoutingServiceClient(string endpointConfigurationName) : 
            base(endpointConfigurationName) {
    }
    
    public LicenseManagerRoutingServiceClient(string endpointConfigurationName, string remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public LicenseManagerRoutingServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(endpointConfigurationName, remoteAddress) {
    }
    
    public LicenseManagerRoutingServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
            base(binding, remoteAddress) {
    }
    
    public System.IO.Stream DownloadLicense(string leaseKind, string sessionHandle, string licenseId, string version, string activatingSoftware, string productLineId, string serverType) {
        return base.Channel.DownloadLicense(leaseKind, sessionHandle, licenseId, version, activatingSoftware, productLineId, serverType);
    }
    
    public System.Threading.Tasks.Task<System.IO.Stream> DownloadLicenseAsync(string leaseKind, string sessionHandle, string licenseId, string version, string activatingSoftware, string productLineId, string serverType) {
        return base.Channel.DownloadLicenseAsync(leaseKind, sessionHandle, licenseId, version, activatingSoftware, productLineId, serverType);
    }
    
    public System.IO.Stream LicenseEvaluation(string id) {
        return base.Channel.LicenseEvaluation(id);
    }
    
    public System.Threading.Tasks.Task<System.IO.Stream> LicenseEvaluationAsync(string id) {
        return base.Channel.LicenseEvaluationAsync(id);
    }
}

#pragma warning restore 1591

namespace Melnotro.AFSSDK.Internal.IdsSyncServiceProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://tempuri.org/")]
    public class ExtraSyncForObjectRequestBody {
        
        private string objectNameField;
        
        private string gUIDsField;
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=0)]
        public string ObjectName {
            get {
                return this.objectNameField;
            }
            set {
                this.objectNameField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute(IsNullable=true, Order=1)]
        public string GUIDs {
            get {
                return this.gUIDsField;
            }
            set {
                this.gUIDsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://tempuri.org/")]
    public class ExtraSyncForObjectResponse {
        
        private int updatedField;
        
        private bool updatedFieldSpecified;
        
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public int Updated {
            get {
                return this.updatedField;
            }
            set {
                this.updatedField = value;
            }
        }
        
        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool UpdatedSpecified {
            get {
                return this.updatedFieldSpecified;
            }
            set {
                this.updatedFieldSpecified = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ExtraSyncForObjectResponse1 {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.ExtraSyncForObjectResponse ExtraSyncForObjectResponse;
        
        public ExtraSyncForObjectResponse1() {
        }
        
        public ExtraSyncForObjectResponse1(Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.ExtraSyncForObjectResponse ExtraSyncForObjectResponse) {
            this.ExtraSyncForObjectResponse = ExtraSyncForObjectResponse;
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncByExtraFiltersResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SyncByExtraFiltersResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public int SyncByExtraFiltersResult;
        
        public SyncByExtraFiltersResponse() {
        }
        
        public SyncByExtraFiltersResponse(int SyncByExtraFiltersResult) {
            this.SyncByExtraFiltersResult = SyncByExtraFiltersResult;
        }
    }

    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.0.2")]
    public class ForceSyncServiceClient : System.ServiceModel.ClientBase<IForceSyncService>, IForceSyncService {
        
        public ForceSyncServiceClient(EndpointConfiguration endpointConfiguration) : 
                base(ForceSyncServiceClient.GetBindingForEndpoint(endpointConfiguration), ForceSyncServiceClient.GetEndpointAddress(endpointConfiguration)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ForceSyncServiceClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(ForceSyncServiceClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ForceSyncServiceClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(ForceSyncServiceClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
            this.Endpoint.Name = endpointConfiguration.ToString();
        }
        
        public ForceSyncServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.ExtraSyncForObjectResponse1> IForceSyncService.ExtraSyncForObjectAsync(Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.ExtraSyncForObjectRequest request) {
            return base.Channel.ExtraSyncForObjectAsync(request);
        }
        
        public System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.ExtraSyncForObjectResponse1> ExtraSyncForObjectAsync(Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.ExtraSyncForObjectRequestBody ExtraSyncForObject) {
            Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.ExtraSyncForObjectRequest inValue = new Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.ExtraSyncForObjectRequest();
            inValue.ExtraSyncForObject = ExtraSyncForObject;
            return ((IForceSyncService)(this)).ExtraSyncForObjectAsync(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.SyncByExtraFiltersResponse> IForceSyncService.SyncByExtraFiltersAsync(Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.SyncByExtraFiltersRequest request) {
            return base.Channel.SyncByExtraFiltersAsync(request);
        }
        
        public System.Threading.Tasks.Task<Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.SyncByExtraFiltersResponse> SyncByExtraFiltersAsync(string objectName) {
            Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.SyncByExtraFiltersRequest inValue = new Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.SyncByExtraFiltersRequest();
            inValue.objectName = objectName;
            return ((IForceSyncService)(this)).SyncByExtraFiltersAsync(inValue);
        }
        
        public virtual System.Threading.Tasks.Task OpenAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndOpen));
        }
        
        public virtual System.Threading.Tasks.Task CloseAsync() {
            return System.Threading.Tasks.Task.Factory.FromAsync(((System.ServiceModel.ICommunicationObject)(this)).BeginClose(null, null), new System.Action<System.IAsyncResult>(((System.ServiceModel.ICommunicationObject)(this)).EndClose));
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IForceSyncService)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                return result;
            }
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpsBinding_IForceSyncService)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding();
                result.MaxBufferSize = int.MaxValue;
                result.ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max;
                result.MaxReceivedMessageSize = 2147483647;
                result.AllowCookies = true;
                result.Security.Mode = System.ServiceModel.BasicHttpSecurityMode.Transport;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IForceSyncService)) {
                return new System.ServiceModel.EndpointAddress("http://idssync.dev1.sync-host.example/ForceSyncService.svc");
            }
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpsBinding_IForceSyncService)) {
                return new System.ServiceModel.EndpointAddress("https://idssync.dev1.sync-host.example/ForceSyncService.svc");
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        public enum EndpointConfiguration {
            
            BasicHttpBinding_IForceSyncService,
            
            BasicHttpsBinding_IForceSyncService,
        }
    }
}

namespace Melnotro.AFSSDK.Internal.IdsNtlmServiceProxy {
    
    /// <summary>
    /// WCF client of the NTLM identity endpoint described by IIdsNtlmService; IdsNtlmClient builds it over a
    /// Windows-credential binding.
    /// </summary>
    public class IdsNtlmServiceClient : System.ServiceModel.ClientBase<IIdsNtlmService>, IIdsNtlmService {
        
        public IdsNtlmServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Threading.Tasks.Task<IDSService.LoginResponse> LoginAsync(IDSService.LoginRequest request) {
            return base.Channel.LoginAsync(request);
        }
        
        public System.Threading.Tasks.Task<IDSService.LoginResponse> AuthenticateAsync(IDSService.LoginRequest request) {
            return base.Channel.AuthenticateAsync(request);
        }
    }
}

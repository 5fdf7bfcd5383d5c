namespace Melnotro.AFSSDK.Internal.IdsNtlmServiceProxy {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Microsoft.Tools.ServiceModel.Svcutil", "2.1.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="Melnotro.AFSSDK.Internal.IdsNtlmServiceProxy.IIdsNtlmService")]
    public interface IIdsNtlmService {
        
        [System.ServiceModel.OperationContractAttribute(Action="Login", ReplyAction="http://tempuri.org/IIdsNtlmService/LoginResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(IDSService.SessionIsAlreadyInUseFault), Action="http://tempuri.org/IIdsNtlmService/LoginSessionIsAlreadyInUseFaultFault", Name="SessionIsAlreadyInUseFault")]
        System.Threading.Tasks.Task<IDSService.LoginResponse> LoginAsync(IDSService.LoginRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="Authenticate", ReplyAction="http://tempuri.org/IIdsNtlmService/AuthenticateResponse")]
        [System.ServiceModel.FaultContractAttribute(typeof(IDSService.SessionIsAlreadyInUseFault), Action="http://tempuri.org/IIdsNtlmService/AuthenticateSessionIsAlreadyInUseFaultFault", Name="SessionIsAlreadyInUseFault")]
        System.Threading.Tasks.Task<IDSService.LoginResponse> AuthenticateAsync(IDSService.LoginRequest request);
    }
}

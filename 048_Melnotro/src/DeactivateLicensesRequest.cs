[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
[System.ServiceModel.MessageContractAttribute(WrapperName="DeactivateLicensesRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public class DeactivateLicensesRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string Handle;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
    public string[] LicenseIds;
    
    public DeactivateLicensesRequest() {
    }
    
    public DeactivateLicensesRequest(string Handle, string[] LicenseIds) {
        this.Handle = Handle;
        this.LicenseIds = LicenseIds;
    }
}

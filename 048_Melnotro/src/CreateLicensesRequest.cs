[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="CreateLicensesRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public class CreateLicensesRequest {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string Handle;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
    public tempuri.org.CreateLicensesData[] Licenses;
    
    public CreateLicensesRequest() {
    }
    
    public CreateLicensesRequest(string Handle, tempuri.org.CreateLicensesData[] Licenses) {
        this.Handle = Handle;
        this.Licenses = Licenses;
    }
}

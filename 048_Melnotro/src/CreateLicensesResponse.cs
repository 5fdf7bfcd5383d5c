[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="CreateLicensesResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public class CreateLicensesResponse {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public tempuri.org.CreateLicenseResult[] Licenses;
    
    public CreateLicensesResponse() {
    }
    
    public CreateLicensesResponse(tempuri.org.CreateLicenseResult[] Licenses) {
        this.Licenses = Licenses;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetActiveLeasesForContactResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public class GetActiveLeasesForContactResponse {
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public tempuri.org.LIC_LicenseLeaseCertificate[] LeaseCertificates;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
    public string Message;
    
    public GetActiveLeasesForContactResponse() {
    }
    
    public GetActiveLeasesForContactResponse(tempuri.org.LIC_LicenseLeaseCertificate[] LeaseCertificates, string Message) {
        this.LeaseCertificates = LeaseCertificates;
        this.Message = Message;
    }
}

[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
[System.ServiceModel.MessageContractAttribute(WrapperName="GetActiveLeasesForContactRequest", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
public class GetActiveLeasesForContactRequest {
    [System.ServiceModel.MessageHeaderAttribute(Namespace="http://tempuri.org/")]
    public string APIVersion;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
    public string Handle;
    
    [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
    public string ContactId;
    
    public GetActiveLeasesForContactRequest() {
    }
    
    public GetActiveLeasesForContactRequest(string APIVersion, string Handle, string ContactId) {
        this.APIVersion = APIVersion;
        this.Handle = Handle;
        this.ContactId = ContactId;
    }
}

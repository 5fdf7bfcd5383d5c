// Reply message contracts of the SAML/SCIM service that IIDSSAMLService names and no file declared.
// IDSSAMLClient awaits these calls without reading a reply member, so the replies carry no body members.
namespace Melnotro.AFSSDK.Internal.IDSSAMLServiceProxy {
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteSCIMUserResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteSCIMUserResponse {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeactivateSCIMUserResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeactivateSCIMUserResponse {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="UpdateSCIMGroupResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class UpdateSCIMGroupResponse {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="DeleteSCIMGroupResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class DeleteSCIMGroupResponse {
    }
}

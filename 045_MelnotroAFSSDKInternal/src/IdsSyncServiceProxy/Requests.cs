// Request message contracts of the identity sync service that ForceSyncServiceClient sends and no file declared;
// members are the ones the client sets.
namespace Melnotro.AFSSDK.Internal.IdsSyncServiceProxy {
    
    [System.ServiceModel.MessageContractAttribute(IsWrapped=false)]
    public class ExtraSyncForObjectRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public Melnotro.AFSSDK.Internal.IdsSyncServiceProxy.ExtraSyncForObjectRequestBody ExtraSyncForObject;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SyncByExtraFilters", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SyncByExtraFiltersRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string objectName;
    }
}
